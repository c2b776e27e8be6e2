/*
 * Internal clip contract that adds one step: filling a clip from an asset, one of its items and a
 * keyword list, with change tracking optional.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  internal interface IDAPrivateClip : IDAClip, IDADataObjectBase<IDAClip>, ICloneable, IComparable, IEquatable<IDAClip>, IComparable<IDAClip>
  {
    ReturnCode FillClipFromAssetAndAssetItem(IDAAsset asset, IDAAssetItem assetItem, List<string> _keywords, bool _setWasChanged);
  }
}
