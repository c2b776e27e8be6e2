/*
 * Translates values between the controller-layer enums and their logic-layer counterparts, in both
 * directions, for item types, fields and result types. The item-type and field pairs are flag sets
 * converted member by member, so a combination keeps every member that both enums name. The
 * result-type pair is a one-to-one switch with Update as its fallback. Every method catches
 * exceptions, logs them under one shared category and returns the value built so far, so a failure
 * does not propagate to the caller.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlLogicAutoCompleteSL;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicAutoComplete;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class AutoCompleteSLConversionInternalStatic : ICtrlAutoCompleteSLConversionInternalStatic
    {
        #region Variables
        /// <summary>
        /// Category string passed to the logger with every exception caught in this class.
        /// </summary>
        protected string m_LogType = "CtrlData";
        #endregion Variables

        #region Have Logic internal
        /// <summary>
        /// Starts from 0 (no flags) and ORs in the logic counterpart of each controller flag found.
        /// For example, Clips|Cameras gives LogicItemType.Clips|LogicItemType.Cameras. An input of
        /// 0 returns 0, and bits that match none of the listed members are dropped.
        /// </summary>
        public LogicItemType ConvertLogicItemType(CtrlItemType _enum)
        {
            LogicItemType logicItemType = 0;
            try
            {
                // HasFlag is true only when every bit of the named member is set in the input, so
                // a member built from several bits is copied only when all of its bits are
                // present. The checks are independent, so their order does not affect the result.
                if (_enum.HasFlag(CtrlItemType.Clips)) logicItemType |= LogicItemType.Clips;
                if (_enum.HasFlag(CtrlItemType.LoClips)) logicItemType |= LogicItemType.LoClips;
                if (_enum.HasFlag(CtrlItemType.HiClips)) logicItemType |= LogicItemType.HiClips;
                if (_enum.HasFlag(CtrlItemType.CompleteVideo)) logicItemType |= LogicItemType.CompleteVideo;
                if (_enum.HasFlag(CtrlItemType.MediaFiles)) logicItemType |= LogicItemType.MediaFiles;
                if (_enum.HasFlag(CtrlItemType.LoMediaFiles)) logicItemType |= LogicItemType.LoMediaFiles;
                if (_enum.HasFlag(CtrlItemType.HiMediaFiles)) logicItemType |= LogicItemType.HiMediaFiles;
                if (_enum.HasFlag(CtrlItemType.FilesToDelete)) logicItemType |= LogicItemType.FilesToDelete;
                if (_enum.HasFlag(CtrlItemType.LoFilesToDelete)) logicItemType |= LogicItemType.LoFilesToDelete;
                if (_enum.HasFlag(CtrlItemType.HiFilesToDelete)) logicItemType |= LogicItemType.HiFilesToDelete;
                if (_enum.HasFlag(CtrlItemType.Lists)) logicItemType |= LogicItemType.Lists;
                if (_enum.HasFlag(CtrlItemType.Channels)) logicItemType |= LogicItemType.Channels;
                if (_enum.HasFlag(CtrlItemType.Archives)) logicItemType |= LogicItemType.Archives;
                if (_enum.HasFlag(CtrlItemType.LRArchives)) logicItemType |= LogicItemType.LRArchives;
                if (_enum.HasFlag(CtrlItemType.Machines)) logicItemType |= LogicItemType.Machines;
                if (_enum.HasFlag(CtrlItemType.Cameras)) logicItemType |= LogicItemType.Cameras;
                if (_enum.HasFlag(CtrlItemType.Devices)) logicItemType |= LogicItemType.Devices;
            }
            catch (Exception _e)
            {
                // After logging, the flags gathered before the failure are still returned, so a
                // partial mask is possible.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicItemType;
        }

        /// <summary>
        /// Reverse of the overload above, with the same rules. The two overloads differ only by
        /// parameter type, so the compiler picks the direction from the argument's enum.
        /// </summary>
        public CtrlItemType ConvertLogicItemType(LogicItemType _enum)
        {
            CtrlItemType ctrlItemType = 0;
            try
            {
                if (_enum.HasFlag(LogicItemType.Clips)) ctrlItemType |= CtrlItemType.Clips;
                if (_enum.HasFlag(LogicItemType.LoClips)) ctrlItemType |= CtrlItemType.LoClips;
                if (_enum.HasFlag(LogicItemType.HiClips)) ctrlItemType |= CtrlItemType.HiClips;
                if (_enum.HasFlag(LogicItemType.CompleteVideo)) ctrlItemType |= CtrlItemType.CompleteVideo;
                if (_enum.HasFlag(LogicItemType.MediaFiles)) ctrlItemType |= CtrlItemType.MediaFiles;
                if (_enum.HasFlag(LogicItemType.LoMediaFiles)) ctrlItemType |= CtrlItemType.LoMediaFiles;
                if (_enum.HasFlag(LogicItemType.HiMediaFiles)) ctrlItemType |= CtrlItemType.HiMediaFiles;
                if (_enum.HasFlag(LogicItemType.FilesToDelete)) ctrlItemType |= CtrlItemType.FilesToDelete;
                if (_enum.HasFlag(LogicItemType.LoFilesToDelete)) ctrlItemType |= CtrlItemType.LoFilesToDelete;
                if (_enum.HasFlag(LogicItemType.HiFilesToDelete)) ctrlItemType |= CtrlItemType.HiFilesToDelete;
                if (_enum.HasFlag(LogicItemType.Lists)) ctrlItemType |= CtrlItemType.Lists;
                if (_enum.HasFlag(LogicItemType.Channels)) ctrlItemType |= CtrlItemType.Channels;
                if (_enum.HasFlag(LogicItemType.Archives)) ctrlItemType |= CtrlItemType.Archives;
                if (_enum.HasFlag(LogicItemType.LRArchives)) ctrlItemType |= CtrlItemType.LRArchives;
                if (_enum.HasFlag(LogicItemType.Machines)) ctrlItemType |= CtrlItemType.Machines;
                if (_enum.HasFlag(LogicItemType.Cameras)) ctrlItemType |= CtrlItemType.Cameras;
                if (_enum.HasFlag(LogicItemType.Devices)) ctrlItemType |= CtrlItemType.Devices;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return ctrlItemType;
        }

        /// <summary>
        /// Uses the same member-by-member flag mapping for field selections, grouped by title,
        /// camera UMID, source machine, NetTCIN and device name. An input of 0 gives 0, and unnamed
        /// bits are dropped.
        /// </summary>
        public LogicField ConvertLogicField(CtrlField _enum)
        {
            LogicField logicField = 0;
            try
            {
                if (_enum.HasFlag(CtrlField.TitleClip)) logicField |= LogicField.TitleClip;
                if (_enum.HasFlag(CtrlField.TitleMedia)) logicField |= LogicField.TitleMedia;
                if (_enum.HasFlag(CtrlField.TitleFilesToDelete)) logicField |= LogicField.TitleFilesToDelete;
                if (_enum.HasFlag(CtrlField.TitleList)) logicField |= LogicField.TitleList;
                if (_enum.HasFlag(CtrlField.TitleArchive)) logicField |= LogicField.TitleArchive;

                if (_enum.HasFlag(CtrlField.CameraUMIDClip)) logicField |= LogicField.CameraUMIDClip;
                if (_enum.HasFlag(CtrlField.CameraUMIDMedia)) logicField |= LogicField.CameraUMIDMedia;
                if (_enum.HasFlag(CtrlField.CameraUMIDFilesToDelete)) logicField |= LogicField.CameraUMIDFilesToDelete;

                if (_enum.HasFlag(CtrlField.FromMachine)) logicField |= LogicField.FromMachine;
                if (_enum.HasFlag(CtrlField.FromMachineNotIngest)) logicField |= LogicField.FromMachineNotIngest;
                if (_enum.HasFlag(CtrlField.FromMachinePeripheral)) logicField |= LogicField.FromMachinePeripheral;
                if (_enum.HasFlag(CtrlField.FromMachinePeripheralDestChl)) logicField |= LogicField.FromMachinePeripheralDestChl;
                if (_enum.HasFlag(CtrlField.FromMachineNotIngestDestChl)) logicField |= LogicField.FromMachineNotIngestDestChl;

                // Each member is tested on its own. Whether a general member such as NetTCIN also
                // carries its per-type variants depends on how the enum values share bits, not on
                // this code.
                if (_enum.HasFlag(CtrlField.NetTCIN)) logicField |= LogicField.NetTCIN;
                if (_enum.HasFlag(CtrlField.NetTCINClip)) logicField |= LogicField.NetTCINClip;
                if (_enum.HasFlag(CtrlField.NetTCINMedia)) logicField |= LogicField.NetTCINMedia;
                if (_enum.HasFlag(CtrlField.NetTCINFilesToDelete)) logicField |= LogicField.NetTCINFilesToDelete;

                if (_enum.HasFlag(CtrlField.DeviceName)) logicField |= LogicField.DeviceName;
                if (_enum.HasFlag(CtrlField.DeviceNameMachine)) logicField |= LogicField.DeviceNameMachine;
                if (_enum.HasFlag(CtrlField.DeviceNameChannel)) logicField |= LogicField.DeviceNameChannel;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            // May be a partial mask if an exception was caught part-way through the checks.
            return logicField;
        }

        /// <summary>
        /// Reverse of the field conversion above, mapping logic field flags back to controller
        /// field flags by the same rules.
        /// </summary>
        public CtrlField ConvertLogicField(LogicField _enum)
        {
            CtrlField ctrlField = 0;
            try
            {
                if (_enum.HasFlag(LogicField.TitleClip)) ctrlField |= CtrlField.TitleClip;
                if (_enum.HasFlag(LogicField.TitleMedia)) ctrlField |= CtrlField.TitleMedia;
                if (_enum.HasFlag(LogicField.TitleFilesToDelete)) ctrlField |= CtrlField.TitleFilesToDelete;
                if (_enum.HasFlag(LogicField.TitleList)) ctrlField |= CtrlField.TitleList;
                if (_enum.HasFlag(LogicField.TitleArchive)) ctrlField |= CtrlField.TitleArchive;

                if (_enum.HasFlag(LogicField.CameraUMIDClip)) ctrlField |= CtrlField.CameraUMIDClip;
                if (_enum.HasFlag(LogicField.CameraUMIDMedia)) ctrlField |= CtrlField.CameraUMIDMedia;
                if (_enum.HasFlag(LogicField.CameraUMIDFilesToDelete)) ctrlField |= CtrlField.CameraUMIDFilesToDelete;

                if (_enum.HasFlag(LogicField.FromMachine)) ctrlField |= CtrlField.FromMachine;
                if (_enum.HasFlag(LogicField.FromMachineNotIngest)) ctrlField |= CtrlField.FromMachineNotIngest;
                if (_enum.HasFlag(LogicField.FromMachinePeripheral)) ctrlField |= CtrlField.FromMachinePeripheral;
                if (_enum.HasFlag(LogicField.FromMachinePeripheralDestChl)) ctrlField |= CtrlField.FromMachinePeripheralDestChl;
                if (_enum.HasFlag(LogicField.FromMachineNotIngestDestChl)) ctrlField |= CtrlField.FromMachineNotIngestDestChl;

                if (_enum.HasFlag(LogicField.NetTCIN)) ctrlField |= CtrlField.NetTCIN;
                if (_enum.HasFlag(LogicField.NetTCINClip)) ctrlField |= CtrlField.NetTCINClip;
                if (_enum.HasFlag(LogicField.NetTCINMedia)) ctrlField |= CtrlField.NetTCINMedia;
                if (_enum.HasFlag(LogicField.NetTCINFilesToDelete)) ctrlField |= CtrlField.NetTCINFilesToDelete;

                if (_enum.HasFlag(LogicField.DeviceName)) ctrlField |= CtrlField.DeviceName;
                if (_enum.HasFlag(LogicField.DeviceNameMachine)) ctrlField |= CtrlField.DeviceNameMachine;
                if (_enum.HasFlag(LogicField.DeviceNameChannel)) ctrlField |= CtrlField.DeviceNameChannel;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return ctrlField;
        }

        /// <summary>
        /// Unlike the flag conversions, result types map one value to one value through a switch.
        /// Any input outside the five named cases, for example an integer cast to the enum, becomes
        /// Update.
        /// </summary>
        public LogicResultType ConvertLogicResultType(CtrlResultType _enum)
        {
            // Initialised to Update so that the fallback also applies when an exception is caught
            // before the switch assigns a value.
            LogicResultType logicRitemType = LogicResultType.Update;
            try
            {
                switch (_enum)
                {
                    case CtrlResultType.InProgress:
                        logicRitemType = LogicResultType.InProgress;
                        break;
                    case CtrlResultType.Initializing:
                        logicRitemType = LogicResultType.Initializing;
                        break;
                    case CtrlResultType.Update:
                        logicRitemType = LogicResultType.Update;
                        break;
                    case CtrlResultType.Finalize:
                        logicRitemType = LogicResultType.Finalize;
                        break;
                    case CtrlResultType.FinalizeAll:
                        logicRitemType = LogicResultType.FinalizeAll;
                        break;
                    // Unknown values map to Update rather than throwing, so callers never see an
                    // out-of-range result.
                    default:
                        logicRitemType = LogicResultType.Update;
                        break;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return logicRitemType;
        }

        /// <summary>
        /// Reverse of the switch above, with the same five pairs and the same Update fallback for
        /// unknown input or a caught exception.
        /// </summary>
        public CtrlResultType ConvertLogicResultType(LogicResultType _enum)
        {
            CtrlResultType ctrlRitemType = CtrlResultType.Update;
            try
            {
                switch (_enum)
                {
                    case LogicResultType.InProgress:
                        ctrlRitemType = CtrlResultType.InProgress;
                        break;
                    case LogicResultType.Initializing:
                        ctrlRitemType = CtrlResultType.Initializing;
                        break;
                    case LogicResultType.Update:
                        ctrlRitemType = CtrlResultType.Update;
                        break;
                    case LogicResultType.Finalize:
                        ctrlRitemType = CtrlResultType.Finalize;
                        break;
                    case LogicResultType.FinalizeAll:
                        ctrlRitemType = CtrlResultType.FinalizeAll;
                        break;
                    default:
                        ctrlRitemType = CtrlResultType.Update;
                        break;
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
            }
            return ctrlRitemType;
        }
        #endregion Have Logic internal
    }
}
