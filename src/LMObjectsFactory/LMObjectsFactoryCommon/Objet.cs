using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Text.RegularExpressions;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// La classe Objet est la représentation en base de données d'un Objet
    /// </summary>
    public class Objet
    {
        public int ID { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Nom du fichier qui sera écrit dans le code rzs de la page
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// innerpage ins lien entre une page et un objet
        /// </summary>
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
        /// Liste des propriétés de l'objet
        /// </summary>
        public virtual PropertyBag PropertyBag { get; set; }

        /// <summary>
        /// Id du projet correspondant
        /// </summary>
        public int ProjetID { get; set; }

        /// <summary>
        /// Lien parent (null si objet racine)
        /// </summary>
        public Nullable<int> ObjetID { get; set; }

        /// <summary>
        /// Positionement des éléments dans le fichier .rzs
        /// </summary>
        public Nullable<int> OrderPosition { get; set; }

        /// <summary>
        /// Projet parent
        /// </summary>
        [JsonIgnore]
        public virtual Projet Projet { get; set; }

        /// <summary>
        /// Lien Objet parent
        /// </summary>
        [JsonIgnore]
        public virtual Objet Parent { get; set; }

        /// <summary>
        /// Liste des objets enfants
        /// </summary>
        public List<Objet> Children { get; set; }

        /// <summary>
        /// Liste des type d'objets qui sont pris en charges par l'outil
        /// </summary>
        public static readonly string[] SUPPORTED_OBJETS = {
                                                        "LMACCORDION",
                                                        "LMTABCTL",
                                                        "LMDiaporama",
                                                        "LMBOX",
                                                        "LMTXT",
                                                        "LMLINE",
                                                        "LMIMG",
                                                        "LMPANEL",
                                                        "LMPAYPAL",
                                                        "LMYoutube",
                                                        "LMOWeb",
                                                        "LMLABEL",
                                                        "LMSimpleButton",
                                                        "LMSimpleForm",
                                                        "LMServiceCloudElement",
                                                        "LMServicePhotogallery",
                                                        "LMSimpleMenu",
                                                        "LMTABCTL",
                                                        "LMGoogleMap"
                                                        };

        /// <summary>
        /// PropertyBag and Children start empty rather than null, so lookups and recursion can run
        /// without null checks.
        /// </summary>
        public Objet()
        {
            this.PropertyBag = new PropertyBag();
            Children = new List<Objet>();
        }

        /// <summary>
        /// The reverse of Menu(Objet). ID, ObjetID and OrderPosition keep their defaults, and the
        /// placement properties removed from the menu are not restored.
        /// </summary>
        public Objet(Menu menu)
        {
            Children = new List<Objet>();
            this.Name = menu.Name;
            this.Projet = menu.Projet;
            this.Type = menu.Type;
            this.InnerPag = menu.InnerPag;
            this.Html = menu.Html;
            this.Css = menu.Css;
            this.Js = menu.Js;
            // The JSON round trip gives this objet its own bag, so later changes to it do not
            // reach the menu.
            this.PropertyBag = JsonConvert.DeserializeObject<PropertyBag>(JsonConvert.SerializeObject(menu.PropertyBag));
            this.ProjetID = menu.ProjetID;

            for (int i = 0; i < menu.Children.Count; i++)
            {
                Children.Add(new Objet(menu.Children[i]));
            }
        }

        /// <summary>
        /// Supprimer l'ID de l'objet (pour l'insertion en db) et l'ID du projet
        /// </summary>
        /// <param name="projetId">Si non renseigné, le projetId sera 0</param>
        public void Reset(int projetId = 0)
        {
            // Clears the IDs and parent links across the whole subtree, so the tree can be
            // inserted as new rows.
            this.ID = 0;
            this.ObjetID = null;
            this.ProjetID = projetId;
            foreach (var item in this.Children)
            {
                item.Reset(projetId);
            }
        }
        
        /// <summary>
        /// Verifie que l'objet fait partie des objet pris en charge, sinon retourne faux
        /// </summary>
        public bool IsObjectSupported()
        {
            bool flag = false;
            foreach (string supportedType in SUPPORTED_OBJETS)
            {
                // The match is a case-insensitive substring test, so "LMSimpleMenu.DLL" matches
                // "LMSimpleMenu". Any type merely containing an entry also matches.
                if (this.Type.ToLower().IndexOf(supportedType.ToLower()) >= 0)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Récupére le titre de la page
        /// </summary>
        public string GetPageTitle()
        {
            return this.PropertyBag.FindValue("title");
        }

        /// <summary>
        /// Retourne le nom du fichier de la page sans l'extension
        /// </summary>
        public string GetPageName()
        {
            // A missing fileName gives "".
            string name = this.PropertyBag.FindValue("fileName");

            if (name.IndexOf('.') == -1)
            {
                return name;
            }
            else
            {
                // The name is cut at the first dot, so "home.old.pag" gives "home".
                name = name.Remove(name.IndexOf('.'));
                return name;
            }
        }

        /// <summary>
        /// Retourne le nom de la page avec l'extension
        /// </summary>
        public string GetPageHtmlName()
        {
            return GetPageName() + ".html";
        }

        /// <summary>
        /// Genere un nom de page en fonction du titre et elimine les caracteres speciaux
        /// </summary>
        /// <param name="pageName">Titre de la page</param>
        public string SetPageNameFromTitle(string pageName)
        {
            // Projet must be set; its pages are used to keep the new name unique.
            string titre = pageName;
            //On utilise cet encodage car les titres font partie des propriétés qui n'ont pas été correctement encodé
            //Si on ne fait pas la conversion, le résultat après le Replace des caracteres spéciaux ne sera pas correct
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Byte[] bytes = Encoding.GetEncoding("ISO-8859-8").GetBytes(titre);
            string encodedString = Encoding.UTF8.GetString(bytes);

            // Every character other than an ASCII letter or digit is removed, so "Page d'accueil"
            // gives "Pagedaccueil". A title with no such characters gives "".
            Regex rgx = new Regex("[^a-zA-Z0-9]");
            pageName = rgx.Replace(encodedString, "");

            // Names are compared case-insensitively and the suffix starts at 1. For example,
            // "Contact" with "contact" and "Contact1" already taken gives "Contact2".
            int i = 1;
            var tentativePageName = pageName;

            //tant qu'on a une page avec le même nom on ajoute un "i" au nom de la page
            while (this.Projet.GetPages().Where(p => p.GetPageName().ToLower() == tentativePageName.ToLower()).Count() > 0)
            {
                tentativePageName = pageName + i++;
            }

            // The stored fileName carries ".pag", but the returned name does not.
            this.PropertyBag.SetValue("fileName", tentativePageName + ".pag");
            return tentativePageName;
        }

        /// <summary>
        /// Verifie si l'objet appartient à la catégorie des containers (accordion, tabctl, diaporama,...)
        /// </summary>
        public bool isCanvasContainer()
        {
            var containers = new string[]
            {
                "LMACCORDION",
                "LMTABCTL",
                "LMDiaporama"
            };
            bool flag = false;
            foreach (var item in containers)
            {
                // This test is case-sensitive, unlike IsObjectSupported.
                if (this.Type.IndexOf(item) >= 0)
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// Remplace le chemin d'image par un autre
        /// </summary>
        public void ReplaceInnerImg(string newImg)
        {
            var imgPath = GetImagePath();
            // The stored path may contain doubled backslashes; they are collapsed before searching
            // InnerPag, which must not be null when imgFile is set.
            if (imgPath != "")
                this.InnerPag = this.InnerPag.Replace(imgPath.Replace(@"\\", @"\"), newImg);
        }

        /// <summary>
        /// Retourne la liste des masques d'une image
        /// </summary>
        public List<string> GetMask()
        {
            // A missing "masks" property deserializes to null and yields an empty list.
            var masks = JsonConvert.DeserializeObject<JArray>(PropertyBag.FindValue("masks"));
            var list = new List<string>();
            foreach (var msk in masks ?? new JArray())
            {
                string mskFile = msk.Value<string>("mskFile");
                list.Add(mskFile);
            }
            return list;
        }

        /// <summary>
        /// Recupere le chemin de l'image
        /// </summary>
        public string GetImagePath()
        {
            var imgPath = PropertyBag.FindValue("imgFile");
            if (imgPath == "")
            {
                return "";
            }
            else
            {
                return imgPath;
            }
        }

        public List<Objet> GetObjetImage()
        {
            return GetObjetImage(true);
        }

        public void ConvertObjectAndChildrenToList(ref List<Objet> outputList)
        {
            // Objects are appended in pre-order, parent before children. Existing entries in
            // outputList are kept, not cleared.
            if (outputList == null)
            {
                outputList = new List<Objet>();
            }
            outputList.Add(this);
            foreach (Objet obj in this.Children)
            {
                obj.ConvertObjectAndChildrenToList(ref outputList);
            }
        }

        /// <summary>
        /// Recupere la liste des composant contenant une image
        /// </summary>
        public List<Objet> GetObjetImage(bool mask)
        {
            // Only descendants are searched, never this object itself.
            var list = new List<Objet>();

            foreach (Objet obj in this.Children)
            {
                // An element with children is only descended into and is never added itself, even
                // if it is an image or a box.
                if (obj.Children.Count > 0)
                {
                    list.AddRange(obj.GetObjetImage(mask));
                }
                else if (obj.Type == "LMIMG.DLL")
                {

                    var masks = obj.PropertyBag.FindValue("masks");

                    // Type matches are exact and case-sensitive. When mask is false, only images
                    // whose masks value is empty or "[]" are kept.
                    if (mask)
                    {
                        list.Add(obj);
                    }
                    else if (string.IsNullOrEmpty(masks) || masks == "[]")
                    {
                        list.Add(obj);
                    }
                }
                else if (obj.Type == "LMBOX.DLL")
                {
                    //Si la box contient une image on l'ajoute à la liste
                    if (obj.GetImagePath() != "")
                    {
                        list.Add(obj);

                    }
                }
            }
            return list;
        }
    }

    public class PageProperties
    {
        public string bgColor1 { get; set; }
        public string bgColor2 { get; set; }
        public string bgGradientOrientation { get; set; }
        public string bgImgSrc { get; set; }
    }
}
