/*
 * Cloneable pair of strings: a source name and an XTName value.
 */
using System;

namespace TORBETOR.IPDirector.Logic.LogicPlayer
{
    internal interface ILogicSourceInfo : ICloneable
    {
        string SourceName { get; set; }
        string XTName { get; set; }
    }
}
