/*
 * Holds one edit's fields as wrapper objects and moves them to and from the data-access edit type.
 * From copies the data-access edit's fields into the wrappers and keeps a reference to that same
 * IDAEdit. To writes the wrappers back into that kept object, or into a new one from DAFactory if
 * From never received an object, so a From followed by To updates the caller's original object in
 * place. Aspect ratio uses different enums in the two layers, so the two static converters are
 * passed to CopyFrom in each direction. Every method catches exceptions, logs them under the
 * LogicData type and carries on instead of throwing.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DACodecManager;
using TORBETOR.IPDirector.Logic.LogicBin;

#endregion

namespace TORBETOR.IPDirector.Logic.LogicData
{
  internal class Edit : ILogicInternalEdit
  {
    #region Constructor
    /// <summary>
    /// Creates an empty wrapper for each field and empty Keywords, PublishedGroups and BinIDs
    /// lists, so From and To can call CopyFrom and Clear without null checks; MetadataProfile is
    /// left null and IsKeywordChange false.
    /// </summary>
    public Edit()
    {
      try
      {
        AspectRatio = new DataEnum<LogicAspectRatio, byte>();
        AudioOutputType = new DataEnum<CIPRemoteConstants.AudioOutputType, int>();
        CEDBID = new DataPrimitif<Int32>();
        ConversionType = new DataEnum<CIPRemoteConstants.ConversionType, int>();
        CreationDate = new DataPrimitif<DateTime>();
        Description = new DataPrimitif<String>();
        Duration = new DataPrimitif<Int32>();
        Guid = new DataPrimitif<System.Guid>();
        ID = new DataPrimitif<Int32>();
        InitialTC = new DataObject<TimeCode>();
        InterestLevel = new DataPrimitif<byte>();
        Name = new DataPrimitif<String>();
        NumberOfTracks = new DataPrimitif<Int32>();
        ProfileID = new DataPrimitif<Int32>();
        TapeID = new DataPrimitif<String>();
        VarID = new DataPrimitif<String>();
        VideoStandard = new DataEnum<CIPRemoteConstants.VideoStandard, Int32>();
        Keywords = new List<ILogicKeyword>();
        Owner = new DataPrimitif<string>();
        PublishedGroups = new List<string>();
        BinIDs = new List<int>();
        ThirdParty_ID = new DataPrimitif<string>();
      }

      catch (Exception ex)
      {
        // A failure here is only logged, so the caller can receive an instance whose later
        // wrappers are still null.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }
    #endregion
    #region ILogicEdit Members

    public DataEnum<LogicAspectRatio, byte> AspectRatio { get; set; }

    public DataEnum<CIPRemoteConstants.AudioOutputType, Int32> AudioOutputType { get; set; }

    public DataPrimitif<Int32> CEDBID { get; set; }

    public DataEnum<CIPRemoteConstants.ConversionType, Int32> ConversionType { get; set; }

    public DataPrimitif<System.DateTime> CreationDate { get; set; }

    public DataPrimitif<String> Description { get; set; }

    public DataPrimitif<Int32> Duration { get; set; }

    public DataPrimitif<System.Guid> Guid { get; set; }

    /// <summary>
    /// The setter is private, but the wrapper's value still changes through ID.CopyFrom in From.
    /// </summary>
    public DataPrimitif<Int32> ID { get; private set; }

    public DataObject<TimeCode> InitialTC { get; set; }

    public DataPrimitif<byte> InterestLevel { get; set; }

    public DataPrimitif<String> Name { get; set; }

    public DataPrimitif<Int32> NumberOfTracks { get; set; }

    public DataPrimitif<Int32> ProfileID { get; set; }

    public DataPrimitif<String> TapeID { get; set; }

    public DataPrimitif<String> VarID { get; set; }

    public DataPrimitif<string> ThirdParty_ID { get; set; }

    public DataEnum<CIPRemoteConstants.VideoStandard, Int32> VideoStandard { get; set; }

    public List<ILogicKeyword> Keywords { get; set; }

    /// <summary>
    /// Copied as is by From and To, next to the keyword list.
    /// </summary>
    public bool IsKeywordChange { get; set; }

    /// <summary>
    /// Neither From nor To touches this, so it never reaches the data-access object.
    /// </summary>
    public ILogicMetaDataProfile MetadataProfile { get; set; }

    public DataPrimitif<string> Owner { get; set; }

    /// <summary>
    /// Like MetadataProfile and BinIDs, this list is neither filled by From nor written by To.
    /// </summary>
    public List<string> PublishedGroups { get; set; }

    /// <summary>
    /// Two edits are equal when their ID values match, whatever their other fields hold; null gives
    /// false, and the argument is cast to ILogicInternalEdit, so it must implement that interface
    /// for its ID to be read.
    /// </summary>
    public bool Equals(ILogicEdit _other)
    {
      if (_other == null)
        return false;

      return ((ILogicInternalEdit)_other).ID.Value == ID.Value;
    }

    #endregion
    #region Convertors
    /// <summary>
    /// Maps each data-access aspect ratio to the logic value of the same name; a value with no
    /// case, or an exception, falls through to LogicAspectRatio.None. From uses it through
    /// AspectRatio.CopyFrom.
    /// </summary>
    protected static LogicAspectRatio DAAspectRatioEnumConvert(DAIpDirectorAspectRatio _aspectRatio)
    {
      try
      {
        switch (_aspectRatio)
        {
          case DAIpDirectorAspectRatio.None:
            return LogicAspectRatio.None;
          case DAIpDirectorAspectRatio.Wide169Anamorphic:
            return LogicAspectRatio.Wide169Anamorphic;
          case DAIpDirectorAspectRatio.Wide169Letterbox:
            return LogicAspectRatio.Wide169Letterbox;
          case DAIpDirectorAspectRatio.Wide235Anamorphic:
            return LogicAspectRatio.Wide235Anamorphic;
          case DAIpDirectorAspectRatio.Wide235Letterbox:
            return LogicAspectRatio.Wide235Letterbox;
          case DAIpDirectorAspectRatio.Standard:
            return LogicAspectRatio.Standard;
        } 
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return LogicAspectRatio.None;
    }

    /// <summary>
    /// Reverse mapping used by To; for example LogicAspectRatio.Wide235Letterbox becomes
    /// DAIpDirectorAspectRatio.Wide235Letterbox, and any value without a case becomes None.
    /// </summary>
    protected static DAIpDirectorAspectRatio LogicAspectRatioEnumConvert(LogicAspectRatio _aspectRatio)
    {
      try
      {
        switch (_aspectRatio)
        {
          case LogicAspectRatio.Wide169Anamorphic:
            return DAIpDirectorAspectRatio.Wide169Anamorphic;
          case LogicAspectRatio.Wide169Letterbox:
            return DAIpDirectorAspectRatio.Wide169Letterbox;
          case LogicAspectRatio.Wide235Anamorphic:
            return DAIpDirectorAspectRatio.Wide235Anamorphic;
          case LogicAspectRatio.Wide235Letterbox:
            return DAIpDirectorAspectRatio.Wide235Letterbox;
          case LogicAspectRatio.Standard:
            return DAIpDirectorAspectRatio.Standard;
          case LogicAspectRatio.None:
            return DAIpDirectorAspectRatio.None;
        }
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      return DAIpDirectorAspectRatio.None;
    }
    #endregion
    #region Implicit Conversions

    public void From(TORBETOR.IPDirector.DataAccess.DADataObject.IDAEdit _obj)
    {
      try
      {
        if (_obj != null)
        {
          // Keeping the source object makes later To calls write back into this same instance
          // instead of creating a new one.
          m_DAEdit = _obj;
          ID.CopyFrom(_obj.ID);
          Guid.CopyFrom(_obj.Guid);
          Name.CopyFrom(_obj.Name);
          Description.CopyFrom(_obj.Description);
          VarID.CopyFrom(_obj.VarID);
          TapeID.CopyFrom(_obj.TapeID);
          InterestLevel.CopyFrom(_obj.InterestLevel);
          NumberOfTracks.CopyFrom(_obj.NumberOfTracks);
          AudioOutputType.CopyFrom(_obj.AudioOutputType);
          InitialTC.CopyFrom(_obj.InitialTC);
          Duration.CopyFrom(_obj.Duration);
          VideoStandard.CopyFrom(_obj.VideoStandard);
          // The two layers use different aspect ratio enums, so the value passes through
          // DAAspectRatioEnumConvert.
          AspectRatio.CopyFrom(_obj.AspectRatio, DAAspectRatioEnumConvert);
          ConversionType.CopyFrom(_obj.ConversionType);
          CreationDate.CopyFrom(_obj.CreationDate);
          ProfileID.CopyFrom(_obj.ProfileID);
          CEDBID.CopyFrom(_obj.CEDBID);
          Owner.CopyFrom(_obj.Owner);
          ThirdParty_ID.CopyFrom(_obj.ThirdParty_ID);
          // Cleared first so a repeated From replaces the keywords instead of appending; a null
          // source list leaves Keywords empty.
          Keywords.Clear();
          if (_obj.Keywords != null)
          {
            foreach (DataAccess.DADataObject.IDAKeyword i in _obj.Keywords)
              Keywords.Add(LogicFactoryInternal.Instance.CreateILogicKeyword(m_LogType, i));
          }
          IsKeywordChange = _obj.IsKeywordChange;
        }
      }
      catch (Exception ex)
      {
        // The copy runs step by step, so an exception leaves the fields before it updated and the
        // rest unchanged, with m_DAEdit already replaced.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
    }

    public TORBETOR.IPDirector.DataAccess.DADataObject.IDAEdit To()
    {
      try
      {
        // An instance that never received a non-null From creates a fresh data-access edit here;
        // it is then kept, so repeated To calls return the same object.
        if (m_DAEdit == null)
          m_DAEdit = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDAEdit(m_LogType);

        m_DAEdit.AspectRatio.CopyFrom(AspectRatio, LogicAspectRatioEnumConvert);
        m_DAEdit.AudioOutputType.CopyFrom(AudioOutputType);
        m_DAEdit.CEDBID.CopyFrom(CEDBID);
        m_DAEdit.ConversionType.CopyFrom(ConversionType);
        m_DAEdit.CreationDate.CopyFrom(CreationDate);
        m_DAEdit.Description.CopyFrom(Description);
        m_DAEdit.Duration.CopyFrom(Duration);
        m_DAEdit.Guid.CopyFrom(Guid);
        m_DAEdit.ID.CopyFrom(ID);
        m_DAEdit.InitialTC.CopyFrom(InitialTC);
        m_DAEdit.InterestLevel.CopyFrom(InterestLevel);
        m_DAEdit.Name.CopyFrom(Name);
        m_DAEdit.NumberOfTracks.CopyFrom(NumberOfTracks);
        m_DAEdit.ProfileID.CopyFrom(ProfileID);
        m_DAEdit.TapeID.CopyFrom(TapeID);
        m_DAEdit.VarID.CopyFrom(VarID);
        m_DAEdit.VideoStandard.CopyFrom(VideoStandard);
        m_DAEdit.Owner.CopyFrom(Owner);
        m_DAEdit.ThirdParty_ID.CopyFrom(ThirdParty_ID);
        // The target list is rebuilt from scratch; OfType keeps only keywords implementing
        // ILogicInternalKeyword, which offer To, so any other ILogicKeyword in the list is left
        // out.
        m_DAEdit.Keywords.Clear();
        if (Keywords != null)
        {
          foreach (ILogicInternalKeyword i in Keywords.OfType<ILogicInternalKeyword>())
            m_DAEdit.Keywords.Add(i.To());
        }
        m_DAEdit.IsKeywordChange = IsKeywordChange;
      }
      catch (Exception ex)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
      }
      // Returned even after a logged exception, possibly only partly updated; it is null only when
      // creating it failed.
      return m_DAEdit;
    }
    #endregion
    #region Properties

    TORBETOR.IPDirector.DataAccess.DADataObject.IDAEdit m_DAEdit;
    /// <summary>
    /// Static, so every Edit logs and creates keywords under the same type name.
    /// </summary>
    protected static string m_LogType = "LogicData";
    #endregion

    #region ILogicBinElem Members

    public CIPRemoteConstants.BinElemType BinElemType
    {
      // Every Edit reports itself to bin code as a Shot element, whatever its contents.
      get { return CIPRemoteConstants.BinElemType.Shot; }
    }

    /// <summary>
    /// Starts empty and is not touched by From or To.
    /// </summary>
    public List<int> BinIDs { get; set; }

    #endregion
  }
}
