using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon
{
    public class Projet
    {
        /// <summary>
        /// Id unique du projet
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nom du projet (utilisé pour la publication)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// "Version du projet" (le numero de version correspond au projet importer)
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Liste d'objet du projets (racine)
        /// </summary>
        public virtual ICollection<Objet> Objets { get; set; }
        
        public virtual ICollection<Menu> Menus { get; set; }

        /// <summary>
        /// Nom de la page par défaut du projet (index si non renseigné)
        /// </summary>
        public string DefaultPageName { get; set; }

        /// <summary>
        /// Derniere utilisation
        /// </summary>
        [JsonIgnore]
        public DateTime LastModified { get; set; }

        /// <summary>
        /// Id de l'utilisateur administrateur associé à le projet
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// Palette courrante
        /// </summary>
        public virtual Palette Palette { get; set; }

        /// <summary>
        /// Only Objets is created here; Menus stays null until assigned.
        /// </summary>
        public Projet()
        {
            Objets = new List<Objet>();
        }

        /// <summary>
        /// Supprime l'ID du projet et des pages pour l'insertion en bdd
        /// </summary>
        public void Reset()
        {
            // Palette must not be null. Root objets are reset recursively with projetId 0; Menus
            // are left untouched.
            this.ID = 0;
            this.Palette.ID = 0;
            foreach (var item in this.Palette.PaletteColors)
            {
                item.ID = 0;
            }
            foreach (var item in this.Objets)
            {
                item.Reset();
            }
        }

        /// <summary>
        /// Récupere le nom de la palette de couleur courrante
        /// </summary>
        public string getPaletteName()
        {
            // Palette must not be null.
            return (this.Palette.Name != null ? this.Palette.Name : "Template");
        }

        
        /// <summary>
        /// Remplace le chemin de l'image de fond d'un projet par le root dossier de solution
        /// </summary>
        public void BgImageToSolutionRoot(string solution_path)
        {
            var pages = GetPages();
            foreach (var p in pages)
            {
                var imgPath = p.PropertyBag.FindValue("bgImgSrc");
                Uri myUri;
                bool isWebAddress = Uri.TryCreate(imgPath, UriKind.Absolute, out myUri) && (myUri.Scheme == Uri.UriSchemeHttp || myUri.Scheme == Uri.UriSchemeHttps);
                // A local path that is not found under solution_path and is not http or https is
                // rewritten; empty values are left as they are.
                if (!System.IO.File.Exists(solution_path + imgPath) && !isWebAddress)
                {
                    if (!imgPath.Equals(""))
                    {
                        // Only the file name is kept. Example: "C:\old\bg.jpg" with ID 7 gives
                        // "/projects/7/images/bg.jpg".
                        imgPath = string.Format("/projects/{0}/images/" + new System.IO.DirectoryInfo(imgPath).Name, this.ID);
                        p.PropertyBag.SetValue("bgImgSrc", imgPath);
                    }
                }
            }
        }

        /// <summary>
        /// Recupère les pages du projet
        /// </summary>
        public List<Objet> GetPages()
        {
            // Only root objets whose type is exactly "LMPAGE.DLL" count as pages.
            return this.Objets.Where(t => t.Type == "LMPAGE.DLL").ToList<Objet>();
        }
        public  Objet GetEmptyPage()
        {
            // Returns null when every page has children or when there are no pages.
            return this.GetPages().Where(t => t.Children.Count == 0).ToList<Objet>().FirstOrDefault();
        }

        public List<Menu> GetMenus()
        {
            return this.Menus.Where(t => t.Type == "LMSimpleMenu.DLL").ToList<Menu>();
        }

        /// <summary>
        /// Change le theme d'un projet (change les images)
        /// </summary>
        public void ChangeTheme(string theme, string path)
        {
            // The theme folder must hold at least one file whenever a page has images, since the
            // index is taken modulo its length.
            var files = System.IO.Directory.GetFiles(path + theme);

            foreach (var page in GetPages())
            {
                var images = page.GetObjetImage(false);
                // Files are assigned in turn and the index restarts for each page. Example: 3
                // files and 5 images give files 0, 1, 2, 0, 1.
                for (int i = 0; i < images.Count; i++)
                {
                    var img = images[i];
                    // This must run before imgFile is updated, because ReplaceInnerImg looks up
                    // the old path through imgFile.
                    img.ReplaceInnerImg(@".\images\" + new System.IO.DirectoryInfo(files[i % files.Length]).Name);
                    img.PropertyBag.SetValue("imgFile", @".\images\" + new System.IO.DirectoryInfo(files[i % files.Length]).Name);
                }
            }
        }

        /// <summary>
        /// Retourne le nom de la page par défaut
        /// </summary>
        public string GetDefaultPageName()
        {
            // Only null falls back to "index.pag"; an empty string is returned as is.
            if (DefaultPageName != null)
            {
                return DefaultPageName;
            }
            return "index.pag";
        }

        /// <summary>
        /// Recupère une page par son nom 
        /// </summary>
        /// <seealso cref="GetDefaultPageName"/>
        /// <param name="name">Nom de la page avec ou sans extension. Ne doit pas contenir le chemin</param>
        public Objet GetPage(string name)
        {
            // Everything from the first dot on is dropped, so "about.html" looks for "about.pag".
            // The match is case-sensitive.
            if (name.IndexOf(".") != -1)
            {
                name = name.Substring(0, name.IndexOf("."));
            }
            var pages = GetPages();
            var page = pages.Where(t => t.PropertyBag.FindValue("fileName") == name + ".pag").FirstOrDefault();
            if (page == null)
            {
                page = pages.Where(t => t.PropertyBag.FindValue("fileName") == this.GetDefaultPageName()).FirstOrDefault();
                if (page == null)
                {
                    // Falls back to the default page, then to the first page. First throws
                    // InvalidOperationException when the project has no pages.
                    page = pages.First();
                }
            }

            return page;
        }

        /// <summary>
        /// Recupere la liste de tout les composants contenant des images d'un projet
        /// </summary>
        public List<Objet> GetObjetImages()
        {
            var list = new List<Objet>();
            foreach (Objet obj in this.Objets)
            {
                // Uses mask true, so images with masks are included.
                list.AddRange(obj.GetObjetImage());
            }
            return list;
        }


        /// <summary>
        /// Import un objet depuis une arboraiscence de dossier et de fichier .obj
        /// </summary>
        public static Projet ImportProject(string path)
        {
            // Returns null for an empty folder. Directory.GetFiles does not guarantee any order,
            // so the file that becomes the project is not fixed.
            var files = System.IO.Directory.GetFiles(path);
            Projet proj = null;
            foreach (string file in files)
            {
                var json = System.IO.File.ReadAllText(file);
                Projet p = JsonConvert.DeserializeObject<Projet>(json);
                if (proj == null)
                {
                    proj = p;
                }
                else
                {
                    // A later file contributes only its first root objet; First throws if that
                    // file has none.
                    proj.Objets.Add(p.Objets.First());
                }
            }
            return proj;
        }

        /// <summary>
        /// Positionner une propriété pour toutes les pages d'un projet
        /// </summary>
        public void SetProperty(string key, string value)
        {
            foreach(var page in this.GetPages())
            {
                page.PropertyBag.SetValue(key, value);
            }
        }

        /// <summary>
        /// Positionner les propriétés commune à un projet
        /// </summary>
        public void SetPropertyBag(PropertyBag bag)
        {
            // SetValues never copies "title" or "fileName", so each page keeps its own title and
            // file name.
            foreach (var page in this.GetPages())
            {
                page.PropertyBag.SetValues(bag);
            }
        }
        
        /// <summary>
        /// Retourne l'image par default d'un projet
        /// </summary>
        public string GetImageDefault()
        {
            return "/Content/img/templates/default.png";
        }
    }
}
