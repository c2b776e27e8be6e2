using System;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// Option possibility define in advanced mode
    /// </summary>
    [Flags]
    enum LogicStringOption : uint
    {
        /// <summary>
        /// No Option
        /// </summary>
        None = 0,

        /// <summary>
        /// *
        /// </summary>
        Wildcart = 1,

        /// <summary>
        /// = 
        /// </summary>
        Equals = 2
    }
}
