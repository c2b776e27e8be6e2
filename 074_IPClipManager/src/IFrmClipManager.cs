/*
 * Contract requiring implementers to provide parameterless, result-less Init and Deinit methods.
 */
using System.Windows.Forms;

namespace IPClipManager
{
    public interface IFrmClipManager
    {
        void Init();
        void Deinit();
    }
}
