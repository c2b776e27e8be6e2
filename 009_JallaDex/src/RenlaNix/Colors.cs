/*
 * Serializable XML root element named Colors, holding the list of Color child elements that
 * XmlSerializer reads and writes.
 */
namespace RenlaNix
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    [Serializable, DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.42"), DebuggerStepThrough, XmlType(AnonymousType=true), XmlRoot(Namespace="", IsNullable=false)]
    public class Colors
    {
        private ColorsColor[] itemsField;

        /// <summary>
        /// Each unqualified Color element becomes one item; the array stays null until it is
        /// assigned or filled by deserialization.
        /// </summary>
        [XmlElement("Color", Form=XmlSchemaForm.Unqualified)]
        public ColorsColor[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }
}
