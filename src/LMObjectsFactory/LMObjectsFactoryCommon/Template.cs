using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon
{
    public class Template
    {
        public int ID { get; set; }

        /// <summary>
        /// Nom du template
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Id du projet associé au template
        /// </summary>
        public int ProjetID { get; set; }

        /// <summary>
        /// Projet associé
        /// </summary>
        [JsonIgnore]
        public virtual Projet Projet { get; set; }

        /// <summary>
        /// Retourne l'image par defaut
        /// </summary>
        public string GetImageDefault()
        {
            return "/Content/img/templates/default.png";
        }

        /// <summary>
        /// Recupération de l'image du template à partir de l'id du projet
        /// </summary>
        public string GetImgPath()
        {
            // Built from ProjetID alone, for example ProjetID 12 gives
            // "/projects/12/thumbnail.png". The file's existence is not checked.
            return string.Format("/projects/{0}/thumbnail.png", this.ProjetID);
        }
    }
}
