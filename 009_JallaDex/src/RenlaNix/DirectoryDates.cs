/*
 * Holds one directory's numeric ID, its creation and modification times, and a string-keyed map of
 * flags that stays null until assigned.
 */
using System;
using System.Collections.Generic;

namespace RenlaNix
{
    public class DirectoryDates
    {
        public int DirectoryID { get; set; }

        public System.DateTime CreationDate { get; set; }

        public System.DateTime ModificationDate { get; set; }

        public Dictionary<string, bool> Files { get; set; }

    }
}
