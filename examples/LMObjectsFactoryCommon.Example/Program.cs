/*
 * Builds a small in-memory project of two pages, the first holding an image and a menu, then
 * prints the fallback page, each page's name and HTML name, the menus taken from the first page,
 * and the whole project as indented JSON. Each object is linked both through its Projet property
 * and by being added to projet.Objets. Menus must be a list before extraction, since extraction
 * adds to the list it is given.
 */
using System;
using System.Collections.Generic;
using LMObjectsFactoryCommon;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon.Example
{
    /// <summary>
    /// Exemple : un petit projet de deux pages, une image et un menu
    /// </summary>
    class Program
    {
        static void Main()
        {
            // Menus starts as an empty list because ExtractMenusInstanceFromPage appends new Menu
            // entries to the list passed in.
            var projet = new Projet { ID = 1, Name = "Démo", Menus = new List<Menu>() };

            var index = new Objet { Type = "LMPAGE.DLL", Projet = projet };
            index.PropertyBag.SetValue("fileName", "index.pag");
            var image = new Objet { Type = "LMIMG.DLL", Projet = projet };
            image.PropertyBag.SetValue("imgFile", "logo.png");
            var menu = new Objet { Type = "LMSimpleMenu.DLL", Name = "Menu", Projet = projet, Html = "<ul></ul>" };
            menu.PropertyBag.SetValue("MenuInstanceName", "principal");
            menu.PropertyBag.SetValue("PrimaryColor", "#336699");
            menu.PropertyBag.SetValue("W", "800");
            index.Children.Add(image);
            index.Children.Add(menu);
            projet.Objets.Add(index);

            var contact = new Objet { Type = "LMPAGE.DLL", Projet = projet };
            // The page is added to Objets before it is named, so name derivation can compare
            // against the other pages.
            projet.Objets.Add(contact);
            contact.PropertyBag.SetValue("title", "Nous contacter !");
            // Following the tests, spaces and punctuation are dropped and case is kept, so "Nous
            // contacter !" gives Nouscontacter and fileName Nouscontacter.pag.
            contact.SetPageNameFromTitle(contact.GetPageTitle());

            // No page is called "absente" and DefaultPageName is unset, so the tests' fallback
            // picks index.pag here.
            Console.WriteLine("Page par défaut : " + projet.GetPage("absente").GetPageName());
            foreach (var page in projet.GetPages())
            {
                Console.WriteLine("Page : " + page.GetPageName() + " -> " + page.GetPageHtmlName());
            }

            // Only PrimaryColor moves into the new Menu, while MenuInstanceName and W stay on the
            // page object, so the loop below prints one property.
            Menu.ExtractMenusInstanceFromPage(index, projet.Menus);
            foreach (var m in projet.GetMenus())
            {
                Console.WriteLine("Menu : " + m.InstanceName + " (" + m.PropertyBag.Count + " propriété(s))");
            }

            Console.WriteLine(JsonConvert.SerializeObject(projet, Formatting.Indented));
        }
    }
}
