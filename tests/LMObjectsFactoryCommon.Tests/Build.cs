/*
 * Test helpers that build object trees, projects and scratch folders. Page is Obj with the page
 * type plus a fileName property. Projet sets each object's back reference and adds it to Objets in
 * argument order.
 */
using System;
using System.IO;
using LMObjectsFactoryCommon;

namespace LMObjectsFactoryCommon.Tests
{
    /// <summary>
    /// Construction des objets et dossiers utilisés par les tests
    /// </summary>
    static class Build
    {
        public static Objet Obj(string type, params Objet[] children)
        {
            var obj = new Objet { Type = type };
            obj.Children.AddRange(children);
            return obj;
        }

        public static Objet Page(string fileName, params Objet[] children)
        {
            var page = Obj("LMPAGE.DLL", children);
            page.PropertyBag.SetValue("fileName", fileName);
            return page;
        }

        public static Projet Projet(params Objet[] objets)
        {
            var projet = new Projet();
            foreach (var obj in objets)
            {
                obj.Projet = projet;
                projet.Objets.Add(obj);
            }
            return projet;
        }

        public static string TempDir()
        {
            // The path ends with a separator so tests can append file names by plain
            // concatenation.
            var dir = Path.Combine(Path.GetTempPath(), "lmof-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
