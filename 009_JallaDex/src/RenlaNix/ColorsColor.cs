/*
 * Serializable Color element that carries an optional type name and red, green and blue values as
 * XML attributes. Each number has a Specified flag, following the XmlSerializer convention: the
 * attribute is written only when its flag is true, and reading a document sets the flag when the
 * attribute is present.
 */
namespace RenlaNix
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Xml.Serialization;

    [Serializable, XmlType(AnonymousType=true), DesignerCategory("code"), GeneratedCode("xsd", "2.0.50727.42"), DebuggerStepThrough]
    public class ColorsColor
    {
        private string typeField;
        private int rField;
        private bool rFieldSpecified;
        private int gField;
        private bool gFieldSpecified;
        private int bField;
        private bool bFieldSpecified;

        [XmlAttribute]
        public int B
        {
            get
            {
                return this.bField;
            }
            set
            {
                this.bField = value;
            }
        }

        /// <summary>
        /// Must be true for B to be written; XmlIgnore keeps the flag itself out of the XML.
        /// </summary>
        [XmlIgnore]
        public bool BSpecified
        {
            get
            {
                return this.bFieldSpecified;
            }
            set
            {
                this.bFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public int G
        {
            get
            {
                return this.gField;
            }
            set
            {
                this.gField = value;
            }
        }

        /// <summary>
        /// Must be true for G to be written, even when G holds a non-zero value.
        /// </summary>
        [XmlIgnore]
        public bool GSpecified
        {
            get
            {
                return this.gFieldSpecified;
            }
            set
            {
                this.gFieldSpecified = value;
            }
        }

        [XmlAttribute]
        public int R
        {
            get
            {
                return this.rField;
            }
            set
            {
                this.rField = value;
            }
        }

        /// <summary>
        /// Must be true for R to be written; it is false by default, so a freshly built color
        /// writes no R.
        /// </summary>
        [XmlIgnore]
        public bool RSpecified
        {
            get
            {
                return this.rFieldSpecified;
            }
            set
            {
                this.rFieldSpecified = value;
            }
        }

        /// <summary>
        /// Written only when it is non-null, because XmlSerializer omits null string attributes.
        /// </summary>
        [XmlAttribute]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
    }
}
