/*
 * Maps a clip type between the data-access enum DAwsClipType_V01 and the logic enum
 * LogicwsClipType_V01. It does this through two overloads of ConvertLogicClipType that differ only
 * in parameter type. Both compare the input against the four named clip types and return the
 * member with the same name; anything else yields the target enum's default value.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicBin;
using TORBETOR.IPDirector.DataAccess.DADataObject;


namespace TORBETOR.IPDirector.Logic.LogicData
{
  class ClipEnumConversionStatic : ILogicClipEnumConversionStatic
  {
    #region Members

    /// <summary>
    /// Category string passed to the shared log whenever a conversion throws.
    /// </summary>
    protected string m_LogType = "LogicTimeline";

    #endregion Members

    #region Method

    #region Public
    public LogicwsClipType_V01 ConvertLogicClipType(DAwsClipType_V01 _datype)
    {
      LogicwsClipType_V01 returnObject = default(LogicwsClipType_V01);
      try
      {
        // Cases pair members by name, not by numeric value, so the two enums need not number their
        // members alike. For example, DAwsClipType_V01.SubClip_OnSubMat_V01 becomes
        // LogicwsClipType_V01.SubClip_OnSubMat_V01.
        switch (_datype)
        {
          case DAwsClipType_V01.SubClip_V01:
            returnObject = LogicwsClipType_V01.SubClip_V01;
            break;
          case DAwsClipType_V01.Subclip_V02:
            returnObject = LogicwsClipType_V01.Subclip_V02;
            break;
          case DAwsClipType_V01.SubClip_OffSubMat_V01:
            returnObject = LogicwsClipType_V01.SubClip_OffSubMat_V01;
            break;
          case DAwsClipType_V01.SubClip_OnSubMat_V01:
            returnObject = LogicwsClipType_V01.SubClip_OnSubMat_V01;
            break;
          default:
            returnObject = default(LogicwsClipType_V01);
            break;
        }
      }
      catch (Exception _exception)
      {
        // The exception is logged but not rethrown, so the caller still receives the value held in
        // returnObject.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);

      }

      return returnObject;
    }

    /// <summary>
    /// Inverse of the overload above; the compiler picks this one when the argument is a
    /// LogicwsClipType_V01.
    /// </summary>
    public DAwsClipType_V01 ConvertLogicClipType(LogicwsClipType_V01 _type)
    {
      DAwsClipType_V01 returnObject = default(DAwsClipType_V01);
      try
      {
        switch (_type)
        {
          case LogicwsClipType_V01.SubClip_V01:
            returnObject = DAwsClipType_V01.SubClip_V01;
            break;
          case LogicwsClipType_V01.Subclip_V02:
            returnObject = DAwsClipType_V01.Subclip_V02;
            break;
          case LogicwsClipType_V01.SubClip_OffSubMat_V01:
            returnObject = DAwsClipType_V01.SubClip_OffSubMat_V01;
            break;
          case LogicwsClipType_V01.SubClip_OnSubMat_V01:
            returnObject = DAwsClipType_V01.SubClip_OnSubMat_V01;
            break;
          default:
            returnObject = default(DAwsClipType_V01);
            break;
        }
      }
      catch (Exception _exception)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, _exception);

      }

      return returnObject;
    }

    #endregion Public

    #endregion Method
  }
}
