/*
 * Internal bin that is cloneable, comparable with ILogicBin, usable as ILogicSendTo and
 * convertible with IDABin, and that exposes SessionID and Guid as DataPrimitif values.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	 internal interface ILogicInternalBin : ILogicBin, ICloneable, IEquatable<ILogicBin>, ILogicSendTo, IConvertible<IDABin> 
	{	
        DataPrimitif<Int32> SessionID { get; }
        DataPrimitif<Guid> Guid { get; }
	}
}
