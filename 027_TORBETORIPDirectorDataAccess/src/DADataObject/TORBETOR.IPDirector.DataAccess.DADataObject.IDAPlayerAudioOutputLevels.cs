/*
 * Holds audio output levels as an array of wrapped IDAAudioOutputLevels objects, under the usual
 * data-object contract.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.ComponentModel;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAPlayerAudioOutputLevels : IDADataObjectBase<IDAPlayerAudioOutputLevels>, ICloneable, IComparable, IEquatable<IDAPlayerAudioOutputLevels>, IComparable<IDAPlayerAudioOutputLevels> {
        
        DataObject<IDAAudioOutputLevels>[] PlayerAudioOutputLevelList {
            get;
        }
    }
}
