using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LMObjectsFactoryCommon
{
    public class Palette
    {
        /// <summary>
        /// Id unique de l'objet
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// Nom de la palette (Ex. celle par défaut a comme nom Template)
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Liste des couleurs par index
        /// </summary>
        public virtual ICollection<PaletteColor> PaletteColors { get; set; }

        /// <summary>
        /// PaletteColors starts empty so colors can be added at once. Name may stay null;
        /// getPaletteName then returns "Template".
        /// </summary>
        public Palette()
        {
            PaletteColors = new List<PaletteColor>();
        }
    }
}
