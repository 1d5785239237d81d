using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// Représente une couleur dans la palette
    /// </summary>
    public class PaletteColor
    {
        /// <summary>
        /// Id unique de l'objet
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// index de la couleur dans la palette
        /// </summary>
        public int IndexInPalette { get; set; }

        /// <summary>
        /// Nom de la couleur
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Canal R
        /// </summary>
        public int R { get; set; }

        /// <summary>
        /// Canal G
        /// </summary>
        public int G { get; set; }

        /// <summary>
        /// Canal B
        /// </summary>
        public int B { get; set; }

        /// <summary>
        /// Canal alpha
        /// </summary>
        public int A { get; set; }
    }
}
