/*
 * Collects, under the partial Constants class, the string keys that name properties of each object
 * kind, with one nested static class per kind, so a key reads as
 * Constants.ProprietiesNames.LMPanel.GRADIENT_STYLE. Every member is a const, so its value is
 * copied into each compiled caller and a change only takes effect once callers are rebuilt.
 * Several kinds reuse the same key text, so equal strings appear under different classes.
 */
namespace LMObjectsFactoryCommon
{
    public static partial class Constants
    {
        #region Proprieties

        public static class ProprietiesNames
        {
            public static class LMAccordion
            {
                /// <summary>
                /// The six keys form passive, active and hover pairs. Primary and secondary differ
                /// only by the digit, and the three states differ only by the final letter, so a
                /// one-letter typo silently addresses another state or color.
                /// </summary>
                public const string PRIMARY_BACKGROUND_COLOR_PASSIVE = "BackgroundColor1p";
                public const string SECONDARY_BACKGROUND_COLOR_PASSIVE = "BackgroundColor2p";
                public const string PRIMARY_BACKGROUND_COLOR_ACTIVE = "BackgroundColor1a";
                public const string SECONDARY_BACKGROUND_COLOR_ACTIVE = "BackgroundColor2a";
                public const string PRIMARY_BACKGROUND_COLOR_HOVER = "BackgroundColor1h";
                public const string SECONDARY_BACKGROUND_COLOR_HOVER = "BackgroundColor2h";
            }

            public static class LMBOX
            {
                /// <summary>
                /// Same text as LMImage.IMAGE_FILE, so both kinds use one key for their image file.
                /// </summary>
                public const string IMAGE_FILE = "imgFile";
            }

            public static class LMCanvas
            {
                /// <summary>
                /// LMCanvas and LMPanel share identical texts for both background colors and the
                /// image key, although the panel names its image constant DIV_BACKGROUND_IMAGE.
                /// </summary>
                public const string PRIMARY_BACKGROUND_COLOR = "BackgroundColor1";
                public const string SECONDARY_BACKGROUND_COLOR = "BackgroundColor2";
                public const string IMAGE_FILE = "DivBgImg";
            }

            public static class LMCloudElement
            {
                public const string CLOUD_ELEMENT_ID = "CloudElementId";

            }

            public static class LMDiaporama
            {
                public const string NAVIGATION_TYPE = "navigationType";
            }

            public static class LMGoogleMap
            {
                public const string PATH_SOURCE = "pathSrc";
                /// <summary>
                /// The two address keys differ only in their trailing digit, so any renaming must
                /// keep the pair distinct.
                /// </summary>
                public const string FIRST_ADDRESS = "adresse1";
                public const string SECOND_ADDRESS= "adresse2";
                public const string STREET_VIEW = "streetView";
                public const string CONTROLS_ENABLED = "controlsEnabled";
            }

            public static class LMImage
            {
                public const string IMAGE_FILE = "imgFile";
                public const string MASKS = "masks";
                public const string MASK_FILE = "mskFile";
                /// <summary>
                /// MASK_COLOR holds only the generic word color, so the key text alone does not
                /// show that it belongs to masks.
                /// </summary>
                public const string MASK_COLOR = "color";
            }

            public static class LMObjWeb
            {
                /// <summary>
                /// Same text as LMSimpleButton.TEXT_TEXT.
                /// </summary>
                public const string TEXT_TEXT = "TextText";
            }

            public static class LMObjects
            {
                /// <summary>
                /// X, Y, W and H are single letters. URL_PATH and URL_OPEN_NEW carry the same texts
                /// as LMSimpleMenu.ELEMENT_URL and ELEMENT_OPEN_NEW.
                /// </summary>
                public const string HORIZONTAL_POSITION = "X";
                public const string VERTICAL_POSITION = "Y";
                public const string HORIZONTAL_LENGTH = "W";
                public const string VERTICAL_LENGTH = "H";
                public const string URL_PATH = "URL";
                public const string URL_OPEN_NEW = "OpenNewPage";
            }

            public static class LMPanel
            {
                public const string PRIMARY_BACKGROUND_COLOR = "BackgroundColor1";
                public const string SECONDARY_BACKGROUND_COLOR = "BackgroundColor2";
                public const string GRADIENT_STYLE = "GradientStyle";
                public const string DIV_BACKGROUND_IMAGE = "DivBgImg";
                public const string DISPLAYMODE = "CurrentDisplayMode";
            }

            public static class LMPhotoGallery
            {
                public const string PHOTO_GALLERY_ALBUM_ID = "PhotoGalleryAlbumId";
                public const string PHOTO_GALLERY_ID = "PhotoGalleryId";
            }

            public static class LMSimpleButton
            {
                /// <summary>
                /// This class has only primary variants for color, border and icon, with no
                /// secondary key.
                /// </summary>
                public const string PRIMARY_COLOR = "Color1";
                public const string PRIMARY_BORDER_COLOR = "BorderColor1";
                public const string PRIMARY_ICON_COLOR = "IconColor1";
                public const string TEXT_TEXT = "TextText";
                public const string TEXT_SIZE = "TextSize";
                public const string TEXT_COLOR = "TextColor";
                public const string TEXT_POSITION = "TextPosition";
                public const string ICON_TYPE = "IconType";
                public const string ICON_IMAGE = "IconImage";
                public const string ICON_FA_CHARACTER = "IconCharacter";
                public const string ICON_SIZE = "IconSize";
            }

            public static class LMSimpleForm
            {
                public const string PRIMARY_SUBMIT_COLOR = "SubmitColor";
                public const string PRIMARY_BACKGROUND_COLOR = "BackgroundColor";
            }

            public static class LMSimpleMenu
            {
                /// <summary>
                /// The colors come in primary and secondary pairs for main, border, gradient, hover
                /// and hover gradient, ten keys in all.
                /// </summary>
                public const string PRIMARY_MAIN_COLOR = "PrimaryColor";
                public const string SECONDARY_MAIN_COLOR = "SecondaryColor";
                public const string PRIMARY_BORDER_COLOR = "PrimaryBorderColor";
                public const string SECONDARY_BORDER_COLOR = "SecondaryBorderColor";
                public const string PRIMARY_GRADIENT_COLOR = "PrimaryGradientColor";
                public const string SECONDARY_GRADIENT_COLOR = "SecondaryGradientColor";
                public const string PRIMARY_HOVER_COLOR = "PrimaryHoverColor";
                public const string SECONDARY_HOVER_COLOR = "SecondaryHoverColor";
                public const string PRIMARY_HOVER_GRADIENT_COLOR = "PrimaryHoverGradientColor";
                public const string SECONDARY_HOVER_GRADIENT_COLOR = "SecondaryHoverGradientColor";
                public const string NUMBER_ELEMENTS = "NumElements";
                /// <summary>
                /// ELEMENT_NAME, ELEMENT_URL and ELEMENT_OPEN_NEW hold bare texts, and the last two
                /// equal the LMObjects URL keys, so the same text can name either a menu element
                /// field or a generic object field.
                /// </summary>
                public const string ELEMENT = "Element";
                public const string ELEMENT_NAME = "Name";
                public const string ELEMENT_URL = "URL";
                public const string ELEMENT_OPEN_NEW = "OpenNewPage";
                public const string ORIENTATION = "Orientation";
                public const string PRIMARY_SPACING = "PrimarySpacing";
                public const string MENUINSTANCE = "MenuInstanceName";
            }

            public static class LMTabCtl
            {
                /// <summary>
                /// Body, header and hover colors each have a primary key ending in 1 and a
                /// secondary key ending in 2.
                /// </summary>
                public const string PRIMARY_BODY_COLOR = "BodyColor1";
                public const string SECONDARY_BODY_COLOR = "BodyColor2";
                public const string PRIMARY_HEADER_COLOR = "HeaderColor1";
                public const string SECONDARY_HEADER_COLOR = "HeaderColor2";
                public const string PRIMARY_HOVER_COLOR = "HoverColor1";
                public const string SECONDARY_HOVER_COLOR = "HoverColor2";
            }

            public static class LMYoutube
            {
                public const string VIDEO_SOURCE = "vidSrc";
                /// <summary>
                /// START_TIME and END_TIME are separate keys, and nothing here constrains their
                /// values or their order.
                /// </summary>
                public const string START_TIME = "startTime";
                public const string END_TIME = "endTime";
                public const string AUTOPLAY = "autoplay";
            }
        }

        #endregion
    }
}
