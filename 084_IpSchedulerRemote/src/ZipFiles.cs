/*
 * Packs files into zip archives and unpacks them, using SharpZipLib. DoZipFiles writes one archive
 * of up to 1000 non-zip files from an array, starting at a caller-given index. It tests the
 * archive, deletes the packed originals only if the test passes, and returns the next index so
 * callers can loop over large lists. DoUnZipFile extracts an archive into a Temp subfolder and
 * rejects entries whose paths leave it. It renames files on name clashes, copies the top-level
 * results next to the archive, and retries up to five times before marking the archive as failed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using Log;

namespace IpSchedulerRemote
{
    public class ZipFiles
    {
        static protected int m_LogType = 149;

        /// <summary>
        /// Returns true only when the written archive passed its integrity test. _IndexOut points
        /// past the last array slot examined, and _FileInfo names the written archive, except after
        /// an unexpected exception, when _FileInfo is null.
        /// </summary>
        public static bool DoZipFiles(FileInfo[] _Files, string _DestDirectory, out FileInfo _FileInfo, int _IndexIn, out int _IndexOut)
        {
            ICSharpCode.SharpZipLib.Zip.ZipFile zf = null;
            ZipOutputStream OutputZipStream = null;
            bool _ZipSucceed;
            List<FileInfo> _ListFilesToDelete;

            _ListFilesToDelete = new List<FileInfo>();
            _IndexOut = _IndexIn;
            _FileInfo = null;
            try
            {

                DateTime _Begin = DateTime.Now;
                DateTime _Now = DateTime.Now;
                // Copy buffer of 1024000 bytes, reused for every file in the batch.
                byte[] buffer = new byte[1024000];
                //on crée le package via la date actuelle, le répertoire de destination et l'extension .zip
                string _PackageName = "FilePackage_" + string.Format("{0:D2}", _Now.Day) + string.Format("{0:D2}", _Now.Month) + string.Format("{0:D4}", _Now.Year) + "_" + string.Format("{0:D2}", _Now.Hour) + string.Format("{0:D2}", _Now.Minute) + string.Format("{0:D2}", _Now.Second) + _Now.Ticks + ".zip";
                // The package name is the current day, month, four-digit year, an underscore, then
                // hour, minute and second. The raw tick count follows, to tell apart archives
                // created within the same second.
                OutputZipStream = new ZipOutputStream(File.Create(_DestDirectory + "\\" + _PackageName));
                // Level 2 on the 0–9 deflate scale favours speed over compression ratio.
                OutputZipStream.SetLevel(2);

                FileStream fileStream = null;

                DateTime _StartQueue = DateTime.Now;
                int _NbrFile = 0;
                _IndexOut = _IndexIn;

                // Existing .zip files are skipped without being counted, so a batch holds up to
                // 1000 other files. A file that fails to open or read still counts toward the
                // 1000.
                while (_IndexOut < _Files.Length && _NbrFile < 1000)
                {

                    FileInfo _File = _Files[_IndexOut];

                    if (_File.Extension != ".zip")
                    {
                        fileStream = null;
                        try
                        {
                            fileStream = File.OpenRead(_File.FullName);
                            // The entry name is the file's UTC last-write time as year, month,
                            // day, an underscore, hour, minute, second and ticks, followed by an
                            // underscore and the original name. This keeps same-named files from
                            // different times as separate entries.
                            ZipEntry entry = new ZipEntry(string.Format("{0:D4}", _File.LastWriteTimeUtc.Year) + string.Format("{0:D2}", _File.LastWriteTimeUtc.Month) + string.Format("{0:D2}", _File.LastWriteTimeUtc.Day) + "_" + string.Format("{0:D2}", _File.LastWriteTimeUtc.Hour) + string.Format("{0:D2}", _File.LastWriteTimeUtc.Minute) + string.Format("{0:D2}", _File.LastWriteTimeUtc.Second) + _File.LastWriteTimeUtc.Ticks + "_" + _File.Name);
                            OutputZipStream.PutNextEntry(entry);
                            int sourceBytes = 1024000;
                            do
                            {
                                sourceBytes = fileStream.Read(buffer, 0, sourceBytes);
                                if (sourceBytes > 0)
                                {
                                    OutputZipStream.Write(buffer, 0, sourceBytes);
                                }
                            } while (sourceBytes > 0);
                            // Only files copied completely are queued for deletion; a file that
                            // failed is logged and left in place.
                            _ListFilesToDelete.Add(_File);
                        }
                        catch (Exception Ex)
                        {
                            //---ERROR---//
                            Log.CLog.Log.AddException(m_LogType, Ex);
                        }
                        finally
                        {
                            try
                            {
                                if (null != fileStream)
                                {
                                    fileStream.Close();
                                }
                            }
                            catch
                            {
                            }
                        }
                        _NbrFile++;
                    }

                    _IndexOut++;
                }

                // Finish writes the zip central directory, and closing the stream releases the
                // file before it is reopened below for testing.
                OutputZipStream.Finish();
                OutputZipStream.Flush();
                OutputZipStream.Close();

                //Test de l'archive
                _ZipSucceed = true;
                try
                {
                    zf = new ZipFile(File.OpenRead(_DestDirectory + "\\" + _PackageName));
                    // TestArchive(true) checks every entry's data; a failed test or a ZipException
                    // marks the batch as failed.
                    if (!zf.TestArchive(true))
                    {
                        Log.CLog.Log.AddError(m_LogType, "Fichier zip corrompu");
                        _ZipSucceed = false;
                    }
                }
                catch (ZipException)
                {
                    _ZipSucceed = false;
                }
                finally
                {
                    try
                    {
                        if (null != zf)
                        {
                            zf.Close();
                            zf = null;
                        }
                    }
                    catch { }
                }

                // Originals are deleted only after a passing test. On failure they remain, and the
                // written archive stays in the directory and is still returned in _FileInfo.
                if (_ZipSucceed)
                {
                    foreach (FileInfo _File in _ListFilesToDelete)
                    {
                        _File.Delete();
                    }
                }
                DateTime _End = DateTime.Now;
                Log.CLog.Log.AddLog(m_LogType, "File.Zip takes " + (_End - _Begin).TotalMilliseconds + " Milliseconds");
                _FileInfo = new FileInfo(_DestDirectory + "\\" + _PackageName);
                return _ZipSucceed;
            }
            catch (Exception Ex)
            {
                //---ERROR---//
                Log.CLog.Log.AddException(m_LogType, Ex);
                try
                {
                    if (null != OutputZipStream)
                    {
                        OutputZipStream.Close();
                    }
                }
                catch
                {
                }
                _FileInfo = null;
                return false;
            }
        }

        /// <summary>
        /// True only when _Path lies strictly below _BaseDirectory after full-path resolution,
        /// compared without regard to case. The appended separator keeps C:\Temp2\x from matching
        /// the base C:\Temp, and the base itself returns false.
        /// </summary>
        private static bool IsInsideDirectory(string _Path, string _BaseDirectory)
        {
            string _FullBase = Path.GetFullPath(_BaseDirectory).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string _FullPath = Path.GetFullPath(_Path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return _FullPath.StartsWith(_FullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Extraction happens in the Temp subfolder of the archive's folder. Only that folder's
        /// top-level files are copied back beside the archive and removed from Temp; subfolders
        /// stay in Temp. On success the archive is deleted; otherwise ".error" is appended to its
        /// name.
        /// </summary>
        internal static void DoUnZipFile(FileInfo _FileInfo)
        {
            string _OutputFileDirectory = _FileInfo.Directory.FullName;
            string _OutputBaseDirectory = "";
            ZipInputStream InputZipStream = null;
            ICSharpCode.SharpZipLib.Zip.ZipFile _ZipFile = null;
            string _InputFilePath = _FileInfo.FullName;
            int _TryCount = 0;

            bool _UnZipSuccess = false;
            try
            {
                _OutputBaseDirectory = _FileInfo.Directory.FullName + "\\Temp";
                if (!RenlaNix.CPing.Ping.DirectoryExist(_OutputBaseDirectory))
                {
                    System.IO.Directory.CreateDirectory(_OutputBaseDirectory);
                }
                // Up to five attempts, with a 3000 ms pause after each failure. Any exception in
                // an attempt, including one from copying back, restarts extraction from the first
                // entry.
                while (_TryCount < 5 && !_UnZipSuccess)
                {
                    _TryCount++;
                    try
                    {
                        _ZipFile = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(_InputFilePath));

                        InputZipStream = new ZipInputStream(File.OpenRead(_InputFilePath));
                        int _Size = 1024000;
                        byte[] data = new byte[_Size];
                        ZipEntry _Entry;
                        while ((_Entry = InputZipStream.GetNextEntry()) != null)
                        {
                            // Entries whose name, for example one with .. segments, resolves
                            // outside Temp are logged and skipped instead of written.
                            if (!IsInsideDirectory(_OutputBaseDirectory + "\\" + _Entry.Name, _OutputBaseDirectory))
                            {
                                Log.CLog.Log.AddError(m_LogType, "Entree zip ignoree : " + _Entry.Name);
                                continue;
                            }
                            if (_Entry.IsDirectory)
                            {
                                string _NewDirectoryPath = _OutputBaseDirectory + "\\" + _Entry.Name;
                                if (!RenlaNix.CPing.Ping.DirectoryExist(_NewDirectoryPath))
                                {
                                    System.IO.Directory.CreateDirectory(_NewDirectoryPath);
                                }
                            }
                            else
                            {
                                string _NewFilePath = _OutputBaseDirectory + "\\" + _Entry.Name;
                                // The extension is taken from the first dot in the file name.
                                int _NameStart = Math.Max(_NewFilePath.LastIndexOf('\\'), _NewFilePath.LastIndexOf('/')) + 1;
                                int _DotIndex = _NewFilePath.IndexOf('.', _NameStart);
                                if (_DotIndex < 0) _DotIndex = _NewFilePath.Length;
                                string _NameBase = _NewFilePath.Substring(0, _DotIndex);
                                String ext = _NewFilePath.Substring(_DotIndex);
                                // On a name clash, a counter is inserted before the extension. If
                                // a.tar.gz exists, a_1.tar.gz is tried, then a_2.tar.gz, and so on
                                // until a free name is found.
                                if (RenlaNix.CPing.Ping.FileExist(_NewFilePath))
                                {
                                    //Interdire d'appeler ce fichier avec le nom
                                    int _I = 1;
                                    while (RenlaNix.CPing.Ping.FileExist(_NameBase + "_" + _I + ext))
                                    {
                                        _I++;
                                    }
                                    _NewFilePath = _NameBase + "_" + _I + ext;
                                }
                                using (FileStream fos = new FileStream(_NewFilePath, FileMode.Create))
                                {
                                    // Read returns only the current entry's bytes and gives 0 when
                                    // that entry is done.
                                    while ((_Size = InputZipStream.Read(data, 0, data.Length)) > 0)
                                    {
                                        fos.Write(data, 0, _Size);
                                    }
                                    fos.Flush();
                                    fos.Close();
                                }
                            }
                        }
                        DirectoryInfo _OutputDirectoryInfo = new DirectoryInfo(_OutputBaseDirectory);
                        //Recuperation des fichiers par liste
                        FileInfo[] _OutputListFileInfos = _OutputDirectoryInfo.GetFiles();
                        for (int _I = 0; _I < _OutputListFileInfos.Length; _I++)
                        {
                            // File.Copy without overwrite throws when the name already exists
                            // beside the archive, which fails the whole attempt.
                            File.Copy(_OutputListFileInfos[_I].FullName, _OutputFileDirectory + "\\" + _OutputListFileInfos[_I].Name);
                            File.Delete(_OutputListFileInfos[_I].FullName);
                        }
                        _UnZipSuccess = true;
                    }
                    catch (Exception Ex)
                    {
                        //---ERROR---//
                        Log.CLog.Log.AddException(m_LogType, Ex);
                    }
                    finally
                    {
                        try
                        {
                            if (null != InputZipStream) InputZipStream.Close();
                            if (null != _ZipFile) _ZipFile.Close();
                        }
                        catch (Exception Ex2)
                        {
                            //---ERROR---//
                            Log.CLog.Log.AddException(m_LogType, Ex2);
                        }
                    }
                    if (!_UnZipSuccess)
                    {
                        System.Threading.Thread.Sleep(3000);
                    }
                }
                if (!_UnZipSuccess)
                {
                    File.Move(_FileInfo.FullName, _FileInfo.FullName + ".error");
                }
                else
                {
                    _FileInfo.Delete();
                }
            }
            catch (Exception Ex)
            {
                //---ERROR---//
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }
    }
}
