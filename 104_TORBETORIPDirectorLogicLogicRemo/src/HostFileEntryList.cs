/*
 * Keeps a list of IP/host-name entries that can travel as a length-prefixed binary buffer
 * (ToBytes/FromBytes). It also stays in step with the block of the hosts file between the "#[BEGIN
 * IPD Entries]" and "#[END IPD Entries]" lines. ReadFromHostFile appends entries from that block.
 * SaveToHostFile rewrites the file through a temporary copy so that the block holds the current
 * list. Failures in both file methods are logged, not thrown.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Logic.LogicRemoteProtocol
{
    internal class HostFileEntryList : List<ILogicHostFileEntry>, ILogicHostFileEntryList
	{
        #region Class members

        /// <summary>
        /// A fixed absolute path, used both for reading and for rewriting the hosts file.
        /// </summary>
        private const string HOST_FILE_PATH = @"c:\WINDOWS\system32\drivers\etc\hosts";
        #endregion

        #region Public methods

        /// <summary>
        /// Layout is a 2-byte big-endian entry count, then for each entry HostName and then
        /// IPAddress, each as a 2-byte big-endian byte length followed by UTF-16LE bytes. Example:
        /// one entry "a" / "1" gives 00 01, 00 02 61 00, 00 02 31 00, ten bytes. Count and lengths
        /// are cast to 16 bits, so they must stay below 65536.
        /// </summary>
        public byte[] ToBytes()
        {
            ArrayList dataList = new ArrayList();

            dataList.Add((byte)(((UInt16)this.Count) >> 8));
            dataList.Add((byte)(((UInt16)this.Count) & 0xFF));

            for (int i = 0; i < this.Count; i++)
            {
                byte[] ___strBytes = System.Text.Encoding.Unicode.GetBytes(this[i].HostName);
                ushort ___Lenght = (ushort)___strBytes.Length;
                dataList.Add((byte)((___Lenght & 0xFF00) >> 8));
                dataList.Add((byte)(___Lenght & 0xFF));
                dataList.AddRange(___strBytes);

                ___strBytes = System.Text.Encoding.Unicode.GetBytes(this[i].IPAddress);
                ___Lenght = (ushort)___strBytes.Length;
                dataList.Add((byte)((___Lenght & 0xFF00) >> 8));
                dataList.Add((byte)(___Lenght & 0xFF));
                dataList.AddRange(___strBytes);
            }

            byte[] data = new byte[dataList.Count];

            for (int i = 0; i < dataList.Count; i++)
                data[i] = (byte)dataList[i];

            return data;
        }

        /// <summary>
        /// Reverses ToBytes and replaces the list contents. A buffer shorter than its own counts
        /// and lengths claim makes the indexing or Array.Copy throw, and nothing here catches it.
        /// </summary>
        public void FromBytes(byte[] _data)
        {
            UInt16 position = 0;

            // Operands are evaluated left to right, so the first byte read is the high byte.
            UInt16 nbElements = (UInt16)((_data[position++] << 8) + _data[position++]);

            // Cleared only after the count is read, so an empty buffer throws before the existing
            // entries are lost.
            this.Clear();

            for (int i = 0; i < nbElements; i++)
            {
                // Entries come from the factory here, whereas ReadFromHostFile builds
                // HostFileEntry objects directly.
                ILogicHostFileEntry host = LogicFactory.Instance.CreateILogicHostFileEntry("LogicRemoteProtocol");

                UInt16 length = (UInt16)((_data[position++] << 8) + _data[position++]);

                byte[] strBytes = new byte[length];
                Array.Copy(_data, position, strBytes, (int)0, (int)length);
                host.HostName = System.Text.Encoding.Unicode.GetString(strBytes);

                position = (UInt16)(position + length);

                length = (UInt16)((_data[position++] << 8) + _data[position++]);

                strBytes = new byte[length];
                Array.Copy(_data, position, strBytes, (int)0, (int)length);
                host.IPAddress = System.Text.Encoding.Unicode.GetString(strBytes);

                position = (UInt16)(position + length);

                this.Add(host);
            }
        }

        /// <summary>
        /// Appends, without clearing, every line between the marker lines that splits on tabs into
        /// exactly two fields, taken as IP then host name. Markers must match a whole line exactly,
        /// lines starting with "#" are skipped, and a missing file adds nothing.
        /// </summary>
        public void ReadFromHostFile()
        {
            try
            {
                Directory.SetCurrentDirectory(Application.StartupPath);
                string hostsFile = HOST_FILE_PATH;
                string tempLine;
                string[] arrLine;
                FileStream fin = null;
                StreamReader sr = null;
                bool copy = false;

                if (File.Exists(hostsFile))
                {
                    try
                    {

                        fin = new FileStream(hostsFile, FileMode.Open, FileAccess.Read);
                        sr = new StreamReader(fin);

                        while ((tempLine = sr.ReadLine()) != null)
                        {
                            if (tempLine == "#[BEGIN IPD Entries]")
                                copy = true;
                            
                            if (tempLine == "#[END IPD Entries]")
                                copy = false;
                            
                            if (copy && !tempLine.StartsWith("#"))
                            {
                                arrLine = tempLine.Split('\t');
                                if (arrLine.Length == 2)
                                    this.Add(new HostFileEntry(arrLine[0],arrLine[1]));
                            }
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        if (sr != null)
                            sr.Close();
                        if (fin != null)
                            fin.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the read error rethrown above, is logged here and not
                // passed to the caller.
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_SERVER", ex);
            }
        }

        /// <summary>
        /// Copies the hosts file line by line into tmpHostFile, writing the current entries right
        /// after the BEGIN marker and dropping old lines up to the END marker, which is kept.
        /// Without a BEGIN marker a new block is appended at the end; with BEGIN but no END, every
        /// later line is dropped.
        /// </summary>
        public void SaveToHostFile()
        {
            try
            {
                // Sets the folder where the relative name tmpHostFile is created.
                Directory.SetCurrentDirectory(Application.StartupPath);
                string hostsFile = HOST_FILE_PATH;
                string tempHostsFile = "tmpHostFile";
                string tempLine;
                FileStream fin = null;
                FileStream fout = null;
                StreamReader sr = null;
                StreamWriter sw = null;
                bool copy = true;
                bool wroteIPDEntries = false;
                if (File.Exists(hostsFile))
                {
                    try
                    {
                        fin = new FileStream(hostsFile, FileMode.Open, FileAccess.Read);
                        sr = new StreamReader(fin);
                        fout = File.Open(tempHostsFile, FileMode.Create);
                        sw = new StreamWriter(fout);
                        while ((tempLine = sr.ReadLine()) != null)
                        {
                            if (tempLine == "#[BEGIN IPD Entries]")
                            {
                                sw.WriteLine(tempLine);
                                copy = false;
                                wroteIPDEntries = true;
                                WriteEntries(sw);
                            }
                            // Checked after BEGIN and before the copy test, so the END line itself
                            // is written once copying resumes.
                            if(tempLine == "#[END IPD Entries]")
                            {
                                copy = true;
                            }
                            if (copy)
                            {
                                sw.WriteLine(tempLine);
                            }
                        }

                        if(!wroteIPDEntries)
                        {
                            sw.WriteLine("#[BEGIN IPD Entries]");
                            WriteEntries(sw);
                            sw.WriteLine("#[END IPD Entries]");
                        }

                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Each close has its own try so one failure does not skip the others;
                        // closing the writer flushes buffered lines before the file is moved.
                        try { if (sr != null) sr.Close(); }
                        catch { }
                        try { if (fin != null) fin.Close(); }
                        catch { }
                        try { if (sw != null) sw.Close(); }
                        catch { }
                        try { if (fout != null) fout.Close(); }
                        catch { }
                    }
                    
                    // Reached only when the copy finished, since a rethrown error jumps to the
                    // outer catch and leaves the original hosts file in place.
                    File.Delete(hostsFile);
                    File.Move(tempHostsFile, hostsFile);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", ex);
            }
        }

        /// <summary>
        /// Writes one "IP&lt;tab&gt;name" line per entry, skipping entries whose fields contain CR
        /// or LF so a value cannot add extra lines to the hosts file. Errors are logged so
        /// SaveToHostFile carries on.
        /// </summary>
        private void WriteEntries(StreamWriter sw)
        {
            try
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (!IsSingleLine(this[i].IPAddress) || !IsSingleLine(this[i].HostName))
                        continue;
                    sw.WriteLine(this[i].IPAddress + "\t" + this[i].HostName);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException("REMOTE_INSTALLER_CLIENT", ex);
            }
        }

        private static bool IsSingleLine(string value)
        {
            // Null counts as single-line and is then written as empty text by the concatenation.
            return value == null || value.IndexOfAny(new char[] { '\r', '\n' }) < 0;
        }
        #endregion
    }
}
