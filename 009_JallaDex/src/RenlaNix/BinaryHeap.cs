/*
 * Collects files from a directory, optionally descending through its non-hidden, non-system
 * subdirectories, filters them by dates, and orders them with a heap sort keyed on UTC creation or
 * last-write time. GetFiles gathers the FileInfo list. Each Sort overload counts that list,
 * filters it, and pushes every surviving file into a 1-based min-heap array by sift-up. It then
 * repeatedly copies the root into the output and sifts the moved last element down. The first
 * overload filters against two caller dates, and the dictionary overload against per-folder dates
 * and a per-folder file set. Errors in every method are logged through CLog and swallowed, so
 * callers get an array back rather than an exception.
 */
using System;
using System.Collections.Generic;

using System.IO;
using CLog = Log.CLog;

namespace RenlaNix
{
    /// <summary>
    /// Purely static with no per-call shared state; the only field is the log category.
    /// </summary>
    public class BinaryHeap
    {
        /// <summary>
        /// Log category passed to every CLog call in the class; it is a mutable static, so changing
        /// it redirects the logging of all three public methods at once.
        /// </summary>
        private static int  m_LogType = 43;

        /// <summary>
        /// Selects the heap key: CreationDate compares CreationTimeUtc and ModificationDate
        /// compares LastWriteTimeUtc.
        /// </summary>
        public enum SortBy
        {
            CreationDate,
            ModificationDate
        }

        /// <summary>
        /// Shortcut that scans only the top directory, orders by creation date and applies no date
        /// filter; the out count is discarded.
        /// </summary>
        public static FileInfo[] Sort(string _Directory, string _searchPattern)
        {
            int _NbFilesInDirAndSubDir;
            // DateTime.MaxValue for both dates acts as the no-filter marker, so the filter block
            // is skipped entirely and hidden and system files are kept as well.
            return Sort(_Directory, _searchPattern, false, SortBy.CreationDate, DateTime.MaxValue, DateTime.MaxValue, out _NbFilesInDirAndSubDir);
        }

        /// <summary>
        /// Fills the output root-first from a min-heap keyed on the chosen date; the out parameter
        /// reports how many files GetFiles found before any filtering.
        /// </summary>
        public static FileInfo[] Sort(string _Directory, string _searchPattern, bool _Recursive, SortBy _SortBy, DateTime _UpdatedSince, DateTime _CreatedSince, out int _NbFilesInDirAndSubDir)
        {
            // Assigned first so the out parameter has a value even when a later step throws; in
            // that case it keeps whatever was last set.
            _NbFilesInDirAndSubDir = 0;
            DateTime TimeStart = DateTime.Now;
            
            // Returned unchanged if anything throws before the result array is allocated, so a
            // failure early on yields an empty array, not null.
            FileInfo[] FilteredSortFileInfo = new FileInfo[0];
            FileInfo[] ListeFile            = new FileInfo[0];
            int Enfant, i = 0;
            try
            {
                DirectoryInfo SourceDirectoryInfo = new DirectoryInfo(_Directory);
                    // GetFiles catches its own errors, so a missing or unreadable directory
                    // arrives here as an empty or partial list instead of reaching the catch
                    // below.
                    ListeFile = GetFiles(_Directory, _searchPattern, _Recursive);
                // Counted before filtering, so the total includes hidden, system and out-of-range
                // files.
                _NbFilesInDirAndSubDir = ListeFile.Length;
                // The filter runs when at least one date is set. A date left at MaxValue is
                // skipped in the test below, so a file passes if it is newer than either date that
                // was set. For example, with only _CreatedSince set, only creation time is
                // compared.
                if (_UpdatedSince != DateTime.MaxValue || _CreatedSince != DateTime.MaxValue)
                {
                    List<FileInfo> FilteredFileInfo = new List<FileInfo>();
                    for (Enfant = 0; Enfant < ListeFile.Length; Enfant++)
                    {
                        if ((ListeFile[Enfant].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden && (ListeFile[Enfant].Attributes & FileAttributes.System) != FileAttributes.System)
                        {
                            // Strictly greater, so a file whose time equals the threshold is
                            // dropped. DateTime comparison ignores Kind, so the caller's dates are
                            // compared tick-for-tick against these UTC values.
                            if ((_CreatedSince != DateTime.MaxValue && ListeFile[Enfant].CreationTimeUtc > _CreatedSince) || (_UpdatedSince != DateTime.MaxValue && ListeFile[Enfant].LastWriteTimeUtc > _UpdatedSince))
                            {
                                FilteredFileInfo.Add(ListeFile[Enfant]);
                            }
                        }
                    }
                    ListeFile = FilteredFileInfo.ToArray();
                }

                // One extra slot because the heap is 1-based: index 0 stays null, the parent of k
                // is k/2, and its children are 2k and 2k+1.
                FileInfo[] FileInfo = new System.IO.FileInfo[ListeFile.Length+1];
                FileInfo Valeur;

                // Build phase: i is both the number of files inserted and the index of the newest
                // one, which climbs while its parent has a later date. Example with days 5, 3, 8:
                // after 5 the array is [_,5]; 3 lands at 2, and since its parent 5 is later they
                // swap to [_,3,5]; 8 lands at 3 and stays because 3 is not later.
                while (i < ListeFile.Length)
                {
                    i ++;
                    FileInfo[i] = ListeFile[i-1];
                    Enfant = i;

                    switch (_SortBy)
                    {
                        case SortBy.CreationDate:
                            // The strict comparison stops the climb on equal dates, so ties never
                            // swap.
                            while ((Enfant != 1) && (FileInfo[Enfant / 2].CreationTimeUtc > FileInfo[Enfant].CreationTimeUtc))
                            {
                                Valeur             = FileInfo[Enfant / 2];
                                FileInfo[Enfant / 2] = FileInfo[Enfant];
                                FileInfo[Enfant]     = Valeur;
                                Enfant =  Enfant / 2; 
                            }
                            break;

                        case SortBy.ModificationDate:
                            while ((Enfant != 1) && (FileInfo[Enfant / 2].LastWriteTimeUtc > FileInfo[Enfant].LastWriteTimeUtc))
                            {
                                Valeur             = FileInfo[Enfant / 2];
                                FileInfo[Enfant / 2] = FileInfo[Enfant];
                                FileInfo[Enfant]     = Valeur;
                                Enfant = Enfant / 2; 
                            }
                            break;
                    }
                }
                // Allocated before extraction; if a later step throws, the returned array holds
                // the files already placed and nulls in the remaining slots.
                FilteredSortFileInfo = new FileInfo[ListeFile.Length];
                // Extraction phase: each round copies the root to the next output slot, moves the
                // last heap element to the root, clears its old slot and shrinks i, then sifts the
                // new root down. Continuing the example: take 3, root becomes 8 with i=2, the
                // two-element branch swaps 5 up to give [_,5,8]; take 5, then 8, so the output is
                // 3, 5, 8.
                for (int ii = 0; ii < ListeFile.Length; ii ++)
                {
                    FilteredSortFileInfo[ii] = FileInfo[1];
                    FileInfo[1]     = FileInfo[i];
                    FileInfo[i]     = null;
                    i--;
                    Enfant = 1;
                    // With more than two elements the general sift-down runs; with exactly two a
                    // single root/child comparison suffices; with one or none nothing remains to
                    // order.
                    if (i > 2)
                    {
                        do
                        {
                            // Picks the child with the earlier date to compare against; when the
                            // two children are equal the else branch takes the right child.
                            if (SortDate(FileInfo[2 * Enfant], _SortBy) < SortDate(FileInfo[2 * Enfant + 1], _SortBy))
                            {
                                // Stops once the parent is not later than its chosen child, so
                                // equal dates are left in place.
                                if (SortDate(FileInfo[Enfant], _SortBy) <= SortDate(FileInfo[2 * Enfant], _SortBy))
                                {
                                    break;
                                }
                                Valeur               = FileInfo[Enfant];
                                FileInfo[Enfant]     = FileInfo[2 * Enfant];
                                FileInfo[2 * Enfant] = Valeur;
                                Enfant = (2 * Enfant);
                            }
                            else
                            {
                                if (SortDate(FileInfo[Enfant], _SortBy) <= SortDate(FileInfo[2 * Enfant + 1], _SortBy))
                                {
                                    break;
                                }
                                Valeur               = FileInfo[Enfant];
                                FileInfo[Enfant]     = FileInfo[2 * Enfant + 1];
                                FileInfo[2 * Enfant + 1] = Valeur;
                                Enfant = (2 * Enfant + 1);
                            }
                        } while (Enfant * 2 + 1 < i);
                        if (Enfant * 2 + 1 == i && SortDate(FileInfo[Enfant], _SortBy) > SortDate(FileInfo[2 * Enfant], _SortBy))
                        {
                            Valeur               = FileInfo[Enfant];
                            FileInfo[Enfant]     = FileInfo[2 * Enfant];
                            FileInfo[2 * Enfant] = Valeur;
                            Enfant = (2 * Enfant);
                        }
                    }
                    else
                    {
                        // Two-element heap: swap only if the child is strictly earlier than the
                        // root.
                        if (i == 2 && SortDate(FileInfo[2], _SortBy) < SortDate(FileInfo[1], _SortBy))
                        {
                            Valeur       = FileInfo[1];
                            FileInfo[1]  = FileInfo[2];
                            FileInfo[2]  = Valeur;
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                // Logged and swallowed; the method still returns the result variable as described
                // above.
                CLog.Log.AddException(m_LogType, Ex);
            }

            return FilteredSortFileInfo;
        }


        /// <summary>
        /// Filters by per-folder dates taken from _ListDirectoryToScan. The dictionary is keyed by
        /// folder path with a trailing backslash. Files ending in .torbetor.xml, .mutex or .ipdnl are
        /// skipped, along with hidden and system files. The same UTC comparison, counting, heap
        /// sort and exception handling apply as in the overload above.
        /// </summary>
        public static FileInfo[] Sort(string _Directory, string _searchPattern, bool _Recursive, SortBy _SortBy, Dictionary<string, DirectoryDates> _ListDirectoryToScan, out int _NbFilesInDirAndSubDir)
        {
            // Set first for the same reason as in the other overload: the out parameter stays
            // assigned even if a later step throws.
            _NbFilesInDirAndSubDir = 0;
            DateTime TimeStart = DateTime.Now;
            
            FileInfo[] FilteredSortFileInfo = new FileInfo[0];
            FileInfo[] ListeFile            = new FileInfo[0];
            DirectoryDates PathDates        = null;
            int Enfant, i = 0;
            try
            {
                DirectoryInfo SourceDirectoryInfo = new DirectoryInfo(_Directory);
                ListeFile = GetFiles(_Directory, _searchPattern, _Recursive);
                // Counted before filtering, including the skipped names and hidden or system
                // files.
                _NbFilesInDirAndSubDir = ListeFile.Length;
                {
                    // No condition guards this block, so filtering applies on every call, unlike
                    // the date-marker test in the other overload.
                    List<FileInfo> FilteredFileInfo = new List<FileInfo>();
                    string DirectoryPath;
                    for (Enfant = 0; Enfant < ListeFile.Length; Enfant++)
                    {
                        if ((ListeFile[Enfant].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden && (ListeFile[Enfant].Attributes & FileAttributes.System) != FileAttributes.System
                            && !ListeFile[Enfant].Name.EndsWith(".torbetor.xml", StringComparison.OrdinalIgnoreCase) 
                            && !ListeFile[Enfant].Name.EndsWith(".mutex", StringComparison.OrdinalIgnoreCase)
							&& !ListeFile[Enfant].Name.EndsWith(".ipdnl", StringComparison.OrdinalIgnoreCase))
                        {
                            // DirectoryName has no trailing separator except for a drive root such
                            // as C:\, hence the conditional append so both cases produce the same
                            // key form.
                            DirectoryPath = ListeFile[Enfant].DirectoryName;
                            PathDates     = null;
                            if (!DirectoryPath.EndsWith("\\"))
                                DirectoryPath += "\\";

                            // A folder absent from the dictionary lets its files through
                            // unconditionally. A folder present with a null entry drops all its
                            // files, because neither inner branch runs.
                            if (_ListDirectoryToScan.ContainsKey(DirectoryPath))
                            {
                                PathDates = _ListDirectoryToScan[DirectoryPath];
                                if (PathDates != null)
                                {
                                    // A file listed in the folder's Files goes through the date
                                    // test; a file not listed there, or any file when Files is
                                    // null, is added regardless of dates.
                                    if (PathDates.Files != null && PathDates.Files.ContainsKey(ListeFile[Enfant].FullName))
                                    {
                                        // Both folder dates must differ from MaxValue or the file
                                        // is dropped. For example, with CreationDate set and
                                        // ModificationDate left at MaxValue, nothing listed in
                                        // that folder passes. Otherwise the file passes when its
                                        // creation or last-write time is strictly later than the
                                        // matching folder date.
                                        if (PathDates.CreationDate != DateTime.MaxValue && PathDates.ModificationDate != DateTime.MaxValue
                                            && ((PathDates.CreationDate != DateTime.MaxValue && ListeFile[Enfant].CreationTimeUtc > PathDates.CreationDate) || (PathDates.ModificationDate != DateTime.MaxValue && ListeFile[Enfant].LastWriteTimeUtc > PathDates.ModificationDate)))
                                        {
                                            FilteredFileInfo.Add(ListeFile[Enfant]);
                                        }
                                    }
                                    else
                                    {
                                        // One log entry per forced file; the message carries the
                                        // folder path, not the file name.
                                        CLog.Log.AddLog(m_LogType, "File not in DB but on disk, force import it regarless the dates " + DirectoryPath);
                                        FilteredFileInfo.Add(ListeFile[Enfant]);
    
                                    }
                                }
                            }
                            else
                            {
                                FilteredFileInfo.Add(ListeFile[Enfant]);
                            }
                        }
                    }
                    ListeFile = FilteredFileInfo.ToArray();
                }

                // The heap is built exactly as in the first overload, over the filtered list.
                FileInfo[] FileInfo = new System.IO.FileInfo[ListeFile.Length+1];
                FileInfo Valeur;

                while (i < ListeFile.Length)
                {
                    i ++;
                    FileInfo[i] = ListeFile[i-1];
                    Enfant = i;

                    switch (_SortBy)
                    {
                        case SortBy.CreationDate:
                            while ((Enfant != 1) && (FileInfo[Enfant / 2].CreationTimeUtc > FileInfo[Enfant].CreationTimeUtc))
                            {
                                Valeur               = FileInfo[Enfant / 2];
                                FileInfo[Enfant / 2] = FileInfo[Enfant];
                                FileInfo[Enfant]     = Valeur;
                                Enfant = Enfant / 2; 
                            }
                            break;

                        case SortBy.ModificationDate:
                            while ((Enfant != 1) && (FileInfo[Enfant / 2].LastWriteTimeUtc > FileInfo[Enfant].LastWriteTimeUtc))
                            {
                                Valeur               = FileInfo[Enfant / 2];
                                FileInfo[Enfant / 2] = FileInfo[Enfant];
                                FileInfo[Enfant]     = Valeur;
                                Enfant = Enfant / 2; 
                            }
                            break;
                    }
                }
                FilteredSortFileInfo = new FileInfo[ListeFile.Length];
                // The extraction is duplicated per key, with direct property access in place of
                // SortDate. The two branches differ only in the compared property, so a change to
                // one needs the same change in the other.
                if (_SortBy == SortBy.CreationDate)
                {
                    for (int ii = 0; ii < ListeFile.Length; ii ++)
                    {
                        FilteredSortFileInfo[ii] = FileInfo[1];
                        FileInfo[1]     = FileInfo[i];
                        FileInfo[i]     = null;
                        i--;
                        Enfant = 1;
                        if (i > 2)
                        {
                            do
                            {
                                // On equal child dates the else branch takes the right child, as
                                // in the first overload.
                                if (FileInfo[2 * Enfant].CreationTimeUtc < FileInfo[2 * Enfant + 1].CreationTimeUtc)
                                {
                                    if (FileInfo[Enfant].CreationTimeUtc <= FileInfo[2 * Enfant].CreationTimeUtc)
                                    {
                                        break;
                                    }
                                    Valeur               = FileInfo[Enfant];
                                    FileInfo[Enfant]     = FileInfo[2 * Enfant];
                                    FileInfo[2 * Enfant] = Valeur;
                                    Enfant = (2 * Enfant);
                                }
                                else
                                {
                                    if (FileInfo[Enfant].CreationTimeUtc <= FileInfo[2 * Enfant + 1].CreationTimeUtc)
                                    {
                                        break;
                                    }
                                    Valeur               = FileInfo[Enfant];
                                    FileInfo[Enfant]     = FileInfo[2 * Enfant + 1];
                                    FileInfo[2 * Enfant + 1] = Valeur;
                                    Enfant = (2 * Enfant + 1);
                                }
                            } while (Enfant * 2 + 1 < i);
                            if (Enfant * 2 + 1 == i && FileInfo[Enfant].CreationTimeUtc > FileInfo[2 * Enfant].CreationTimeUtc)
                            {
                                Valeur               = FileInfo[Enfant];
                                FileInfo[Enfant]     = FileInfo[2 * Enfant];
                                FileInfo[2 * Enfant] = Valeur;
                                Enfant = (2 * Enfant);
                            }
                        }
                        else
                        {
                            // Two-element case: swap only if the child was created strictly
                            // earlier than the root.
                            if (i == 2 && FileInfo[2].CreationTimeUtc < FileInfo[1].CreationTimeUtc)
                            {
                                Valeur       = FileInfo[1];
                                FileInfo[1]  = FileInfo[2];
                                FileInfo[2]  = Valeur;
                            }
                        }
                    }
                }
                else
                {
                    // Reached for any SortBy other than CreationDate, which compares
                    // LastWriteTimeUtc.
                    for (int ii = 0; ii < ListeFile.Length; ii ++)
                    {
                        FilteredSortFileInfo[ii] = FileInfo[1];
                        FileInfo[1]     = FileInfo[i];
                        FileInfo[i]     = null;
                        i--;
                        Enfant = 1;
                        if (i > 2)
                        {
                            do
                            {
                                if (FileInfo[2 * Enfant].LastWriteTimeUtc < FileInfo[2 * Enfant + 1].LastWriteTimeUtc)
                                {
                                    if (FileInfo[Enfant].LastWriteTimeUtc <= FileInfo[2 * Enfant].LastWriteTimeUtc)
                                    {
                                        break;
                                    }
                                    Valeur               = FileInfo[Enfant];
                                    FileInfo[Enfant]     = FileInfo[2 * Enfant];
                                    FileInfo[2 * Enfant] = Valeur;
                                    Enfant = (2 * Enfant);
                                }
                                else
                                {
                                    if (FileInfo[Enfant].LastWriteTimeUtc <= FileInfo[2 * Enfant + 1].LastWriteTimeUtc)
                                    {
                                        break;
                                    }
                                    Valeur               = FileInfo[Enfant];
                                    FileInfo[Enfant]     = FileInfo[2 * Enfant + 1];
                                    FileInfo[2 * Enfant + 1] = Valeur;
                                    Enfant = (2 * Enfant + 1);
                                }
                            } while (Enfant * 2 + 1 < i);
                            if (Enfant * 2 + 1 == i && FileInfo[Enfant].LastWriteTimeUtc > FileInfo[2 * Enfant].LastWriteTimeUtc)
                            {
                                Valeur               = FileInfo[Enfant];
                                FileInfo[Enfant]     = FileInfo[2 * Enfant];
                                FileInfo[2 * Enfant] = Valeur;
                                Enfant = (2 * Enfant);
                            }
                        }
                        else
                        {
                            // Two-element case by last-write time, with the same strict
                            // comparison.
                            if (i == 2 && FileInfo[2].LastWriteTimeUtc < FileInfo[1].LastWriteTimeUtc)
                            {
                                Valeur       = FileInfo[1];
                                FileInfo[1]  = FileInfo[2];
                                FileInfo[2]  = Valeur;
                            }
                        }
                    }
                }
            }
            catch (System.Exception Ex)
            {
                // Logged and swallowed; a partial or empty array is returned as in the other
                // overload.
                CLog.Log.AddException(m_LogType, Ex);
            }

            return FilteredSortFileInfo;
        }



        /// <summary>
        /// Any value other than ModificationDate yields creation time. Only the first overload's
        /// extraction calls this; the dictionary overload inlines the properties.
        /// </summary>
        private static DateTime SortDate(FileInfo _File, SortBy _SortBy)
        {
            return _SortBy == SortBy.ModificationDate ? _File.LastWriteTimeUtc : _File.CreationTimeUtc;
        }

        /// <summary>
        /// Depth-first: a folder's own matches come first, then each subfolder's in the order
        /// GetDirectories returns them. Hidden or system subfolders are skipped along with
        /// everything under them, while hidden or system files are not filtered here.
        /// </summary>
        public static FileInfo[] GetFiles(string _Directory, string _searchPattern, bool _Recursive)
        {
            List<FileInfo> Valread = new List<FileInfo>();

            try
            {
                DirectoryInfo SourceDirectoryInfo = new DirectoryInfo(_Directory);
                // The pattern is applied one level at a time with TopDirectoryOnly, because
                // recursion is done by hand so that hidden and system folders can be skipped.
                Valread.AddRange(SourceDirectoryInfo.GetFiles(_searchPattern, SearchOption.TopDirectoryOnly));
                if (_Recursive)
                {
                    DirectoryInfo[] ListeDir = SourceDirectoryInfo.GetDirectories();
                    for (int i = 0; i < ListeDir.Length; i++)
                    {
                        if ((ListeDir[i].Attributes & FileAttributes.Hidden) != FileAttributes.Hidden
                            && (ListeDir[i].Attributes & FileAttributes.System) != FileAttributes.System
                           )
                        {
                            // Each recursive call has its own try, so a failing subfolder is
                            // logged and contributes whatever it collected, while the remaining
                            // siblings are still scanned.
                            Valread.AddRange(GetFiles(ListeDir[i].FullName, _searchPattern, _Recursive));
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // On error the list gathered so far is returned, so the result is never null.
                CLog.Log.AddException(m_LogType, e);
            }
            
            return Valread.ToArray();
        }
    }
}
