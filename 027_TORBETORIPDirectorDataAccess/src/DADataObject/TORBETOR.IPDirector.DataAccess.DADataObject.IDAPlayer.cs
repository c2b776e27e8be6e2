/*
 * A named player with an id and a list of IDAPlayerItem entries. It also carries MSList and
 * FillKey id, position and type fields, which IDAPlayerInfo declares as well.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDAPlayer : IDADataObjectBase<IDAPlayer>, ICloneable, IComparable, IEquatable<IDAPlayer>, IComparable<IDAPlayer> {
        
        DataPrimitif<string> Name {
            get;
        }
        
        DataPrimitif<int> ID {
            get;
        }
        
        /// <summary>
        /// PlayerItems is the only settable member here, so the whole list can be replaced from
        /// outside rather than only edited.
        /// </summary>
        List<IDAPlayerItem> PlayerItems {
            get;
            set;
        }
        
        DataPrimitif<int> MSListID {
            get;
        }
        
        DataPrimitif<byte> MSListPos {
            get;
        }
        
        DataPrimitif<byte> MSListType {
            get;
        }
        
        DataPrimitif<byte> MSUnsync {
            get;
        }
        
        DataPrimitif<int> FillKeyID {
            get;
        }
        
        DataPrimitif<byte> FillKeyPos {
            get;
        }
        
        DataPrimitif<byte> FillKeyType {
            get;
        }
    }
}
