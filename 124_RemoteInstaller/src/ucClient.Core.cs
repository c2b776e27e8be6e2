using System.Drawing;
using System.Windows.Forms;

namespace Remote_Installer
{
    public partial class ucClient
    {
        private delegate void delegateUpateLabel(LorviDor.IpdLabel _label, string _Text, Color _BackColor);

        /// <summary>Called when the machine starts or ends an operation (SetDoingOperation); none by default.</summary>
        internal MethodInvoker w;

        /// <summary>What doSendVersion sends: the package file, after waiting the given time.</summary>
        private class SendVersionParam
        {
            public string FileName;
            public int WaitingTime;

            public SendVersionParam(string _FileName, int _WaitingTime)
            {
                FileName = _FileName;
                WaitingTime = _WaitingTime;
            }
        }
    }
}
