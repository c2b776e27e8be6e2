/*
 * Internal description of a language: a display name, a column name and a culture string.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlLanguage
    {
        String Name { get; set; }
        String ColumnName { get; set; }
        String Culture { get; set; }
    }
}
