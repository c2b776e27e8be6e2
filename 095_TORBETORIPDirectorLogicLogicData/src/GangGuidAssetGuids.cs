/*
 * Holds a gang guid and its asset guids, read from a data-access object, and gives the pair value
 * semantics. The typed Equals holds the comparison rules. The object overload forwards to it
 * through a cast.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class GangGuidAssetGuids : ILogicGangGuidAssetGuids
    {
        public Guid GangGuid { get; protected set; }

        public List<Guid> AssetGuids { get; protected set; }

        /// <summary>
        /// A null _da leaves GangGuid at Guid.Empty and AssetGuids null, which IsEmpty reports as
        /// empty.
        /// </summary>
        public GangGuidAssetGuids(IDAGangGuidAssetGuids _da)
        {
            if (_da != null)
            {
                GangGuid = _da.GangGuid;
                AssetGuids = _da.AssetGuids;
            }
        }

        
        public bool IsEmpty
        {
            // Both parts must be blank: a gang guid with no assets, or assets under Guid.Empty,
            // counts as not empty.
            get { return GangGuid == Guid.Empty && (AssetGuids == null || AssetGuids.Any() == false); }
        }



        #region Implementation of IEquatable<ILogicGangGuidAssetGuids>

        public bool Equals(ILogicGangGuidAssetGuids _other)
        {
            if (_other != null)
            {
                // Guids are compared regardless of order, each guid counted as often as it occurs;
                // a null list equals only another null list.
                return GangGuid == _other.GangGuid &&
                       (AssetGuids == null || _other.AssetGuids == null
                            ? AssetGuids == _other.AssetGuids
                            : AssetGuids.OrderBy(_g => _g).SequenceEqual(_other.AssetGuids.OrderBy(_g => _g)));
            }
            // Reached only with a null argument, including an object of another type that the
            // overload below casts to null, so the result is false.
            return base.Equals(_other);
        }

        public override bool Equals(object _obj)
        {
            return Equals(_obj as ILogicGangGuidAssetGuids);
        }

        public override int GetHashCode()
        {
            return GangGuid.GetHashCode() ^ (AssetGuids == null ? 0 : AssetGuids.DeepGetHashCode());
        }

        #endregion
    }
}
