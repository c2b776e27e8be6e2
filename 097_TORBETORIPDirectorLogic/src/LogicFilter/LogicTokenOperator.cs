using System;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicFilter
{
    /// <summary>
    /// LogicTokenOperator (logical operator of ILogicToken)
    /// </summary>
    [Flags]
    enum LogicTokenOperator : uint
    {

        /// <summary>
        /// None
        /// </summary>
        None = 0,

        /// <summary>
        /// And
        /// </summary>
        And = 1,

        /// <summary>
        /// Or
        /// </summary>
        Or = 2,

        /// <summary>
        /// From
        /// </summary>
        From = 4,

        /// <summary>
        /// To
        /// </summary>
        To = 8,

        /// <summary>
        /// Not
        /// </summary>
        Not = 16,

        /// <summary>
        /// Smaller
        /// </summary>
        Smaller = 32,

        /// <summary>
        /// SmallerEqual
        /// </summary>
        SmallerEqual = 64,

        /// <summary>
        /// Largest
        /// </summary>
        Largest = 128,

        /// <summary>
        /// LargestEqual
        /// </summary>
        LargestEqual = 256,
    }
}
