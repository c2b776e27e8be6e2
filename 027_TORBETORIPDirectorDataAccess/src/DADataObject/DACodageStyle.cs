using System;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The values are explicit and out of declaration order, so they must not be renumbered.
    /// </summary>
    [Serializable]
    internal enum DACodageStyle
    {
        IPCLIENT = 2,
        XT = 1,
        XT_TYPE2 = 3
    }
}
