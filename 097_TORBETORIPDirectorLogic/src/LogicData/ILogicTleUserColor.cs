/*
 * A back and fore color pair with its own Dispose method; it is not IDisposable, so a using
 * statement cannot release it.
 */
using NeoCSharp = System;
using System;
using System.Drawing;
using TORBETOR.IPDirector.Logic.LogicData;
namespace TORBETOR.IPDirector.Logic.LogicData {
using System.Drawing;

using System;

using NeoCSharp = System;

    internal interface ILogicTleUserColor : NeoCSharp.ICloneable {
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        void Dispose();
    }
}
