/*
 * Packs a keyword tree, a callback, a form, a parent form text and an operation Guid into one
 * argument object.
 */
using System;
using System.Windows.Forms;
using IpdDataObject;

namespace KeywordManager
{
    public class InsertDictThreadParams
    {
        /// <summary>
        /// The callback hands back the stored text, form and Guid along with an error string and a
        /// new id.
        /// </summary>
        public delegate void InsertDictCallback(string _parentFormText, string error, int newDicoId, Form _form, Guid _operationGuid);
        public KeywordTree Dictionary;
        public InsertDictCallback Callback;
        public string ParentFormText;
        public Form form;
        public Guid operationGuid;

        public InsertDictThreadParams(KeywordTree _Dictionary, InsertDictCallback _Callback, string _parentFormText, Form _form, Guid _operationGuid)
        {
            Dictionary = _Dictionary;
            Callback = _Callback;
            ParentFormText = _parentFormText;
            form = _form;
            operationGuid = _operationGuid;
        }
    }
}
