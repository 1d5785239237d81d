/*
 * Menu holds a menu component outside a page's object tree, so one menu instance can be stored
 * once and shared. The Objet constructor copies a menu object and its children, dropping size,
 * position and instance-name properties. ExtractMenusInstanceFromPage walks a whole page and turns
 * each simple-menu object into a placeholder that keeps only its instance name and position. It
 * then adds one Menu to the given collection for each instance name that MenuEqualityComparer does
 * not already find there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// La classe Menu est la représentation en base de données d'un Menu
    /// </summary>
    public class Menu
    {
        public int ID { get; set; }

        public string Type { get; set; }

        /// <summary>
        /// Nom du menu utilisé dans le dll et l'outil menu
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Nom de l'instance du menu généré
        /// </summary>
        public string InstanceName { get; set; }

        public string InnerPag { get; set; }

        /// <summary>
        /// Contenu Css
        /// </summary>
        public string Css { get; set; }

        /// <summary>
        /// Contenu Html
        /// </summary>
        public string Html { get; set; }

        /// <summary>
        /// Contenu JS
        /// </summary>
        public string Js { get; set; }

        /// <summary>
        /// Liste des propriétés du menu
        /// </summary>
        public virtual PropertyBag PropertyBag { get; set; }

        /// <summary>
        /// Id du projet correspondant
        /// </summary>
        public int ProjetID { get; set; }

        /// <summary>
        /// Lien parent (null si menu racine)
        /// </summary>
        public Nullable<int> MenuID { get; set; }

        /// <summary>
        /// Liste des enfants (sous menus)
        /// </summary>
        public List<Menu> Children { get; set; }

        [JsonIgnore]
        public virtual Projet Projet { get; set; }

        /// <summary>
        /// Starts with an empty bag and child list, so callers can use both without null checks.
        /// </summary>
        public Menu()
        {
            this.PropertyBag = new PropertyBag();
            Children = new List<Menu>();
        }

        public Menu(Objet objet)
        {
            Children = new List<Menu>();
            // FindValue returns an empty string for a missing property, and that case is stored as
            // null.
            var instanceName = objet.PropertyBag.FindValue("MenuInstanceName");
            if (instanceName != "")
            {
                this.InstanceName = instanceName;
            }
            else
            {
                this.InstanceName = null;   
            }
            this.Name = objet.Name;
            this.Projet = objet.Projet;
            this.Type = objet.Type;
            this.InnerPag = objet.InnerPag;
            this.Html = objet.Html;
            this.Css = objet.Css;
            this.Js = objet.Js;
            // Round-tripping through JSON gives an independent copy, so the removals below leave
            // the source object's bag untouched.
            this.PropertyBag = JsonConvert.DeserializeObject<PropertyBag>(JsonConvert.SerializeObject(objet.PropertyBag));

            // Size, position and instance name stay only on the page placeholder; when a name is
            // missing, FindByName gives null and the bag is left as it was.
            this.PropertyBag.Remove(this.PropertyBag.FindByName("W"));
            this.PropertyBag.Remove(this.PropertyBag.FindByName("H"));
            this.PropertyBag.Remove(this.PropertyBag.FindByName("X"));
            this.PropertyBag.Remove(this.PropertyBag.FindByName("Y"));
            this.PropertyBag.Remove(this.PropertyBag.FindByName("MenuInstanceName"));
            
            this.ProjetID = objet.ProjetID;

            // Each child object becomes a sub-menu through this same constructor, recursing down
            // the tree; ID and MenuID keep their default values.
            for (int i = 0; i < objet.Children.Count; i++)
            {
                Children.Add(new Menu(objet.Children[i]));
            }
        }

        public static void ExtractMenusInstanceFromPage(Objet page, ICollection<Menu> menuInstances)
        {
            MenuEqualityComparer customComparer = new MenuEqualityComparer();

            // Keyed by instance name, so when several objects share a name only the first one met
            // becomes a Menu.
            Dictionary<string, Menu> menus = new Dictionary<string, Menu>();
            List<Objet> objs = new List<Objet>();
            // Flattens the page and every descendant, parent before children, into objs.
            page.ConvertObjectAndChildrenToList(ref objs);

            foreach (Objet el in objs)
            {
                if (el.Type == "LMSimpleMenu.DLL")
                {
                    var instanceName = el.PropertyBag.FindValue("MenuInstanceName");
                    // Objects with an empty instance name are still reduced below but produce no
                    // Menu.
                    if (instanceName != "" && !menus.ContainsKey(instanceName))
                    {
                        menus.Add(instanceName, new Menu(el));
                    }
                    // The object is emptied in place into a placeholder; its children were already
                    // flattened into objs, so the loop still visits them.
                    el.Css = null;
                    el.Html = null;
                    el.Js = null;
                    el.InnerPag = null;
                    el.Children = new List<Objet>();
                    // The new bag keeps only the instance name and W, H, X and Y, with missing
                    // values stored as empty strings.
                    var propertyBag = new PropertyBag();
                    propertyBag.SetValue("MenuInstanceName", instanceName);
                    propertyBag.SetValue("W", el.PropertyBag.FindValue("W"));
                    propertyBag.SetValue("H", el.PropertyBag.FindValue("H"));
                    propertyBag.SetValue("X", el.PropertyBag.FindValue("X"));
                    propertyBag.SetValue("Y", el.PropertyBag.FindValue("Y"));

                    el.PropertyBag = propertyBag;
                }
            }

            // Contains uses the comparer, so a menu whose instance name is already in
            // menuInstances is skipped.
            foreach (var menu in menus.Values.ToList())
            {
                //l'objet n'existe pas déjà
                if (!menuInstances.Contains(menu, customComparer))
                {
                    //on l'ajoute à la liste passé en référence
                    menuInstances.Add(menu);
                }
            }
        }
        
        /// <summary>
        /// Supprimer l'ID de l'objet (pour l'insertion en db) et l'ID du projet
        /// </summary>
        /// <param name="projetId">Si non renseigné, le projetId sera 0</param>
        public void Reset(int projetId = 0)
        {
            // Children and MenuID are left unchanged.
            ID = 0;
            ProjetID = projetId;
        }
    }

    /// <summary>
    /// Two menus match when their InstanceName strings are equal; two nulls match, while a single
    /// null does not.
    /// </summary>
    class MenuEqualityComparer : IEqualityComparer<Menu>
    {
        public bool Equals(Menu m1, Menu m2)
        {
            if (m1 == null && m2 == null)
                return true;
            else if (m1 == null || m2 == null)
                return false;

            if (m1.InstanceName == m2.InstanceName)
                return true;
            else
                return false;
        }

        public int GetHashCode(Menu m)
        {
            // The hash is the sum of character codes XOR ProjetID: InstanceName ab with ProjetID 3
            // gives 97 + 98 = 195, and 195 ^ 3 = 192.
            int hCode = 0;
            foreach(char c in m.InstanceName) {
                hCode += Convert.ToInt32(c);
            }
            return m.ProjetID ^ hCode;
        }
    }
}
