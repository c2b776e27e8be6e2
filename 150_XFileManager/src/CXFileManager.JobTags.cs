/*
 * Builds the XML job description for an XFile backup, copy, extract or export of one asset item,
 * and queues it so another party can write it to disk. WriteFile creates a one-job document and
 * obtains a target history job. It then appends elements in a fixed order: identity, creation
 * time, type, identification, optional timecode window, destination path and format,
 * target-specific settings, metadata, source application data and initiator device.
 * AddShortTcsTags computes the timecode window, widened by the clip guardband and bounded by the
 * item's limits. AddAppSourceDataTags writes clip identifiers and owner. The AddMetadataTags
 * overloads append exported metadata for assets, playlist items or timelines. The finished
 * document goes onto m_XMLDocQueue, and m_XMLDocEvent is then signalled.
 */
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using Remoting= System.Runtime.Remoting;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using IpdDataObject;
using IpdUtilities;
using RenlaNix;
using CLog = Log.CLog;
using CIpRemoteDb;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using JalreDor;
using IPClipManager;
using BinManager;
using TimeLineObjects;

namespace XFileManager
{
    public partial class CXFileManager : MonitoringManager.IMonitorable
    {
        /// <summary>
        /// Generates the asset xml file for the backup
        /// </summary>
        private void WriteFile(Target _Target, Asset _Asset, AssetItem _AssetItem, Storage _SourceStorage, Storage _DestStorage, XMLUnit _XmlUnit, ArchiveThreadParameters _Parameters, Guid _NewAssetGuid)
        {
            XmlDocument XMLDoc;
            XmlElement GPIJobListElem, GPIJobElem, DestElem;
            TargetHistoryJob TargetHistoryJob;
            // Starts false and becomes true only for ExportAsBackup jobs that carry a timecode
            // window. It is read once, in the UMID/VARID flag decision further down.
            bool removeDTCForAirspeed = false;

            // The whole build sits in one try block. An exception from any builder that does not
            // catch its own, such as AddAppSourceDataTags or AddMetadataTags, ends the build here
            // before the queue push.
            try
            {

                {
                    XMLDoc = CreateXMLDocument();

                    // The root holds a single job element, and every later element is appended
                    // under that job element. The element order in the written file is therefore
                    // the call order below, so moving a call moves its tag.
                    GPIJobListElem = XMLDoc.CreateElement("TORBETOR_XFile_Job_List");
                    XMLDoc.AppendChild(GPIJobListElem);
                    //Element Job
                    GPIJobElem = XMLDoc.CreateElement("TORBETOR_XFile_Job");
                    GPIJobListElem.AppendChild(GPIJobElem);


                    // The history job supplies the job ID, job type and target type that drive
                    // most of the choices below. Its ID is also handed to the queue together with
                    // the document.
                    TargetHistoryJob = CreateTargetHistoryJob(_Target, _AssetItem, _SourceStorage, _DestStorage, _XmlUnit, _Parameters);

                    // When no history job can be created, nothing is written or queued and no
                    // error is raised here.
                    if (TargetHistoryJob != null)
                    {
                        // Either storage may be null. The storage IDs are then left as
                        // CreateTargetHistoryJob set them, and a null source storage also drops
                        // the "_XT" suffix from the file name prefix.
                        if (_SourceStorage != null)
                        {
                            TargetHistoryJob.SourceStorageID.Value = _SourceStorage.ID.Value;
                        }

                        if (_DestStorage != null)
                        {
                            TargetHistoryJob.DestinationStorageID.Value = _DestStorage.ID.Value;
                        }

                        // A backup job for a train item with no LsmID is refused. Only an error is
                        // raised, and no XML is built or queued for it.
                        if (TargetHistoryJob.XFileJobType.Value == CIPRemoteConstants.XFileJobType.XFileBackup && _AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem && _AssetItem.LsmID.Value == 0)
                        {
                            ErrorManager.CErrorManager.ErrorManager.AddError(null, "XFILEMANAGER_ERROR_CANNOTBACKUPTRAIN");
                        }
                        else
                        {

                            //Element Job_Id
                            DestElem = XMLDoc.CreateElement("Job_Id");
                            DestElem.InnerText = TargetHistoryJob.ID.Value.ToString();
                            GPIJobElem.AppendChild(DestElem);

                            //Element Job_Creation_Time
                            DestElem = XMLDoc.CreateElement("Job_Creation_Time");
                            // Seconds since the Unix epoch in UTC; the fraction is truncated by
                            // the cast to long, so 1.9 s past a second boundary is written as the
                            // lower whole second.
                            TimeSpan elapsedTime = DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1);
                            DestElem.InnerText = ((long)elapsedTime.TotalSeconds).ToString();
                            GPIJobElem.AppendChild(DestElem);

                            //Element Job_Type
                            DestElem = XMLDoc.CreateElement("Job_Type");
                            // The job type is written as its numeric value, not its name. The same
                            // number appears again as JobType inside Job_Src_App_Data.
                            DestElem.InnerText = ((byte)TargetHistoryJob.XFileJobType.Value).ToString();
                            GPIJobElem.AppendChild(DestElem);

                            // Train items are identified through the source storage and unit, and
                            // other items through their file identification. A train item gets a
                            // timecode window only from explicit parameters. Any other item also
                            // gets one when it is an RR or Pie master.
                            if (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem)
                            {
                                //Element XT_Identification
                                AddXTIdentificationTags(_AssetItem, _SourceStorage, _XmlUnit, XMLDoc, GPIJobElem);

                                //Element Job_Dest_Short_In_DTC, Job_Dest_Short_Out_DTC, Job_Dest_In_DTC, Job_Dest_Out_DTC
                                if ((_Parameters.TcIn != null && !_Parameters.TcIn.IsNull) || (_Parameters.TcOut != null && !_Parameters.TcOut.IsNull))
                                {
                                    AddShortTcsTags(_Asset, _AssetItem, _Parameters.TcIn, _Parameters.TcOut, XMLDoc, GPIJobElem);
                                }
                            }
                            else
                            {
                                //Element XT_Identification
                                AddFileIdentificationTags(_AssetItem, XMLDoc, GPIJobElem);

                                //Element Job_Dest_In_DTC, Job_Dest_Out_DTC
                                if (((_Parameters.TcIn != null && !_Parameters.TcIn.IsNull)
                                    || (_Parameters.TcOut != null && !_Parameters.TcOut.IsNull))
                                    || (_AssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.RRMaster
                                    || _AssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.PieMaster))
                                {
                                    // Explicit parameters win over the item's own timecodes.
                                    if ((_Parameters.TcIn != null && !_Parameters.TcIn.IsNull) || (_Parameters.TcOut != null && !_Parameters.TcOut.IsNull))
                                    {
                                        AddShortTcsTags(_Asset, _AssetItem, _Parameters.TcIn, _Parameters.TcOut, XMLDoc, GPIJobElem);
                                    }
                                    else if (_Asset.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC1)
                                    {
                                        AddShortTcsTags(_Asset, _AssetItem, _AssetItem.AssetItemTodTCIn.Value, _AssetItem.AssetItemTodTCOut.Value, XMLDoc, GPIJobElem);
                                    }
                                    else
                                    {
                                        AddShortTcsTags(_Asset, _AssetItem, _AssetItem.AssetItemUserTCIn.Value, _AssetItem.AssetItemUserTCOut.Value, XMLDoc, GPIJobElem);
                                    }
                                }
                            }

                            //Element Job_Dest_Path
                            AddDestinationPathTag(_Target, _AssetItem, _DestStorage, XMLDoc, GPIJobElem);

                            // FinalCutPro targets always use the FinalCutPro wrapping format,
                            // whatever the target's own WrappingFormat holds.
                            if (_Target.Type.Value != CIPRemoteConstants.XFileBackupType.FinalCutPro)
                            {
                                //Element Job_Dest_File_Format
                                DestElem = XMLDoc.CreateElement("Job_Dest_File_Format");
                                DestElem.InnerText = GetWrappingFormat(_Target.WrappingFormat.Value);
                                GPIJobElem.AppendChild(DestElem);
                            }
                            else
                            {
                                //Element Job_Dest_File_Format
                                DestElem = XMLDoc.CreateElement("Job_Dest_File_Format");
                                DestElem.InnerText = GetWrappingFormat(CIPRemoteConstants.XFileWrappingFormat.FinalCutPro);
                                GPIJobElem.AppendChild(DestElem);
                            }

                            //Element Job_Dest_XML_Referencing_Path
                            if (_Target.XMLPath.IsNull == false && _Target.XMLPath.Value != "" && _Target.Type.Value == CIPRemoteConstants.XFileBackupType.XTCopy)
                            {
                                DestElem = XMLDoc.CreateElement("Job_Dest_XML_Referencing_Path");
                                DestElem.InnerText = _Target.XMLPath.Value;
                                if (!(DestElem.InnerText.ToLower().StartsWith("ftp://")))
                                {
                                    if (!DestElem.InnerText.EndsWith("\\"))
                                    {
                                        DestElem.InnerText += "\\";
                                    }
                                }
                                else
                                {
                                    // Removes one character per pass, so every trailing slash
                                    // goes, not just the last one.
                                    while (DestElem.InnerText.EndsWith("/"))
                                    {
                                        DestElem.InnerText = DestElem.InnerText.Remove(DestElem.InnerText.Length - 1, 1);
                                    }
                                }
                                GPIJobElem.AppendChild(DestElem);
                            }

                            //Special Elements for External Target
                            if (_Target.Type.Value == CIPRemoteConstants.XFileBackupType.External)
                            {
                                if (_Target.FCPXml.IsNull == false)
                                {
                                    DestElem = XMLDoc.CreateElement("Job_Dest_Generate_FCP_XML");
                                    // The flag is written as "1" for true and "0" for false. When
                                    // FCPXml is null, the element is left out entirely.
                                    if (_Target.FCPXml.Value == true)
                                    {
                                        DestElem.InnerText = "1";
                                    }
                                    else
                                    {
                                        DestElem.InnerText = "0";
                                    }
                                    GPIJobElem.AppendChild(DestElem);
                                }
                                // The path is trimmed both for the emptiness test and for the
                                // written value. A value of only spaces therefore counts as
                                // absent.
                                if (_Target.QTMovieLocalPath.IsNull == false && _Target.QTMovieLocalPath.Value.Trim().Length > 0)
                                {
                                    DestElem = XMLDoc.CreateElement("Job_Dest_QT_Local_Path");
                                    DestElem.InnerText = _Target.QTMovieLocalPath.Value.Trim();
                                    GPIJobElem.AppendChild(DestElem);

                                }
                                // Only values strictly between Undefined and Invalid are written.
                                if (_Target.FCPAudioBitsNumber.IsNull == false && (CIPRemoteConstants.FCPAudioBitsProposed)_Target.FCPAudioBitsNumber.Value > CIPRemoteConstants.FCPAudioBitsProposed.Undefined && (CIPRemoteConstants.FCPAudioBitsProposed)_Target.FCPAudioBitsNumber.Value < CIPRemoteConstants.FCPAudioBitsProposed.Invalid)
                                {
                                    DestElem = XMLDoc.CreateElement("Job_Dest_Nb_Audio_Bits");
                                    switch ((CIPRemoteConstants.FCPAudioBitsProposed)_Target.FCPAudioBitsNumber.Value)
                                    {
                                        // The proposed enum values are written as plain bit
                                        // counts: A16Bits as 16 and A24Bits as 24.
                                        case CIPRemoteConstants.FCPAudioBitsProposed.A16Bits:
                                            DestElem.InnerText = "16";
                                            break;
                                        case CIPRemoteConstants.FCPAudioBitsProposed.A24Bits:
                                            DestElem.InnerText = "24";
                                            break;
                                    }
                                    GPIJobElem.AppendChild(DestElem);
                                }
                                // Audio mode is written as the enum name, only for values strictly
                                // between undefined and invalid.
                                if (_Target.FCPStereoMono.IsNull == false && (CIPRemoteConstants.FCPStereoMonoProposed)_Target.FCPStereoMono.Value > CIPRemoteConstants.FCPStereoMonoProposed.undefined && (CIPRemoteConstants.FCPStereoMonoProposed)_Target.FCPStereoMono.Value < CIPRemoteConstants.FCPStereoMonoProposed.invalid)
                                {
                                    DestElem = XMLDoc.CreateElement("Job_Dest_FCP_Audio_Mode");
                                    DestElem.InnerText = _Target.FCPStereoMono.Value.ToString();
                                    GPIJobElem.AppendChild(DestElem);
                                }
                                DestElem = XMLDoc.CreateElement("Job_Dest_File_QT_Force_IMX50");
                                // A null setting counts as False, so the element is always present
                                // for External targets, as 0 or 1.
                                DestElem.InnerText = (_Target.FCPPaddOutputToIMX50.IsNull || (CIPRemoteConstants.FCPPaddOutputToIMX50Proposed)_Target.FCPPaddOutputToIMX50.Value == CIPRemoteConstants.FCPPaddOutputToIMX50Proposed.False ? 0 : 1).ToString();
                                GPIJobElem.AppendChild(DestElem);
                            }

                            // These conditions match the ones above that decide whether a timecode
                            // window was written. An ExportAsBackup job with a window sets
                            // removeDTCForAirspeed.
                            if (TargetHistoryJob.XFileJobType.Value == CIPRemoteConstants.XFileJobType.ExportAsBackup)
                            {
                                if (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem)
                                {
                                   if((_Parameters.TcIn != null && !_Parameters.TcIn.IsNull) || (_Parameters.TcOut != null && !_Parameters.TcOut.IsNull))
                                    {
                                        removeDTCForAirspeed = true;
                                    }
                                }else
                                {
                                   if ((_Parameters.TcIn != null && !_Parameters.TcIn.IsNull) || (_Parameters.TcOut != null && !_Parameters.TcOut.IsNull) || 
                                        (_AssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.RRMaster || _AssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.PieMaster))
                                    {
                                        removeDTCForAirspeed = true;
                                    }
                                }
                            }

                            // Both flags start false. They are handed to AddMetadataTags as its
                            // _ExportUmIDInfo and _ExportVarIDInfo arguments, which are then
                            // passed on to the metadata export.
                            bool removeUMIDTag = false;
                            bool removeVARIDTag = false;

                            // Extract jobs, XTCopy without KeepIDs, GbEth copies and trimmed train
                            // or playlist-clip exports keep the UMID flag false. GbEth copies, and
                            // XTCopy with KeepIDs when that branch is reached, set the VARID flag,
                            // and also the UMID flag when the target ID is positive. All other
                            // jobs set both flags.
                            if (TargetHistoryJob.XFileJobType.Value == CIPRemoteConstants.XFileJobType.ExtractAll || TargetHistoryJob.XFileJobType.Value == CIPRemoteConstants.XFileJobType.ExtractSelection || 
                                ((TargetHistoryJob.TargetType.Value == CIPRemoteConstants.XFileBackupType.XTCopy && (!_Target.KeepIDs.Value)) ||
                                (_Parameters.DestinationType == ArchiveThreadParameters.DestinationTypes.CopyGbEth || (removeDTCForAirspeed && (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem || _AssetItem.IsMaster.Value == CIPRemoteConstants.AssetItemMaster.PlaylistClip)))
                            ))
                            {
                                removeUMIDTag = false;
                                // Inside the first branch, only GbEth copies and XTCopy targets
                                // with KeepIDs set the flags. A GbEth copy to target 5 sets both
                                // flags, while the same copy with target ID 0 sets only VARID. An
                                // ExtractAll job that is not an XTCopy or GbEth copy leaves both
                                // false.
                                if (_Parameters.DestinationType == ArchiveThreadParameters.DestinationTypes.CopyGbEth || (TargetHistoryJob.TargetType.Value == CIPRemoteConstants.XFileBackupType.XTCopy && _Target.KeepIDs.Value))
                                {
                                    removeVARIDTag = true;
                                    // UMID to void
                                    if (_Target.ID.Value > 0)
                                    {
                                        removeUMIDTag = true;
                                    }
                                }
                            }
                            else
                            {
                                // Reached for example by a plain backup with no window, or by an
                                // ExportAsBackup of a non-master file item with no window.
                                removeUMIDTag = true;
                                removeVARIDTag = true;
                            }

                            // Element Metadata info
                            AddMetadataTags(_AssetItem, XMLDoc, GPIJobElem, _NewAssetGuid, removeUMIDTag, removeVARIDTag);

                            if (_Target.XMLMetaData.Value == true)
                            {
                                if (_Target.Type.Value != CIPRemoteConstants.XFileBackupType.External)
                                {
                                    // The element is created before the path check. When XMLPath
                                    // is null or empty, it is never appended.
                                    DestElem = XMLDoc.CreateElement("Job_Dest_XML_Metadata_Path");
                                    // The metadata path is written only for non-External targets
                                    // with a non-empty XML path, normalised as for the referencing
                                    // path. The generate flag below is written either way.
                                    if (_Target.XMLPath.IsNull == false && _Target.XMLPath.Value != "")
                                    {
                                        DestElem.InnerText = _Target.XMLPath.Value;
                                        if (!(DestElem.InnerText.ToLower().StartsWith("ftp://")))
                                        {
                                            if (!DestElem.InnerText.EndsWith("\\"))
                                            {
                                                DestElem.InnerText += "\\";
                                            }
                                        }
                                        else
                                        {
                                            while (DestElem.InnerText.EndsWith("/"))
                                            {
                                                DestElem.InnerText = DestElem.InnerText.Remove(DestElem.InnerText.Length - 1, 1);
                                            }
                                        }
                                        GPIJobElem.AppendChild(DestElem);
                                    }
                                }
                                DestElem = XMLDoc.CreateElement("Job_Dest_Generate_XML_Metadata");
                                DestElem.InnerText = "1";
                                GPIJobElem.AppendChild(DestElem);

                            }
                            else
                            {
                                // Every job carries Job_Dest_Generate_XML_Metadata, either 1 or 0.
                                DestElem = XMLDoc.CreateElement("Job_Dest_Generate_XML_Metadata");
                                DestElem.InnerText = "0";
                                GPIJobElem.AppendChild(DestElem);

                            }
                            // App source data
                            AddAppSourceDataTags(_Target, _Asset, _AssetItem, _Parameters, XMLDoc, GPIJobElem, TargetHistoryJob);

                            // Initiator device
                            AddInitiatorDeviceTag(_XmlUnit, XMLDoc, GPIJobElem);

                            // The file name prefix is the unit's XMLFilePrefix followed by
                            // "backup" or "xtcopy" and the source XT number in two digits, e.g.
                            // "xtcopy_XT03" for NumUser 3.
                            string strXMLFileNamePrefix = "backup";

                            if (_Target.Type.Value == CIPRemoteConstants.XFileBackupType.XTCopy)
                            {
                                strXMLFileNamePrefix = "xtcopy";
                            }

                            if (_SourceStorage != null)
                            {
                                // NumUser is formatted with at least two digits: 3 gives "XT03"
                                // and 12 gives "XT12". Values of 100 or more keep all their
                                // digits.
                                strXMLFileNamePrefix += "_XT" + _SourceStorage.NumUser.Value.ToString("00");
                            }

                            // Save File
                            m_XMLDocQueue.Push(new PriorityQueueElement<QueueData>(2, (int)_Target.Type.Value, new QueueData(XMLDoc, _XmlUnit.XMLFilePrefix.Value + strXMLFileNamePrefix, _XmlUnit.BackupPath.Value, QueueDataTypes.Xfile, TargetHistoryJob.ID.Value, String.Empty)));
                            // The push comes before the signal, so a waiter woken by the event
                            // finds the job already in the queue.
                            m_XMLDocEvent.Set();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is only logged. If it happens before the push, the job is not
                // queued.
                CLog.Log.AddException(m_LogType, ex);
            }
        }


        //Element Job_Dest_Short_In_DTC, Job_Dest_Short_Out_DTC, Job_Dest_In_DTC, Job_Dest_Out_DTC
        private void AddShortTcsTags(Asset _Asset, AssetItem _AssetItem, TimeCode _TcIn, TimeCode _TcOut, XmlDocument xmlDoc, XmlElement jobElem)
        {
            // Stays 0 only until GetClipGuardbandDuration returns. With a guardband of 0, the
            // widened points equal TcIn and TcOut, still capped by the limits.
            int ClipGuardbandDuration = 0;
            XmlElement Element;

            try
            {
                // The guardband depends on the item's video format. TcIn and TcOut are handled
                // independently, so either one alone produces only its own pair of tags.
                ClipGuardbandDuration = GetClipGuardbandDuration(_AssetItem.VideoFormat.Value);

                if (_TcIn != null && !_TcIn.IsNull)
                {
                    // The asset's primary type chooses both the limit pair (ToD for TC1, user
                    // otherwise) and the TC primary passed to ToXMLTagMediaTeam. Both in-side tags
                    // of one call therefore use the same kind.
                    if (_Asset.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC1)
                    {
                        // The written in-point is widened by the guardband but never before the
                        // item's limit-in. With TcIn 100, guardband 10 and limit 50, the result is
                        // 90; with limit 95 it is 95. Train items with LsmID 0 skip the limit and
                        // always take TcIn minus the guardband.
                        if (((_TcIn - ClipGuardbandDuration) > _AssetItem.AssetItemTodLimitIn.Value) || (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem && _AssetItem.LsmID.Value == 0))
                        {
                            Element = (_TcIn - ClipGuardbandDuration).ToXMLTagMediaTeam(xmlDoc, "Job_Dest_In_DTC", CIPRemoteConstants.TC_PRIMARY.TC1);
                        }
                        else
                        {
                            Element = _AssetItem.AssetItemTodLimitIn.Value.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_In_DTC", CIPRemoteConstants.TC_PRIMARY.TC1);
                        }
                        jobElem.AppendChild(Element);
                        // Job_Dest_Short_In_DTC carries the requested TcIn unchanged, so the job
                        // holds both the exact in-point and the widened one.
                        Element = _TcIn.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Short_In_DTC", CIPRemoteConstants.TC_PRIMARY.TC1);
                        jobElem.AppendChild(Element);
                    }
                    else
                    {
                        // The same rule applies with the user limit-in. With TcIn 100, guardband
                        // 10 and user limit-in 95, the written in-point is 95.
                        if (((_TcIn - ClipGuardbandDuration) > _AssetItem.AssetItemUserLimitIn.Value) || (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem && _AssetItem.LsmID.Value == 0))
                        {
                            Element = (_TcIn - ClipGuardbandDuration).ToXMLTagMediaTeam(xmlDoc, "Job_Dest_In_DTC", CIPRemoteConstants.TC_PRIMARY.TC2);
                        }
                        else
                        {
                            Element = _AssetItem.AssetItemUserLimitIn.Value.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_In_DTC", CIPRemoteConstants.TC_PRIMARY.TC2);
                        }
                        jobElem.AppendChild(Element);
                        Element = _TcIn.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Short_In_DTC", CIPRemoteConstants.TC_PRIMARY.TC2);
                        jobElem.AppendChild(Element);
                    }
                }

                // The out side is independent of the in side. With only TcOut given, only
                // Job_Dest_Short_Out_DTC and Job_Dest_Out_DTC are written.
                if (_TcOut != null && !_TcOut.IsNull)
                {
                    if (_Asset.PrimaryType.Value == CIPRemoteConstants.TC_PRIMARY.TC1)
                    {
                        Element = _TcOut.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Short_Out_DTC", CIPRemoteConstants.TC_PRIMARY.TC1);
                        jobElem.AppendChild(Element);

                        // The out-point is widened by the guardband but never past the limit-out.
                        // A null limit-out, or a train item with LsmID 0, always takes TcOut plus
                        // the guardband. Short_Out is written before the widened Out here, while
                        // on the in side the widened In comes first.
                        if (((_TcOut + ClipGuardbandDuration) < _AssetItem.AssetItemTodLimitOut.Value)
                            || (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem && _AssetItem.LsmID.Value == 0) || _AssetItem.AssetItemTodLimitOut.Value.IsNull)
                        {
                            Element = (_TcOut + ClipGuardbandDuration).ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Out_DTC", CIPRemoteConstants.TC_PRIMARY.TC1);
                        }
                        else
                        {
                            Element = _AssetItem.AssetItemTodLimitOut.Value.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Out_DTC", CIPRemoteConstants.TC_PRIMARY.TC1);
                        }
                        jobElem.AppendChild(Element);
                    }
                    else
                    {
                        Element = _TcOut.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Short_Out_DTC", CIPRemoteConstants.TC_PRIMARY.TC2);
                        jobElem.AppendChild(Element);
                        // The same out rule applies with the user limit-out. With TcOut 200 and
                        // guardband 10, a limit-out of 250 gives 210, and a limit-out of 205 gives
                        // 205.
                        if (((_TcOut + ClipGuardbandDuration) < _AssetItem.AssetItemUserLimitOut.Value)
                            || (_AssetItem.Type.Value == CIPRemoteConstants.AssetItemType.TrainItem && _AssetItem.LsmID.Value == 0) || _AssetItem.AssetItemUserLimitOut.Value.IsNull)
                        {
                            Element = (_TcOut + ClipGuardbandDuration).ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Out_DTC", CIPRemoteConstants.TC_PRIMARY.TC2);
                        }
                        else
                        {
                            Element = _AssetItem.AssetItemUserLimitOut.Value.ToXMLTagMediaTeam(xmlDoc, "Job_Dest_Out_DTC", CIPRemoteConstants.TC_PRIMARY.TC2);
                        }
                        jobElem.AppendChild(Element);
                    }
                }
            }
            catch (Exception exception)
            {
                // Failures are logged, and tags appended before the failure stay in the job.
                CLog.Log.AddException(m_LogType, exception);
            }
        }

        //Element Job_Src_App_Data
        private void AddAppSourceDataTags(Target _Target, Asset _Asset, AssetItem _AssetItem, ArchiveThreadParameters _Parameters, XmlDocument xmlDoc, XmlElement jobElem, TargetHistoryJob targetHistoryJob)
        {
            XmlElement Element, ElementSrcAppData;

            // The container is appended to the job first and then filled in place. Its children
            // follow the fixed order IPClipID, ClipLouthID, ClipMaterialID, NumUser, BackupUnitID,
            // JobType, optional GUIDs and FutureProprioID.
            ElementSrcAppData = xmlDoc.CreateElement("Job_Src_App_Data");
            jobElem.AppendChild(ElementSrcAppData);
            Element = xmlDoc.CreateElement("IPClipID");
            // IPClipID is the asset item's own ID, the same ID the metadata export uses to find
            // its source.
            Element.InnerText = _AssetItem.ID.Value.ToString();
            ElementSrcAppData.AppendChild(Element);
            Element = xmlDoc.CreateElement("ClipLouthID");
            Element.InnerText = _AssetItem.ClipLouthID.Value;
            ElementSrcAppData.AppendChild(Element);
            Element = xmlDoc.CreateElement("ClipMaterialID");
            Element.InnerText = _AssetItem.ClipMaterialID.Value;
            ElementSrcAppData.AppendChild(Element);
            Element = xmlDoc.CreateElement("NumUser");
            // NumUser here comes from the item's LsmNum. The "_XT" part of the file name uses the
            // source storage's NumUser instead.
            Element.InnerText = _AssetItem.LsmNum.Value.ToString();
            ElementSrcAppData.AppendChild(Element);
            if (_Target.ID.IsNull == false)
            {
                Element = xmlDoc.CreateElement("BackupUnitID");
                Element.InnerText = _Target.ID.ToString();
            }
            ElementSrcAppData.AppendChild(Element);
            Element = xmlDoc.CreateElement("JobType");
            Element.InnerText = ((byte)targetHistoryJob.XFileJobType.Value).ToString();
            ElementSrcAppData.AppendChild(Element);
            // Asset and item GUIDs are written only when neither TcIn nor TcOut is given, that is
            // for whole-item jobs.
            if (!(_Parameters.TcIn != null && !_Parameters.TcIn.IsNull) && !(_Parameters.TcOut != null && !_Parameters.TcOut.IsNull))
            {
                Element = xmlDoc.CreateElement("AssetGuid");
                Element.InnerText = _Asset.Guid.ToString();
                ElementSrcAppData.AppendChild(Element);
                Element = xmlDoc.CreateElement("AssetItemGuid");
                Element.InnerText = _AssetItem.Guid.Value.ToString();
                ElementSrcAppData.AppendChild(Element);
            }

            // The owner value is resolved to a user ID through the user manager, which is read at
            // the moment the XML is built.
            int iFutureProprioID = UserManager.CUserManager.UserManager.GetUserID(_AssetItem.Owner.Value);

            // GetUserID returning -1 means no matching user, and the element is then left out.
            if (iFutureProprioID != -1)
            {
                Element = xmlDoc.CreateElement("FutureProprioID");
                Element.InnerText = iFutureProprioID.ToString();
                ElementSrcAppData.AppendChild(Element);
            }
        }

        /// <summary>
        /// The metadata element is appended only when the export reports success and returns an
        /// element. Otherwise the job simply has no metadata block.
        /// </summary>
        private void AddMetadataTags(AssetItem _AssetItem, XmlDocument xmlDoc, XmlElement _JobElem, Guid _NewAssetGuid, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            XmlElement Element;

            // The item ID selects what to export, and _NewAssetGuid and both flags are passed
            // through unchanged. xmlDoc is given to the export so that it can create the element,
            // since AppendChild rejects a node that belongs to another document.
            if (ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.ExportIPDMetadata_V2(ExchangeObjectType.Asset, _AssetItem.ID.Value, xmlDoc, _NewAssetGuid, out Element, _ExportUmIDInfo, _ExportVarIDInfo))
            {
                if (Element != null)
                {
                    _JobElem.AppendChild(Element);
                }
            }
        }

        /// <summary>
        /// Same as the asset overload, for playlist items.
        /// </summary>
        private void AddMetadataTags(PlaylistItem _PlayListItem, XmlDocument xmlDoc, XmlElement _JobElem, Guid _NewAssetGuid, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            XmlElement Element;

            // ExchangeObjectType.PlaylistItem selects the playlist kind, and the playlist item's
            // ID selects the source. The flags and GUID are passed as in the asset overload.
            if (ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.ExportIPDMetadata_V2(ExchangeObjectType.PlaylistItem, _PlayListItem.ID.Value, xmlDoc, _NewAssetGuid, out Element, _ExportUmIDInfo, _ExportVarIDInfo))
            {
                if (Element != null)
                {
                    _JobElem.AppendChild(Element);
                }
            }
        }

        /// <summary>
        /// Same as the asset overload, for timelines.
        /// </summary>
        private void AddMetadataTags(Timeline _tl, XmlDocument xmlDoc, XmlElement _JobElem, Guid _NewAssetGuid, bool _ExportUmIDInfo, bool _ExportVarIDInfo)
        {
            XmlElement Element;

            // ExchangeObjectType.Timeline with the timeline's ID selects the source. The success
            // result and the null check guard the append exactly as in the other overloads.
            if (ThirdPartyMetadataManager.ThirdPartyMetadataManager.Instance.ExportIPDMetadata_V2(ExchangeObjectType.Timeline, _tl.ID.Value, xmlDoc, _NewAssetGuid, out Element, _ExportUmIDInfo, _ExportVarIDInfo))
            {
                if (Element != null)
                {
                    _JobElem.AppendChild(Element);
                }
            }
        }

    }
}
