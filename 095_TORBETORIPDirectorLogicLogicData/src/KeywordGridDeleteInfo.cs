/*
 * Plain holder of a number and a byte page number for a keyword grid deletion.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordGridDeleteInfo: ILogicKeywordGridDeleteInfo
    {
        #region ILogicKeywordGridDeleteInfo Members
        public int Num { get; set; }
        public byte PageNumber { get; set; }
        #endregion
    }
}
