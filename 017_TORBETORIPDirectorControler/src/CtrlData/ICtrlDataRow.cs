/*
 * Internal contract for one grid row: cells, a string indexer, sub-rows with their own column
 * definitions, display flags, level data, colour and height.
 */
using TORBETOR.IPDirector.Controler.CtrlFilter;
using System.Collections.Generic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlDataRow
    {
        /// <summary>
        /// Cells has no setter, but the List stays mutable, so callers can change its items.
        /// </summary>
        List<ICtrlDataCell> Cells { get; }
        ICtrlColumnDefinitions SubColumnDefinitions { get; set; }
        ICtrlObservableCollection<ICtrlDataRow> SubRows { get; }
        ICtrlDataCell this[string index] { get; }
        bool IsExpended { get; set; }
        bool IsSelected { get; set; }
        bool IsFather { get; set; }
        bool IsTrain { get; set; }
        bool IsOffline { get; set; }
        bool IsVisible { get; set; }
        bool SpecificColor { get; set; }
        int Id { get; set; }
        int Level { get; set; }
        int LevelID { get; set; }
        int LevelPosition { get; set; }
        int SonNumber { get; set; }
        CtrlElementType SonType { get; set; }
        CtrlElementType Type { get; set; }
        bool MustBeCollapsed { get; set; }
        RowColor RowColor { get; set; }
        double ActualHeight { get; set; }
    }
}
