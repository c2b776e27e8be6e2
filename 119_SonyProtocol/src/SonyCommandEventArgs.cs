/*
 * Event arguments carrying one Command2 and optional data bytes. SetData stores a private copy of
 * the bytes, and ToString renders the command name followed by those bytes in hex.
 */
using System;
using System.Linq;
using System.Text;

namespace SonyProtocol
{
    public class SonyCommandEventArgs : EventArgs
    {
        private Command2 _command2;
        private byte[] _data;

        public SonyCommandEventArgs(Command2 command2)
        {
            _command2 = command2;
        }

        public Command2 Command2
        {
            get { return _command2; }
        }

        public void SetData(byte[] data)
        {
            _data = new byte[data.Length];
            // The copy keeps later changes to the caller's buffer out of the stored data. A null
            // argument throws at data.Length.
            Buffer.BlockCopy(data, 0, _data, 0, data.Length);
        }

        public override string ToString()
        {
            StringBuilder result = new StringBuilder(_command2.ToString());

            // Without SetData only the name prints, such as "Ack". Data {0x1A, 0x05} prints "Ack:
            // 0x1A 0x05".
            if (_data != null)
            {
                result.Append(":");
                foreach (byte value in _data)
                {
                    result.Append(" 0x");
                    result.Append(value.ToString("X2"));
                }
            }

            return result.ToString();
        }
    }
}
