/*
 * Internal AVH template that is cloneable, converts to and from IDAAVHTemplate, is equatable with
 * ILogicBin and exposes its ID.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicInternalAvhTemplate : ILogicAvhTemplate, ICloneable, IEquatable<ILogicBin>, IConvertible<IDAAVHTemplate> 
    {
        DataPrimitif<Int32> ID { get; }
    }
}
