/*
 * Covers page naming from titles, image search through nested children and the checks for
 * supported and container types.
 */
using System.Linq;
using LMObjectsFactoryCommon;
using Xunit;
using static LMObjectsFactoryCommon.Tests.Build;

namespace LMObjectsFactoryCommon.Tests
{
    public class ObjetTests
    {
        [Fact]
        public void PageNameComesFromTitleAndAvoidsOtherPagesNames()
        {
            var projet = Projet(Page("index.pag"));
            var page = new Objet { Type = "LMPAGE.DLL", Projet = projet };
            projet.Objets.Add(page);

            // Spaces and punctuation are removed with case kept, the name is stored as fileName
            // with .pag, and GetPageHtmlName swaps that for .html.
            Assert.Equal("MonContact", page.SetPageNameFromTitle("Mon Contact !"));
            Assert.Equal("MonContact.pag", page.PropertyBag.FindValue("fileName"));
            Assert.Equal("MonContact", page.GetPageName());
            Assert.Equal("MonContact.html", page.GetPageHtmlName());

            var seconde = new Objet { Type = "LMPAGE.DLL", Projet = projet };
            projet.Objets.Add(seconde);
            // "mon-contact" reduces to moncontact, which the test treats as clashing with
            // MonContact despite the case difference, so a 1 is appended.
            Assert.Equal("moncontact1", seconde.SetPageNameFromTitle("mon-contact"));
            Assert.Equal("moncontact1.pag", seconde.PropertyBag.FindValue("fileName"));
        }

        [Fact]
        public void FindsImagesThroughNestedChildren()
        {
            var simple = Obj("LMIMG.DLL");
            var masquee = Obj("LMIMG.DLL");
            masquee.PropertyBag.SetValue("masks", "[{\"mskFile\":\"m1.png\",\"color\":\"#000\"},{\"mskFile\":\"m2.png\"}]");
            var videMasques = Obj("LMIMG.DLL");
            videMasques.PropertyBag.SetValue("masks", "[]");
            var boite = Obj("LMBOX.DLL");
            boite.PropertyBag.SetValue("imgFile", "boite.png");
            var page = Page("index.pag", Obj("LMPANEL.DLL", simple, Obj("LMPANEL.DLL", masquee)), videMasques, boite, Obj("LMBOX.DLL"), Obj("LMTXT.DLL"));
            var projet = Projet(page, Page("vide.pag"));

            // Pages are searched depth-first in child order; an LMBOX counts only when it has
            // imgFile, and the text object is skipped.
            Assert.Equal(new[] { simple, masquee, videMasques, boite }, projet.GetObjetImages());
            // With false, images whose masks list has entries are left out, while an empty [] list
            // still counts as unmasked.
            Assert.Equal(new[] { simple, videMasques, boite }, page.GetObjetImage(false));
            // Each mskFile is returned in list order and other keys such as color are ignored.
            Assert.Equal(new[] { "m1.png", "m2.png" }, masquee.GetMask());
            Assert.Equal("boite.png", boite.GetImagePath());
            // Without imgFile the path is an empty string, not null.
            Assert.Equal("", simple.GetImagePath());
            Assert.Empty(simple.GetMask());
            simple.InnerPag = "<img>";
            simple.ReplaceInnerImg("autre.png");
            // An InnerPag with no src attribute is left as it was.
            Assert.Equal("<img>", simple.InnerPag);
        }

        [Fact]
        public void SupportedObjectsAndContainers()
        {
            Assert.True(Obj("LMIMG.DLL").IsObjectSupported());
            // The type check ignores case.
            Assert.True(Obj("lmsimplemenu.dll").IsObjectSupported());
            Assert.False(Obj("LMFLASH.DLL").IsObjectSupported());
            Assert.True(Obj("LMTABCTL.DLL").isCanvasContainer());
            Assert.False(Obj("LMPANEL.DLL").isCanvasContainer());
        }
    }
}
