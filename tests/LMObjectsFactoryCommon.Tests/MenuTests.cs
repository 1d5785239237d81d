/*
 * Verifies that menu extraction walks a page's nested children, adds one Menu per new instance
 * name and strips the shared content from every page object using it. MenuObj builds a menu object
 * with a text child, HTML, inner page, layout values and a colour, so each moved or kept part can
 * be checked afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using LMObjectsFactoryCommon;
using Xunit;
using static LMObjectsFactoryCommon.Tests.Build;

namespace LMObjectsFactoryCommon.Tests
{
    public class MenuTests
    {
        static Objet MenuObj(string instance)
        {
            var menu = Obj("LMSimpleMenu.DLL", Obj("LMTXT.DLL"));
            menu.Name = "Menu";
            menu.Html = "<ul></ul>";
            menu.InnerPag = "pag";
            foreach (var name in new[] { "W", "H", "X", "Y" })
            {
                menu.PropertyBag.SetValue(name, name + "1");
            }
            menu.PropertyBag.SetValue("PrimaryColor", "#f00");
            menu.PropertyBag.SetValue("MenuInstanceName", instance);
            return menu;
        }

        [Fact]
        public void ExtractsEachMenuInstanceOnceAndCutsPageObjects()
        {
            var premier = MenuObj("principal");
            var second = MenuObj("principal");
            // Two objects share "principal", one nested inside a panel, and "pied" is already in
            // the list, so only one Menu should be added.
            var page = Page("index.pag", Obj("LMPANEL.DLL", premier), second, MenuObj("pied"));
            var projet = Projet(page);
            projet.Menus = new List<Menu>
            {
                new Menu { InstanceName = "pied", Type = "LMSimpleMenu.DLL" },
                new Menu { InstanceName = "texte", Type = "LMTXT.DLL" }
            };

            Menu.ExtractMenusInstanceFromPage(page, projet.Menus);

            // Existing entries keep their order and the new instance is appended at the end.
            Assert.Equal(new[] { "pied", "texte", "principal" }, projet.Menus.Select(m => m.InstanceName));
            var menu = projet.Menus.Last();
            Assert.Equal(("Menu", "<ul></ul>", "pag"), (menu.Name, menu.Html, menu.InnerPag));
            // Only PrimaryColor moves to the Menu; the instance name and W, H, X, Y stay on each
            // page object.
            Assert.Equal(new[] { "PrimaryColor" }, menu.PropertyBag.Select(p => p.Name));
            Assert.Single(menu.Children);
            // GetMenus leaves out the LMTXT.DLL entry and returns only the two menu instances.
            Assert.Equal(new[] { "pied", "principal" }, projet.GetMenus().Select(m => m.InstanceName));
            foreach (var obj in new[] { premier, second })
            {
                Assert.Equal(new[] { "MenuInstanceName", "W", "H", "X", "Y" }, obj.PropertyBag.Select(p => p.Name));
                Assert.Equal("W1", obj.PropertyBag.FindValue("W"));
                // Both duplicates lose their HTML, inner page and children, not only the object
                // the Menu was built from.
                Assert.Equal((null, null, 0), (obj.Html, obj.InnerPag, obj.Children.Count));
            }

            // The Objet constructor taking a Menu rebuilds an object with the menu's type,
            // properties and children.
            var retour = new Objet(menu);
            Assert.Equal("LMSimpleMenu.DLL", retour.Type);
            Assert.Equal("#f00", retour.PropertyBag.FindValue("PrimaryColor"));
            Assert.Equal("LMTXT.DLL", retour.Children.Single().Type);
        }
    }
}
