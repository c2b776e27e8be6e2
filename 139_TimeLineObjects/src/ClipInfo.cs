/*
 * Carries the description of one clip as a plain data record: identifiers, limit and in/out
 * timecodes, asset and storage types, the server holding it, and status bytes. The class has no
 * constructor and no logic. Every property reads and writes its field directly without checks, so
 * any value a caller sets, including null or an out-of-range number, is stored as given.
 */
using System;
using RenlaNix;
using IpdDataObject;
using Log;
using JallaDex;


using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace TimeLineObjects
{
   /// <summary>
   /// Because there is no constructor, string fields start null, numeric and byte fields start at
   /// 0, and enum fields start at their zero value. Readers must not expect empty strings until a
   /// caller fills them.
   /// </summary>
   public class ClipInfo 
    {
       #region Fields

       int m_id;
       string m_ClipLouthID;
       /// <summary>
       /// LimitIn/LimitOut and TCIn/TCOut are two separate pairs; nothing here ties them together
       /// or keeps the in/out points inside the limits.
       /// </summary>
       TimeCode m_LimitIn;
       TimeCode m_LimitOut;
       TimeCode m_TCIn;
       TimeCode m_TCOut;
       CIPRemoteConstants.TC_PRIMARY m_PrimaryType;



       string m_name;
       /// <summary>
       /// Duration is stored as given, not computed from TCIn and TCOut, so it does not follow when
       /// those change.
       /// </summary>
       TimeCode m_duration;
       string m_displayLSMKey;
       CIPRemoteConstants.AssetItemType m_type;
       CIPRemoteConstants.Mode m_Mode;
       int m_MSListID;//for clip from material only
       CIPRemoteConstants.StorageType m_StorageType;
       CIPRemoteConstants.TypeMachine m_TypeMachine;
       CIPRemoteConstants.AssetItemSLSMType m_NbChannelAV;
       int m_ClipProtectIn;
       byte m_XFileStatus;
       /// <summary>
       /// LsmSerialNum (int) and LsmID (short) are separate fields, and no link between them is
       /// kept here.
       /// </summary>
       int m_LsmSerialNum;
       byte m_VideoFormat;
       /// <summary>
       /// BorneIn and BorneOut are unsigned, so a negative value cannot be stored in them.
       /// </summary>
       uint m_BorneIn;
       uint m_BorneOut;
       string m_varID;
       byte m_DiffStatus;
       int m_MediaItemID;
       /// <summary>
       /// TCSourceTOD and TCSourceUSR are held apart from TCIn and TCOut; no conversion between
       /// these timecodes happens here.
       /// </summary>
       TimeCode m_TCSourceTOD;
       TimeCode m_TCSourceUSR;
       short m_LsmID;
       bool m_IsInJobRestoreList;

       #endregion


       #region Properties

       public int Id
       {
           get { return m_id; }
           set { m_id = value; }
       }

       public string ClipLouthID
       {
           get { return m_ClipLouthID; }
           set { m_ClipLouthID = value; }
       }

       public TimeCode LimitIn
       {
           get { return m_LimitIn; }
           set { m_LimitIn = value; }
       }
       public TimeCode LimitOut
       {

           get { return m_LimitOut; }
           set { m_LimitOut = value; }
       }

       public TimeCode TCIn
       {
           get { return m_TCIn; }
           set { m_TCIn = value; }
       }
       public TimeCode TCOut
       {
           get { return m_TCOut; }
           set { m_TCOut = value; }
       }

       public CIPRemoteConstants.TC_PRIMARY PrimaryType
       {
           get { return m_PrimaryType; }
           set { m_PrimaryType = value; }
       }

       public string Name
       {
           get { return m_name; }
           set { m_name = value; }
       }

       public TimeCode Duration
       {
           get { return m_duration; }
           set { m_duration = value; }
       }

       public string DisplayLSMKey
       {
           get { return m_displayLSMKey; }
           set { m_displayLSMKey = value; }
       }

       public CIPRemoteConstants.AssetItemType Type
       {
           get { return m_type; }
           set { m_type = value; }
       }

       public CIPRemoteConstants.Mode Mode
       {
           get { return m_Mode; }
           set { m_Mode = value; }
       }
       public int MSListID
       {
           get { return m_MSListID; }
           set { m_MSListID = value; }
       }
       public CIPRemoteConstants.StorageType StorageType
       {
           get { return m_StorageType; }
           set { m_StorageType = value; }
       }
       public CIPRemoteConstants.TypeMachine TypeMachine
       {
           get { return m_TypeMachine; }
           set { m_TypeMachine = value; }
       }
       public CIPRemoteConstants.AssetItemSLSMType NbChannelAV
       {
           get { return m_NbChannelAV; }
           set { m_NbChannelAV = value; }
       }

       public int ClipProtectIn
       {
           get { return m_ClipProtectIn; }
           set { m_ClipProtectIn = value; }
       }
       public byte XFileStatus
       {
           get { return m_XFileStatus; }
           set { m_XFileStatus = value; }
       }
       public int LsmSerialNum
       {
           get { return m_LsmSerialNum; }
           set { m_LsmSerialNum = value; }
       }


       public byte VideoFormat
       {
           get { return m_VideoFormat; }
           set { m_VideoFormat = value; }
       }

       public uint BorneIn
       {
           get { return m_BorneIn; }
           set { m_BorneIn = value; }
       }

       public uint BorneOut
       {
           get { return m_BorneOut; }
           set { m_BorneOut = value; }
       }

       public string VarID
       {
           get { return m_varID; }
           set { m_varID = value; }
       }

       public byte DiffStatus
       {
           get { return m_DiffStatus; }
           set { m_DiffStatus = value; }
       }
       public int MediaItemID
       {
           get { return m_MediaItemID; }
           set { m_MediaItemID = value; }
       }
       public TimeCode TCSourceTOD
       {
           get { return m_TCSourceTOD; }
           set { m_TCSourceTOD = value; }

       }

       public TimeCode TCSourceUSR
       {
           get { return m_TCSourceUSR; }
           set { m_TCSourceUSR = value; }

       }

       public short LsmID
       {
           get { return m_LsmID; }
           set { m_LsmID = value; }

       }

       /// <summary>
       /// The property is spelled IsInJobResoreList and reads and writes m_IsInJobRestoreList, so
       /// callers must use this spelling.
       /// </summary>
       public bool IsInJobResoreList
       {
           get { return m_IsInJobRestoreList; }
           set { m_IsInJobRestoreList = value; }

       }

       #endregion
    }
}
