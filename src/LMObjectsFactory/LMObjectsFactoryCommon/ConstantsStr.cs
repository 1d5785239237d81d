/*
 * Adds to the partial Constants class the fixed texts for str and page files: the section
 * delimiter, page header, version label, structure tags, DLL names, default keys and per-line
 * limit, plus two queue addresses.
 */
namespace LMObjectsFactoryCommon
{
    public static partial class Constants
    {
        //Delimiter between sections of str files
        public const string STR_DELIMITER = "-------------------------------------------------------------------------";

        //Default Header for page files
        public const string STR_PAG_HEADER = "DALSATIX-HYPERMEDIA PAGE";

        //Default for version tags 
        public const string STR_VERSION = "version : ";

        //Structure Tags for PAG Files
        public const string STR_PALETTE = "MASKCOLOR {";
        /// <summary>
        /// Each structure tag ends with a space and an opening brace, so the tag text includes the
        /// brace itself.
        /// </summary>
        public const string STR_OBJET = "OBJET {";
        public const string STR_PAGE = "PAGE {";
        public const string STR_OBJWEB = "OBJWEB {";
        public const string STR_TEXTE = "TEXTE {";
        public const string STR_DLL_PAGE = "LMPAGE.DLL";
        public const string STR_DLL_OBWEB = "LMOWEB.DLL";
        public const string STR_DLL_IMG = "LMIMG.DLL";
        public const string STR_DLL_TXT = "LMTXT.DLL";
        public const string STR_DLL_PANEL = "LMPANEL.DLL";
        public const string STR_DLL_SIMPLEMENU = "LMSimpleMenu.DLL";
        public const string STR_DLL_SIMPLEBUTTON = "LMSimpleButton.DLL";

        public const string STR_PALETTE_FILE_NAME = "Palette.LMPAL";

        public const string STR_LWC_DEFAULT_PAG = "WCX_STR_DEFAULT_PAG";
        public const string STR_LWC_DEFAULT_VERSION = "WCX_STR_DEFAULT_VERSION";
        public const string STR_DEFAULT_OBJECTS_CONTAINER_PROJECT = "DEFAULT_OBJECTS_CONTAINER_PROJECT";
        public const string STR_EMPTY_PROJECT_EMPTY_PAGE_NAME = "tc";

        // Maximum characters by line
        public const int PAG_MAX_CHARS_BY_LINE = 2000;

        /// <summary>
        /// Both queue constants hold full Amazon SQS queue URLs despite the _NAME suffix. Because
        /// they are const, they are fixed at compile time.
        /// </summary>
        public const string LM_OBJECTS_FACTORY_JOBS_TODO_Q_NAME = "https://sqs.us-east-1.amazonaws.com/YOUR_ACCOUNT_ID/LMObjectsFactoryJobsToDoQ";
        public const string LM_OBJECTS_FACTORY_JOBS_DONE_Q_NAME = "https://sqs.us-east-1.amazonaws.com/YOUR_ACCOUNT_ID/LMObjectsFactoryJobsDoneQ";
    }
}
