/*
 * Wraps a logic-layer logsheet asset record as control-side properties that raise PropertyChanged
 * on change. From binds the passed logic object itself, with no copy, and reads its four values.
 * SetInternal instead clones the other control object's bound record and copies its values. To
 * writes the name, online value and protected flag back into the bound record, creating one from
 * the logic factory if none is bound. Equals runs To first, so it also updates or creates the
 * bound record.
 */
using System;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class LogsheetAssetInfo : DataBase<ICtrlLogsheetAssetInfo, ILogicLogsheetAssetInfo>, ICtrlLogsheetAssetInfoPrivate
    {
        private const string stackModule = "LogsheetAssetInfo";
        #region Members

        private string m_AssetName;
        private int m_AssetID;
        private string m_IsAssetOnline;

        private bool m_ProtectedMedia;
        #endregion

        #region Accessors
        public string AssetName
        {
            get { return m_AssetName; }
            set
            {
                if (m_AssetName != value)
                {
                    m_AssetName = value;
                    OnPropertyChanged("AssetName");
                }
            }
        }

        public int AssetID
        {
            get { return m_AssetID; }
            set
            {
                if (m_AssetID != value)
                {
                    m_AssetID = value;
                    OnPropertyChanged("AssetID");
                }
            }
        }

        public string IsAssetOnline
        {
            get { return m_IsAssetOnline; }
            set
            {
                if (m_IsAssetOnline != value)
                {
                    m_IsAssetOnline = value;
                    OnPropertyChanged("IsAssetOnline");
                }
            }
        }

        public bool ProtectedMedia
        {
            get { return m_ProtectedMedia; }
            set
            {
                if (m_ProtectedMedia != value)
                {
                    m_ProtectedMedia = value;
                    OnPropertyChanged("ProtectedMedia");
                }
            }
        }

        #endregion

        #region ILayoutForm Member Functions

        /// <summary>
        /// Bound logic record. After From it is the caller's own object, so To writes changes
        /// straight into it.
        /// </summary>
        public ILogicLogsheetAssetInfo SourceLogsheetAssetInfo { get; set; }

        public override void SetInternal(ICtrlLogsheetAssetInfo _obj)
        {
            try
            {
                // If _obj doesn't implement the private interface, o is null and the clone line
                // below throws; the same happens when its bound record is null. Either way the
                // exception is logged before any property is copied.
                ICtrlLogsheetAssetInfoPrivate o = _obj as ICtrlLogsheetAssetInfoPrivate;
                // Takes a clone so this copy never shares its source object with _obj. AssetID is
                // copied here, as in From().
                SourceLogsheetAssetInfo = ((ICloneable)o.SourceLogsheetAssetInfo).Clone() as ILogicLogsheetAssetInfo;

                AssetName = _obj.AssetName;
                IsAssetOnline = _obj.IsAssetOnline;
                ProtectedMedia = _obj.ProtectedMedia;
                AssetID = _obj.AssetID;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
            }

        }

        public override void From(ILogicLogsheetAssetInfo _obj)
        {
            try
            {
                // With a null _obj the reference is still stored, so the bound record becomes null
                // before the next line throws and the error is logged.
                SourceLogsheetAssetInfo = _obj;
                AssetName = _obj.AssetName;
                IsAssetOnline = _obj.IsAssetOnline;
                ProtectedMedia = _obj.ProtectedMedia;
                AssetID = _obj.AssetID;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
            }
        }

        public override ILogicLogsheetAssetInfo To()
        {
            try
            {
                if (SourceLogsheetAssetInfo == null)
                    SourceLogsheetAssetInfo = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicLogsheetAssetInfo("To");
                SourceLogsheetAssetInfo.AssetName = AssetName;
                SourceLogsheetAssetInfo.IsAssetOnline = IsAssetOnline;
                SourceLogsheetAssetInfo.ProtectedMedia = ProtectedMedia;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
                // A failure clears the binding and returns null, so a later To starts over with a
                // fresh record from the factory.
                SourceLogsheetAssetInfo = null;
            }

            return SourceLogsheetAssetInfo;
        }

        public bool Equals(ILogicLogsheetAssetInfo other)
        {
            // Null is never equal. Otherwise To writes the current values into the bound record,
            // creating one if needed, and other's Equals decides against it.
            return other != null && other.Equals(To());
        }
        #endregion
    }
}
