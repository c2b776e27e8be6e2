/*
 * Plain pair of a keyword ID and its text, copied from an IDAKeywordIdValue; with no source, or a
 * null one, ID stays 0 and Value null.
 */
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordIdValue : ILogicKeywordIdValue
    {
        public int ID { get; set; }
        
        public string Value { get; set; }

        protected string m_LogType = "KeywordIdValue";

        public KeywordIdValue()
        {
        }

        public KeywordIdValue(IDAKeywordIdValue _source)
        {
            if (_source != null)
            {
                ID  = _source.ID;
                Value = _source.Value;
            }
        }
    }
}
