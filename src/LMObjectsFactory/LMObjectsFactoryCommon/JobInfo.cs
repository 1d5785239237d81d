using System;
using System.Collections.Generic;

namespace LMObjectsFactoryCommon
{
    public class JobInfo
    {
        /// <summary>
        /// Type de la command
        /// </summary>
        public JobType jobType
        {
            get;
            set;
        }

        /// <summary>
        /// Token d'authentification
        /// </summary>
        public string token
        {
            get;
            set;
        }
        
        /// <summary>
        /// Indique la liste des couleurs
        /// </summary>
        public List<PaletteColor> paletteColors
        {
            get;
            set;
        }
        /// <summary>
        /// Indique le dll à interroger (renseigné si jobType existing properties)
        /// </summary>
        public string dllName
        {
            get;
            set;
        }

        /// <summary>
        /// Id du projet
        /// </summary>
        public int projetId
        {
            get;
            set;
        }

        /// <summary>
        /// Id du parent
        /// </summary>
        public Nullable<int> parentId
        {
            get;
            set;
        }

        /// <summary>
        /// Objet concerné
        /// </summary>
        public Objet obj
        {
            get;
            set;
        }

        /// <summary>
        /// Propriété à changer
        /// </summary>
        public string property
        {
            get;
            set;
        }

        /// <summary>
        /// Valeur de la propriété
        /// </summary>
        public string value
        {
            get;
            set;
        }


        /// <summary>
        /// token and dllName start as "" rather than null, so they can be compared with ""
        /// directly. parentId and paletteColors, like obj, property and value, stay null until set.
        /// </summary>
        public JobInfo()
        {
            this.token = "";           
            this.dllName = "";
            this.parentId = null;
            this.paletteColors = null;
        }
    }
}
