/*
 * Holds a directory ID, its creation and modification times, and a string-keyed map of booleans in
 * Files, with no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    public class DirectoryDates
    {
        public int DirectoryID { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime ModificationDate { get; set; }
        public Dictionary<string, Boolean> Files { get; set; }
    }
}
