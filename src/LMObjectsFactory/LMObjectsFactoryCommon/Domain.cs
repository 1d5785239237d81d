using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// Links a name to a project through ProjetID. Json.NET skips Projet and Status, so only ID,
    /// Name and ProjetID are serialized.
    /// </summary>
    public class Domain
    {
        /// <summary>
        /// Id unique de l'objet
        /// </summary>
        public int ID { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Id du projet correspondant
        /// </summary>
        public int ProjetID { get; set; }

        /// <summary>
        /// Projet correspondant
        /// </summary>
        [JsonIgnore]
        public virtual Projet Projet { get; set; }

        /// <summary>
        /// Statut de la requette : "valide" ou "en erreur"
        /// </summary>
        [JsonIgnore]
        public int Status { get; set; }
    }
}
