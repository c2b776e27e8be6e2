using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Xml.Serialization;
using System.Data.Entity;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
  // NOTE: Pour supprimer des champs, mieux vaut les mettre en Set:false que les supprimer du DataObject
  // Si on supprime un DataObject, il faut faire de même dans IDataObject, attention dans le projet DataObjectSynchronize il faut supprimer les Gahosts.
  // Si on supprime un DataObject, il faut supprimer le fichier EDMX qui y est associé
  // Vu la configuration de Entity FrameWork il est interdit de supprimer et créer un DataObject portant le même nom car les fichiers F4 changent de noms mais pas le schéma dans le fichier edmx.


  /// <summary>
  /// Equivalent a SourceItem mais les donnees sont stockees en memoire et synchronisees avec SourceItem si elles set modifiees.
  /// </summary>
  [Serializable]
  class SourceCtrlSourceItem : SourceItem, IDAPrivateSourceCtrlSourceItem
  {
    /// <summary>
    /// Binding tables are static, so every SourceCtrlSourceItem instance shares one table per
    /// process, separate from those held by SourceItem.
    /// </summary>
    internal override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }

    /// <summary>
    /// Static like PropertiesBinding: a value set through any instance is seen by all
    /// SourceCtrlSourceItem instances.
    /// </summary>
    public override System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

    /// <summary>
    /// Starts empty and is shared by every instance; the constructor passes "SourceCtrlSourceItem"
    /// to the base.
    /// </summary>
    public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

    /// <summary>
    /// AssetItemID du growing courant dans le media item courant.
    /// Quand le média est chargé alors après le growing il y a un trou (la taille de PreloadOrRecoverLength).
    /// </summary>
    [FieldDBName(false, "AssetItemIDGrowing", false, false, true, false, true)]
    public DataPrimitif<Int32> AssetItemIDGrowing { get { return m_AssetItemIDGrowing; } }

    /// <summary>
    /// AssetID du media growing.
    /// Autorise a rejouer le meme audio/video encode différement (les videos ne sont plus codées de la meme facon).
    /// </summary>
    [FieldDBName(false, "AssetIDGrowing", false, false, true, false, true)]
    public DataPrimitif<Int32> AssetIDGrowing { get { return m_AssetIDGrowing; } }

    /// <summary>
    /// A list rather than a DataPrimitif, so it has no Value wrapper; Clone copies its elements
    /// into a fresh list.
    /// </summary>
    [FieldDBName(false, "AssetItemIDNotOnDisk", false, false, true, false, true)]
    public List<int> AssetItemIDNotOnDisk { get { return m_AssetItemIDNotOnDisk; } }


    /// <summary>
    /// Nom de l'asset pour exporter le quand l'ingest sera finie
    /// </summary>
    [FieldDBName(false, "GrowingAssetName", false, false, true, false, true)]
    public DataPrimitif<String> GrowingAssetName { get { return m_GrowingAssetName; } }

    /// <summary>
    /// GUID du groupe d'asset pour exporter le quand l'ingest sera finie
    /// </summary>
    [FieldDBName(false, "GrowingAssetGroupGuid", false, false, true, false, true)]
    public DataPrimitif<String> GrowingAssetGroupGuid { get { return m_GrowingAssetGroupGuid; } }

    
    /// <summary>
    /// sourceID de la source recorder correspondante
    /// </summary>
    [FieldDBName(false, "CorrespondingSourceID", false, false, true, false, true)]
    public DataPrimitif<Int32> CorrespondingSourceID { get { return m_CorrespondingSourceID; } }

    /// <summary>
    /// Cdm2EncStatus
    /// </summary>
    [FieldDBName(false, "Cdm2EncStatus", false, false, true, false, true)]
    public DataEnum<DACdm2EncStatus, byte> Cdm2EncStatus { get { return m_Cdm2EncStatus; } }

    /// <summary>
    /// Cdm2SrvStatus
    /// </summary>
    [FieldDBName(false, "Cdm2SrvStatus", false, false, true, false, true)]
    public DataEnum<DACdm2SrvStatus, byte> Cdm2SrvStatus { get { return m_Cdm2SrvStatus; } }

    /// <summary>
    /// etat des backups disque et stockage
    /// </summary>
    [FieldDBName(false, "StreamStatus", false, false, true, false, true)]
    public DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> StreamStatus { get { return m_StreamStatus; } }

    /// <summary>
    /// Video Format: 50i,60p,50p,etc...
    /// </summary>
    [FieldDBName(false, "VideoFormat", false, false, true, false, true)]
    public DataEnum<CIPRemoteConstants.LSM_Video, byte> VideoFormat { get { return m_VideoFormat; } }

    /// <summary>
    /// Status d'enregistrement d'cydaria (1 Stop, 2 REC PREPARE, 3 REC OK)
    /// </summary>
    [FieldDBName(false, "OCRecStatus", false, true, false, false, true)]
    public DataPrimitif<CydaRiaRecStatus> OCRecStatus { get { return m_OCRecStatus; } }

    ///<summary>
    /// nom par defaut de la source qu'elle porte depuis sa creation
    ///</summary>
    [FieldDBName(false, "DefaultName", false, true, false, false, true)]
    public DataPrimitif<String> DefaultName { get { return m_DefaultName; } }

    /// <summary>
    /// Indique de la source peut accepter une nouvelle ingest
    /// Par exemple si elle est licence/configuree/running on l'accepte
    /// </summary>
    [FieldDBName(false, "CanIngest", false, true, false, false, true)]
    public DataPrimitif<Boolean> CanIngest { get { return m_CanIngest; } }

    /// <summary>
    /// Indique si la source IPD (virtuelle ou non) peut etre traitee comme une source physique en vue de leur permettre d'etre 
    /// memorisee comme une source physique dans les MSList
    /// </summary>
    [FieldDBName(false, "IsGanged", false, false, true, false, true)]
    public DataPrimitif<Boolean> IsGanged { get { return m_IsGanged; } }

    /// <summary>
    /// Indique les MSList dans lesquelles est đà memoriser la source IPD comme physique : MSList.ID
    /// </summary>
    [FieldDBName(false, "MSListIDList", false, false, true, false, true)]
    public List<int> MSListIDList { get { return m_MSListIDList; } }

    /// <summary>
    /// Indique les MSList dans lesquelles est đà memoriser la source IPD comme physique : - *
    /// </summary>
    [FieldDBName(false, "MSListPosList", false, false, true, false, true)]
    public List<byte> MSListPosList { get { return m_MSListPosList; } }

    /// <summary>
    /// Indique les Guid des MSList dans lesquelles est deja memorisee la source IPD comme physique
    /// </summary>
    [FieldDBName(false, "GangGuidList", false, false, true, false, true)]
    public List<Guid> GangGuidList { get { return m_GangGuidList; } }

    /// <summary>
    /// Id of the source if redirection and gang are used
    /// </summary>
    [FieldDBName(false, "SourceMSListID", false, false, true, false, true)]
    public DataPrimitif<Int32> SourceMSListID { get { return m_SourceMSListID; } }

    /// <summary>
    /// Id of the mediaitem currently concerned by ingest (set once it is created and set to 0 when ingest finished or object no longer in use)
    /// </summary>
    [FieldDBName(false, "CurrentMediaItemID", false, false, true, false, true)]
    public DataPrimitif<Int32> CurrentMediaItemID { get { return m_CurrentMediaItemID; } }

    /// <summary>
    /// Id in the materialflow of the source when it is ingesting
    /// </summary>
    [FieldDBName(false, "TargetID", false, false, true, false, true)]
    public DataPrimitif<Int32> TargetID { get { return m_TargetID; } }

    /// <summary>
    /// iD Of the Nearline source if IPD is unmanaged, -1 otherwise
    /// </summary>
    [FieldDBName(false, "NearlineID", false, false, true, false, true)]
    public DataPrimitif<Int32> NearlineID { get { return m_NearlineID; } }

    /// <summary>
    /// Son Id dans l'ancien état s'il a été mis en error
    /// </summary>
    [FieldDBName(false, "AssetItemIDGrowingInError", false, false, true, false, true)]
    public DataPrimitif<Int32> AssetItemIDGrowingInError { get { return m_AssetItemIDGrowingInError; } }

    /// <summary>
    /// son nom avant d'etre mis en error
    /// </summary>
    [FieldDBName(false, "GrowingAssetNameInError", false, false, true, false, true)]
    public DataPrimitif<String> GrowingAssetNameInError { get { return m_GrowingAssetNameInError; } }

    /// <summary>
    /// Indique s'il faut utiliser le lock control ou non 
    ///</summary>
    [FieldDBName(false, "HasControl", false, true, false, false, true)]
    public DataPrimitif<Boolean> HasControl { get { return m_HasControl; } }


    /// <summary>
    /// Indique le type de lock utilise sur la source quand il n'y a pas de lock User
    ///</summary>
    [FieldDBName(false, "LockType", false, true, false, false, true)]
    public DataEnum<CIPRemoteConstants.SourceControlerLockType, byte> LockType { get { return m_LockType; } }

    /// <summary>
    /// Bit rate video pour l'AssetItem en cours de lecture pour les sources Ume
    /// </summary>
    [FieldDBName(false, "AssetItemVideoBitRate", false, false, true, false, true)]
    public DataPrimitif<Int32> AssetItemVideoBitRate { get { return m_AssetItemVideoBitRate; } }

    /// <summary>
    /// AssetItemID du growing courant dans le media item courant.
    /// Quand le média est chargé alors après le growing il y a un trou (la taille de PreloadOrRecoverLength).
    /// </summary>
    protected DataPrimitif<Int32> m_AssetItemIDGrowing = new DataPrimitif<Int32>();

    /// <summary>
    /// AssetID du media growing.
    /// Autorise a rejouer le meme audio/video encode différement (les videos ne sont plus codées de la meme facon).
    /// </summary>
    protected DataPrimitif<Int32> m_AssetIDGrowing = new DataPrimitif<Int32>();

    /// <summary>
    /// Clone gives the copy its own list and appends these elements, so a later change to either
    /// list stays local.
    /// </summary>
    private List<int> m_AssetItemIDNotOnDisk = new List<int>();


    /// <summary>
    /// Nom de l'asset pour exporter le quand l'ingest sera finie
    /// </summary>
    protected DataPrimitif<String> m_GrowingAssetName = new DataPrimitif<String>();

    /// <summary>
    /// GUID du groupe d'asset pour exporter le quand l'ingest sera finie
    /// </summary>
    protected DataPrimitif<String> m_GrowingAssetGroupGuid = new DataPrimitif<String>();

    /// <summary>
    /// sourceID de la source recorder correspondante
    /// </summary>
    protected DataPrimitif<Int32> m_CorrespondingSourceID = new DataPrimitif<Int32>();

    /// <summary>
    /// Cdm2EncStatus
    /// </summary>
    protected DataEnum<DACdm2EncStatus, byte> m_Cdm2EncStatus = new DataEnum<DACdm2EncStatus, byte>();

    /// <summary>
    /// Cdm2SrvStatus
    /// </summary>
    protected DataEnum<DACdm2SrvStatus, byte> m_Cdm2SrvStatus = new DataEnum<DACdm2SrvStatus, byte>();

    /// <summary>
    /// Status d'enregistrement d'cydaria (1 Stop, 2 REC PREPARE, 3 REC OK)
    /// </summary>
    protected DataPrimitif<CydaRiaRecStatus> m_OCRecStatus = new DataPrimitif<CydaRiaRecStatus>();

    /// <summary>
    /// Etat du recorder Umd : Stop, icon01fromrec4, Rec
    /// </summary>
    protected DataEnum<CIPRemoteConstants.StateRecorder, byte> m_StateRecorder = new DataEnum<CIPRemoteConstants.StateRecorder, byte>();

    /// <summary>
    /// etat des backups disque et stockage
    /// </summary>
    protected DataEnum<CIPRemoteConstants.XFileBackupStatus, byte> m_StreamStatus = new DataEnum<CIPRemoteConstants.XFileBackupStatus, byte>();

    /// <summary>
    /// Video Format: 50i,60p,50p,etc...
    /// </summary>
    protected DataEnum<CIPRemoteConstants.LSM_Video, byte> m_VideoFormat = new DataEnum<CIPRemoteConstants.LSM_Video, byte>();

    ///<summary>
    /// nom par defaut de la source qu'elle porte depuis sa creation
    ///</summary>
    protected DataPrimitif<String> m_DefaultName = new DataPrimitif<String>();

    /// <summary>
    /// Indique de la source peut accepter une nouvelle ingest
    /// Par exemple si elle est licence/configuree/running on l'accepte
    /// </summary>
    protected DataPrimitif<Boolean> m_CanIngest = new DataPrimitif<Boolean>();

    /// <summary>
    /// Indique si la source IPD (virtuelle ou non) peut etre traitee comme une source physique en vue de leur permettre d'etre 
    /// memorisee comme une source physique dans les MSList
    /// </summary>
    protected DataPrimitif<Boolean> m_IsGanged = new DataPrimitif<Boolean>();

    /// <summary>
    /// Indique les MSList dans lesquelles est đà memoriser la source IPD comme physique : MSList.ID
    /// </summary>
    private List<int> m_MSListIDList = new List<int>();

    /// <summary>
    /// Indique les MSList dans lesquelles est đà memoriser la source IPD comme physique : - *
    /// </summary>
    private List<byte> m_MSListPosList = new List<byte>();

    /// <summary>
    /// Indique les Guid des MSList dans lesquelles est đà memoriser la source IPD comme physique : - *
    /// </summary>
    private List<Guid> m_GangGuidList = new List<Guid>();

    /// <summary>
    /// Id of the source if redirection and gang are used
    /// </summary>
    protected DataPrimitif<Int32> m_SourceMSListID = new DataPrimitif<Int32>();
    /// <summary>
    /// Id of the mediaitem currently concerned by ingest (set once it is created and set to 0 when ingest finished or object no longer in use)
    /// </summary>
    protected DataPrimitif<Int32> m_CurrentMediaItemID = new DataPrimitif<Int32>();

    /// <summary>
    /// Id in the materialflow of the source when it is ingesting
    /// </summary>
    protected DataPrimitif<Int32> m_TargetID = new DataPrimitif<Int32>();

    /// <summary>
    /// iD Of the Nearline source if IPD is unmanaged, -1 otherwise
    /// </summary>
    protected DataPrimitif<Int32> m_NearlineID = new DataPrimitif<Int32>();

    /// <summary>
    /// Son Id dans l'ancien état s'il a été mis en error
    /// </summary>
    protected DataPrimitif<Int32> m_AssetItemIDGrowingInError = new DataPrimitif<Int32>();


    /// <summary>
    /// son nom avant d'etre mis en error
    /// </summary>
    protected DataPrimitif<String> m_GrowingAssetNameInError = new DataPrimitif<String>();

    /// <summary>
    /// Indique s'il faut utiliser le lock control ou non 
    /// </summary>
    protected DataPrimitif<Boolean> m_HasControl = new DataPrimitif<Boolean>();

    ///<summary>
    /// Indique le type de lock utilise sur la source quand il n'y a pas de lock User
    ///</summary>
    protected DataEnum<CIPRemoteConstants.SourceControlerLockType, byte> m_LockType = new DataEnum<CIPRemoteConstants.SourceControlerLockType, byte>();

    /// <summary>
    /// Bit rate video pour l'AssetItem en cours de lecture pour les sources Ume
    /// </summary>
    protected DataPrimitif<Int32> m_AssetItemVideoBitRate = new DataPrimitif<Int32>();

    /// <summary>
    /// Passes the data object name to the base; the fields above are built by their initialisers,
    /// so nothing more is done here.
    /// </summary>
    public SourceCtrlSourceItem()
      : base("SourceCtrlSourceItem", 0, 0)
    {
    }

    /// <summary>
    /// Clone de l'objet, utilisé dans la création du cache des DataObjectBase lors de la création de la DALayeredConnection
    /// </summary>
    public override object Clone()
    {
      // Any exception is logged and null is returned, so callers must handle a null clone.
      try
      {
        // The base Clone yields an object of the same runtime type, which is why this cast holds.
        SourceCtrlSourceItem lCloned = (SourceCtrlSourceItem)base.Clone();


        // Sets Value on the clone's own m_AssetItemIDGrowing before the block below.
        lCloned.m_AssetItemIDGrowing.Value = this.m_AssetItemIDGrowing.Value;
        // From here to m_DefaultName the clone's fields get new wrapper objects of their own,
        // filled below.
        lCloned.m_AssetIDGrowing = new DataPrimitif<Int32>();
        // Gets a new list; it is filled below.
        lCloned.m_AssetItemIDNotOnDisk = new List<int>();
        lCloned.m_GrowingAssetName = new DataPrimitif<String>();
        lCloned.m_GrowingAssetGroupGuid = new DataPrimitif<String>();
        lCloned.m_CorrespondingSourceID = new DataPrimitif<Int32>();
        lCloned.m_Cdm2EncStatus = new DataEnum<DACdm2EncStatus, byte>();
        lCloned.m_Cdm2SrvStatus = new DataEnum<DACdm2SrvStatus, byte>();
        lCloned.m_StateRecorder = new DataEnum<CIPRemoteConstants.StateRecorder, byte>();
        lCloned.m_StreamStatus = new DataEnum<CIPRemoteConstants.XFileBackupStatus, byte>();
        lCloned.m_DefaultName = new DataPrimitif<String>();

        // Copies each Value into the clone's field.
        lCloned.m_AssetItemIDGrowing.Value = this.m_AssetItemIDGrowing.Value;
        lCloned.m_AssetIDGrowing.Value = this.m_AssetIDGrowing.Value;
        // Appends to the new list made above, so the clone gets the same IDs in a list of its own.
        lCloned.m_AssetItemIDNotOnDisk.AddRange(this.m_AssetItemIDNotOnDisk);
        lCloned.m_GrowingAssetName.Value = this.m_GrowingAssetName.Value;
        lCloned.m_GrowingAssetGroupGuid.Value = this.m_GrowingAssetGroupGuid.Value;
        lCloned.m_CorrespondingSourceID.Value = this.m_CorrespondingSourceID.Value;
        lCloned.m_Cdm2EncStatus.Value = this.m_Cdm2EncStatus.Value;
        lCloned.m_Cdm2SrvStatus.Value = this.m_Cdm2SrvStatus.Value;
        lCloned.m_StateRecorder.Value = this.m_StateRecorder.Value;
        lCloned.m_StreamStatus.Value = this.m_StreamStatus.Value;
        lCloned.m_VideoFormat.Value = this.m_VideoFormat.Value;
        lCloned.m_DefaultName.Value = this.m_DefaultName.Value;
        // m_CanControl is declared outside this file; CanIngest returns m_CanIngest.
        lCloned.m_CanControl.Value = this.m_CanControl.Value;
        lCloned.m_CanIngest.Value = this.m_CanIngest.Value;
        lCloned.m_IsGanged.Value = this.m_IsGanged.Value;
        // AddRange appends, so the clone's list holds this instance's items after whatever the
        // base Clone left there.
        lCloned.m_MSListIDList.AddRange(this.m_MSListIDList);
        lCloned.m_MSListPosList.AddRange(this.m_MSListPosList);
        // The clone's GUID list is replaced, so it starts empty whatever the base Clone left in
        // it.
        lCloned.m_GangGuidList = new List<Guid>();
        foreach(Guid lGuid in this.m_GangGuidList)
        {
          // Builds each Guid again from its 16 bytes; the result is equal to the original.
          lCloned.m_GangGuidList.Add(new Guid(lGuid.ToByteArray()));
        }
        lCloned.m_SourceMSListID.Value = this.m_SourceMSListID.Value;
        lCloned.m_CurrentMediaItemID.Value = this.m_CurrentMediaItemID.Value;
        lCloned.m_TargetID.Value = this.m_TargetID.Value;
        lCloned.m_NearlineID.Value = this.m_NearlineID.Value;
        lCloned.m_AssetItemIDGrowingInError.Value = this.m_AssetItemIDGrowingInError.Value;
        lCloned.m_GrowingAssetNameInError.Value = this.m_GrowingAssetNameInError.Value;
        lCloned.m_HasControl.Value = this.m_HasControl.Value;
        lCloned.m_LockType.Value = this.m_LockType.Value;
        lCloned.m_AssetItemVideoBitRate.Value = this.m_AssetItemVideoBitRate.Value;

        return lCloned;
      }
      catch (Exception e)
      {
        // m_LogType is declared outside this file; the failure is logged with it before null is
        // returned.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
        return null;
      }
    }

    /// <summary>
    /// Charge de maniere interne depuis la base de donnees
    /// Attention, pas d'InternalUpdateDB car les donnees doivent etre mises a jour via Update()
    /// </summary>
    protected override ReturnCode PrivateLoadFromDB(PrivateDBTransaction _dbTransaction, Boolean _withLock, Boolean _setWasChanged)
    {
      // Stays null unless Scalar fills it; the checks below test for null, DBNull and a non-byte
      // result.
      object lVideoFormatObject = null;
      String lQuery = String.Empty;


      // Stays NOT_OK if the base load throws, so a failure there is returned as NOT_OK.
      ReturnCode lReturnCode = ReturnCode.NOT_OK;

      try
      {
        // The base load fills Type and ID, which the RecorderLowRes test and the query below need.
        lReturnCode = base.PrivateLoadFromDB(_dbTransaction, _withLock, _setWasChanged);

        // The latest format and the default name are loaded only for RecorderLowRes sources, and
        // only when the base load succeeded.
        if (lReturnCode == ReturnCode.OK && Type.Value == CIPRemoteConstants.SourceItemType.RecorderLowRes)
        {
          // Takes the online Growing AssetItem with the highest ID among the online MediaItems of
          // this source, with LsmID 0.
          lQuery = "SELECT TOP 1 VideoFormat FROM AssetItem WHERE MediaItemID IN(SELECT ID FROM MediaItem WHERE SourceItemID=@1 AND Online=@2) AND Online=@2 AND LsmID=@3 AND Type=@4 order by ID Desc";
          // Parameters follow @1 to @4: source ID, Online status, LsmID 0, Growing type.
          if (_dbTransaction.IPRemoteDB.Scalar(ref lVideoFormatObject, lQuery, new object[]{ID.Value, (byte) CIPRemoteConstants.OnlineStatus.Online, 0, (byte)CIPRemoteConstants.AssetItemType.Growing}) == ReturnCode.OK
            && lVideoFormatObject != null && lVideoFormatObject != System.DBNull.Value && lVideoFormatObject is byte)
          {
            // Only the lowest three bits are kept: a stored byte of 0x0D gives 0x0D & 7 = 5.
            VideoFormat.Value = (CIPRemoteConstants.LSM_Video)((byte)lVideoFormatObject & 7);
          }

          // Set even when the format query finds nothing, since it depends only on LsmSerialNum
          // and Num.
          SetDefaultName();
        }
      }
      catch (Exception e)
      {
        // An exception after the base load is logged but doesn't change lReturnCode, so OK can be
        // returned with VideoFormat or DefaultName unset.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      return lReturnCode;
    }

    /// <summary>
    /// Positionne le nom par default pour une source basée sur le LSM et le Num
    /// </summary>
    public void SetDefaultName() 
    {
      try
      {
        // Cleared first, so if the lookup fails or throws the name stays empty rather than keeping
        // an old value.
        DefaultName.Value = "";
        // The name depends only on LsmSerialNum and Num, so those must be set before this call.
        ReturnCodeGeneric<string> lRC = DAStatic.Instance.StorageStatic.GetDefaultName(LsmSerialNum.Value, Num.Value);
        if (lRC == ReturnCode.OK)
        {
          DefaultName.Value = lRC.ReturnValue;
        }
      }
      catch (Exception e)
      {
        // Failures are logged and swallowed; callers can't tell an empty name from a failed
        // lookup.
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }
    }

    /// <summary>
    /// Fonction qui retourne un SourceCtrlSourceItem a partir d'un resultat SQL
    /// </summary>
    public new ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> SelectFromDB(String _Query, object[] _Params, Boolean _SetWasChanged)
    {
      // Starts as NOT_OK with an empty list, so on failure callers get an empty list, never null.
      ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>> lReturnCode = 
        new ReturnCodeGeneric<List<IDAPrivateSourceCtrlSourceItem>>(ReturnCode.NOT_OK, new List<IDAPrivateSourceCtrlSourceItem>());
      try
      {
        // Each row is loaded as a base SourceItem; the SourceCtrlSourceItem fields are then filled
        // from it.
        ReturnCodeGeneric<List<IDASourceItem>> lLstSourceItem = base.SelectFromDB(_Query, _Params, _SetWasChanged);
        if (lLstSourceItem == ReturnCode.OK)
        {
          // Set to OK before the loop; if a later item throws, items already added are returned
          // with OK.
          lReturnCode.ReturnCode = ReturnCode.OK;
          foreach (IDASourceItem lSourceItem in lLstSourceItem.ReturnValue)
          {
            // Each row gets a new object from the factory, so results never share state with the
            // base items.
            IDAPrivateSourceCtrlSourceItem lSourceCtrlSourceItem = FactoryPrivate.Instance.CreateSourceCtrlSourceItem();

            // Only the base SourceItem fields listed here are copied; the fields declared in this
            // class keep their initial values.
            lSourceCtrlSourceItem.CanControl.CopyFrom(lSourceItem.CanControl);
            lSourceCtrlSourceItem.ChannelType.CopyFrom(lSourceItem.ChannelType);
            lSourceCtrlSourceItem.ColIndex.CopyFrom(lSourceItem.ColIndex);
            lSourceCtrlSourceItem.Description.CopyFrom(lSourceItem.Description);
            lSourceCtrlSourceItem.Guid.CopyFrom(lSourceItem.Guid);
            lSourceCtrlSourceItem.HasAlreadyBeenOnline.CopyFrom(lSourceItem.HasAlreadyBeenOnline);
            lSourceCtrlSourceItem.ID.CopyFrom(lSourceItem.ID);
            lSourceCtrlSourceItem.IpAddress.CopyFrom(lSourceItem.IpAddress);
            lSourceCtrlSourceItem.LockUserID.CopyFrom(lSourceItem.LockUserID);
            lSourceCtrlSourceItem.LsmSerialNum.CopyFrom(lSourceItem.LsmSerialNum);
            lSourceCtrlSourceItem.Mode.CopyFrom(lSourceItem.Mode);
            lSourceCtrlSourceItem.Name.CopyFrom(lSourceItem.Name);
            lSourceCtrlSourceItem.Num.CopyFrom(lSourceItem.Num);
            lSourceCtrlSourceItem.Online.CopyFrom(lSourceItem.Online);
            lSourceCtrlSourceItem.PlayerLiveTrainCamera.CopyFrom(lSourceItem.PlayerLiveTrainCamera);
            lSourceCtrlSourceItem.PlayerLiveTrainLsmSN.CopyFrom(lSourceItem.PlayerLiveTrainLsmSN);
            lSourceCtrlSourceItem.Port.CopyFrom(lSourceItem.Port);
            lSourceCtrlSourceItem.RecorderNum.CopyFrom(lSourceItem.RecorderNum);
            lSourceCtrlSourceItem.RecorderSerialNum.CopyFrom(lSourceItem.RecorderSerialNum);
            lSourceCtrlSourceItem.Role.CopyFrom(lSourceItem.Role);
            lSourceCtrlSourceItem.SecPath.CopyFrom(lSourceItem.SecPath);
            lSourceCtrlSourceItem.SourceID.CopyFrom(lSourceItem.SourceID);
            lSourceCtrlSourceItem.SourceItemDirectoryID.CopyFrom(lSourceItem.SourceItemDirectoryID);
            lSourceCtrlSourceItem.SourceItemTargetID.CopyFrom(lSourceItem.SourceItemTargetID);
            lSourceCtrlSourceItem.Status.CopyFrom(lSourceItem.Status);
            lSourceCtrlSourceItem.StreamAvailable.CopyFrom(lSourceItem.StreamAvailable);
            lSourceCtrlSourceItem.Type.CopyFrom(lSourceItem.Type);
            lSourceCtrlSourceItem.UncPassword.CopyFrom(lSourceItem.UncPassword);
            lSourceCtrlSourceItem.UncPath.CopyFrom(lSourceItem.UncPath);
            lSourceCtrlSourceItem.UncUser.CopyFrom(lSourceItem.UncUser);
            lSourceCtrlSourceItem.VtrRoutageMachineNum.CopyFrom(lSourceItem.VtrRoutageMachineNum);
            lSourceCtrlSourceItem.Warning.CopyFrom(lSourceItem.Warning);
            lSourceCtrlSourceItem.XmlConfig.CopyFrom(lSourceItem.XmlConfig);
            // Run after LsmSerialNum and Num are copied, since the default name is looked up from
            // those two.
            lSourceCtrlSourceItem.SetDefaultName();

            lReturnCode.ReturnValue.Add(lSourceCtrlSourceItem);
          }
        }
      }
      catch (Exception e)
      {
        InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
      }

      return lReturnCode;
    }

    /// <summary>
    /// These three statics are kept apart from those of other data object classes.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
    private static System.Collections.Generic.Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
    private static string s_TableName = string.Empty;
  }
}
