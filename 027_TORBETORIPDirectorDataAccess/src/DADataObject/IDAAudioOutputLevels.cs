using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// DataObject representing a list of Audio Output level data for LSM-V connection 
    /// </summary>
    internal interface IDAAudioOutputLevels
        : IDADataObjectBase<IDAAudioOutputLevels>,
        ICloneable, IComparable, IEquatable<IDAAudioOutputLevels>, IComparable<IDAAudioOutputLevels>
    {
        /// <summary>
        /// List of Audio Output level data
        /// </summary>
        DataPrimitif<byte>[] AudioOutputLevelList { get; }
	}
}
