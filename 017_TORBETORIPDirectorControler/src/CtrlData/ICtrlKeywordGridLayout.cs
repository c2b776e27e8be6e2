/*
 * Internal grid layout description: a name plus column and row counts, each a Byte from 0 to 255.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    interface ICtrlKeywordGridLayout
    {
        Byte Columns { get; set; }
        Byte Rows { get; set; }
        String Name { get; set; }
    }
}
