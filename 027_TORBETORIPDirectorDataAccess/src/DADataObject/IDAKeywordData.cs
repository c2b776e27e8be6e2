/*
 * Describes a mutable keyword entry with display colours, numbering, tab and value. It extends
 * IComparable so entries can be sorted, and IsSelected tests the entry against an object array.
 */
using System;
using System.Drawing;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAKeywordData : IComparable
    {
        Color BackColorDDLeave { get; set; }
        Color ForeColorDDLeave { get; set; }
        bool IsSelected(object[] _aString);
        int Num { get; set; }
        int PK { get; set; }
        void Reset();
        byte TabNum { get; set; }
        byte Type { get; set; }
        string Value { get; set; }
    }
}
