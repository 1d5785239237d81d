/*
 * Exercises Projet's page lookup and fallbacks, property updates across pages, ID reset, theme
 * change, background-image paths, import from a folder of JSON files and naming helpers. Objects
 * are attached through Build, and real temporary folders are used wherever the code reads the file
 * system.
 */
using System.IO;
using System.Linq;
using LMObjectsFactoryCommon;
using Newtonsoft.Json;
using Xunit;
using static LMObjectsFactoryCommon.Tests.Build;

namespace LMObjectsFactoryCommon.Tests
{
    public class ProjetTests
    {
        [Fact]
        public void FindsPagesByNameWithOrWithoutExtension()
        {
            var index = Page("index.pag", Obj("LMTXT.DLL"));
            var contact = Page("contact.pag");
            // A menu object comes first to show that GetPages keeps only page objects.
            var projet = Projet(Obj("LMSimpleMenu.DLL"), index, contact);

            Assert.Equal(new[] { index, contact }, projet.GetPages());
            // contact is the page without children, index has a text child.
            Assert.Same(contact, projet.GetEmptyPage());
            Assert.Same(contact, projet.GetPage("contact"));
            // Lookup accepts the bare name or the .html name in place of the .pag file name.
            Assert.Same(contact, projet.GetPage("contact.html"));
        }

        [Fact]
        public void UnknownPageFallsBackToDefaultPageThenFirstPage()
        {
            var first = Page("a.pag");
            var index = Page("index.pag");
            var accueil = Page("accueil.pag");
            var projet = Projet(first, index, accueil);

            // With DefaultPageName unset, the unknown name falls back to index.pag rather than the
            // first page a.pag.
            Assert.Same(index, projet.GetPage("absente"));
            projet.DefaultPageName = "accueil.pag";
            Assert.Same(accueil, projet.GetPage("absente"));
            projet.DefaultPageName = "autre.pag";
            // A DefaultPageName that matches no page skips index.pag and falls to the first page.
            Assert.Same(first, projet.GetPage("absente"));
        }

        [Fact]
        public void SetsPropertiesOnEveryPageButKeepsTitleAndFileName()
        {
            var index = Page("index.pag");
            index.PropertyBag.SetValue("title", "Accueil");
            index.PropertyBag.SetValue("bgColor1", "#000");
            var contact = Page("contact.pag");
            var texte = Obj("LMTXT.DLL");
            var projet = Projet(index, contact, texte);

            // SetProperty writes to every page object only; the text object's bag must stay empty.
            projet.SetProperty("bgColor2", "#fff");
            var bag = new PropertyBag();
            bag.SetValue("title", "Nouveau");
            bag.SetValue("fileName", "nouveau.pag");
            bag.SetValue("bgColor1", "#123");
            // Each entry is copied to every page except title and fileName, overwriting existing
            // values instead of adding duplicates.
            projet.SetPropertyBag(bag);

            foreach (var page in new[] { index, contact })
            {
                Assert.Equal("#fff", page.PropertyBag.FindValue("bgColor2"));
                Assert.Equal("#123", page.PropertyBag.FindValue("bgColor1"));
            }
            Assert.Single(index.PropertyBag, p => p.Name == "bgColor1");
            Assert.Equal("Accueil", index.GetPageTitle());
            // contact never had a title, so GetPageTitle returns an empty string, and its name
            // still comes from contact.pag.
            Assert.Equal("", contact.GetPageTitle());
            Assert.Equal("contact", contact.GetPageName());
            Assert.Empty(texte.PropertyBag);
        }

        [Fact]
        public void ResetClearsIdsOfProjectPaletteColorsAndObjects()
        {
            var image = Obj("LMIMG.DLL");
            image.ID = 4;
            image.ObjetID = 3;
            image.ProjetID = 2;
            var page = Page("index.pag", image);
            page.ID = 3;
            page.ProjetID = 2;
            var projet = Projet(page);
            projet.ID = 2;
            projet.Palette = new Palette { ID = 5 };
            projet.Palette.PaletteColors.Add(new PaletteColor { ID = 6 });

            // Reset zeroes the project, palette and colour IDs, and for every object, nested ones
            // included, zeroes ID and ProjetID and sets ObjetID to null.
            projet.Reset();

            Assert.Equal(0, projet.ID);
            Assert.Equal(0, projet.Palette.ID);
            Assert.Equal(0, projet.Palette.PaletteColors.Single().ID);
            Assert.All(new[] { page, image }, o => Assert.Equal((0, (int?)null, 0), (o.ID, o.ObjetID, o.ProjetID)));

            // Reset with an argument pushes that ProjetID down the tree, here onto the page's
            // child image.
            page.Reset(9);
            Assert.Equal(9, image.ProjetID);
            var menu = new Menu { ID = 1, ProjetID = 2 };
            // Menu.Reset clears the ID and takes the given ProjetID.
            menu.Reset(9);
            Assert.Equal((0, 9), (menu.ID, menu.ProjetID));
        }

        [Fact]
        public void ChangeThemeGivesEachUnmaskedImageAThemeFileInTurn()
        {
            var path = TempDir();
            Directory.CreateDirectory(path + "bleu");
            File.WriteAllText(path + "bleu/un.png", "");
            File.WriteAllText(path + "bleu/deux.png", "");
            // Three unmasked images carry their old path both in imgFile and in the img tag of
            // InnerPag.
            var images = Enumerable.Range(0, 3).Select(i =>
            {
                var img = Obj("LMIMG.DLL");
                img.PropertyBag.SetValue("imgFile", @".\images\old" + i + ".png");
                img.InnerPag = @"<img src="".\images\old" + i + @".png"">";
                return img;
            }).ToArray();
            var masked = Obj("LMIMG.DLL");
            masked.PropertyBag.SetValue("imgFile", "masque.png");
            masked.PropertyBag.SetValue("masks", "[{\"mskFile\":\"m.png\"}]");
            var projet = Projet(Page("index.pag", images.Append(masked).ToArray()));

            // Theme files are read from path plus the theme name; with two files and three images
            // they are handed out in turn, so images 0 and 2 share one, and the masked image keeps
            // its file.
            projet.ChangeTheme("bleu", path);

            var files = images.Select(i => i.GetImagePath()).ToArray();
            // Directory listing order is not fixed, so distinct paths are sorted before comparing;
            // each becomes .\images\ plus the theme file name.
            Assert.Equal(new[] { @".\images\deux.png", @".\images\un.png" }, files.Distinct().OrderBy(f => f));
            Assert.Equal(files[0], files[2]);
            // InnerPag is rewritten so its src matches the new imgFile.
            Assert.All(images, i => Assert.Equal(@"<img src=""" + i.GetImagePath() + @""">", i.InnerPag));
            Assert.Equal("masque.png", masked.GetImagePath());
            Directory.Delete(path, true);
        }

        [Fact]
        public void BgImageMovesToProjectImagesFolder()
        {
            var avecFond = Page("index.pag");
            avecFond.PropertyBag.SetValue("bgImgSrc", "/uploads/fond.jpg");
            var sansFond = Page("contact.pag");
            sansFond.PropertyBag.SetValue("bgImgSrc", "");
            var web = Page("web.pag");
            web.PropertyBag.SetValue("bgImgSrc", "https://exemple.org/fond.jpg");
            var projet = Projet(avecFond, sansFond, web);
            projet.ID = 12;

            // Only a local bgImgSrc is rewritten, e.g. ID 12 and /uploads/fond.jpg give
            // /projects/12/images/fond.jpg; empty values and http URLs are kept.
            projet.BgImageToSolutionRoot(Path.GetTempPath());

            Assert.Equal("/projects/12/images/fond.jpg", avecFond.PropertyBag.FindValue("bgImgSrc"));
            Assert.Equal("", sansFond.PropertyBag.FindValue("bgImgSrc"));
            Assert.Equal("https://exemple.org/fond.jpg", web.PropertyBag.FindValue("bgImgSrc"));
        }

        [Fact]
        public void ImportTakesFirstFileAsProjectAndFirstPageOfTheOthers()
        {
            var path = TempDir();
            foreach (var name in new[] { "a", "b" })
            {
                var p = Projet(Page(name + "1.pag"), Page(name + "2.pag"));
                p.Name = name;
                File.WriteAllText(path + name + ".json", JsonConvert.SerializeObject(p));
            }

            // The first JSON file read becomes the project and the first page of each other file
            // is appended after its own pages.
            var projet = Projet.ImportProject(path);

            // l'ordre des fichiers dépend du système de fichiers
            var autre = projet.Name == "a" ? "b" : "a";
            Assert.Equal(new[] { projet.Name + "1", projet.Name + "2", autre + "1" },
                projet.GetPages().Select(p => p.GetPageName()));
            Directory.Delete(path, true);
        }

        [Fact]
        public void PaletteAndTemplateNames()
        {
            var projet = new Projet { Palette = new Palette() };
            // A palette without a name reports "Template".
            Assert.Equal("Template", projet.getPaletteName());
            projet.Palette.Name = "Automne";
            Assert.Equal("Automne", projet.getPaletteName());
            // The thumbnail path is built from ProjetID, here 3.
            Assert.Equal("/projects/3/thumbnail.png", new Template { ProjetID = 3 }.GetImgPath());
        }
    }
}
