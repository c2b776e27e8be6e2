/*
 * Describes an installed client machine: version, machine name, client mode, restart flag, serial
 * number, serial-number parameters and workgroup. ReadConfig fills defaults from the running
 * application and machine, then overrides client mode and workgroup from an ini file in the system
 * directory. SaveConfig writes back only those two keys. ToBytes and FromBytes move the whole
 * record as length-prefixed big-endian binary, and FromBytes keeps defaults for trailing fields
 * that a shorter payload leaves out.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RemoteProtocol
{
    public class RemoteInstallerInfos
    {
        public String Version;
        public String MachineName;
        public ClientModes ClientMode;
        public bool MachineNeedsToBeRestarted;
        public UInt32 SerialNumber;
        public String TorbetorSerialNumberParameters;
        public string WorkGroup;

        /// <summary>
        /// WorkGroup gets a value even if ReadConfig never runs or the file has no WORKGROUP line.
        /// </summary>
        public RemoteInstallerInfos()
        {
            this.WorkGroup = "Global";
        }

        /// <summary>
        /// Defaults are set before the file is read, and any exception is swallowed. Fields set
        /// before a failure keep their values.
        /// </summary>
        public void ReadConfig()
        {
            try
            {
                // Removes every literal ".*" sequence from the product version, so "1.2.*" becomes
                // "1.2".
                this.Version = System.Windows.Forms.Application.ProductVersion.Replace(".*", "");

                this.MachineName = System.Environment.MachineName;
                this.MachineNeedsToBeRestarted = false;
                // FromBytes resets the serial to the same all-ones default.
                this.SerialNumber = 0xFFFFFFFF;
                this.TorbetorSerialNumberParameters = String.Empty;
                this.ClientMode = ClientModes.Ipdirector;
                if (System.IO.File.Exists(System.Environment.SystemDirectory + @"\IPD_ClientMode.ini"))
                {
                    String curLine;

                    using (System.IO.StreamReader objReader = new System.IO.StreamReader(System.IO.File.OpenRead(System.Environment.SystemDirectory + @"\IPD_ClientMode.ini")))
                    {
                        while (!objReader.EndOfStream)
                        {
                            curLine = objReader.ReadLine();
                            // The text after the prefix is parsed as a byte, so "CLIENTMODE#2"
                            // gives mode 2. A non-numeric value or one above 255 throws, and the
                            // outer catch then skips the remaining lines.
                            if (curLine.StartsWith("CLIENTMODE#")) this.ClientMode = (ClientModes)Byte.Parse(curLine.Replace("CLIENTMODE#", ""));
                            if (curLine.StartsWith("WORKGROUP#"))
                            {
                                this.WorkGroup = curLine.Replace("WORKGROUP#", "");
                                // A blank or whitespace-only workgroup falls back to "Global".
                                if (this.WorkGroup.Trim() == "") this.WorkGroup = "Global";
                            }
                        }
                        objReader.Close();
                    }
                }
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Overwrites the file with just the two keys ReadConfig parses. Write errors are ignored.
        /// </summary>
        public void SaveConfig()
        {
            try
            {
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(System.Environment.SystemDirectory + @"\IPD_ClientMode.ini", false))
                {
                    // The mode is written as its numeric byte value, which matches the Byte.Parse
                    // in ReadConfig.
                    sw.WriteLine("CLIENTMODE#" + ((Byte)this.ClientMode).ToString());
                    sw.WriteLine("WORKGROUP#" + this.WorkGroup);
                    sw.Close();
                }
            }
            catch (Exception e) { }
        }

        /// <summary>
        /// Layout: [len16 Version][len16 MachineName][mode byte][restart byte][serial 4
        /// bytes][len16 TorbetorSerialNumberParameters][len16 WorkGroup]. Lengths and serial are
        /// big-endian; strings are UTF-16LE, so "AB" is 00 04 41 00 42 00.
        /// </summary>
        public byte[] ToBytes()
        {
           int i;
           byte[] temp;
           UInt16 size;
           System.Collections.ArrayList arTemp = new System.Collections.ArrayList();


           // Encoding.GetBytes throws on null, so Version, MachineName,
           // TorbetorSerialNumberParameters and WorkGroup must all be set first. The constructor
           // only sets WorkGroup.
           temp = System.Text.Encoding.Unicode.GetBytes(this.Version);
           size = (UInt16)temp.Length;
           arTemp.Add((byte)((size & 0xFF00) >> 8));
           arTemp.Add((byte)((size & 0xFF) >> 0));
           arTemp.AddRange(temp);

           temp = System.Text.Encoding.Unicode.GetBytes(this.MachineName);
           size = (UInt16)temp.Length;
           arTemp.Add((byte)((size & 0xFF00) >> 8));
           arTemp.Add((byte)((size & 0xFF) >> 0));
           arTemp.AddRange(temp);

           arTemp.Add((byte)this.ClientMode);

           // Written as 1 for true and 0 for false.
           arTemp.Add(Convert.ToByte(this.MachineNeedsToBeRestarted));

           // Most significant byte first, so 0x01020304 is sent as 01 02 03 04.
           arTemp.Add((byte)((this.SerialNumber & 0xFF000000) >> 24));
           arTemp.Add((byte)((this.SerialNumber & 0x00FF0000) >> 16));
           arTemp.Add((byte)((this.SerialNumber & 0x0000FF00) >> 8));
           arTemp.Add((byte)((this.SerialNumber & 0x000000FF) >> 0));

           temp = System.Text.Encoding.Unicode.GetBytes(this.TorbetorSerialNumberParameters);
           size = (UInt16)temp.Length;
           arTemp.Add((byte)((size & 0xFF00) >> 8));
           arTemp.Add((byte)((size & 0xFF) >> 0));
           arTemp.AddRange(temp);

            temp = System.Text.Encoding.Unicode.GetBytes(this.WorkGroup);
            size = (UInt16)temp.Length;
            arTemp.Add((byte)((size & 0xFF00) >> 8));
            arTemp.Add((byte)((size & 0xFF) >> 0));
            arTemp.AddRange(temp);

           // Unboxes the bytes collected in the ArrayList into the returned array.
           temp = new byte[arTemp.Count];
           for (i = 0; i < arTemp.Count; i++)
           {
               temp[i] = (byte)arTemp[i];
           }

           return temp;

        }
        /// <summary>
        /// Reads fields in the order ToBytes writes them and stops at the first one that is not
        /// fully present. Version and WorkGroup are not reset, so they keep earlier values when
        /// absent.
        /// </summary>
        public void FromBytes(byte[] _data)
        {

            UInt16 index = 0x0000;
            UInt16 size;
            byte[] bTemp;

            this.MachineName = String.Empty;
            this.ClientMode = ClientModes.Ipdirector;
            this.MachineNeedsToBeRestarted = false;
            this.SerialNumber = 0xFFFFFFFF;
            this.TorbetorSerialNumberParameters = String.Empty;

            String sTemp;
            // If Version is missing or truncated, everything else stays at the reset values just
            // assigned.
            if (!TryReadString(_data, ref index, out sTemp)) return;
            this.Version = sTemp;
            // If the name's length prefix or body runs past the end, the catch puts index back at
            // the start of the name field and MachineName stays empty.
            UInt16 nameStart = index;
            try
            {
                size = (UInt16)(_data[index++] << 8);
                size += (UInt16)(_data[index++] << 0);
                bTemp = new byte[size];
                Array.Copy(_data, index, bTemp, 0, size);
                this.MachineName = System.Text.Encoding.Unicode.GetString(bTemp);
                index += size;
            }
            catch { index = nameStart; }


            // Each later field is read only while bytes remain, so shorter payloads still parse
            // their leading fields.
            if (index < _data.Length)
            {
                try
                {
                    this.ClientMode = (ClientModes)_data[index++];
                }
                catch { }
                if (index < _data.Length)
                {
                    try
                    {
                        // Any nonzero byte reads as true.
                        this.MachineNeedsToBeRestarted = Convert.ToBoolean(_data[index++]);
                    }
                    catch { }

                    if (index < _data.Length)
                    {
                        // With fewer than four bytes left the method stops, and SerialNumber keeps
                        // 0xFFFFFFFF.
                        if (_data.Length - index < 4) return;
                        this.SerialNumber = (UInt32)_data[index++] << 24;
                        this.SerialNumber += (UInt32)_data[index++] << 16;
                        this.SerialNumber += (UInt32)_data[index++] << 8;
                        this.SerialNumber += (UInt32)_data[index++];
                        
                        if (!TryReadString(_data, ref index, out sTemp)) return;
                        this.TorbetorSerialNumberParameters = sTemp;

                        if (index < _data.Length)
                        {
                            if (!TryReadString(_data, ref index, out sTemp)) return;
                            this.WorkGroup = sTemp;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Reads a two-byte big-endian length and then that many UTF-16LE bytes. For 00 04 41 00 42
        /// 00 it yields "AB" and moves index on by 6. If the prefix or body is incomplete it
        /// returns false with an empty value and index unchanged.
        /// </summary>
        private static bool TryReadString(byte[] _data, ref UInt16 index, out String value)
        {
            value = String.Empty;
            if (_data.Length - index < 2) return false;
            // High byte first: 01 00 gives 256.
            int size = (_data[index] << 8) + _data[index + 1];
            if (_data.Length - index - 2 < size) return false;
            value = System.Text.Encoding.Unicode.GetString(_data, index + 2, size);
            index = (UInt16)(index + 2 + size);
            return true;
        }

        /// <summary>
        /// Copies all seven fields to a new instance. The constructor's "Global" workgroup is
        /// replaced by this one's.
        /// </summary>
        public RemoteInstallerInfos Clone()
        {
            RemoteInstallerInfos ret = new RemoteInstallerInfos();
            ret.Version = this.Version;
            ret.MachineName = this.MachineName;
            ret.ClientMode = this.ClientMode;
            ret.MachineNeedsToBeRestarted = this.MachineNeedsToBeRestarted;
            ret.SerialNumber = this.SerialNumber;
            ret.TorbetorSerialNumberParameters = this.TorbetorSerialNumberParameters;
            ret.WorkGroup = this.WorkGroup;
            return ret;
        }
    }
}
