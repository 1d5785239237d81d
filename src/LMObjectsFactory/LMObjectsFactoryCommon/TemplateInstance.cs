using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// Links one project to one template by their IDs. Json.NET skips both navigation properties,
    /// so only the three IDs are serialized.
    /// </summary>
    public class TemplateInstance
    {

        /// <summary>
        /// Id unique de l'objets
        /// </summary>
        public int ID { get; set; }
        
        /// <summary>
        /// Id du projet 
        /// </summary>
        public int ProjetID { get; set; }
        
        /// <summary>
        /// Id du template associé
        /// </summary>
        public int TemplateID { get; set; }
        
        /// <summary>
        /// Lien vers le projet associé 
        /// </summary>
        [JsonIgnore]
        public virtual Projet Projet { get; set; }
        
        /// <summary>
        /// Lien vers le template associé 
        /// </summary>
        [JsonIgnore]
        public virtual Template Template { get; set; }
    }
}
