/*
 * Holds a resume entry made of a resume-item type and a status, and moves it to and from the
 * data-access IDAAssetItemResume object through From and To. The status is translated by the
 * shared FilterEnumConversion in both directions, while Type is copied as is. Serialize and
 * UnSerialize give a compact "status#type" text form, and CompareTo reports whether two entries
 * hold the same pair. Conversion and parsing errors are logged under m_LogType and swallowed
 * rather than thrown.
 */
using System;

using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.DataAccess.DAFilter;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class AssetItemResume : ILogicAssetItemResumeInternal
    {
        public CIPRemoteConstants.ResumeAssetItem Type
        { get; set; }

        /// <summary>
        /// Get / set item resume status
        /// </summary>
        public LogicAssetItemResumeStatus AssetItemResumeStatus
        { get; set; }
        
        protected string m_LogType = "LogicData";

        /// <summary>
        /// Default constructor
        /// </summary>
        public AssetItemResume() : base() { }

        public AssetItemResume(CIPRemoteConstants.ResumeAssetItem _type,LogicAssetItemResumeStatus _assetItemResumeStatus)
            : this ()
        {
            this.AssetItemResumeStatus = _assetItemResumeStatus;
            this.Type = _type;
        }

        #region From To ILogicAssetItemResumeInternal Members

        public void From()
        {
        }

        public void From(IDAAssetItemResume _obj)
        {
            try
            {
                // A null source leaves both fields unchanged.
                if (_obj == null)
                { return; }

                Type = _obj.Type;
                this.AssetItemResumeStatus = LogicStaticInternal.Instance.FilterEnumConversion.ConvertLogicAssetItemResumeStatus(_obj.AssetItemResumeStatus);
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public IDAAssetItemResume To()
        {
            IDAAssetItemResume newObject = null;

            try
            {
                // If the factory throws, null is returned; if a later conversion throws, the
                // partly filled object is returned.
                newObject = DataAccess.DAFactory.Instance.CreateFilterIDAAssetItemResume("AssetItemResume");

                newObject.AssetItemResumeStatus = LogicStaticInternal.Instance.FilterEnumConversion.ConvertDAAssetItemResumeStatus(this.AssetItemResumeStatus);
                newObject.Type = Type;
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return newObject;
        }

        #endregion

        public string Serialize()
        {
            // Writes both enums as integers joined by '#', status first; for example status 1 and
            // type 3 give "1#3", which UnSerialize reads back.
            return (int)this.AssetItemResumeStatus + "#" +
                    (int)this.Type;
        }

        public void UnSerialize(string _value)
        {
            try
            {
                string[] Values = _value.Split(new[] { '#' });
                // Input that does not split into exactly two parts is ignored. Values are parsed
                // and cast with no range check, and if the second part fails to parse, the status
                // has already been updated while Type keeps its old value.
                if (Values != null &&
                    Values.Length == 2)
                {
                    this.AssetItemResumeStatus = (LogicAssetItemResumeStatus)int.Parse(Values[0]);
                    this.Type = (CIPRemoteConstants.ResumeAssetItem)int.Parse(Values[1]);
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
        }

        public int CompareTo(object obj)
        {
            // Returns 0 only when obj is an ILogicAssetItemResume with equal status and type, and
            // -1 in every other case, so it tests equality rather than giving an order.
            int compare = -1;

            try
            {
                if (obj is ILogicAssetItemResume &&
                    ((ILogicAssetItemResume)obj).AssetItemResumeStatus == this.AssetItemResumeStatus &&
                     ((ILogicAssetItemResume)obj).Type == this.Type)
                {
                    compare = 0;
                }
            }
            catch (Exception e)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return compare;
        }
    }
}
