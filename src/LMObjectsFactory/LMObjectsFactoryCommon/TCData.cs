using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// Structures holds templates for sparsely filled pages and Templates holds those for full
    /// style pages, both as Template entries.
    /// </summary>
    public class TCData
    {
        /// <summary>
        /// Id unique de l'objet
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Liste des palettes 
        /// </summary>
        public virtual List<Palette> Palettes { get; set; }

        /// <summary>
        /// Liste des templates pour les pages peu remplis 
        /// </summary>
        [Column("ID", Order = 1)]
        public virtual List<Template> Structures { get; set; }

        /// <summary>
        /// Liste des templates pour les pages complétes dites style
        /// </summary>
        [Column("ID", Order = 1)]
        public virtual List<Template> Templates { get; set; }
    }
}
