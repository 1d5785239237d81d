using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// Permet de preenregistrer un objet (dynamique ou non) sous forme de preset  
    /// </summary>
    public class PresetObj
    {

        /// <summary>
        /// Id unique du preset
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nom du preset
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Version du provider 
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// Id de l'objet séléctionné
        /// </summary>
        public int ObjID { get; set; }

        /// <summary>
        /// Objet correspondant au preset
        /// </summary>
        public virtual Objet Obj { get; set; }

        /// <summary>
        /// Url de l'image iconne
        /// </summary>
        public string ThumbnailUrl { get; set; }
        
    }
}
