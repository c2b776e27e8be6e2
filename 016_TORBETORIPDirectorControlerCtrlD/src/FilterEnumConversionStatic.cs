/*
 * Translates enum values between the Logic layer's filter and grid types and the Controller
 * layer's matching types, with one method for each direction of most enum pairs. Plain enums go
 * through a switch that copies each listed member to the same-named member on the other side, or
 * to a renamed one in a few places, and returns a preset value when nothing matches. Flag enums
 * are rebuilt bit by bit: each named flag is tested on its own and its counterpart is OR-ed into a
 * result that starts at NONE. The only state is the log category string, so calls are independent
 * and can come in any order. Every method wraps its work in try/catch, sends failures to the
 * shared infrastructure log and returns the value built so far instead of throwing.
 */
using System;
using TORBETOR.IPDirector.Controler.CtrlFilter;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicFilter;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Implements the controller-side conversion interface. Most methods come in pairs whose
    /// switches or flag tests list the same members in both directions, so converting a listed
    /// member from Ctrl to Logic and back gives the starting value.
    /// ConvertLogicElementTypeInCtrlFilterType and the ConvertCtrlElementType overload that takes
    /// CIPRemoteConstants.GridElementType are one-way: no method here converts back from their
    /// results. Changing a member in one direction of a pair without changing the other breaks that
    /// round trip for the member.
    /// </summary>
    internal class FilterEnumConversionStatic : ICtrlFilterEnumConversionStatic
    {
        /// <summary>
        /// Category tag passed as the first argument to every AddError and AddException call below,
        /// so all failures from these conversions are filed under one name in the infrastructure
        /// log. It is the class's only field, and nothing in the class assigns it again.
        /// </summary>
        private string m_LogType = "CtrlData";

        #region Static
        #region ICtrlFilterEnumConversionStatic Member
        /// <summary>
        /// Three-way mapping. SEQUENCE and PLAYLIST copy across by name, and ROOT, together with
        /// any other input, comes out as ROOT. Example: a LogicGridContainerType cast from an
        /// integer that has no named member reaches the default label and returns
        /// CtrlGridContainerType.ROOT, and nothing is logged, so callers cannot tell such an input
        /// apart from a real ROOT.
        /// </summary>
        public CtrlGridContainerType ConvertCtrlGridContainerType(LogicGridContainerType _enum)
        {
            // Preset to ROOT, the same value the default branch gives, so the result after a
            // caught exception matches the fallback for unknown input.
            CtrlGridContainerType typeRet = CtrlGridContainerType.ROOT;
            // The try block covers the whole switch. If anything inside throws, the catch below
            // logs the exception and control still reaches the return with whatever typeRet holds
            // at that moment.
            try
            {
                switch (_enum)
                {
                    case LogicGridContainerType.SEQUENCE:
                        typeRet = CtrlGridContainerType.SEQUENCE;
                        break;
                    case LogicGridContainerType.PLAYLIST:
                        typeRet = CtrlGridContainerType.PLAYLIST;
                        break;
                    // ROOT shares its body with the default label. Listing it makes the mapping
                    // easy to read in full, but taking it out would not change any result.
                    case LogicGridContainerType.ROOT:
                    default:
                        typeRet = CtrlGridContainerType.ROOT;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions go to the global log singleton under m_LogType and are not rethrown.
                // Callers get the preset ROOT back and see no sign that the conversion failed.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Mirror of ConvertCtrlGridContainerType. Ctrl SEQUENCE and PLAYLIST map to their Logic
        /// twins, and everything else maps to LogicGridContainerType.ROOT. Example:
        /// CtrlGridContainerType.PLAYLIST goes to LogicGridContainerType.PLAYLIST, and
        /// ConvertCtrlGridContainerType turns that back into CtrlGridContainerType.PLAYLIST, so
        /// each of the three named members survives a round trip.
        /// </summary>
        public LogicGridContainerType ConvertLogicGridContainerType(CtrlGridContainerType _enum)
        {
            // Same preset as the forward method, so an exception or an unknown input both give
            // ROOT.
            LogicGridContainerType typeRet = LogicGridContainerType.ROOT;
            try
            {
                switch (_enum)
                {
                    case CtrlGridContainerType.SEQUENCE:
                        typeRet = LogicGridContainerType.SEQUENCE;
                        break;
                    case CtrlGridContainerType.PLAYLIST:
                        typeRet = LogicGridContainerType.PLAYLIST;
                        break;
                    // As in the forward method, ROOT and default share one body, so any unnamed
                    // Ctrl value also becomes LogicGridContainerType.ROOT.
                    case CtrlGridContainerType.ROOT:
                    default:
                        typeRet = LogicGridContainerType.ROOT;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives ROOT.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Treats LogicSendToStatus as a bit set rather than a single value. Each of the four named
        /// flags ERROR, PENDING, SUCCESS and WAITING is checked separately, and the matching Ctrl
        /// flag is OR-ed into the result, so several can be set at once. Any input bit not covered
        /// by those four names is dropped. Example: ERROR|WAITING passes the first and fourth tests
        /// and returns CtrlSendToStatus.ERROR|CtrlSendToStatus.WAITING.
        /// </summary>
        public CtrlSendToStatus ConvertCtrlSendToStatus(LogicSendToStatus _enum)
        {
            // Starts at NONE so the result holds only the flags whose tests pass below. The tests
            // are independent, so their order does not change the result.
            CtrlSendToStatus type = CtrlSendToStatus.NONE;
            try
            {
                // The pattern (input & F) == F holds only when every bit of F is present in the
                // input. If a tested member were a combination of bits, it would need all of them.
                // If it were zero, the test would pass for every input.
                if ((_enum & LogicSendToStatus.ERROR) == LogicSendToStatus.ERROR)
                { type |= CtrlSendToStatus.ERROR; }
                if ((_enum & LogicSendToStatus.PENDING) == LogicSendToStatus.PENDING)
                { type |= CtrlSendToStatus.PENDING; }
                if ((_enum & LogicSendToStatus.SUCCESS) == LogicSendToStatus.SUCCESS)
                { type |= CtrlSendToStatus.SUCCESS; }
                if ((_enum & LogicSendToStatus.WAITING) == LogicSendToStatus.WAITING)
                { type |= CtrlSendToStatus.WAITING; }
            }
            catch (System.Exception e)
            {
                // When an exception is caught, the flags gathered so far are returned, which may
                // be only part of the input's set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Reverse of ConvertCtrlSendToStatus, with the same four flags tested in the same order.
        /// Each Ctrl flag present is OR-ed in as its Logic counterpart. Example:
        /// CtrlSendToStatus.PENDING|SUCCESS returns LogicSendToStatus.PENDING|SUCCESS. Converting
        /// that back gives the original, as long as the input holds only these four flags.
        /// </summary>
        public LogicSendToStatus ConvertLogicSendToStatus(CtrlSendToStatus _enum)
        {
            // Starts at NONE, so an input carrying none of the four tested flags returns
            // LogicSendToStatus.NONE.
            LogicSendToStatus type = LogicSendToStatus.NONE;
            try
            {
                // Each test is separate: an input with several flags set has each one carried over
                // in turn.
                if ((_enum & CtrlSendToStatus.ERROR) == CtrlSendToStatus.ERROR)
                { type |= LogicSendToStatus.ERROR; }
                if ((_enum & CtrlSendToStatus.PENDING) == CtrlSendToStatus.PENDING)
                { type |= LogicSendToStatus.PENDING; }
                if ((_enum & CtrlSendToStatus.SUCCESS) == CtrlSendToStatus.SUCCESS)
                { type |= LogicSendToStatus.SUCCESS; }
                if ((_enum & CtrlSendToStatus.WAITING) == CtrlSendToStatus.WAITING)
                { type |= LogicSendToStatus.WAITING; }
            }
            catch (System.Exception e)
            {
                // Logs under the shared category and returns whatever partial flag set had been
                // built.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Maps a filter type onto an element type, not onto CtrlFilterType. FILM gives CLIP, STORY
        /// gives PLAY_LIST, MIXTE gives FOLDER and RUNDOWN gives STREAM. Every other
        /// LogicFilterType, such as FILTER, TEXT, FREE_TEXT, SEQUENCE or INVALID_TYPE, matches no
        /// case and returns the preset ALL without logging. ConvertCtrlFilterType, which keeps the
        /// filter-type names, is the one to use when a CtrlFilterType is wanted.
        /// </summary>
        public CtrlElementType ConvertLogicElementTypeInCtrlFilterType(LogicFilterType _enum)
        {
            // The switch has no default, so ALL is the result for every filter type not listed,
            // and also after a caught exception.
            CtrlElementType typeRet = CtrlElementType.ALL;
            try
            {
                switch (_enum)
                {
                    // The cases are written on one line each. Every one ends in break, so none
                    // falls through into the next.
                    case LogicFilterType.FILM: typeRet = CtrlElementType.CLIP; break;
                    case LogicFilterType.STORY: typeRet = CtrlElementType.PLAY_LIST; break;
                    case LogicFilterType.MIXTE: typeRet = CtrlElementType.FOLDER; break;
                    case LogicFilterType.RUNDOWN: typeRet = CtrlElementType.STREAM; break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives ALL.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Copies ten named element kinds across by name, except SEQUENCE, which becomes
        /// CtrlElementType.STREAM. Values with no case keep the preset CtrlElementType.ALL. These
        /// include LogicElementType.ALL, which ConvertLogicElementType uses as its own preset, and
        /// any integer cast without a name. Example: LogicElementType.SEQUENCE gives STREAM, and
        /// ConvertLogicElementType(STREAM) gives SEQUENCE back, so the pair round-trips.
        /// </summary>
        public CtrlElementType ConvertCtrlElementType(LogicElementType _enum)
        {
            // ALL is the preset and, with no default label, also the answer for every unlisted
            // value.
            CtrlElementType typeRet = CtrlElementType.ALL;
            try
            {
                switch (_enum)
                {
                    case LogicElementType.CLIP:
                        typeRet = CtrlElementType.CLIP;
                        break;
                    // NONE is a listed member and maps to CtrlElementType.NONE, not to the ALL
                    // fallback. The two therefore stay distinct after conversion.
                    case LogicElementType.NONE:
                        typeRet = CtrlElementType.NONE;
                        break;
                    case LogicElementType.PLAY_LIST:
                        typeRet = CtrlElementType.PLAY_LIST;
                        break;
                    case LogicElementType.ANY:
                        typeRet = CtrlElementType.ANY;
                        break;
                    case LogicElementType.GROUP:
                        typeRet = CtrlElementType.GROUP;
                        break;
                    case LogicElementType.LIVE:
                        typeRet = CtrlElementType.LIVE;
                        break;
                    case LogicElementType.PROGRAM:
                        typeRet = CtrlElementType.PROGRAM;
                        break;
                    // This case and the STREAM case in ConvertLogicElementType form the only
                    // renamed pair among the element conversions. Changing one without the other
                    // breaks the round trip for this member.
                    case LogicElementType.SEQUENCE:
                        typeRet = CtrlElementType.STREAM;
                        break;
                    case LogicElementType.FILE:
                        typeRet = CtrlElementType.FILE;
                        break;
                    case LogicElementType.FOLDER:
                        typeRet = CtrlElementType.FOLDER;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged under m_LogType. The method still returns typeRet, which is ALL unless a
                // case had already assigned it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return typeRet;
        }
        /// <summary>
        /// Same mapping as the LogicElementType overload, but the source is the GridElementType
        /// nested in CIPRemoteConstants. SEQUENCE again becomes STREAM. Unlike that overload, this
        /// one has an explicit default that sets ALL, which gives the same result as leaving the
        /// preset. C# picks between the two overloads from the static type of the argument. No
        /// method here converts a CtrlElementType back to GridElementType.
        /// </summary>
        public CtrlElementType ConvertCtrlElementType(CIPRemoteConstants.GridElementType _enum)
        {
            // Preset to ALL, which is also the value the explicit default assigns.
            CtrlElementType typeRet = CtrlElementType.ALL;
            try
            {
                switch (_enum)
                {
                    case CIPRemoteConstants.GridElementType.CLIP:
                        typeRet = CtrlElementType.CLIP;
                        break;
                    case CIPRemoteConstants.GridElementType.NONE:
                        typeRet = CtrlElementType.NONE;
                        break;
                    case CIPRemoteConstants.GridElementType.PLAY_LIST:
                        typeRet = CtrlElementType.PLAY_LIST;
                        break;
                    case CIPRemoteConstants.GridElementType.ANY:
                        typeRet = CtrlElementType.ANY;
                        break;
                    case CIPRemoteConstants.GridElementType.GROUP:
                        typeRet = CtrlElementType.GROUP;
                        break;
                    case CIPRemoteConstants.GridElementType.LIVE:
                        typeRet = CtrlElementType.LIVE;
                        break;
                    case CIPRemoteConstants.GridElementType.PROGRAM:
                        typeRet = CtrlElementType.PROGRAM;
                        break;
                    // Renamed the same way as in the LogicElementType overload, so both sources
                    // give STREAM for their SEQUENCE member.
                    case CIPRemoteConstants.GridElementType.SEQUENCE:
                        typeRet = CtrlElementType.STREAM;
                        break;
                    case CIPRemoteConstants.GridElementType.FILE:
                        typeRet = CtrlElementType.FILE;
                        break;
                    case CIPRemoteConstants.GridElementType.FOLDER:
                        typeRet = CtrlElementType.FOLDER;
                        break;
                    // Makes the fallback visible. With or without it, an unlisted GridElementType
                    // returns ALL and nothing is logged.
                    default:
                        typeRet = CtrlElementType.ALL;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives ALL.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return typeRet;
        }
        /// <summary>
        /// Inverse of ConvertCtrlElementType(LogicElementType). The ten Ctrl members listed map to
        /// their Logic partners, and STREAM becomes LogicElementType.SEQUENCE. CtrlElementType.ALL
        /// has no case, so it, and any other unlisted value, keeps the preset LogicElementType.ALL.
        /// Example: CtrlElementType.ALL returns LogicElementType.ALL, and the forward method turns
        /// that back into CtrlElementType.ALL, so ALL round-trips through the two presets.
        /// </summary>
        public LogicElementType ConvertLogicElementType(CtrlElementType _enum)
        {
            // Preset to ALL, so unlisted members and a caught exception both return
            // LogicElementType.ALL.
            LogicElementType typeRet = LogicElementType.ALL;
            try
            {
                switch (_enum)
                {
                    case CtrlElementType.CLIP:
                        typeRet = LogicElementType.CLIP;
                        break;
                    case CtrlElementType.NONE:
                        typeRet = LogicElementType.NONE;
                        break;
                    case CtrlElementType.PLAY_LIST:
                        typeRet = LogicElementType.PLAY_LIST;
                        break;
                    case CtrlElementType.ANY:
                        typeRet = LogicElementType.ANY;
                        break;
                    case CtrlElementType.GROUP:
                        typeRet = LogicElementType.GROUP;
                        break;
                    case CtrlElementType.LIVE:
                        typeRet = LogicElementType.LIVE;
                        break;
                    case CtrlElementType.PROGRAM:
                        typeRet = LogicElementType.PROGRAM;
                        break;
                    // The reverse half of the renamed pair. Keep it in step with the SEQUENCE case
                    // in both ConvertCtrlElementType overloads.
                    case CtrlElementType.STREAM:
                        typeRet = LogicElementType.SEQUENCE;
                        break;
                    case CtrlElementType.FILE:
                        typeRet = LogicElementType.FILE;
                        break;
                    case CtrlElementType.FOLDER:
                        typeRet = LogicElementType.FOLDER;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives the value assigned so far, ALL by
                // default.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return typeRet;
        }
        /// <summary>
        /// Maps each LogicColumnName member to the Ctrl member spelled the same way. The long case
        /// list is one-to-one, with no renames. Unlike the smaller switches, an unmatched value is
        /// not silent: the default records an error through AddError, and the method returns
        /// INVALID_COLUMN_NAME. A member added to LogicColumnName needs a case here, and a matching
        /// one in ConvertLogicColumnName, or it is reported as a failed conversion and comes out as
        /// INVALID_COLUMN_NAME.
        /// </summary>
        public CtrlColumnName ConvertCtrlColumnName(LogicColumnName _enum)
        {
            // Preset to INVALID_COLUMN_NAME. This is the value returned from the logging default
            // and after a caught exception.
            CtrlColumnName typeRet = CtrlColumnName.INVALID_COLUMN_NAME;
            try
            {
                switch (_enum)
                {
                    // INVALID_WIDTH and INVALID_COLUMN_NAME are ordinary members here. Passing
                    // either converts normally and logs nothing; only values without a case reach
                    // the default branch.
                    case LogicColumnName.INVALID_WIDTH:
                        typeRet = CtrlColumnName.INVALID_WIDTH;
                        break;
                    case LogicColumnName.INVALID_COLUMN_NAME:
                        typeRet = CtrlColumnName.INVALID_COLUMN_NAME;
                        break;
                    // Tittle and Title are separate members, and each maps to its own spelling.
                    // Renaming or merging one means changing both enums and both column-name
                    // switches together, or the conversion falls to the default and logs an error.
                    case LogicColumnName.Tittle:
                        typeRet = CtrlColumnName.Tittle;
                        break;
                    case LogicColumnName.Title:
                        typeRet = CtrlColumnName.Title;
                        break;
                    case LogicColumnName.Status:
                        typeRet = CtrlColumnName.Status;
                        break;
                    case LogicColumnName.Type:
                        typeRet = CtrlColumnName.Type;
                        break;
                    case LogicColumnName.Owner:
                        typeRet = CtrlColumnName.Owner;
                        break;
                    case LogicColumnName.Origin:
                        typeRet = CtrlColumnName.Origin;
                        break;
                    case LogicColumnName.Creation:
                        typeRet = CtrlColumnName.Creation;
                        break;
                    // The timestamp-like names here are copied by name only. This switch carries
                    // no value or type information, which ConvertCtrlColumnType handles
                    // separately.
                    case LogicColumnName.Last_update:
                        typeRet = CtrlColumnName.Last_update;
                        break;
                    case LogicColumnName.Last_export:
                        typeRet = CtrlColumnName.Last_export;
                        break;
                    case LogicColumnName.Backuped:
                        typeRet = CtrlColumnName.Backuped;
                        break;
                    case LogicColumnName.Starting_point:
                        typeRet = CtrlColumnName.Starting_point;
                        break;
                    case LogicColumnName.Out_point:
                        typeRet = CtrlColumnName.Out_point;
                        break;
                    // Each name maps to its identical twin. Nothing in these cases relates a
                    // column name to the flag values handled by ConvertCtrlDetectFormatType.
                    case LogicColumnName.Detected_image_format:
                        typeRet = CtrlColumnName.Detected_image_format;
                        break;
                    case LogicColumnName.Detected_audio_format:
                        typeRet = CtrlColumnName.Detected_audio_format;
                        break;
                    case LogicColumnName.Projec_name:
                        typeRet = CtrlColumnName.Projec_name;
                        break;
                    case LogicColumnName.Content:
                        typeRet = CtrlColumnName.Content;
                        break;
                    case LogicColumnName.Obid:
                        typeRet = CtrlColumnName.Obid;
                        break;
                    case LogicColumnName.Number_of_medias:
                        typeRet = CtrlColumnName.Number_of_medias;
                        break;
                    case LogicColumnName.Source:
                        typeRet = CtrlColumnName.Source;
                        break;
                    case LogicColumnName.Monitor:
                        typeRet = CtrlColumnName.Monitor;
                        break;
                    case LogicColumnName.Free_text2:
                        typeRet = CtrlColumnName.Free_text2;
                        break;
                    // Format here and the lower-case format further down are different members,
                    // because C# identifiers are case-sensitive. Each has its own case, and
                    // dropping either one would send that member to the logging default.
                    case LogicColumnName.Format:
                        typeRet = CtrlColumnName.Format;
                        break;
                    case LogicColumnName.Aspect_ratio:
                        typeRet = CtrlColumnName.Aspect_ratio;
                        break;
                    case LogicColumnName.Scan_mode:
                        typeRet = CtrlColumnName.Scan_mode;
                        break;
                    case LogicColumnName.Image_coding:
                        typeRet = CtrlColumnName.Image_coding;
                        break;
                    case LogicColumnName.Compression_mode:
                        typeRet = CtrlColumnName.Compression_mode;
                        break;
                    case LogicColumnName.Compression_ratio:
                        typeRet = CtrlColumnName.Compression_ratio;
                        break;
                    case LogicColumnName.Rendering_Status:
                        typeRet = CtrlColumnName.Rendering_Status;
                        break;
                    case LogicColumnName.Audio_track_number:
                        typeRet = CtrlColumnName.Audio_track_number;
                        break;
                    // Audio_0 through Audio_15 are sixteen consecutive cases, one per numbered
                    // member. A new numbered audio column needs its own case in both directions;
                    // otherwise it is logged as a failed conversion and returned as
                    // INVALID_COLUMN_NAME.
                    case LogicColumnName.Audio_0:
                        typeRet = CtrlColumnName.Audio_0;
                        break;
                    case LogicColumnName.Audio_1:
                        typeRet = CtrlColumnName.Audio_1;
                        break;
                    case LogicColumnName.Audio_2:
                        typeRet = CtrlColumnName.Audio_2;
                        break;
                    case LogicColumnName.Audio_3:
                        typeRet = CtrlColumnName.Audio_3;
                        break;
                    case LogicColumnName.Audio_4:
                        typeRet = CtrlColumnName.Audio_4;
                        break;
                    case LogicColumnName.Audio_5:
                        typeRet = CtrlColumnName.Audio_5;
                        break;
                    case LogicColumnName.Audio_6:
                        typeRet = CtrlColumnName.Audio_6;
                        break;
                    case LogicColumnName.Audio_7:
                        typeRet = CtrlColumnName.Audio_7;
                        break;
                    case LogicColumnName.Audio_8:
                        typeRet = CtrlColumnName.Audio_8;
                        break;
                    case LogicColumnName.Audio_9:
                        typeRet = CtrlColumnName.Audio_9;
                        break;
                    case LogicColumnName.Audio_10:
                        typeRet = CtrlColumnName.Audio_10;
                        break;
                    case LogicColumnName.Audio_11:
                        typeRet = CtrlColumnName.Audio_11;
                        break;
                    case LogicColumnName.Audio_12:
                        typeRet = CtrlColumnName.Audio_12;
                        break;
                    case LogicColumnName.Audio_13:
                        typeRet = CtrlColumnName.Audio_13;
                        break;
                    case LogicColumnName.Audio_14:
                        typeRet = CtrlColumnName.Audio_14;
                        break;
                    case LogicColumnName.Audio_15:
                        typeRet = CtrlColumnName.Audio_15;
                        break;
                    // VTRMode and Pythie are copied by their exact names, like every other case in
                    // this switch.
                    case LogicColumnName.VTRMode:
                        typeRet = CtrlColumnName.VTRMode;
                        break;
                    case LogicColumnName.Pythie:
                        typeRet = CtrlColumnName.Pythie;
                        break;
                    // From machineOwner to microZone the members use lower camel case. The switch
                    // still matches them by exact spelling, so keeping the casing identical in
                    // both enums is required for these cases to compile.
                    case LogicColumnName.machineOwner:
                        typeRet = CtrlColumnName.machineOwner;
                        break;
                    case LogicColumnName.fileSize:
                        typeRet = CtrlColumnName.fileSize;
                        break;
                    case LogicColumnName.format:
                        typeRet = CtrlColumnName.format;
                        break;
                    case LogicColumnName.description:
                        typeRet = CtrlColumnName.description;
                        break;
                    case LogicColumnName.id:
                        typeRet = CtrlColumnName.id;
                        break;
                    case LogicColumnName.macroZone:
                        typeRet = CtrlColumnName.macroZone;
                        break;
                    case LogicColumnName.microZone:
                        typeRet = CtrlColumnName.microZone;
                        break;
                    // The mmg_-prefixed cases from here on form blocks by their second token, such
                    // as APT, WHB, PRV, SCF and DVE. C# does not care about case order, but
                    // keeping the same order as ConvertLogicColumnName makes a missing member easy
                    // to spot when the two lists are compared.
                    case LogicColumnName.mmg_APT_MODE:
                        typeRet = CtrlColumnName.mmg_APT_MODE;
                        break;
                    case LogicColumnName.mmg_APT_APERTURE_VSU:
                        typeRet = CtrlColumnName.mmg_APT_APERTURE_VSU;
                        break;
                    case LogicColumnName.mmg_APT_SKIN_THSAP:
                        typeRet = CtrlColumnName.mmg_APT_SKIN_THSAP;
                        break;
                    case LogicColumnName.mmg_APT_SKIN_PHI:
                        typeRet = CtrlColumnName.mmg_APT_SKIN_PHI;
                        break;
                    case LogicColumnName.mmg_APT_SKIN_GAIN:
                        typeRet = CtrlColumnName.mmg_APT_SKIN_GAIN;
                        break;
                    case LogicColumnName.mmg_APT_SKIN_WIDTH:
                        typeRet = CtrlColumnName.mmg_APT_SKIN_WIDTH;
                        break;
                    case LogicColumnName.mmg_APT_SKIN_CR:
                        typeRet = CtrlColumnName.mmg_APT_SKIN_CR;
                        break;
                    case LogicColumnName.mmg_APT_REDUC:
                        typeRet = CtrlColumnName.mmg_APT_REDUC;
                        break;
                    case LogicColumnName.mmg_APT_SKIP:
                        typeRet = CtrlColumnName.mmg_APT_SKIP;
                        break;
                    // The LAYER3, LAYER2 and LAYER1 groups each have the same five suffixes:
                    // USER3, USER2, LEVEL, FQ and BW. That makes fifteen cases in all, each
                    // matched by its full name.
                    case LogicColumnName.mmg_APT_LAYER3_USER3:
                        typeRet = CtrlColumnName.mmg_APT_LAYER3_USER3;
                        break;
                    case LogicColumnName.mmg_APT_LAYER3_USER2:
                        typeRet = CtrlColumnName.mmg_APT_LAYER3_USER2;
                        break;
                    case LogicColumnName.mmg_APT_LAYER3_LEVEL:
                        typeRet = CtrlColumnName.mmg_APT_LAYER3_LEVEL;
                        break;
                    case LogicColumnName.mmg_APT_LAYER3_FQ:
                        typeRet = CtrlColumnName.mmg_APT_LAYER3_FQ;
                        break;
                    case LogicColumnName.mmg_APT_LAYER3_BW:
                        typeRet = CtrlColumnName.mmg_APT_LAYER3_BW;
                        break;
                    case LogicColumnName.mmg_APT_LAYER2_USER3:
                        typeRet = CtrlColumnName.mmg_APT_LAYER2_USER3;
                        break;
                    case LogicColumnName.mmg_APT_LAYER2_USER2:
                        typeRet = CtrlColumnName.mmg_APT_LAYER2_USER2;
                        break;
                    case LogicColumnName.mmg_APT_LAYER2_LEVEL:
                        typeRet = CtrlColumnName.mmg_APT_LAYER2_LEVEL;
                        break;
                    case LogicColumnName.mmg_APT_LAYER2_FQ:
                        typeRet = CtrlColumnName.mmg_APT_LAYER2_FQ;
                        break;
                    case LogicColumnName.mmg_APT_LAYER2_BW:
                        typeRet = CtrlColumnName.mmg_APT_LAYER2_BW;
                        break;
                    case LogicColumnName.mmg_APT_LAYER1_USER3:
                        typeRet = CtrlColumnName.mmg_APT_LAYER1_USER3;
                        break;
                    case LogicColumnName.mmg_APT_LAYER1_USER2:
                        typeRet = CtrlColumnName.mmg_APT_LAYER1_USER2;
                        break;
                    case LogicColumnName.mmg_APT_LAYER1_LEVEL:
                        typeRet = CtrlColumnName.mmg_APT_LAYER1_LEVEL;
                        break;
                    case LogicColumnName.mmg_APT_LAYER1_FQ:
                        typeRet = CtrlColumnName.mmg_APT_LAYER1_FQ;
                        break;
                    case LogicColumnName.mmg_APT_LAYER1_BW:
                        typeRet = CtrlColumnName.mmg_APT_LAYER1_BW;
                        break;
                    case LogicColumnName.mmg_APT_COLOR:
                        typeRet = CtrlColumnName.mmg_APT_COLOR;
                        break;
                    // The mmg_WHB_ block starts here and runs through mmg_WHB_MISCWR. MISCRW and
                    // MISCWR differ only in letter order and are separate members with separate
                    // cases.
                    case LogicColumnName.mmg_WHB_SELVIDEOQC:
                        typeRet = CtrlColumnName.mmg_WHB_SELVIDEOQC;
                        break;
                    case LogicColumnName.mmg_WHB_MATRIX:
                        typeRet = CtrlColumnName.mmg_WHB_MATRIX;
                        break;
                    case LogicColumnName.mmg_WHB_BLOCK:
                        typeRet = CtrlColumnName.mmg_WHB_BLOCK;
                        break;
                    case LogicColumnName.mmg_WHB_CAMERAID:
                        typeRet = CtrlColumnName.mmg_WHB_CAMERAID;
                        break;
                    case LogicColumnName.mmg_WHB_COLORTEMP:
                        typeRet = CtrlColumnName.mmg_WHB_COLORTEMP;
                        break;
                    case LogicColumnName.mmg_WHB_FILT4500:
                        typeRet = CtrlColumnName.mmg_WHB_FILT4500;
                        break;
                    case LogicColumnName.mmg_WHB_APERTGAIN:
                        typeRet = CtrlColumnName.mmg_WHB_APERTGAIN;
                        break;
                    case LogicColumnName.mmg_WHB_USRINFO:
                        typeRet = CtrlColumnName.mmg_WHB_USRINFO;
                        break;
                    case LogicColumnName.mmg_WHB_MATRIXID:
                        typeRet = CtrlColumnName.mmg_WHB_MATRIXID;
                        break;
                    case LogicColumnName.mmg_WHB_DTMCFGID:
                        typeRet = CtrlColumnName.mmg_WHB_DTMCFGID;
                        break;
                    case LogicColumnName.mmg_WHB_CAMSPEED:
                        typeRet = CtrlColumnName.mmg_WHB_CAMSPEED;
                        break;
                    case LogicColumnName.mmg_WHB_FILT3200:
                        typeRet = CtrlColumnName.mmg_WHB_FILT3200;
                        break;
                    case LogicColumnName.mmg_WHB_SYNCPALDAY:
                        typeRet = CtrlColumnName.mmg_WHB_SYNCPALDAY;
                        break;
                    case LogicColumnName.mmg_WHB_MISCRW:
                        typeRet = CtrlColumnName.mmg_WHB_MISCRW;
                        break;
                    case LogicColumnName.mmg_WHB_MISCWR:
                        typeRet = CtrlColumnName.mmg_WHB_MISCWR;
                        break;
                    // The mmg_PRV_ members are not kept together. They appear here, again after
                    // the mmg_SCF_ block, and several more times further down, with other prefixes
                    // in between.
                    case LogicColumnName.mmg_PRV_XX3D:
                        typeRet = CtrlColumnName.mmg_PRV_XX3D;
                        break;
                    case LogicColumnName.mmg_PRV_XZOOM:
                        typeRet = CtrlColumnName.mmg_PRV_XZOOM;
                        break;
                    case LogicColumnName.mmg_PRV_XZOOM8:
                        typeRet = CtrlColumnName.mmg_PRV_XZOOM8;
                        break;
                    case LogicColumnName.mmg_PRV_FLA_LINE16:
                        typeRet = CtrlColumnName.mmg_PRV_FLA_LINE16;
                        break;
                    case LogicColumnName.mmg_PRV_VN0:
                        typeRet = CtrlColumnName.mmg_PRV_VN0;
                        break;
                    case LogicColumnName.mmg_PRV_VN1:
                        typeRet = CtrlColumnName.mmg_PRV_VN1;
                        break;
                    case LogicColumnName.mmg_PRV_VN2:
                        typeRet = CtrlColumnName.mmg_PRV_VN2;
                        break;
                    case LogicColumnName.mmg_PRV_FLAF:
                        typeRet = CtrlColumnName.mmg_PRV_FLAF;
                        break;
                    // mmg_draw, mmg_draw1, mmg_draw2 and mmg_draw3 are spread through the list
                    // rather than grouped. Each is matched by its exact name.
                    case LogicColumnName.mmg_draw:
                        typeRet = CtrlColumnName.mmg_draw;
                        break;
                    case LogicColumnName.mmg_FREEZE:
                        typeRet = CtrlColumnName.mmg_FREEZE;
                        break;
                    // The three mmg_PLL_ cases run in descending suffix order, 2, 1, 0. The
                    // reverse switch uses the same order.
                    case LogicColumnName.mmg_PLL_OFF2:
                        typeRet = CtrlColumnName.mmg_PLL_OFF2;
                        break;
                    case LogicColumnName.mmg_PLL_OFF1:
                        typeRet = CtrlColumnName.mmg_PLL_OFF1;
                        break;
                    case LogicColumnName.mmg_PLL_OFF0:
                        typeRet = CtrlColumnName.mmg_PLL_OFF0;
                        break;
                    case LogicColumnName.mmg_PRV_INTERLACED:
                        typeRet = CtrlColumnName.mmg_PRV_INTERLACED;
                        break;
                    case LogicColumnName.mmg_PRV_PSF:
                        typeRet = CtrlColumnName.mmg_PRV_PSF;
                        break;
                    // The mmg_REF_ names use a lower-case user suffix, unlike the USER suffixes in
                    // the APT block. Both enums must keep that exact casing for these cases to
                    // match.
                    case LogicColumnName.mmg_REF_user3:
                        typeRet = CtrlColumnName.mmg_REF_user3;
                        break;
                    case LogicColumnName.mmg_REF_user2:
                        typeRet = CtrlColumnName.mmg_REF_user2;
                        break;
                    case LogicColumnName.mmg_REF_user1:
                        typeRet = CtrlColumnName.mmg_REF_user1;
                        break;
                    // UInt32 is a column name here and also a column type in
                    // ConvertCtrlColumnType. They belong to different enums and have no link to
                    // each other in this code.
                    case LogicColumnName.UInt32:
                        typeRet = CtrlColumnName.UInt32;
                        break;
                    // The mmg_SCF_ block runs from here through mmg_SCF_TX_SEL, with FIL, BP, LUT,
                    // ECHO and other sub-groups. Each is a plain copy to the Ctrl member of the
                    // same name.
                    case LogicColumnName.mmg_SCF_FIL_P_PASS:
                        typeRet = CtrlColumnName.mmg_SCF_FIL_P_PASS;
                        break;
                    case LogicColumnName.mmg_SCF_FIL_SEL:
                        typeRet = CtrlColumnName.mmg_SCF_FIL_SEL;
                        break;
                    case LogicColumnName.mmg_SCF_FIL_MODE:
                        typeRet = CtrlColumnName.mmg_SCF_FIL_MODE;
                        break;
                    case LogicColumnName.mmg_SCF_FIL_MODE1:
                        typeRet = CtrlColumnName.mmg_SCF_FIL_MODE1;
                        break;
                    case LogicColumnName.mmg_SCF_FIL_MODE0:
                        typeRet = CtrlColumnName.mmg_SCF_FIL_MODE0;
                        break;
                    case LogicColumnName.mmg_SCF_FIL_TYPE:
                        typeRet = CtrlColumnName.mmg_SCF_FIL_TYPE;
                        break;
                    case LogicColumnName.mmg_SCF_BP_CHANNEL_B:
                        typeRet = CtrlColumnName.mmg_SCF_BP_CHANNEL_B;
                        break;
                    case LogicColumnName.mmg_SCF_BP_CHANNEL_G:
                        typeRet = CtrlColumnName.mmg_SCF_BP_CHANNEL_G;
                        break;
                    case LogicColumnName.mmg_SCF_BP_CHANNEL_R:
                        typeRet = CtrlColumnName.mmg_SCF_BP_CHANNEL_R;
                        break;
                    case LogicColumnName.mmg_SCF_BP_CHANNEL_SEPARATION:
                        typeRet = CtrlColumnName.mmg_SCF_BP_CHANNEL_SEPARATION;
                        break;
                    case LogicColumnName.mmg_SCF_BP_MODE:
                        typeRet = CtrlColumnName.mmg_SCF_BP_MODE;
                        break;
                    case LogicColumnName.mmg_SCF_BP_LUMA_WIDTH:
                        typeRet = CtrlColumnName.mmg_SCF_BP_LUMA_WIDTH;
                        break;
                    case LogicColumnName.mmg_SCF_BP_LUMA_FREQUENCY:
                        typeRet = CtrlColumnName.mmg_SCF_BP_LUMA_FREQUENCY;
                        break;
                    case LogicColumnName.mmg_SCF_BP_LUMA_CNA1:
                        typeRet = CtrlColumnName.mmg_SCF_BP_LUMA_CNA1;
                        break;
                    case LogicColumnName.mmg_SCF_LUT_LOW_MODE1:
                        typeRet = CtrlColumnName.mmg_SCF_LUT_LOW_MODE1;
                        break;
                    case LogicColumnName.mmg_SCF_LUT_LOW_MODE0:
                        typeRet = CtrlColumnName.mmg_SCF_LUT_LOW_MODE0;
                        break;
                    case LogicColumnName.mmg_SCF_ECHO_DELAY:
                        typeRet = CtrlColumnName.mmg_SCF_ECHO_DELAY;
                        break;
                    case LogicColumnName.mmg_SCF_ECHO_CHROM:
                        typeRet = CtrlColumnName.mmg_SCF_ECHO_CHROM;
                        break;
                    case LogicColumnName.mmg_SCF_ECHO_MODE:
                        typeRet = CtrlColumnName.mmg_SCF_ECHO_MODE;
                        break;
                    case LogicColumnName.mmg_SCF_ECHO_VALUE:
                        typeRet = CtrlColumnName.mmg_SCF_ECHO_VALUE;
                        break;
                    case LogicColumnName.mmg_SCF_ECHO_FRAME:
                        typeRet = CtrlColumnName.mmg_SCF_ECHO_FRAME;
                        break;
                    case LogicColumnName.mmg_SCF_ECHO_DL:
                        typeRet = CtrlColumnName.mmg_SCF_ECHO_DL;
                        break;
                    case LogicColumnName.mmg_SCF_YUV_SEL:
                        typeRet = CtrlColumnName.mmg_SCF_YUV_SEL;
                        break;
                    case LogicColumnName.mmg_SCF_OUT_MODE:
                        typeRet = CtrlColumnName.mmg_SCF_OUT_MODE;
                        break;
                    case LogicColumnName.mmg_SCF_IN_MODE:
                        typeRet = CtrlColumnName.mmg_SCF_IN_MODE;
                        break;
                    case LogicColumnName.mmg_SCF_TX_SEL:
                        typeRet = CtrlColumnName.mmg_SCF_TX_SEL;
                        break;
                    case LogicColumnName.mmg_REC_DSPIN:
                        typeRet = CtrlColumnName.mmg_REC_DSPIN;
                        break;
                    case LogicColumnName.mmg_PRV_STEREO_ADDSUB:
                        typeRet = CtrlColumnName.mmg_PRV_STEREO_ADDSUB;
                        break;
                    case LogicColumnName.mmg_PRV_TALLY:
                        typeRet = CtrlColumnName.mmg_PRV_TALLY;
                        break;
                    case LogicColumnName.mmg_PRV_COLOR:
                        typeRet = CtrlColumnName.mmg_PRV_COLOR;
                        break;
                    case LogicColumnName.mmg_draw1:
                        typeRet = CtrlColumnName.mmg_draw1;
                        break;
                    case LogicColumnName.mmg_PRV_S3D_RIGHT:
                        typeRet = CtrlColumnName.mmg_PRV_S3D_RIGHT;
                        break;
                    case LogicColumnName.mmg_PRV_STEREO:
                        typeRet = CtrlColumnName.mmg_PRV_STEREO;
                        break;
                    case LogicColumnName.mmg_PRV_13F:
                        typeRet = CtrlColumnName.mmg_PRV_13F;
                        break;
                    case LogicColumnName.mmg_PRV_ACE:
                        typeRet = CtrlColumnName.mmg_PRV_ACE;
                        break;
                    case LogicColumnName.mmg_PRV_MASK:
                        typeRet = CtrlColumnName.mmg_PRV_MASK;
                        break;
                    case LogicColumnName.mmg_PRV_RECT:
                        typeRet = CtrlColumnName.mmg_PRV_RECT;
                        break;
                    case LogicColumnName.mmg_DVE_TRACK:
                        typeRet = CtrlColumnName.mmg_DVE_TRACK;
                        break;
                    case LogicColumnName.mmg_DVE_DROP_REPEAT:
                        typeRet = CtrlColumnName.mmg_DVE_DROP_REPEAT;
                        break;
                    case LogicColumnName.mmg_DVE_PATTERN:
                        typeRet = CtrlColumnName.mmg_DVE_PATTERN;
                        break;
                    // UInt0 sits among the mmg_DVE_ cases but, like UInt32, is simply copied by
                    // name.
                    case LogicColumnName.UInt0:
                        typeRet = CtrlColumnName.UInt0;
                        break;
                    case LogicColumnName.mmg_DVE_FILTER:
                        typeRet = CtrlColumnName.mmg_DVE_FILTER;
                        break;
                    case LogicColumnName.mmg_PRV_FULLSCRN:
                        typeRet = CtrlColumnName.mmg_PRV_FULLSCRN;
                        break;
                    case LogicColumnName.mmg_PRV_CORNER:
                        typeRet = CtrlColumnName.mmg_PRV_CORNER;
                        break;
                    case LogicColumnName.mmg_PRV_ACTIVE_PREVIEW:
                        typeRet = CtrlColumnName.mmg_PRV_ACTIVE_PREVIEW;
                        break;
                    case LogicColumnName.mmg_draw2:
                        typeRet = CtrlColumnName.mmg_draw2;
                        break;
                    case LogicColumnName.mmg_PRV_ALPHA:
                        typeRet = CtrlColumnName.mmg_PRV_ALPHA;
                        break;
                    case LogicColumnName.mmg_REC_MULTI:
                        typeRet = CtrlColumnName.mmg_REC_MULTI;
                        break;
                    case LogicColumnName.mmg_REC_PROTECT:
                        typeRet = CtrlColumnName.mmg_REC_PROTECT;
                        break;
                    case LogicColumnName.mmg_REC_LOOP:
                        typeRet = CtrlColumnName.mmg_REC_LOOP;
                        break;
                    case LogicColumnName.mmg_PRV_MIXING:
                        typeRet = CtrlColumnName.mmg_PRV_MIXING;
                        break;
                    case LogicColumnName.mmg_PRV_MON3_CHANNEL:
                        typeRet = CtrlColumnName.mmg_PRV_MON3_CHANNEL;
                        break;
                    case LogicColumnName.mmg_PRV_MON2_CHANNEL:
                        typeRet = CtrlColumnName.mmg_PRV_MON2_CHANNEL;
                        break;
                    case LogicColumnName.mmg_PRV_MON1_CHANNEL:
                        typeRet = CtrlColumnName.mmg_PRV_MON1_CHANNEL;
                        break;
                    case LogicColumnName.mmg_PRV_AUTO_PREVIEW:
                        typeRet = CtrlColumnName.mmg_PRV_AUTO_PREVIEW;
                        break;
                    case LogicColumnName.mmg_PRV_FRONT3:
                        typeRet = CtrlColumnName.mmg_PRV_FRONT3;
                        break;
                    case LogicColumnName.mmg_PRV_FRONT2:
                        typeRet = CtrlColumnName.mmg_PRV_FRONT2;
                        break;
                    case LogicColumnName.mmg_PRV_FRONT1:
                        typeRet = CtrlColumnName.mmg_PRV_FRONT1;
                        break;
                    case LogicColumnName.mmg_PRV_LFILLIN:
                        typeRet = CtrlColumnName.mmg_PRV_LFILLIN;
                        break;
                    // mmg_KEY_DVEKEY_HOLD is the only KEY-prefixed case, and
                    // mmg_CC_HSV_COLOR_DECODE and mmg_CC_HSV_MODE below are the only CC ones. All
                    // map one-to-one.
                    case LogicColumnName.mmg_KEY_DVEKEY_HOLD:
                        typeRet = CtrlColumnName.mmg_KEY_DVEKEY_HOLD;
                        break;
                    case LogicColumnName.mmg_PRV_KEY:
                        typeRet = CtrlColumnName.mmg_PRV_KEY;
                        break;
                    case LogicColumnName.mmg_PRV_AUTO_TRANS:
                        typeRet = CtrlColumnName.mmg_PRV_AUTO_TRANS;
                        break;
                    case LogicColumnName.mmg_draw3:
                        typeRet = CtrlColumnName.mmg_draw3;
                        break;
                    case LogicColumnName.mmg_CC_HSV_COLOR_DECODE:
                        typeRet = CtrlColumnName.mmg_CC_HSV_COLOR_DECODE;
                        break;
                    case LogicColumnName.mmg_CC_HSV_MODE:
                        typeRet = CtrlColumnName.mmg_CC_HSV_MODE;
                        break;
                    // The unprefixed upper-case names from SPOT_IN_ENABLE through GPI_APPLCHAN
                    // close the list. After GPI_APPLCHAN, any value not yet matched goes to the
                    // default branch.
                    case LogicColumnName.SPOT_IN_ENABLE:
                        typeRet = CtrlColumnName.SPOT_IN_ENABLE;
                        break;
                    case LogicColumnName.WHB_ON:
                        typeRet = CtrlColumnName.WHB_ON;
                        break;
                    case LogicColumnName.SPOT_OUT_ENABLE:
                        typeRet = CtrlColumnName.SPOT_OUT_ENABLE;
                        break;
                    case LogicColumnName.BLK_ON:
                        typeRet = CtrlColumnName.BLK_ON;
                        break;
                    case LogicColumnName.PRV_XOFF:
                        typeRet = CtrlColumnName.PRV_XOFF;
                        break;
                    case LogicColumnName.PRV_DECIM_REINS:
                        typeRet = CtrlColumnName.PRV_DECIM_REINS;
                        break;
                    case LogicColumnName.PRV_FIELD_REPEAT:
                        typeRet = CtrlColumnName.PRV_FIELD_REPEAT;
                        break;
                    case LogicColumnName.PRV_DECIM:
                        typeRet = CtrlColumnName.PRV_DECIM;
                        break;
                    case LogicColumnName.PGM_AUTOSTART:
                        typeRet = CtrlColumnName.PGM_AUTOSTART;
                        break;
                    case LogicColumnName.PRV_FLA_LINE:
                        typeRet = CtrlColumnName.PRV_FLA_LINE;
                        break;
                    case LogicColumnName.PRV_FLA:
                        typeRet = CtrlColumnName.PRV_FLA;
                        break;
                    case LogicColumnName.GPI_APPLCHAN:
                        typeRet = CtrlColumnName.GPI_APPLCHAN;
                        break;
                    // Reached by any value without a case, including an integer cast that has no
                    // name. Enum.GetName returns null for such a value, and string concatenation
                    // treats null as empty, so the message then ends right after the colon.
                    // typeRet stays INVALID_COLUMN_NAME. Example: a new LogicColumnName member
                    // added without a case here is logged with its name and returned as
                    // INVALID_COLUMN_NAME.
                    default:
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Enum conversion failed:" + Enum.GetName(typeof(LogicColumnName), _enum));
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are logged with AddException, while unmatched values use AddError in
                // the default above. Both paths return typeRet, so callers see INVALID_COLUMN_NAME
                // either way.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Exact mirror of ConvertCtrlColumnName, from CtrlColumnName to the identically spelled
        /// LogicColumnName member. Its case list matches the forward switch, so every member listed
        /// there round-trips unchanged. An unmatched value is logged through AddError with its Ctrl
        /// name and returned as LogicColumnName.INVALID_COLUMN_NAME.
        /// </summary>
        public LogicColumnName ConvertLogicColumnName(CtrlColumnName _enum)
        {
            // Preset to INVALID_COLUMN_NAME, shared by the logging default and the exception path.
            LogicColumnName typeRet = LogicColumnName.INVALID_COLUMN_NAME;
            try
            {
                switch (_enum)
                {
                    // As in the forward method, converting either INVALID member succeeds
                    // silently. Only values without a case are reported.
                    case CtrlColumnName.INVALID_WIDTH:
                        typeRet = LogicColumnName.INVALID_WIDTH;
                        break;
                    case CtrlColumnName.INVALID_COLUMN_NAME:
                        typeRet = LogicColumnName.INVALID_COLUMN_NAME;
                        break;
                    // Tittle and Title again map to their own spellings, matching the forward
                    // switch.
                    case CtrlColumnName.Tittle:
                        typeRet = LogicColumnName.Tittle;
                        break;
                    case CtrlColumnName.Title:
                        typeRet = LogicColumnName.Title;
                        break;
                    case CtrlColumnName.Status:
                        typeRet = LogicColumnName.Status;
                        break;
                    case CtrlColumnName.Type:
                        typeRet = LogicColumnName.Type;
                        break;
                    case CtrlColumnName.Owner:
                        typeRet = LogicColumnName.Owner;
                        break;
                    case CtrlColumnName.Origin:
                        typeRet = LogicColumnName.Origin;
                        break;
                    case CtrlColumnName.Creation:
                        typeRet = LogicColumnName.Creation;
                        break;
                    case CtrlColumnName.Last_update:
                        typeRet = LogicColumnName.Last_update;
                        break;
                    case CtrlColumnName.Last_export:
                        typeRet = LogicColumnName.Last_export;
                        break;
                    case CtrlColumnName.Backuped:
                        typeRet = LogicColumnName.Backuped;
                        break;
                    case CtrlColumnName.Starting_point:
                        typeRet = LogicColumnName.Starting_point;
                        break;
                    case CtrlColumnName.Out_point:
                        typeRet = LogicColumnName.Out_point;
                        break;
                    case CtrlColumnName.Detected_image_format:
                        typeRet = LogicColumnName.Detected_image_format;
                        break;
                    case CtrlColumnName.Detected_audio_format:
                        typeRet = LogicColumnName.Detected_audio_format;
                        break;
                    case CtrlColumnName.Projec_name:
                        typeRet = LogicColumnName.Projec_name;
                        break;
                    case CtrlColumnName.Content:
                        typeRet = LogicColumnName.Content;
                        break;
                    case CtrlColumnName.Obid:
                        typeRet = LogicColumnName.Obid;
                        break;
                    case CtrlColumnName.Number_of_medias:
                        typeRet = LogicColumnName.Number_of_medias;
                        break;
                    case CtrlColumnName.Source:
                        typeRet = LogicColumnName.Source;
                        break;
                    case CtrlColumnName.Monitor:
                        typeRet = LogicColumnName.Monitor;
                        break;
                    case CtrlColumnName.Free_text2:
                        typeRet = LogicColumnName.Free_text2;
                        break;
                    // Format here and lower-case format below are again separate cases, so both
                    // spellings round-trip.
                    case CtrlColumnName.Format:
                        typeRet = LogicColumnName.Format;
                        break;
                    case CtrlColumnName.Aspect_ratio:
                        typeRet = LogicColumnName.Aspect_ratio;
                        break;
                    case CtrlColumnName.Scan_mode:
                        typeRet = LogicColumnName.Scan_mode;
                        break;
                    case CtrlColumnName.Image_coding:
                        typeRet = LogicColumnName.Image_coding;
                        break;
                    case CtrlColumnName.Compression_mode:
                        typeRet = LogicColumnName.Compression_mode;
                        break;
                    case CtrlColumnName.Compression_ratio:
                        typeRet = LogicColumnName.Compression_ratio;
                        break;
                    case CtrlColumnName.Rendering_Status:
                        typeRet = LogicColumnName.Rendering_Status;
                        break;
                    case CtrlColumnName.Audio_track_number:
                        typeRet = LogicColumnName.Audio_track_number;
                        break;
                    // The sixteen Audio_ cases mirror the forward list, with indices 0 to 15
                    // mapping straight across.
                    case CtrlColumnName.Audio_0:
                        typeRet = LogicColumnName.Audio_0;
                        break;
                    case CtrlColumnName.Audio_1:
                        typeRet = LogicColumnName.Audio_1;
                        break;
                    case CtrlColumnName.Audio_2:
                        typeRet = LogicColumnName.Audio_2;
                        break;
                    case CtrlColumnName.Audio_3:
                        typeRet = LogicColumnName.Audio_3;
                        break;
                    case CtrlColumnName.Audio_4:
                        typeRet = LogicColumnName.Audio_4;
                        break;
                    case CtrlColumnName.Audio_5:
                        typeRet = LogicColumnName.Audio_5;
                        break;
                    case CtrlColumnName.Audio_6:
                        typeRet = LogicColumnName.Audio_6;
                        break;
                    case CtrlColumnName.Audio_7:
                        typeRet = LogicColumnName.Audio_7;
                        break;
                    case CtrlColumnName.Audio_8:
                        typeRet = LogicColumnName.Audio_8;
                        break;
                    case CtrlColumnName.Audio_9:
                        typeRet = LogicColumnName.Audio_9;
                        break;
                    case CtrlColumnName.Audio_10:
                        typeRet = LogicColumnName.Audio_10;
                        break;
                    case CtrlColumnName.Audio_11:
                        typeRet = LogicColumnName.Audio_11;
                        break;
                    case CtrlColumnName.Audio_12:
                        typeRet = LogicColumnName.Audio_12;
                        break;
                    case CtrlColumnName.Audio_13:
                        typeRet = LogicColumnName.Audio_13;
                        break;
                    case CtrlColumnName.Audio_14:
                        typeRet = LogicColumnName.Audio_14;
                        break;
                    case CtrlColumnName.Audio_15:
                        typeRet = LogicColumnName.Audio_15;
                        break;
                    case CtrlColumnName.VTRMode:
                        typeRet = LogicColumnName.VTRMode;
                        break;
                    case CtrlColumnName.Pythie:
                        typeRet = LogicColumnName.Pythie;
                        break;
                    // The lower camel case block is repeated with the same exact spellings as in
                    // the forward method.
                    case CtrlColumnName.machineOwner:
                        typeRet = LogicColumnName.machineOwner;
                        break;
                    case CtrlColumnName.fileSize:
                        typeRet = LogicColumnName.fileSize;
                        break;
                    case CtrlColumnName.format:
                        typeRet = LogicColumnName.format;
                        break;
                    case CtrlColumnName.description:
                        typeRet = LogicColumnName.description;
                        break;
                    case CtrlColumnName.id:
                        typeRet = LogicColumnName.id;
                        break;
                    case CtrlColumnName.macroZone:
                        typeRet = LogicColumnName.macroZone;
                        break;
                    case CtrlColumnName.microZone:
                        typeRet = LogicColumnName.microZone;
                        break;
                    // The mmg_APT_ cases mirror the forward method in the same order, which keeps
                    // a line-by-line comparison of the two switches simple.
                    case CtrlColumnName.mmg_APT_MODE:
                        typeRet = LogicColumnName.mmg_APT_MODE;
                        break;
                    case CtrlColumnName.mmg_APT_APERTURE_VSU:
                        typeRet = LogicColumnName.mmg_APT_APERTURE_VSU;
                        break;
                    case CtrlColumnName.mmg_APT_SKIN_THSAP:
                        typeRet = LogicColumnName.mmg_APT_SKIN_THSAP;
                        break;
                    case CtrlColumnName.mmg_APT_SKIN_PHI:
                        typeRet = LogicColumnName.mmg_APT_SKIN_PHI;
                        break;
                    case CtrlColumnName.mmg_APT_SKIN_GAIN:
                        typeRet = LogicColumnName.mmg_APT_SKIN_GAIN;
                        break;
                    case CtrlColumnName.mmg_APT_SKIN_WIDTH:
                        typeRet = LogicColumnName.mmg_APT_SKIN_WIDTH;
                        break;
                    case CtrlColumnName.mmg_APT_SKIN_CR:
                        typeRet = LogicColumnName.mmg_APT_SKIN_CR;
                        break;
                    case CtrlColumnName.mmg_APT_REDUC:
                        typeRet = LogicColumnName.mmg_APT_REDUC;
                        break;
                    case CtrlColumnName.mmg_APT_SKIP:
                        typeRet = LogicColumnName.mmg_APT_SKIP;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER3_USER3:
                        typeRet = LogicColumnName.mmg_APT_LAYER3_USER3;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER3_USER2:
                        typeRet = LogicColumnName.mmg_APT_LAYER3_USER2;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER3_LEVEL:
                        typeRet = LogicColumnName.mmg_APT_LAYER3_LEVEL;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER3_FQ:
                        typeRet = LogicColumnName.mmg_APT_LAYER3_FQ;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER3_BW:
                        typeRet = LogicColumnName.mmg_APT_LAYER3_BW;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER2_USER3:
                        typeRet = LogicColumnName.mmg_APT_LAYER2_USER3;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER2_USER2:
                        typeRet = LogicColumnName.mmg_APT_LAYER2_USER2;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER2_LEVEL:
                        typeRet = LogicColumnName.mmg_APT_LAYER2_LEVEL;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER2_FQ:
                        typeRet = LogicColumnName.mmg_APT_LAYER2_FQ;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER2_BW:
                        typeRet = LogicColumnName.mmg_APT_LAYER2_BW;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER1_USER3:
                        typeRet = LogicColumnName.mmg_APT_LAYER1_USER3;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER1_USER2:
                        typeRet = LogicColumnName.mmg_APT_LAYER1_USER2;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER1_LEVEL:
                        typeRet = LogicColumnName.mmg_APT_LAYER1_LEVEL;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER1_FQ:
                        typeRet = LogicColumnName.mmg_APT_LAYER1_FQ;
                        break;
                    case CtrlColumnName.mmg_APT_LAYER1_BW:
                        typeRet = LogicColumnName.mmg_APT_LAYER1_BW;
                        break;
                    case CtrlColumnName.mmg_APT_COLOR:
                        typeRet = LogicColumnName.mmg_APT_COLOR;
                        break;
                    // The mmg_WHB_ cases mirror the forward block, including the separate MISCRW
                    // and MISCWR members.
                    case CtrlColumnName.mmg_WHB_SELVIDEOQC:
                        typeRet = LogicColumnName.mmg_WHB_SELVIDEOQC;
                        break;
                    case CtrlColumnName.mmg_WHB_MATRIX:
                        typeRet = LogicColumnName.mmg_WHB_MATRIX;
                        break;
                    case CtrlColumnName.mmg_WHB_BLOCK:
                        typeRet = LogicColumnName.mmg_WHB_BLOCK;
                        break;
                    case CtrlColumnName.mmg_WHB_CAMERAID:
                        typeRet = LogicColumnName.mmg_WHB_CAMERAID;
                        break;
                    case CtrlColumnName.mmg_WHB_COLORTEMP:
                        typeRet = LogicColumnName.mmg_WHB_COLORTEMP;
                        break;
                    case CtrlColumnName.mmg_WHB_FILT4500:
                        typeRet = LogicColumnName.mmg_WHB_FILT4500;
                        break;
                    case CtrlColumnName.mmg_WHB_APERTGAIN:
                        typeRet = LogicColumnName.mmg_WHB_APERTGAIN;
                        break;
                    case CtrlColumnName.mmg_WHB_USRINFO:
                        typeRet = LogicColumnName.mmg_WHB_USRINFO;
                        break;
                    case CtrlColumnName.mmg_WHB_MATRIXID:
                        typeRet = LogicColumnName.mmg_WHB_MATRIXID;
                        break;
                    case CtrlColumnName.mmg_WHB_DTMCFGID:
                        typeRet = LogicColumnName.mmg_WHB_DTMCFGID;
                        break;
                    case CtrlColumnName.mmg_WHB_CAMSPEED:
                        typeRet = LogicColumnName.mmg_WHB_CAMSPEED;
                        break;
                    case CtrlColumnName.mmg_WHB_FILT3200:
                        typeRet = LogicColumnName.mmg_WHB_FILT3200;
                        break;
                    case CtrlColumnName.mmg_WHB_SYNCPALDAY:
                        typeRet = LogicColumnName.mmg_WHB_SYNCPALDAY;
                        break;
                    case CtrlColumnName.mmg_WHB_MISCRW:
                        typeRet = LogicColumnName.mmg_WHB_MISCRW;
                        break;
                    case CtrlColumnName.mmg_WHB_MISCWR:
                        typeRet = LogicColumnName.mmg_WHB_MISCWR;
                        break;
                    case CtrlColumnName.mmg_PRV_XX3D:
                        typeRet = LogicColumnName.mmg_PRV_XX3D;
                        break;
                    case CtrlColumnName.mmg_PRV_XZOOM:
                        typeRet = LogicColumnName.mmg_PRV_XZOOM;
                        break;
                    case CtrlColumnName.mmg_PRV_XZOOM8:
                        typeRet = LogicColumnName.mmg_PRV_XZOOM8;
                        break;
                    case CtrlColumnName.mmg_PRV_FLA_LINE16:
                        typeRet = LogicColumnName.mmg_PRV_FLA_LINE16;
                        break;
                    case CtrlColumnName.mmg_PRV_VN0:
                        typeRet = LogicColumnName.mmg_PRV_VN0;
                        break;
                    case CtrlColumnName.mmg_PRV_VN1:
                        typeRet = LogicColumnName.mmg_PRV_VN1;
                        break;
                    case CtrlColumnName.mmg_PRV_VN2:
                        typeRet = LogicColumnName.mmg_PRV_VN2;
                        break;
                    case CtrlColumnName.mmg_PRV_FLAF:
                        typeRet = LogicColumnName.mmg_PRV_FLAF;
                        break;
                    // The mmg_draw variants and the mmg_PLL_ triple follow the same placement as
                    // in the forward switch.
                    case CtrlColumnName.mmg_draw:
                        typeRet = LogicColumnName.mmg_draw;
                        break;
                    case CtrlColumnName.mmg_FREEZE:
                        typeRet = LogicColumnName.mmg_FREEZE;
                        break;
                    case CtrlColumnName.mmg_PLL_OFF2:
                        typeRet = LogicColumnName.mmg_PLL_OFF2;
                        break;
                    case CtrlColumnName.mmg_PLL_OFF1:
                        typeRet = LogicColumnName.mmg_PLL_OFF1;
                        break;
                    case CtrlColumnName.mmg_PLL_OFF0:
                        typeRet = LogicColumnName.mmg_PLL_OFF0;
                        break;
                    case CtrlColumnName.mmg_PRV_INTERLACED:
                        typeRet = LogicColumnName.mmg_PRV_INTERLACED;
                        break;
                    case CtrlColumnName.mmg_PRV_PSF:
                        typeRet = LogicColumnName.mmg_PRV_PSF;
                        break;
                    case CtrlColumnName.mmg_REF_user3:
                        typeRet = LogicColumnName.mmg_REF_user3;
                        break;
                    case CtrlColumnName.mmg_REF_user2:
                        typeRet = LogicColumnName.mmg_REF_user2;
                        break;
                    case CtrlColumnName.mmg_REF_user1:
                        typeRet = LogicColumnName.mmg_REF_user1;
                        break;
                    // UInt32 the column name, copied by name and unrelated to the column-type
                    // member of the same name.
                    case CtrlColumnName.UInt32:
                        typeRet = LogicColumnName.UInt32;
                        break;
                    // The mmg_SCF_ block, mirrored member for member from the forward direction.
                    case CtrlColumnName.mmg_SCF_FIL_P_PASS:
                        typeRet = LogicColumnName.mmg_SCF_FIL_P_PASS;
                        break;
                    case CtrlColumnName.mmg_SCF_FIL_SEL:
                        typeRet = LogicColumnName.mmg_SCF_FIL_SEL;
                        break;
                    case CtrlColumnName.mmg_SCF_FIL_MODE:
                        typeRet = LogicColumnName.mmg_SCF_FIL_MODE;
                        break;
                    case CtrlColumnName.mmg_SCF_FIL_MODE1:
                        typeRet = LogicColumnName.mmg_SCF_FIL_MODE1;
                        break;
                    case CtrlColumnName.mmg_SCF_FIL_MODE0:
                        typeRet = LogicColumnName.mmg_SCF_FIL_MODE0;
                        break;
                    case CtrlColumnName.mmg_SCF_FIL_TYPE:
                        typeRet = LogicColumnName.mmg_SCF_FIL_TYPE;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_CHANNEL_B:
                        typeRet = LogicColumnName.mmg_SCF_BP_CHANNEL_B;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_CHANNEL_G:
                        typeRet = LogicColumnName.mmg_SCF_BP_CHANNEL_G;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_CHANNEL_R:
                        typeRet = LogicColumnName.mmg_SCF_BP_CHANNEL_R;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_CHANNEL_SEPARATION:
                        typeRet = LogicColumnName.mmg_SCF_BP_CHANNEL_SEPARATION;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_MODE:
                        typeRet = LogicColumnName.mmg_SCF_BP_MODE;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_LUMA_WIDTH:
                        typeRet = LogicColumnName.mmg_SCF_BP_LUMA_WIDTH;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_LUMA_FREQUENCY:
                        typeRet = LogicColumnName.mmg_SCF_BP_LUMA_FREQUENCY;
                        break;
                    case CtrlColumnName.mmg_SCF_BP_LUMA_CNA1:
                        typeRet = LogicColumnName.mmg_SCF_BP_LUMA_CNA1;
                        break;
                    case CtrlColumnName.mmg_SCF_LUT_LOW_MODE1:
                        typeRet = LogicColumnName.mmg_SCF_LUT_LOW_MODE1;
                        break;
                    case CtrlColumnName.mmg_SCF_LUT_LOW_MODE0:
                        typeRet = LogicColumnName.mmg_SCF_LUT_LOW_MODE0;
                        break;
                    case CtrlColumnName.mmg_SCF_ECHO_DELAY:
                        typeRet = LogicColumnName.mmg_SCF_ECHO_DELAY;
                        break;
                    case CtrlColumnName.mmg_SCF_ECHO_CHROM:
                        typeRet = LogicColumnName.mmg_SCF_ECHO_CHROM;
                        break;
                    case CtrlColumnName.mmg_SCF_ECHO_MODE:
                        typeRet = LogicColumnName.mmg_SCF_ECHO_MODE;
                        break;
                    case CtrlColumnName.mmg_SCF_ECHO_VALUE:
                        typeRet = LogicColumnName.mmg_SCF_ECHO_VALUE;
                        break;
                    case CtrlColumnName.mmg_SCF_ECHO_FRAME:
                        typeRet = LogicColumnName.mmg_SCF_ECHO_FRAME;
                        break;
                    case CtrlColumnName.mmg_SCF_ECHO_DL:
                        typeRet = LogicColumnName.mmg_SCF_ECHO_DL;
                        break;
                    case CtrlColumnName.mmg_SCF_YUV_SEL:
                        typeRet = LogicColumnName.mmg_SCF_YUV_SEL;
                        break;
                    case CtrlColumnName.mmg_SCF_OUT_MODE:
                        typeRet = LogicColumnName.mmg_SCF_OUT_MODE;
                        break;
                    case CtrlColumnName.mmg_SCF_IN_MODE:
                        typeRet = LogicColumnName.mmg_SCF_IN_MODE;
                        break;
                    case CtrlColumnName.mmg_SCF_TX_SEL:
                        typeRet = LogicColumnName.mmg_SCF_TX_SEL;
                        break;
                    case CtrlColumnName.mmg_REC_DSPIN:
                        typeRet = LogicColumnName.mmg_REC_DSPIN;
                        break;
                    case CtrlColumnName.mmg_PRV_STEREO_ADDSUB:
                        typeRet = LogicColumnName.mmg_PRV_STEREO_ADDSUB;
                        break;
                    case CtrlColumnName.mmg_PRV_TALLY:
                        typeRet = LogicColumnName.mmg_PRV_TALLY;
                        break;
                    case CtrlColumnName.mmg_PRV_COLOR:
                        typeRet = LogicColumnName.mmg_PRV_COLOR;
                        break;
                    case CtrlColumnName.mmg_draw1:
                        typeRet = LogicColumnName.mmg_draw1;
                        break;
                    case CtrlColumnName.mmg_PRV_S3D_RIGHT:
                        typeRet = LogicColumnName.mmg_PRV_S3D_RIGHT;
                        break;
                    case CtrlColumnName.mmg_PRV_STEREO:
                        typeRet = LogicColumnName.mmg_PRV_STEREO;
                        break;
                    case CtrlColumnName.mmg_PRV_13F:
                        typeRet = LogicColumnName.mmg_PRV_13F;
                        break;
                    case CtrlColumnName.mmg_PRV_ACE:
                        typeRet = LogicColumnName.mmg_PRV_ACE;
                        break;
                    case CtrlColumnName.mmg_PRV_MASK:
                        typeRet = LogicColumnName.mmg_PRV_MASK;
                        break;
                    case CtrlColumnName.mmg_PRV_RECT:
                        typeRet = LogicColumnName.mmg_PRV_RECT;
                        break;
                    case CtrlColumnName.mmg_DVE_TRACK:
                        typeRet = LogicColumnName.mmg_DVE_TRACK;
                        break;
                    case CtrlColumnName.mmg_DVE_DROP_REPEAT:
                        typeRet = LogicColumnName.mmg_DVE_DROP_REPEAT;
                        break;
                    case CtrlColumnName.mmg_DVE_PATTERN:
                        typeRet = LogicColumnName.mmg_DVE_PATTERN;
                        break;
                    // UInt0 between the DVE cases, placed as in the forward switch.
                    case CtrlColumnName.UInt0:
                        typeRet = LogicColumnName.UInt0;
                        break;
                    case CtrlColumnName.mmg_DVE_FILTER:
                        typeRet = LogicColumnName.mmg_DVE_FILTER;
                        break;
                    case CtrlColumnName.mmg_PRV_FULLSCRN:
                        typeRet = LogicColumnName.mmg_PRV_FULLSCRN;
                        break;
                    case CtrlColumnName.mmg_PRV_CORNER:
                        typeRet = LogicColumnName.mmg_PRV_CORNER;
                        break;
                    case CtrlColumnName.mmg_PRV_ACTIVE_PREVIEW:
                        typeRet = LogicColumnName.mmg_PRV_ACTIVE_PREVIEW;
                        break;
                    case CtrlColumnName.mmg_draw2:
                        typeRet = LogicColumnName.mmg_draw2;
                        break;
                    case CtrlColumnName.mmg_PRV_ALPHA:
                        typeRet = LogicColumnName.mmg_PRV_ALPHA;
                        break;
                    case CtrlColumnName.mmg_REC_MULTI:
                        typeRet = LogicColumnName.mmg_REC_MULTI;
                        break;
                    case CtrlColumnName.mmg_REC_PROTECT:
                        typeRet = LogicColumnName.mmg_REC_PROTECT;
                        break;
                    case CtrlColumnName.mmg_REC_LOOP:
                        typeRet = LogicColumnName.mmg_REC_LOOP;
                        break;
                    case CtrlColumnName.mmg_PRV_MIXING:
                        typeRet = LogicColumnName.mmg_PRV_MIXING;
                        break;
                    case CtrlColumnName.mmg_PRV_MON3_CHANNEL:
                        typeRet = LogicColumnName.mmg_PRV_MON3_CHANNEL;
                        break;
                    case CtrlColumnName.mmg_PRV_MON2_CHANNEL:
                        typeRet = LogicColumnName.mmg_PRV_MON2_CHANNEL;
                        break;
                    case CtrlColumnName.mmg_PRV_MON1_CHANNEL:
                        typeRet = LogicColumnName.mmg_PRV_MON1_CHANNEL;
                        break;
                    case CtrlColumnName.mmg_PRV_AUTO_PREVIEW:
                        typeRet = LogicColumnName.mmg_PRV_AUTO_PREVIEW;
                        break;
                    case CtrlColumnName.mmg_PRV_FRONT3:
                        typeRet = LogicColumnName.mmg_PRV_FRONT3;
                        break;
                    case CtrlColumnName.mmg_PRV_FRONT2:
                        typeRet = LogicColumnName.mmg_PRV_FRONT2;
                        break;
                    case CtrlColumnName.mmg_PRV_FRONT1:
                        typeRet = LogicColumnName.mmg_PRV_FRONT1;
                        break;
                    case CtrlColumnName.mmg_PRV_LFILLIN:
                        typeRet = LogicColumnName.mmg_PRV_LFILLIN;
                        break;
                    case CtrlColumnName.mmg_KEY_DVEKEY_HOLD:
                        typeRet = LogicColumnName.mmg_KEY_DVEKEY_HOLD;
                        break;
                    case CtrlColumnName.mmg_PRV_KEY:
                        typeRet = LogicColumnName.mmg_PRV_KEY;
                        break;
                    case CtrlColumnName.mmg_PRV_AUTO_TRANS:
                        typeRet = LogicColumnName.mmg_PRV_AUTO_TRANS;
                        break;
                    case CtrlColumnName.mmg_draw3:
                        typeRet = LogicColumnName.mmg_draw3;
                        break;
                    case CtrlColumnName.mmg_CC_HSV_COLOR_DECODE:
                        typeRet = LogicColumnName.mmg_CC_HSV_COLOR_DECODE;
                        break;
                    case CtrlColumnName.mmg_CC_HSV_MODE:
                        typeRet = LogicColumnName.mmg_CC_HSV_MODE;
                        break;
                    // The unprefixed names end the list, as in the forward switch. Everything
                    // after GPI_APPLCHAN is reported by the default.
                    case CtrlColumnName.SPOT_IN_ENABLE:
                        typeRet = LogicColumnName.SPOT_IN_ENABLE;
                        break;
                    case CtrlColumnName.WHB_ON:
                        typeRet = LogicColumnName.WHB_ON;
                        break;
                    case CtrlColumnName.SPOT_OUT_ENABLE:
                        typeRet = LogicColumnName.SPOT_OUT_ENABLE;
                        break;
                    case CtrlColumnName.BLK_ON:
                        typeRet = LogicColumnName.BLK_ON;
                        break;
                    case CtrlColumnName.PRV_XOFF:
                        typeRet = LogicColumnName.PRV_XOFF;
                        break;
                    case CtrlColumnName.PRV_DECIM_REINS:
                        typeRet = LogicColumnName.PRV_DECIM_REINS;
                        break;
                    case CtrlColumnName.PRV_FIELD_REPEAT:
                        typeRet = LogicColumnName.PRV_FIELD_REPEAT;
                        break;
                    case CtrlColumnName.PRV_DECIM:
                        typeRet = LogicColumnName.PRV_DECIM;
                        break;
                    case CtrlColumnName.PGM_AUTOSTART:
                        typeRet = LogicColumnName.PGM_AUTOSTART;
                        break;
                    case CtrlColumnName.PRV_FLA_LINE:
                        typeRet = LogicColumnName.PRV_FLA_LINE;
                        break;
                    case CtrlColumnName.PRV_FLA:
                        typeRet = LogicColumnName.PRV_FLA;
                        break;
                    case CtrlColumnName.GPI_APPLCHAN:
                        typeRet = LogicColumnName.GPI_APPLCHAN;
                        break;
                    // Same reporting as the forward default, but it names the value through
                    // typeof(CtrlColumnName). An unnamed integer again produces a message ending
                    // at the colon, and the method returns LogicColumnName.INVALID_COLUMN_NAME.
                    default:
                        InfraStaticPublic.Instance.Log.AddError(m_LogType, "Enum conversion failed:" + Enum.GetName(typeof(CtrlColumnName), _enum));
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID_COLUMN_NAME unless a case had
                // already run.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Three named members, APPL, PLUGIN and DBASE, copy across by name. With no default, any
        /// other value returns the preset DBASE and nothing is logged, unlike the column-name
        /// converters. Example: an integer cast with no name becomes CtrlColumnOrigin.DBASE, which
        /// looks the same as a real DBASE input.
        /// </summary>
        public CtrlColumnOrigin ConvertCtrlColumnOrigin(LogicColumnOrigin _enum)
        {
            // DBASE is both the preset and the silent fallback for unlisted inputs and caught
            // exceptions.
            CtrlColumnOrigin typeRet = CtrlColumnOrigin.DBASE;
            try
            {
                switch (_enum)
                {
                    case LogicColumnOrigin.APPL:
                        typeRet = CtrlColumnOrigin.APPL;
                        break;
                    case LogicColumnOrigin.PLUGIN:
                        typeRet = CtrlColumnOrigin.PLUGIN;
                        break;
                    case LogicColumnOrigin.DBASE:
                        typeRet = CtrlColumnOrigin.DBASE;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives DBASE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Reverse of ConvertCtrlColumnOrigin, with the cases listed in the opposite order. Order
        /// has no effect in a switch, so the three members still round-trip. Unlisted values return
        /// LogicColumnOrigin.DBASE without logging.
        /// </summary>
        public LogicColumnOrigin ConvertLogicColumnOrigin(CtrlColumnOrigin _enum)
        {
            LogicColumnOrigin typeRet = LogicColumnOrigin.DBASE;
            try
            {
                switch (_enum)
                {
                    case CtrlColumnOrigin.DBASE:
                        typeRet = LogicColumnOrigin.DBASE;
                        break;
                    case CtrlColumnOrigin.PLUGIN:
                        typeRet = LogicColumnOrigin.PLUGIN;
                        break;
                    case CtrlColumnOrigin.APPL:
                        typeRet = LogicColumnOrigin.APPL;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives DBASE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Copies seventeen column-type members across by name, with no renames and no default. Any
        /// other value keeps the preset INVALID_COLUMN_TYPE and is not logged, unlike the
        /// column-name conversion, which reports misses. A type added to both enums without a case
        /// here therefore silently becomes INVALID_COLUMN_TYPE.
        /// </summary>
        public CtrlColumnType ConvertCtrlColumnType(LogicColumnType _enum)
        {
            // Preset to INVALID_COLUMN_TYPE, the fallback for unmatched input and after an
            // exception.
            CtrlColumnType typeRet = CtrlColumnType.INVALID_COLUMN_TYPE;
            try
            {
                switch (_enum)
                {
                    case LogicColumnType.UInt32:
                        typeRet = CtrlColumnType.UInt32;
                        break;
                    case LogicColumnType.AUDIO_TRACK:
                        typeRet = CtrlColumnType.AUDIO_TRACK;
                        break;
                    case LogicColumnType.COLORIMETRY:
                        typeRet = CtrlColumnType.COLORIMETRY;
                        break;
                    case LogicColumnType.DATE:
                        typeRet = CtrlColumnType.DATE;
                        break;
                    case LogicColumnType.DATE_TIME:
                        typeRet = CtrlColumnType.DATE_TIME;
                        break;
                    case LogicColumnType.DURATION:
                        typeRet = CtrlColumnType.DURATION;
                        break;
                    case LogicColumnType.FILE_SIZE:
                        typeRet = CtrlColumnType.FILE_SIZE;
                        break;
                    case LogicColumnType.FORMAT:
                        typeRet = CtrlColumnType.FORMAT;
                        break;
                    case LogicColumnType.GPI:
                        typeRet = CtrlColumnType.GPI;
                        break;
                    // INVALID_COLUMN_TYPE is also listed explicitly. The result is the same as the
                    // fallback, but the case shows the member is handled on purpose.
                    case LogicColumnType.INVALID_COLUMN_TYPE:
                        typeRet = CtrlColumnType.INVALID_COLUMN_TYPE;
                        break;
                    case LogicColumnType.NUMBER:
                        typeRet = CtrlColumnType.NUMBER;
                        break;
                    case LogicColumnType.TC:
                        typeRet = CtrlColumnType.TC;
                        break;
                    case LogicColumnType.TEXT:
                        typeRet = CtrlColumnType.TEXT;
                        break;
                    case LogicColumnType.RENDERING_STATUS:
                        typeRet = CtrlColumnType.RENDERING_STATUS;
                        break;
                    case LogicColumnType.MICROZONE:
                        typeRet = CtrlColumnType.MICROZONE;
                        break;
                    case LogicColumnType.MACROZONE:
                        typeRet = CtrlColumnType.MACROZONE;
                        break;
                    // FLOAT is the last case. Any value after it in the enum with no case of its
                    // own falls through the switch to the preset.
                    case LogicColumnType.FLOAT:
                        typeRet = CtrlColumnType.FLOAT;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID_COLUMN_TYPE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Mirror of ConvertCtrlColumnType, with the same seventeen cases in the same order, so
        /// each listed type round-trips. Unlisted Ctrl values return
        /// LogicColumnType.INVALID_COLUMN_TYPE silently.
        /// </summary>
        public LogicColumnType ConvertLogicColumnType(CtrlColumnType _enum)
        {
            LogicColumnType typeRet = LogicColumnType.INVALID_COLUMN_TYPE;
            try
            {
                switch (_enum)
                {
                    case CtrlColumnType.UInt32:
                        typeRet = LogicColumnType.UInt32;
                        break;
                    case CtrlColumnType.AUDIO_TRACK:
                        typeRet = LogicColumnType.AUDIO_TRACK;
                        break;
                    case CtrlColumnType.COLORIMETRY:
                        typeRet = LogicColumnType.COLORIMETRY;
                        break;
                    case CtrlColumnType.DATE:
                        typeRet = LogicColumnType.DATE;
                        break;
                    case CtrlColumnType.DATE_TIME:
                        typeRet = LogicColumnType.DATE_TIME;
                        break;
                    case CtrlColumnType.DURATION:
                        typeRet = LogicColumnType.DURATION;
                        break;
                    case CtrlColumnType.FILE_SIZE:
                        typeRet = LogicColumnType.FILE_SIZE;
                        break;
                    case CtrlColumnType.FORMAT:
                        typeRet = LogicColumnType.FORMAT;
                        break;
                    case CtrlColumnType.GPI:
                        typeRet = LogicColumnType.GPI;
                        break;
                    case CtrlColumnType.INVALID_COLUMN_TYPE:
                        typeRet = LogicColumnType.INVALID_COLUMN_TYPE;
                        break;
                    case CtrlColumnType.NUMBER:
                        typeRet = LogicColumnType.NUMBER;
                        break;
                    case CtrlColumnType.TC:
                        typeRet = LogicColumnType.TC;
                        break;
                    case CtrlColumnType.TEXT:
                        typeRet = LogicColumnType.TEXT;
                        break;
                    case CtrlColumnType.RENDERING_STATUS:
                        typeRet = LogicColumnType.RENDERING_STATUS;
                        break;
                    case CtrlColumnType.MICROZONE:
                        typeRet = LogicColumnType.MICROZONE;
                        break;
                    case CtrlColumnType.MACROZONE:
                        typeRet = LogicColumnType.MACROZONE;
                        break;
                    case CtrlColumnType.FLOAT:
                        typeRet = LogicColumnType.FLOAT;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID_COLUMN_TYPE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Rebuilds the operator as a bit set: nine named operators are each tested and OR-ed into
        /// the result, starting from NONE. Bits outside those nine are dropped. Example: an input
        /// of EQUAL alone passes only the EQUAL test, unless a later tested member happens to be
        /// made only of EQUAL's bits, and returns CtrlTokenOperator.EQUAL.
        /// </summary>
        public CtrlTokenOperator ConvertCtrlTokenOperator(LogicTokenOperator _enum)
        {
            // Starts at NONE, so an input that passes no test returns CtrlTokenOperator.NONE.
            CtrlTokenOperator type = CtrlTokenOperator.NONE;
            try
            {
                if ((_enum & LogicTokenOperator.EQUAL) == LogicTokenOperator.EQUAL)
                { type |= CtrlTokenOperator.EQUAL; }
                if ((_enum & LogicTokenOperator.INFERIOR) == LogicTokenOperator.INFERIOR)
                { type |= CtrlTokenOperator.INFERIOR; }
                if ((_enum & LogicTokenOperator.START_BY) == LogicTokenOperator.START_BY)
                { type |= CtrlTokenOperator.START_BY; }
                if ((_enum & LogicTokenOperator.STOP_BY) == LogicTokenOperator.STOP_BY)
                { type |= CtrlTokenOperator.STOP_BY; }
                if ((_enum & LogicTokenOperator.SUPERIOR) == LogicTokenOperator.SUPERIOR)
                { type |= CtrlTokenOperator.SUPERIOR; }
                if ((_enum & LogicTokenOperator.INCLUDE) == LogicTokenOperator.INCLUDE)
                { type |= CtrlTokenOperator.INCLUDE; }
                // If INFERIOR_EQUAL, SUPERIOR_EQUAL or NOT_EQUAL is a combination of other
                // operator bits, its test passes whenever all those bits are present. OR-ing its
                // Ctrl counterpart then adds nothing the earlier tests had not already set, as
                // long as the two enums share the same layout.
                if ((_enum & LogicTokenOperator.INFERIOR_EQUAL) == LogicTokenOperator.INFERIOR_EQUAL)
                { type |= CtrlTokenOperator.INFERIOR_EQUAL; }
                if ((_enum & LogicTokenOperator.SUPERIOR_EQUAL) == LogicTokenOperator.SUPERIOR_EQUAL)
                { type |= CtrlTokenOperator.SUPERIOR_EQUAL; }
                if ((_enum & LogicTokenOperator.NOT_EQUAL) == LogicTokenOperator.NOT_EQUAL)
                { type |= CtrlTokenOperator.NOT_EQUAL; }
            }
            catch (System.Exception e)
            {
                // On exception the operators collected so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Reverse of ConvertCtrlTokenOperator, with the same nine flags tested in the same order.
        /// Each Ctrl operator bit present is carried over as its Logic twin. The result round-trips
        /// for inputs made only of these nine members.
        /// </summary>
        public LogicTokenOperator ConvertLogicTokenOperator(CtrlTokenOperator _enum)
        {
            LogicTokenOperator type = LogicTokenOperator.NONE;
            try
            {
                if ((_enum & CtrlTokenOperator.EQUAL) == CtrlTokenOperator.EQUAL)
                { type |= LogicTokenOperator.EQUAL; }
                if ((_enum & CtrlTokenOperator.INFERIOR) == CtrlTokenOperator.INFERIOR)
                { type |= LogicTokenOperator.INFERIOR; }
                if ((_enum & CtrlTokenOperator.START_BY) == CtrlTokenOperator.START_BY)
                { type |= LogicTokenOperator.START_BY; }
                if ((_enum & CtrlTokenOperator.STOP_BY) == CtrlTokenOperator.STOP_BY)
                { type |= LogicTokenOperator.STOP_BY; }
                if ((_enum & CtrlTokenOperator.SUPERIOR) == CtrlTokenOperator.SUPERIOR)
                { type |= LogicTokenOperator.SUPERIOR; }
                if ((_enum & CtrlTokenOperator.INCLUDE) == CtrlTokenOperator.INCLUDE)
                { type |= LogicTokenOperator.INCLUDE; }
                if ((_enum & CtrlTokenOperator.INFERIOR_EQUAL) == CtrlTokenOperator.INFERIOR_EQUAL)
                { type |= LogicTokenOperator.INFERIOR_EQUAL; }
                if ((_enum & CtrlTokenOperator.SUPERIOR_EQUAL) == CtrlTokenOperator.SUPERIOR_EQUAL)
                { type |= LogicTokenOperator.SUPERIOR_EQUAL; }
                if ((_enum & CtrlTokenOperator.NOT_EQUAL) == CtrlTokenOperator.NOT_EQUAL)
                { type |= LogicTokenOperator.NOT_EQUAL; }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives the partial operator set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Rebuilds the detected-format value as a set of eleven independently tested flags,
        /// f_2398_271 through f_60_271, each mapped to the Ctrl flag of the same name. Flags found
        /// together stay together, and bits outside those eleven are dropped. Example:
        /// f_25_271|f_50_271 passes exactly those two tests and returns the matching pair of Ctrl
        /// flags.
        /// </summary>
        public CtrlDetectFormatType ConvertCtrlDetectFormatType(LogicDetectFormatType _enum)
        {
            // Starts at NONE, so an input with none of the eleven flags returns NONE.
            CtrlDetectFormatType type = CtrlDetectFormatType.NONE;
            try
            {
                if ((_enum & LogicDetectFormatType.f_2398_271) == LogicDetectFormatType.f_2398_271)
                { type |= CtrlDetectFormatType.f_2398_271; }
                if ((_enum & LogicDetectFormatType.f_2398_272) == LogicDetectFormatType.f_2398_272)
                { type |= CtrlDetectFormatType.f_2398_272; }
                if ((_enum & LogicDetectFormatType.f_24_271) == LogicDetectFormatType.f_24_271)
                { type |= CtrlDetectFormatType.f_24_271; }
                if ((_enum & LogicDetectFormatType.f_25_271) == LogicDetectFormatType.f_25_271)
                { type |= CtrlDetectFormatType.f_25_271; }
                if ((_enum & LogicDetectFormatType.f_25_272) == LogicDetectFormatType.f_25_272)
                { type |= CtrlDetectFormatType.f_25_272; }
                if ((_enum & LogicDetectFormatType.f_2997_271) == LogicDetectFormatType.f_2997_271)
                { type |= CtrlDetectFormatType.f_2997_271; }
                if ((_enum & LogicDetectFormatType.f_2997_272) == LogicDetectFormatType.f_2997_272)
                { type |= CtrlDetectFormatType.f_2997_272; }
                // f_2997df and f_2997ndf are tested separately. If both bits are present in the
                // input, both are carried over, because no test here excludes another.
                if ((_enum & LogicDetectFormatType.f_2997df) == LogicDetectFormatType.f_2997df)
                { type |= CtrlDetectFormatType.f_2997df; }
                if ((_enum & LogicDetectFormatType.f_2997ndf) == LogicDetectFormatType.f_2997ndf)
                { type |= CtrlDetectFormatType.f_2997ndf; }
                if ((_enum & LogicDetectFormatType.f_50_271) == LogicDetectFormatType.f_50_271)
                { type |= CtrlDetectFormatType.f_50_271; }
                if ((_enum & LogicDetectFormatType.f_60_271) == LogicDetectFormatType.f_60_271)
                { type |= CtrlDetectFormatType.f_60_271; }
            }
            catch (System.Exception e)
            {
                // On exception the format flags collected so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Reverse of ConvertCtrlDetectFormatType, with the same eleven flags in the same order, so
        /// a value made only of these flags round-trips.
        /// </summary>
        public LogicDetectFormatType ConvertLogicDetectFormatType(CtrlDetectFormatType _enum)
        {
            LogicDetectFormatType type = LogicDetectFormatType.NONE;
            try
            {
                if ((_enum & CtrlDetectFormatType.f_2398_271) == CtrlDetectFormatType.f_2398_271)
                { type |= LogicDetectFormatType.f_2398_271; }
                if ((_enum & CtrlDetectFormatType.f_2398_272) == CtrlDetectFormatType.f_2398_272)
                { type |= LogicDetectFormatType.f_2398_272; }
                if ((_enum & CtrlDetectFormatType.f_24_271) == CtrlDetectFormatType.f_24_271)
                { type |= LogicDetectFormatType.f_24_271; }
                if ((_enum & CtrlDetectFormatType.f_25_271) == CtrlDetectFormatType.f_25_271)
                { type |= LogicDetectFormatType.f_25_271; }
                if ((_enum & CtrlDetectFormatType.f_25_272) == CtrlDetectFormatType.f_25_272)
                { type |= LogicDetectFormatType.f_25_272; }
                if ((_enum & CtrlDetectFormatType.f_2997_271) == CtrlDetectFormatType.f_2997_271)
                { type |= LogicDetectFormatType.f_2997_271; }
                if ((_enum & CtrlDetectFormatType.f_2997_272) == CtrlDetectFormatType.f_2997_272)
                { type |= LogicDetectFormatType.f_2997_272; }
                if ((_enum & CtrlDetectFormatType.f_2997df) == CtrlDetectFormatType.f_2997df)
                { type |= LogicDetectFormatType.f_2997df; }
                if ((_enum & CtrlDetectFormatType.f_2997ndf) == CtrlDetectFormatType.f_2997ndf)
                { type |= LogicDetectFormatType.f_2997ndf; }
                if ((_enum & CtrlDetectFormatType.f_50_271) == CtrlDetectFormatType.f_50_271)
                { type |= LogicDetectFormatType.f_50_271; }
                if ((_enum & CtrlDetectFormatType.f_60_271) == CtrlDetectFormatType.f_60_271)
                { type |= LogicDetectFormatType.f_60_271; }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives the partial flag set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Handles a flag enum with one tested member: RESUMED is carried over if present, and
        /// every other bit is dropped. The result is therefore either NONE or RESUMED, given that
        /// RESUMED is non-zero.
        /// </summary>
        public CtrlAssetItemResumeStatus ConvertCtrlAssetItemResumeStatus(LogicAssetItemResumeStatus _enum)
        {
            CtrlAssetItemResumeStatus type = CtrlAssetItemResumeStatus.NONE;
            try
            {
                if ((_enum & LogicAssetItemResumeStatus.RESUMED) == LogicAssetItemResumeStatus.RESUMED)
                { type |= CtrlAssetItemResumeStatus.RESUMED; }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            // Returns NONE when RESUMED is absent or when the test threw.
            return type;
        }
        /// <summary>
        /// Reverse of ConvertCtrlAssetItemResumeStatus, with the same single RESUMED test.
        /// </summary>
        public LogicAssetItemResumeStatus ConvertLogicAssetItemResumeStatus(CtrlAssetItemResumeStatus _enum)
        {
            LogicAssetItemResumeStatus type = LogicAssetItemResumeStatus.NONE;
            try
            {
                if ((_enum & CtrlAssetItemResumeStatus.RESUMED) == CtrlAssetItemResumeStatus.RESUMED)
                { type |= LogicAssetItemResumeStatus.RESUMED; }
            }
            catch (System.Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Two independent option flags, CASE_SENSITIVE and UTF8, each carried over if present.
        /// Example: CASE_SENSITIVE|UTF8 returns both Ctrl flags, UTF8 alone returns only
        /// CtrlStringOption.UTF8, and bits outside these two are dropped.
        /// </summary>
        public CtrlStringOption ConvertCtrlStringOption(LogicStringOption _enum)
        {
            // Starts at NONE, so an input with neither flag returns NONE.
            CtrlStringOption type = CtrlStringOption.NONE;
            try
            {
                if ((_enum & LogicStringOption.CASE_SENSITIVE) == LogicStringOption.CASE_SENSITIVE)
                { type |= CtrlStringOption.CASE_SENSITIVE; }
                if ((_enum & LogicStringOption.UTF8) == LogicStringOption.UTF8)
                { type |= CtrlStringOption.UTF8; }
            }
            catch (System.Exception e)
            {
                // On exception the flags gathered so far are returned.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Reverse of ConvertCtrlStringOption, testing the same two flags, so any combination of
        /// them round-trips.
        /// </summary>
        public LogicStringOption ConvertLogicStringOption(CtrlStringOption _enum)
        {
            LogicStringOption type = LogicStringOption.NONE;
            try
            {
                if ((_enum & CtrlStringOption.CASE_SENSITIVE) == CtrlStringOption.CASE_SENSITIVE)
                { type |= LogicStringOption.CASE_SENSITIVE; }
                if ((_enum & CtrlStringOption.UTF8) == CtrlStringOption.UTF8)
                { type |= LogicStringOption.UTF8; }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives the partial option set.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return type;
        }
        /// <summary>
        /// Treats insert mode as a single value, not as flags. The switch compares the whole input,
        /// so it matches only a value equal to one of INSERT, APPEND, OVERWRITE or REPLACE;
        /// anything else, NONE included, returns NONE through the default. Example: INSERT returns
        /// CtrlInsertMode.INSERT, and an unnamed integer cast returns CtrlInsertMode.NONE without
        /// logging.
        /// </summary>
        public CtrlInsertMode ConvertCtrlInsertMode(LogicInsertMode _enum)
        {
            // Preset to NONE, which matches the default branch and the exception path.
            CtrlInsertMode typeRet = CtrlInsertMode.NONE;
            try
            {
                switch (_enum)
                {
                    case LogicInsertMode.INSERT:
                        typeRet = CtrlInsertMode.INSERT;
                        break;
                    case LogicInsertMode.APPEND:
                        typeRet = CtrlInsertMode.APPEND;
                        break;
                    case LogicInsertMode.OVERWRITE:
                        typeRet = CtrlInsertMode.OVERWRITE;
                        break;
                    case LogicInsertMode.REPLACE:
                        typeRet = CtrlInsertMode.REPLACE;
                        break;
                    // The explicit default gives the same result as the preset, so unknown modes
                    // and NONE both become NONE.
                    default:
                        typeRet = CtrlInsertMode.NONE;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives NONE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Reverse of ConvertCtrlInsertMode with the same four cases and a NONE default. All four
        /// modes and NONE round-trip.
        /// </summary>
        public LogicInsertMode ConvertLogicInsertMode(CtrlInsertMode _enum)
        {
            LogicInsertMode typeRet = LogicInsertMode.NONE;
            try
            {
                switch (_enum)
                {
                    case CtrlInsertMode.INSERT:
                        typeRet = LogicInsertMode.INSERT;
                        break;
                    case CtrlInsertMode.APPEND:
                        typeRet = LogicInsertMode.APPEND;
                        break;
                    case CtrlInsertMode.OVERWRITE:
                        typeRet = LogicInsertMode.OVERWRITE;
                        break;
                    case CtrlInsertMode.REPLACE:
                        typeRet = LogicInsertMode.REPLACE;
                        break;
                    default:
                        typeRet = LogicInsertMode.NONE;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives NONE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Copies nine filter types across by name, with no renames, into CtrlFilterType. This
        /// differs from ConvertLogicElementTypeInCtrlFilterType, which turns the same input into an
        /// element type. With no default, any other value returns INVALID_TYPE silently, the same
        /// result an explicit LogicFilterType.INVALID_TYPE gets.
        /// </summary>
        public CtrlFilterType ConvertCtrlFilterType(LogicFilterType _enum)
        {
            // INVALID_TYPE is the preset, so unknown input, explicit INVALID_TYPE and a caught
            // exception all look the same to the caller.
            CtrlFilterType typeRet = CtrlFilterType.INVALID_TYPE;
            try
            {
                switch (_enum)
                {
                    case LogicFilterType.RUNDOWN:
                        typeRet = CtrlFilterType.RUNDOWN;
                        break;
                    case LogicFilterType.FILTER:
                        typeRet = CtrlFilterType.FILTER;
                        break;
                    case LogicFilterType.FREE_TEXT:
                        typeRet = CtrlFilterType.FREE_TEXT;
                        break;
                    case LogicFilterType.MIXTE:
                        typeRet = CtrlFilterType.MIXTE;
                        break;
                    case LogicFilterType.INVALID_TYPE:
                        typeRet = CtrlFilterType.INVALID_TYPE;
                        break;
                    case LogicFilterType.TEXT:
                        typeRet = CtrlFilterType.TEXT;
                        break;
                    case LogicFilterType.FILM:
                        typeRet = CtrlFilterType.FILM;
                        break;
                    case LogicFilterType.SEQUENCE:
                        typeRet = CtrlFilterType.SEQUENCE;
                        break;
                    case LogicFilterType.STORY:
                        typeRet = CtrlFilterType.STORY;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID_TYPE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Mirror of ConvertCtrlFilterType, with the same nine members in the same order, so each
        /// round-trips. Unlisted Ctrl values become LogicFilterType.INVALID_TYPE without logging.
        /// </summary>
        public LogicFilterType ConvertLogicFilterType(CtrlFilterType _enum)
        {
            LogicFilterType typeRet = LogicFilterType.INVALID_TYPE;
            try
            {
                switch (_enum)
                {
                    case CtrlFilterType.RUNDOWN:
                        typeRet = LogicFilterType.RUNDOWN;
                        break;
                    case CtrlFilterType.FILTER:
                        typeRet = LogicFilterType.FILTER;
                        break;
                    case CtrlFilterType.FREE_TEXT:
                        typeRet = LogicFilterType.FREE_TEXT;
                        break;
                    case CtrlFilterType.MIXTE:
                        typeRet = LogicFilterType.MIXTE;
                        break;
                    case CtrlFilterType.INVALID_TYPE:
                        typeRet = LogicFilterType.INVALID_TYPE;
                        break;
                    case CtrlFilterType.TEXT:
                        typeRet = LogicFilterType.TEXT;
                        break;
                    case CtrlFilterType.FILM:
                        typeRet = LogicFilterType.FILM;
                        break;
                    case CtrlFilterType.SEQUENCE:
                        typeRet = LogicFilterType.SEQUENCE;
                        break;
                    case CtrlFilterType.STORY:
                        typeRet = LogicFilterType.STORY;
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID_TYPE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Ten one-line cases copy each display mode to its same-named Ctrl member, grouped as in
        /// the inline comments. There is no default, so any unlisted value returns the preset
        /// INVALID without logging, which matches the result for an explicit INVALID input.
        /// </summary>
        public CtrlDataGridDisplayMode ConvertCtrlDataGridDisplayMode(LogicDataGridDisplayMode _enum)
        {
            // INVALID is both the preset and the silent fallback, and is also returned after an
            // exception.
            CtrlDataGridDisplayMode typeRet = CtrlDataGridDisplayMode.INVALID;
            try
            {
                switch (_enum)
                {
                    // shared values
                    case LogicDataGridDisplayMode.INVALID: typeRet = CtrlDataGridDisplayMode.INVALID; break;
                    case LogicDataGridDisplayMode.FROM_MATERIAL: typeRet = CtrlDataGridDisplayMode.FROM_MATERIAL; break;
                    case LogicDataGridDisplayMode.FROM_CONTAINER: typeRet = CtrlDataGridDisplayMode.FROM_CONTAINER; break;

                    // for split view
                    case LogicDataGridDisplayMode.SPLIT_VIEW_LEFT: typeRet = CtrlDataGridDisplayMode.SPLIT_VIEW_LEFT; break;
                    case LogicDataGridDisplayMode.SPLIT_VIEW_LEFT_UP: typeRet = CtrlDataGridDisplayMode.SPLIT_VIEW_LEFT_UP; break;
                    case LogicDataGridDisplayMode.SPLIT_VIEW_LEFT_DOWN: typeRet = CtrlDataGridDisplayMode.SPLIT_VIEW_LEFT_DOWN; break;

                    // for floating tabs
                    case LogicDataGridDisplayMode.FLOATING_TAB: typeRet = CtrlDataGridDisplayMode.FLOATING_TAB; break;
                    // The four FLOATING_TAB members are separate single values handled one case
                    // each. A combined value would match none of them and return INVALID.
                    case LogicDataGridDisplayMode.FLOATING_TAB_LEFT: typeRet = CtrlDataGridDisplayMode.FLOATING_TAB_LEFT; break;
                    case LogicDataGridDisplayMode.FLOATING_TAB_CENTER: typeRet = CtrlDataGridDisplayMode.FLOATING_TAB_CENTER; break;
                    case LogicDataGridDisplayMode.FLOATING_TAB_RIGHT: typeRet = CtrlDataGridDisplayMode.FLOATING_TAB_RIGHT; break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        /// <summary>
        /// Mirror of ConvertCtrlDataGridDisplayMode, with the same ten cases and groups, so each
        /// listed mode round-trips. Unlisted Ctrl values return LogicDataGridDisplayMode.INVALID.
        /// </summary>
        public LogicDataGridDisplayMode ConvertLogicDataGridDisplayMode(CtrlDataGridDisplayMode _enum)
        {
            LogicDataGridDisplayMode typeRet = LogicDataGridDisplayMode.INVALID;
            try
            {
                switch (_enum)
                {
                    // shared values
                    case CtrlDataGridDisplayMode.INVALID: typeRet = LogicDataGridDisplayMode.INVALID; break;
                    case CtrlDataGridDisplayMode.FROM_MATERIAL: typeRet = LogicDataGridDisplayMode.FROM_MATERIAL; break;
                    case CtrlDataGridDisplayMode.FROM_CONTAINER: typeRet = LogicDataGridDisplayMode.FROM_CONTAINER; break;

                    // for split view
                    case CtrlDataGridDisplayMode.SPLIT_VIEW_LEFT: typeRet = LogicDataGridDisplayMode.SPLIT_VIEW_LEFT; break;
                    case CtrlDataGridDisplayMode.SPLIT_VIEW_LEFT_UP: typeRet = LogicDataGridDisplayMode.SPLIT_VIEW_LEFT_UP; break;
                    case CtrlDataGridDisplayMode.SPLIT_VIEW_LEFT_DOWN: typeRet = LogicDataGridDisplayMode.SPLIT_VIEW_LEFT_DOWN; break;

                    // for floating tabs
                    case CtrlDataGridDisplayMode.FLOATING_TAB: typeRet = LogicDataGridDisplayMode.FLOATING_TAB; break;
                    case CtrlDataGridDisplayMode.FLOATING_TAB_LEFT: typeRet = LogicDataGridDisplayMode.FLOATING_TAB_LEFT; break;
                    case CtrlDataGridDisplayMode.FLOATING_TAB_CENTER: typeRet = LogicDataGridDisplayMode.FLOATING_TAB_CENTER; break;
                    case CtrlDataGridDisplayMode.FLOATING_TAB_RIGHT: typeRet = LogicDataGridDisplayMode.FLOATING_TAB_RIGHT; break;
                }
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. The caller receives INVALID.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return typeRet;
        }
        #endregion
        #endregion
    }
}
