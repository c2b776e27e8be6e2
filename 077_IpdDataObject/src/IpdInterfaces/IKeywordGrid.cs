using System.Windows.Forms;

namespace IpdInterfaces
{
    /// <summary>
    /// Implemented by the keyword grid
    /// to get some informations from it
    /// </summary>
    public interface IKeywordGrid
    {
        /// <summary>
        /// Get keyword grid form parent 
        /// stranger thing could happen if this parent is Not the one that contains the KeywordGrid !!!
        /// </summary>
        Form FormParent { get; }
    }
}
