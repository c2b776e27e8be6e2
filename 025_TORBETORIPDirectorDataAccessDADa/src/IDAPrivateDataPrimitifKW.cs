/*
 * Internal keyword-primitive contract that adds a read-only owning asset to the public keyword
 * primitive.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using IpdDataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateDataPrimitifKW : IDADataPrimitifKW, IDataPrimitif, IData, IComparable, ICloneable
  {
    IDAAsset Owner
    {
      get;
    }
  }
}
