/*
 * Bundles a form, a file path to import and a parent form text into one object, so they pass as
 * one argument.
 */
using System.Windows.Forms;

namespace KeywordManager
{
    public class ImportDictThreadParams
    {
        public string FileToImport;
        public Form Form;
        public string ParentFormText;

        public ImportDictThreadParams(Form _form, string _filename, string _parentFormText)
        {
            FileToImport = _filename;
            Form = _form;
            ParentFormText = _parentFormText;
        }
    }
}
