using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Newtonsoft.Json;

namespace LMObjectsFactoryCommon
{
    /// <summary>
    /// Couple nom et valeur attribué à un objet
    /// </summary>
    public class Property
    {
        public int ID { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Variable d'instance de Value : une valeur null est remplacée par ""
        /// </summary>
        [JsonIgnore]
        private string _Value;
        /// <summary>
        /// The setter turns null into "". Before any assignment, as after the parameterless
        /// constructor, the getter still returns null.
        /// </summary>
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                if (value == null)
                    _Value = "";
                else
                    _Value = value;
            }
        }
        [JsonIgnore]
        public virtual Objet Objet { get; set; }
        [JsonIgnore]
        public virtual Menu Menu { get; set; }

        public Property()
        {
        }

        public Property(string name, string value)
        {
            this.Value = value;
            this.Name = name;
        }
    }

    /// <summary>
    /// Collection de propriété
    /// </summary>
    public class PropertyBag : List<Property>
    {
        /// <summary>
        /// Chercher la valeur d'une propriété par son nom
        /// </summary>
        /// <returns>Si la propriété n'éxiste pas, retourne "". </returns>
        public string FindValue(string name)
        {
            // A missing property and an empty value both give "", so callers cannot tell them
            // apart.
            Property prop = this.FindByName(name);
            if (prop != null)
                return prop.Value;
            else
                return "";
        }
        /// <summary>
        /// Retourne la propriété par son nom
        /// </summary>
        public Property FindByName(string name)
        {
            // The name match is case-sensitive and returns the first match. SetValue never adds a
            // second property with the same name.
            return this.Where(t => t.Name == name).FirstOrDefault();
        }
        /// <summary>
        /// Positionne une nouvelle propriété et la valeur associé. Si la propriété n'éxiste pas, la créer
        /// </summary>
        public void SetValue(string name, string value)
        {
            // A null value is stored as "" through the Value setter.
            var existing = this.FindByName(name);
            if (existing == null)
                this.Add(new Property(name, value));
            else
            {
                if (existing.Value != value)
                    existing.Value = value;
            }
        }

        /// <summary>
        /// En fonction d'une bag en paramètre met à jour les valeurs des propriété existante sauf quelque exceptions
        /// </summary>
        public void SetValues(PropertyBag bag)
        {
            // Properties absent from bag are left untouched. Those present are added or
            // overwritten, except "title" and "fileName".
            var exceptions = new string[] { "title", "fileName" };
            foreach (Property prop in bag)
            {
                if (!exceptions.Contains(prop.Name))
                    SetValue(prop.Name, prop.Value);
            }
        }
    }
}
