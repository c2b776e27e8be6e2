/*
 * Controller copy of a log-to-asset link holding an asset id, a log id, an asset name and a source
 * name. From fills it from a logic object, SetInternal from another controller copy, and To builds
 * a new logic object on each call. All three log exceptions instead of throwing them. Two links
 * count as equal when both asset id and log id match; the names are not compared.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
  internal class LogAssociatedClip
    : DataBase<ICtrlLogAssociatedClipInternal, ILogicLogAssetName>, ICtrlLogAssociatedClipInternal
      , IEquatable<ILogicLogAssetName>
  {
    #region Properties

    public int AssetID { get; set; }
    public int LogID { get; set; }
    public string AssetName { get; set; }
    public string SourceName { get; set; }

    #endregion Properties

    public LogAssociatedClip()
    {
    }

    /// <summary>
    /// Fills the new instance straight away; a failure inside From is logged and leaves the
    /// properties at their defaults.
    /// </summary>
    public LogAssociatedClip(ILogicLogAssetName _logic)
    {
      From(_logic);
    }

    public override void From(ILogicLogAssetName _logic)
    {
      try
      {
        AssetID = _logic.AssetID;
        LogID = _logic.LogID;
        AssetName = _logic.AssetName;
        SourceName = _logic.SourceName;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    public override void SetInternal(ICtrlLogAssociatedClipInternal _obj)
    {
      try
      {
        AssetID = _obj.AssetID;
        LogID = _obj.LogID;
        AssetName = _obj.AssetName;
        SourceName = _obj.SourceName;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    public override ILogicLogAssetName To()
    {
      ILogicLogAssetName ret = null;
      try
      {
        ret = LogicFactory.Instance.CreateILogicLogAssetName("To");
        ret.AssetID = AssetID;
        ret.LogID = LogID;
        ret.AssetName = AssetName;
        ret.SourceName = SourceName;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // On failure null is returned, so the caller never receives a partly filled logic object.
        ret = null;
      }
      return ret;
    }
    
    public bool Equals(ILogicLogAssetName other)
    {
      try
      {
        return (other != null
          && other.AssetID == AssetID
          && other.LogID == LogID);
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
        // After an exception, equality falls back to whether other is this very instance.
        return ReferenceEquals(this, other);
      }
    }
  }
}
