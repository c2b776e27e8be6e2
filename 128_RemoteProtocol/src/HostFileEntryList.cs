/*
 * Keeps a list of host entries that can be packed into and out of a length-prefixed byte format,
 * and read from or written back to the system hosts file. Only lines between the "#[BEGIN IPD
 * Entries]" and "#[END IPD Entries]" markers belong to the list. Reading picks up tab-separated
 * pairs inside that section, and saving rewrites the section from the list while copying every
 * other line unchanged. ToBytes and FromBytes use the same layout: a big-endian 16-bit entry
 * count, then for each entry a 16-bit byte length and the UTF-16 bytes of the host name, followed
 * by the same for the IP address.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Log.CLog;

namespace RemoteProtocol
{
    public class HostFileEntryList : List<HostFileEntry>
    {
        /// <summary>
        /// Absolute path, so the working-directory changes made before reading and saving do not
        /// affect where the hosts file is found.
        /// </summary>
        private const string HOST_FILE_PATH = "c:\\WINDOWS\\system32\\drivers\\etc\\hosts";

        public Byte[] ToBytes()
        {
            int i;
            byte[] arrByte;
            UInt16 ui16Length;

            // Collects boxed bytes of unknown total length, which are copied into a plain array
            // once all entries have been added.
            System.Collections.ArrayList arClrHost = new System.Collections.ArrayList();
            // Count is written high byte first and only its low 16 bits are kept; for 300 entries
            // this gives 0x01, 0x2C.
            arClrHost.Add((byte)((Count & 0xFF00) >> 8));
            arClrHost.Add((byte)(Count & 0xFF));

            for (i = 0; i < Count; i++)
            {
                // Encoding.Unicode is UTF-16 little-endian, so "srv1" becomes 8 bytes and its
                // prefix is 0x00, 0x08.
                arrByte = System.Text.Encoding.Unicode.GetBytes(this[i].HostName);
                // The cast keeps only 16 bits, which is the widest length the format can carry.
                ui16Length = (UInt16)arrByte.Length;
                arClrHost.Add((byte)((ui16Length & 0xFF00) >> 8));
                arClrHost.Add((byte)(ui16Length & 0xFF));
                arClrHost.AddRange(arrByte);
                // The IP address follows the host name, the order in which FromBytes reads the two
                // fields back.
                arrByte = System.Text.Encoding.Unicode.GetBytes(this[i].IPAddress);
                ui16Length = (UInt16)arrByte.Length;
                arClrHost.Add((byte)((ui16Length & 0xFF00) >> 8));
                arClrHost.Add((byte)(ui16Length & 0xFF));
                arClrHost.AddRange(arrByte);
            }
                
            arrByte = new byte[arClrHost.Count];
            for (i = 0; i < arClrHost.Count; i++)
            {
                arrByte[i] = (byte)arClrHost[i];
            }

            return arrByte;
        }
   
        public void FromBytes(Byte[] _data)
        {
            int offset = 0;
            // C# evaluates operands left to right, so the first offset++ reads the high byte and
            // the second reads the low byte.
            UInt16 u16NumEntries = (UInt16)((((UInt16)_data[offset++]) << 8) + (UInt16)_data[offset++]);
            UInt16 u16Len;
            HostFileEntry hfe;

            // Decoding replaces the current contents rather than appending to them.
            Clear();

            for (int i = 0; i < u16NumEntries; i++)
            {
                hfe = new HostFileEntry();

                // host name
                u16Len = (UInt16)((((UInt16)_data[offset++]) << 8) + (UInt16)_data[offset++]);
                byte[] arrByte = new byte[u16Len];
                // Array.Copy throws when fewer bytes remain than the declared length; entries
                // already decoded stay in the list.
                Array.Copy(_data, offset, arrByte, 0, u16Len);
                hfe.HostName = System.Text.Encoding.Unicode.GetString(arrByte);
                offset += u16Len;

                // ip address
                u16Len = (UInt16)((((UInt16)_data[offset++]) << 8) + (UInt16)_data[offset++]);
                arrByte = new byte[u16Len];
                Array.Copy(_data, offset, arrByte, 0, u16Len);
                hfe.IPAddress = System.Text.Encoding.Unicode.GetString(arrByte);
                offset += u16Len;

                Add(hfe);
            }
        }

        public void ReadFromHostFile()
        {
            try
            {
                // Changes the process-wide current directory to the application folder; the change
                // persists after this method returns.
                Directory.SetCurrentDirectory(Application.StartupPath);
                string strPath = HOST_FILE_PATH;

                string strLine;
                string[] strEntry;
                FileStream fs = null;
                StreamReader sr = null;
                bool bAddLine = false;

                // A missing hosts file leaves the list untouched and reports nothing; the list is
                // not cleared, so entries read here are appended to existing ones.
                if (File.Exists(strPath))
                {
                    try
                    {
                        fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                        sr = new StreamReader(fs);
                        while ((strLine = sr.ReadLine()) != null)
                        {
                            // Both marker lines start with "#", so neither is itself parsed as an
                            // entry. The end marker switches collection off before the check below
                            // runs.
                            if (strLine == "#[BEGIN IPD Entries]")
                                bAddLine = true;
                            if (strLine == "#[END IPD Entries]")
                                bAddLine = false;

                            if (bAddLine && !strLine.StartsWith("#"))
                            {
                                // Only lines with exactly one tab qualify, read as IP address then
                                // host name; lines separated by spaces are skipped.
                                strEntry = strLine.Split('\t');
                                if (strEntry.Length == 2)
                                    Add(new HostFileEntry(strEntry[0], strEntry[1]));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Read errors are logged and swallowed, and any entries added before the
                        // failure stay in the list.
                        Log.CLog.Log.AddException(55, ex);
                    }
                    finally
                    {
                        if (sr != null)
                            sr.Close();
                        if (fs != null)
                            fs.Close();
                    }
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(55, e);
            }
        }

        public void SaveToHostFile()
        {
            try
            {
                Directory.SetCurrentDirectory(Application.StartupPath);
                string strPath = HOST_FILE_PATH;
                // Relative name, so the temporary file is created in the application folder set
                // just above.
                string strPathTmp = "tmpHostFile";

                string strLine;
                FileStream fsFrom = null, fsTo = null;
                StreamReader srFrom = null;
                StreamWriter srTo = null;
                bool bWriteLine = true;
                bool bIPDWritten = false;

                // Without an existing hosts file nothing is written, and no section is created.
                if (File.Exists(strPath))
                {
                    try
                    {
                        fsFrom = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                        srFrom = new StreamReader(fsFrom);

                        fsTo = File.Open(strPathTmp, FileMode.Create);
                        srTo = new StreamWriter(fsTo);
                        while ((strLine = srFrom.ReadLine()) != null)
                        {
                            // At the begin marker, the marker is written first, followed by the
                            // whole list, and copying of old lines stops. Old section lines are
                            // dropped until the end marker turns copying back on; that marker is
                            // then copied by the check below because the flag is reset first.
                            if (strLine == "#[BEGIN IPD Entries]")
                            {
                                srTo.WriteLine(strLine);
                                bWriteLine = false;
                                bIPDWritten = true;
                                WriteEntries(srTo);
                            }
                            if (strLine == "#[END IPD Entries]")
                            {
                                bWriteLine = true;
                            }

                            if (bWriteLine)
                            {
                                srTo.WriteLine(strLine);
                            }
                        }
                        // If the file had no section, a new one holding the list is appended after
                        // all the copied lines.
                        if (!bIPDWritten)
                        {
                            srTo.WriteLine("#[BEGIN IPD Entries]");
                            WriteEntries(srTo);
                            srTo.WriteLine("#[END IPD Entries]");
                        }
                    }
                    catch { throw; }
                    finally
                    {
                        if (srFrom != null)
                            srFrom.Close();
                        if (fsFrom != null)
                            fsFrom.Close();
                        if (srTo != null)
                            srTo.Close();
                        if (fsTo != null)
                            fsTo.Close();
                    }

                    // The streams are closed at this point. File.Move fails when the target
                    // exists, so the original is deleted first, which leaves the hosts file
                    // briefly absent.
                    File.Delete(strPath);
                    File.Move(strPathTmp, strPath);
                }
            }
            catch (Exception e)
            {
                Log.CLog.Log.AddException(56, e);
            }
        }

        private void WriteEntries(StreamWriter sw)
        {
            try
            {
                for (int i = 0; i < Count; i++)
                {
                    // Writes IP address, a tab, then host name, the same form that
                    // ReadFromHostFile parses.
                    sw.WriteLine(this[i].IPAddress + "\t" + this[i].HostName);
                }
            }
            catch (Exception e)
            {
                // A write error is logged and swallowed, so the section may hold only part of the
                // list while saving carries on.
                Log.CLog.Log.AddException(56, e);
            }
        }
    }
}
