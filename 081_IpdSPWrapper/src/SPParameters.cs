/*
 * Holds the settings for an SP panel (a panel handle, a list of VU meter handles, an audio track
 * count, a port, a user and a password) and converts them to and from one text string. The string
 * constructor logs its input with the password value masked. It then splits the input on a fixed
 * separator into name=value entries and fills the matching fields. ToString writes all six entries
 * back in a fixed order, each followed by the separator. Handle arrays pass through
 * getArrayParameter and convertToIntPtrArr when read, and through convertToStringArr when written.
 * Errors are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IpdSPWrapper
{
    public class SPParameters
    {
        #region " Members "
        /// <summary>
        /// Log category passed to every AddLog and AddException call in this class.
        /// </summary>
        private int m_LogType = 211;

        private const string par_SPHandle = "sp_handle";
        private const string par_SPVUHandleArr = "sp_vu_handle_arr";
        private const string par_NBAudioTrack = "nb_audio_track";
        private const string par_port = "port";
        private const string par_user = "user";
        private const string par_pwd = "pwd";

        /// <summary>
        /// Entries are split on this whole string, not on single characters, so a value may contain
        /// ';' or '#' on its own.
        /// </summary>
        private const string PARAMSEPARATOR = "#@#@#@;@#@#@";

        private IntPtr m_PnlSPHandle = IntPtr.Zero;
        /// <summary>
        /// The default holds one zero handle, so ToString on a default instance writes
        /// "sp_vu_handle_arr=0".
        /// </summary>
        private IntPtr[] m_PnlVUMetterHandleArray = new IntPtr[] {IntPtr.Zero};
        private uint m_nbAudiotracks = 0;
        /// <summary>
        /// Stays -1 until a "port" entry is read; an empty "port=" sets Int32.MaxValue instead, so
        /// the two cases differ.
        /// </summary>
        private int m_Port = -1;
        /// <summary>
        /// PortRangeMin reads index 0 and PortRangeMax reads index 1, so an array shorter than two
        /// assigned through PortRange makes those getters throw.
        /// </summary>
        private int[] m_PortRange = new int[]{100, 110};
        private string m_User = String.Empty;
        private string m_Password = String.Empty;
        #endregion

        #region " Properties "
        public IntPtr PnlSPHandle
        {
            get { return m_PnlSPHandle; }
            set { m_PnlSPHandle = value; }
        }

        public IntPtr[] PnlVUMetterHandleArray
        {
            get { return m_PnlVUMetterHandleArray; }
            set { m_PnlVUMetterHandleArray = value; }
        }

        public uint NbAudiotracks
        {
            get { return m_nbAudiotracks; }
            set { m_nbAudiotracks = value; }
        }

        public int Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        public int[] PortRange
        {
            get { return m_PortRange; }
            set { m_PortRange = value; }
        }
        public int PortRangeMin
        {
            get
            {
                return m_PortRange[0];
            }
        }
        public int PortRangeMax
        {
            get
            {
                return m_PortRange[1];
            }
        }
        public string User
        {
            get { return m_User; }
            set { m_User = value; }
        }

        public string Password
        {
            get { return m_Password; }
            set { m_Password = value; }
        }
        #endregion

        #region " C'Tor"
        /// <summary>
        /// The empty string makes the other constructor log and return early, leaving every field
        /// at its default.
        /// </summary>
        public SPParameters() : this(String.Empty)
        {
        }

        /// <summary>
        /// Format is :
        /// <value_type>=<value[,value]>#@#@#@;@#@#@
        /// supported type : const char*, char*, int, unsigned int, float, bool, void*, void**, unsigned int*, uint64_t, char**
        /// 
        /// bool value is 0 or 1
        /// </summary>
        /// <param name="parameters">String to parse to retreive the parameters</param>
        public SPParameters(string parameters)
        {
            try
            {
                // The lazy match runs to the next separator or the end of input, so only the log
                // copy is masked: "user=a#@#@#@;@#@#@pwd=x" is logged as
                // "user=a#@#@#@;@#@#@pwd=***". Regex.Escape makes the separator match literally.
                string logged = parameters == null ? null : Regex.Replace(parameters, "pwd=.*?(?=" + Regex.Escape(PARAMSEPARATOR) + "|$)", "pwd=***");
                Log.CLog.Log.AddLog(m_LogType, String.Format("[SPParameters] {0}", logged));

                if (String.IsNullOrEmpty(parameters))
                {
                    return;
                }

                // With StringSplitOptions.None, empty pieces are kept: "a=1#@#@#@;@#@#@" yields
                // "a=1" and "".
                string[] pars = parameters.Split(new string[] { PARAMSEPARATOR }, Int32.MaxValue, StringSplitOptions.None);

                foreach (string par in pars)
                {
                    String[] par_value = par.Split(new char[] { '=' }, 2);

                    // Entries that do not split into exactly two parts are skipped without a log.
                    // Only the first '=' splits, so a value may contain '='. This covers the empty
                    // piece after the trailing separator that ToString writes.
                    if (par_value.Length == 2)
                    {
                        // Entries are applied in order, so a repeated name keeps the value of its
                        // last entry.
                        switch (par_value[0])
                        {
                            case par_SPHandle:
                                // The value is parsed as a 32-bit decimal, and an empty value
                                // gives IntPtr.Zero. A non-numeric value throws and ends the loop
                                // through the catch below.
                                m_PnlSPHandle = !String.IsNullOrEmpty(par_value[1]) ? new IntPtr(Int32.Parse(par_value[1])): IntPtr.Zero;
                                break;
                            case par_SPVUHandleArr:
                                // The whole handle list is replaced, not appended to.
                                m_PnlVUMetterHandleArray = convertToIntPtrArr(getArrayParameter(par_value, typeof(System.IntPtr)));
                                break;
                            case par_NBAudioTrack:
                                // An empty value maps to UInt32.MaxValue rather than 0, so
                                // "nb_audio_track=" differs from the default.
                                m_nbAudiotracks = !String.IsNullOrEmpty(par_value[1]) ? UInt32.Parse(par_value[1]) : UInt32.MaxValue;
                                break;
                            case par_port:
                                m_Port = !String.IsNullOrEmpty(par_value[1]) ? Int32.Parse(par_value[1]) : Int32.MaxValue;
                                break;
                            case par_user:
                                m_User = !String.IsNullOrEmpty(par_value[1]) ? par_value[1] : "";
                                break;
                            case par_pwd:
                                m_Password = !String.IsNullOrEmpty(par_value[1]) ? par_value[1] : "";
                                break;
                            default:
                                // Unknown names are only logged, and the loop moves on to the next
                                // entry.
                                Log.CLog.Log.AddLog(m_LogType, String.Format("[SPParameters] Unknown parameter : {0}", par_value[0]));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Fields set before the failing entry keep their values, and later entries are not
                // read.
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Splits the value on commas and parses each piece as a 32-bit handle, with empty pieces
        /// becoming IntPtr.Zero: "12,,7" gives {12, 0, 7}. On a parse error, the handles read so
        /// far are returned.
        /// </summary>
        private object[] getArrayParameter(string[] par_value, Type _type)
        {
            List<Object> _array = new List<object>();

            try
            {
                if (par_value.Length == 2)
                {
                    String[] values = par_value[1].Split(new char[] { ',' });

                    for (int i = 0; i < values.Length; i++)
                    {
                        _array.Add(!String.IsNullOrEmpty(values[i]) ? new IntPtr(Int32.Parse(values[i])) : IntPtr.Zero);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _array.ToArray();
        }
        #endregion

        #region " Functions "
        /// <summary>
        /// Builds the string the constructor parses, ending with a separator. Defaults give
        /// "sp_handle=0", "sp_vu_handle_arr=0", "nb_audio_track=0", "port=-1", "user=" and "pwd=",
        /// each followed by the separator. The password is written unmasked.
        /// </summary>
        public override string ToString()
        {
            string _string = String.Empty;

            try
            {
                 _string =             "sp_handle="            + m_PnlSPHandle.ToString()                          + PARAMSEPARATOR;
                // A null handle array throws inside convertToStringArr, which logs it and returns
                // an empty array, so this writes "sp_vu_handle_arr=".
                _string  = _string  + "sp_vu_handle_arr="     + String.Join(",", convertToStringArr(m_PnlVUMetterHandleArray)) + PARAMSEPARATOR;
                _string  = _string  + "nb_audio_track="       + m_nbAudiotracks.ToString()                        + PARAMSEPARATOR;
                _string  = _string  + "port="                 + m_Port.ToString()                                 + PARAMSEPARATOR;
                // A null User throws here. The catch then returns the string built through the
                // port entry, because the assignment never completes.
                _string  = _string  + "user="                 + m_User.ToString()                                 + PARAMSEPARATOR;
                _string  = _string  + "pwd="                  + m_Password.ToString()                             + PARAMSEPARATOR;
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _string;
        }

        /// <summary>
        /// Unboxes each element to IntPtr. An element of another type throws, and the handles cast
        /// before it are returned.
        /// </summary>
        private IntPtr[] convertToIntPtrArr(object[] p)
        {
            List<IntPtr> _array = new List<IntPtr>();

            try
            {
                for (int i = 0; i < p.Length; i++)
                {
                    _array.Add((IntPtr)p[i]);
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _array.ToArray();
        }

        /// <summary>
        /// IntPtr.ToString writes decimal, which the constructor's Int32.Parse reads back for
        /// values that fit in 32 bits.
        /// </summary>
        private string[] convertToStringArr(IntPtr[] intPtr)
        {
            List<string> _array = new List<string>();

            try
            {
                for (int i = 0; i < intPtr.Length; i++)
                {
                    _array.Add(intPtr[i].ToString());
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

            return _array.ToArray();
        }
        #endregion
    }
}
