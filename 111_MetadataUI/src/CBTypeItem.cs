/*
 * Pairs each user-field data type with a localized label for display in a type chooser. Six shared
 * instances are built when the class is first used, each from a resource string and a UFType
 * value. GetCBItem maps a UFType back to its shared instance. ToString returns the label, so a
 * list shows the text while the selected item still carries its type.
 */
using System;
using System.Text;
using RenlaNix;

namespace MetadataUI
{
    public class CBTypeItem
    {
        // static values
        public static CBTypeItem CBTEXT = new CBTypeItem(JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_CBTEXT"), CIPRemoteConstants.UFType.TEXT);
        /// <summary>
        /// The labels are read from resources when these static fields are initialized, so a later
        /// change of language does not alter them.
        /// </summary>
        public static CBTypeItem CBCOMBO = new CBTypeItem(JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_CBCOMBO"), CIPRemoteConstants.UFType.COMBO);
        public static CBTypeItem CBMEMO = new CBTypeItem(JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_CBMEMO"), CIPRemoteConstants.UFType.MEMO);
        public static CBTypeItem CBTC = new CBTypeItem(JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_CBTC"), CIPRemoteConstants.UFType.TC);
        public static CBTypeItem CBDATE = new CBTypeItem(JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_CBDATE"), CIPRemoteConstants.UFType.DATE);
        public static CBTypeItem CBNUMBER = new CBTypeItem(JallaDex.JallaDex.RsxMgr.GetString("METADATA_DATATYPE_CBNUMBER"), CIPRemoteConstants.UFType.NUMBER);

        // attributes
        private CIPRemoteConstants.UFType m_Type;
        private string m_Text;

        // properties
        public CIPRemoteConstants.UFType Type
        {
            get { return m_Type; }
        }
        public string Text
        {
            get { return m_Text; }
        }
        
        // constructor
        public CBTypeItem(string _text, CIPRemoteConstants.UFType _type)
        {
            this.m_Text = _text;
            this.m_Type = _type;
        }

        // methods
        // retourne l'objet en fonction du type _type
        public static CBTypeItem GetCBItem(CIPRemoteConstants.UFType _type)
        {
            // Stays null for any UFType value not listed below, so an unmapped type yields null
            // rather than an exception.
            CBTypeItem cbItem = null;
            switch (_type)
            {
                case CIPRemoteConstants.UFType.COMBO:
                    cbItem = CBTypeItem.CBCOMBO;
                    break;
                case CIPRemoteConstants.UFType.DATE:
                    cbItem = CBTypeItem.CBDATE;
                    break;
                case CIPRemoteConstants.UFType.MEMO:
                    cbItem = CBTypeItem.CBMEMO;
                    break;
                case CIPRemoteConstants.UFType.NUMBER:
                    cbItem = CBTypeItem.CBNUMBER;
                    break;
                case CIPRemoteConstants.UFType.TC:
                    cbItem = CBTypeItem.CBTC;
                    break;
                case CIPRemoteConstants.UFType.TEXT:
                    cbItem = CBTypeItem.CBTEXT;
                    break;
            }
            // The shared instance is returned, so the result can be compared by reference with the
            // static fields; for example, GetCBItem(UFType.DATE) is the same object as CBDATE.
            return cbItem;
        }

        // overriding
        public override string ToString()
        {
            return m_Text;
        }
    }
}
