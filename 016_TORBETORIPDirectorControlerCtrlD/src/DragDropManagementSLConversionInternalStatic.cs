/*
 * Translates drag-and-drop enum values between the logic layer's LogicDragDropManagement types and
 * the controller layer's CtrlLogicDragDropManagementSL types, in both directions, for two kinds of
 * value: the component a drag involves and the type of object being exchanged. Each of the four
 * methods is a stateless switch that maps a member to the member of the same name on the other
 * side, so calling one overload and then its reverse gives back the starting value for every
 * listed member. Values with no case go to a default branch that logs them through the shared
 * infrastructure logger under one category and returns that side's empty member. The empty member
 * is NONE for components, and NONE on the logic side or CNT on the controller side for exchange
 * types. Exceptions raised inside a switch are caught and logged rather than passed to the caller.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Holds no instance state, only a constant, so one instance can serve any caller in any order.
    /// The four public methods implement the interface this class declares. Overloads share a name
    /// and differ only in the enum type of their argument, so the direction of a conversion is
    /// chosen by what the caller passes. Both directions are named ConvertLogic..., so the name
    /// alone does not tell you which way a call converts.
    /// </summary>
    internal class DragDropManagementSLConversionInternalStatic : ICtrlDragDropManagementSLConversionInternalStatic
    {
        #region Protected constants
        /// <summary>
        /// Category string passed as the first argument to every AddException call in this class,
        /// both for unmatched enum values and for caught exceptions, so all conversion failures
        /// from these four methods are logged under one name.
        /// </summary>
        protected const string m_LogType = "CtrlData";
        #endregion

        /// <summary>
        /// Returns the controller component whose member name matches _enum. The match is made by
        /// member name in the case labels, not by underlying number, so the two enums may declare
        /// their members in different orders or with different values without changing the result.
        /// Example: LogicDragDropComponent.STORYBOX takes the STORYBOX case and returns
        /// CtrlDragDropComponent.STORYBOX. Any value without a case, including an integer cast to
        /// the enum, comes back as CtrlDragDropComponent.NONE.
        /// </summary>
        public TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.CtrlDragDropComponent ConvertLogicDragDropComponent(TORBETOR.IPDirector.Logic.LogicDragDropManagement.LogicDragDropComponent _enum)
        {
            // Preset to NONE so that the method still returns a defined member if the try block is
            // left through an exception. The catch block does not assign returnValue, so this
            // preset is what such a path returns.
            CtrlLogicDragDropManagementSL.CtrlDragDropComponent returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.NONE;
            // The case assignments are constant copies; the only calls made inside this try are
            // ToString and AddException in the default branch, so that is the path by which the
            // catch can be reached.
            try
            {
                // Each case copies one member across by name and ends with break. Only NONE shares
                // a body, with default; no other label falls through to another.
                switch (_enum)
                {
                    // TITLE_SEQUENCE and TITLE_GROUP also exist in the exchange object type enums,
                    // but here they are component values. The component and exchange enums are
                    // converted by separate methods and never cross into each other.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.TITLE_SEQUENCE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.TITLE_SEQUENCE;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.TITLE_GROUP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.TITLE_GROUP;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.USER_REQUIREMENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.USER_REQUIREMENT;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.CLIPPER:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.CLIPPER;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.STORYBOX:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.STORYBOX;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.ASSET_MANAGEMENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ASSET_MANAGEMENT;
                        break;
                    // Adding a member to LogicDragDropComponent needs a matching case here and a
                    // member of the same name in CtrlDragDropComponent. Without the case, the
                    // value is logged as a failed conversion and turned into NONE. Without the
                    // controller member, the case does not compile.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.HISTORY:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.HISTORY;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.RUN_LIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.RUN_LIST;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.SEARCH:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SEARCH;
                        break;
                    // LAST_SEARCH, LAST_AV_SOURCE, LAST_CLIPPER and LAST_PLAYLIST each map to
                    // their own controller member. None of them is folded into a base member such
                    // as SEARCH, CLIPPER or PLAYLIST.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_SEARCH:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_SEARCH;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.CENTRAL_NOTES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.CENTRAL_NOTES;
                        break;
                    // CENTRAL_NOTES and SUBCLIP_NOTES are names shared with the exchange object
                    // enums. In this method they are component values only, and the exchange
                    // overloads handle the others independently.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.SUBCLIP_NOTES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SUBCLIP_NOTES;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.TAG_LIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.TAG_LIST;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.BACKGROUND_WORK:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.BACKGROUND_WORK;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.INFO_TREE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.INFO_TREE;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.SPORTS:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SPORTS;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_AV_SOURCE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_AV_SOURCE;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_CLIPPER:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_CLIPPER;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.DUSTBIN:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.DUSTBIN;
                        break;
                    // RUSHES_NOTES and RUSHES_GROUP_NOTES are the component names. The exchange
                    // object enums use RUSHES_NOTES_LINE and RUSHES_NOTES_GROUP instead, so
                    // renaming a member in one family does not carry over to the other.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.RUSHES_NOTES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.RUSHES_NOTES;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.RUSHES_GROUP_NOTES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.RUSHES_GROUP_NOTES;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LIVE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LIVE;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LIVE_EVENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LIVE_EVENT;
                        break;
                    // The EDIT_PLAYLIST cases, together with EDIT_PLAYLIST_EVENT further down, are
                    // separate members in both enums and each maps only to its own counterpart.
                    // Case order here does not have to follow declaration order, because a switch
                    // matches labels, not positions.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST_CLIP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST_CLIP;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST_MC:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST_MC;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.PLAYLIST_ASSET:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PLAYLIST_ASSET;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.PLAYLIST_EVENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PLAYLIST_EVENT;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.MEDIA_CREATION_CLIP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.MEDIA_CREATION_CLIP;
                        break;
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.PREVIEW_MON:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PREVIEW_MON;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.SYNC_ID_WORKSPACE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SYNC_ID_WORKSPACE;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LOCAL_DRIVE_VIEW:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LOCAL_DRIVE_VIEW;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST_EVENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST_EVENT;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.PLAYLIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PLAYLIST;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_PLAYLIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_PLAYLIST;
                        break;    
                    // Each label must match the member name exactly as declared in both enums,
                    // ALM_EQUIPEMENT included. Renaming that member on one side requires changing
                    // this case and its counterpart in the reverse overload.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_EQUIPEMENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_EQUIPEMENT;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_ALARM:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_ALARM;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_PROCEDURE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_PROCEDURE;
                        break;    
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_LIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_LIST;
                        break;    
                    // NONE is stacked on the default label, so a genuine NONE and an unknown value
                    // run the same code and both produce CtrlDragDropComponent.NONE. The check
                    // below is what tells them apart.
                    case Logic.LogicDragDropManagement.LogicDragDropComponent.NONE:
                    default:
                        // Only values other than NONE are logged, so passing NONE leaves no log
                        // entry. Example: an integer cast to the enum that names no member reaches
                        // here and is logged with its ToString text, which for an undefined enum
                        // value is the number itself. It still returns NONE.
                        if (_enum != Logic.LogicDragDropManagement.LogicDragDropComponent.NONE)
                        {
                            // Goes through AddException even though nothing is thrown, so an
                            // unknown value is reported in the same stream as caught exceptions,
                            // under m_LogType.
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, "Enum conversion failed: " + _enum.ToString());
                        }
                        // Assigned after the log call here, while the reverse overload assigns
                        // first. Because returnValue already starts at NONE, the order has no
                        // effect on what is returned, even if the log call throws.
                        returnValue = CtrlLogicDragDropManagementSL.CtrlDragDropComponent.NONE;
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown. The method returns returnValue as it
                // stood, which on the only path into this block is the preset NONE.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Single exit: every path returns through here, whether it is a mapped case, the
            // fallback or a caught exception.
            return returnValue;
        }

        /// <summary>
        /// Reverse of the overload above: takes a controller component and returns the logic
        /// component with the same member name. Both switches list the same members, so for every
        /// named member the two overloads are inverses. Example: CtrlDragDropComponent.DUSTBIN
        /// becomes LogicDragDropComponent.DUSTBIN, and converting that back gives
        /// CtrlDragDropComponent.DUSTBIN again. Callers select this overload by passing a
        /// CtrlDragDropComponent.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicDragDropManagement.LogicDragDropComponent ConvertLogicDragDropComponent(TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.CtrlDragDropComponent _enum)
        {
            // Preset to the logic NONE, which is also what the fallback branch returns and what a
            // caught exception leaves behind.
            Logic.LogicDragDropManagement.LogicDragDropComponent returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.NONE;
            try
            {
                // A member added to CtrlDragDropComponent with no case here is logged and turned
                // into NONE. To keep round trips exact, this switch and the one above both need a
                // case for every member the enums share.
                switch (_enum)
                {
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.TITLE_SEQUENCE:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.TITLE_SEQUENCE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.TITLE_GROUP:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.TITLE_GROUP;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.USER_REQUIREMENT:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.USER_REQUIREMENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.CLIPPER:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.CLIPPER;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.STORYBOX:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.STORYBOX;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ASSET_MANAGEMENT:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.ASSET_MANAGEMENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.HISTORY:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.HISTORY;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.RUN_LIST:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.RUN_LIST;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SEARCH:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.SEARCH;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_SEARCH:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_SEARCH;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.CENTRAL_NOTES:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.CENTRAL_NOTES;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SUBCLIP_NOTES:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.SUBCLIP_NOTES;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.TAG_LIST:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.TAG_LIST;
                        break;
                    // BACKGROUND_WORK and INFO_TREE are component names. Their exchange object
                    // relatives, BACKGROUND_ORDER and INFO_TREE_NODE, are different members
                    // handled by the ConvertLogicExchangeObjectType overloads, not here.
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.BACKGROUND_WORK:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.BACKGROUND_WORK;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.INFO_TREE:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.INFO_TREE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SPORTS:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.SPORTS;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_AV_SOURCE:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_AV_SOURCE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_CLIPPER:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_CLIPPER;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.DUSTBIN:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.DUSTBIN;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.RUSHES_NOTES:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.RUSHES_NOTES;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.RUSHES_GROUP_NOTES:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.RUSHES_GROUP_NOTES;
                        break;
                    // LIVE and LIVE_EVENT are converted independently. An event value never
                    // collapses into LIVE, and LIVE never becomes an event value.
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LIVE:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LIVE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LIVE_EVENT:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LIVE_EVENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST_CLIP:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST_CLIP;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST_MC:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST_MC;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PLAYLIST_ASSET:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.PLAYLIST_ASSET;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PLAYLIST_EVENT:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.PLAYLIST_EVENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.MEDIA_CREATION_CLIP:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.MEDIA_CREATION_CLIP;
                        break;
                    // PREVIEW_MON, SYNC_ID_WORKSPACE and LOCAL_DRIVE_VIEW sit in the same relative
                    // order as in the logic-to-controller switch. This lets the two lists be
                    // compared line by line when a member is added or removed.
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PREVIEW_MON:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.PREVIEW_MON;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.SYNC_ID_WORKSPACE:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.SYNC_ID_WORKSPACE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LOCAL_DRIVE_VIEW:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LOCAL_DRIVE_VIEW;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.EDIT_PLAYLIST_EVENT:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.EDIT_PLAYLIST_EVENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.PLAYLIST:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.PLAYLIST;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.LAST_PLAYLIST:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.LAST_PLAYLIST;
                        break;
                    // The ALM_ members map one to one like the rest. Together they end the named
                    // cases, which are the same members, in the same order, as in the opposite
                    // overload.
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_EQUIPEMENT:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_EQUIPEMENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_ALARM:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_ALARM;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_PROCEDURE:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_PROCEDURE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.ALM_LIST:
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.ALM_LIST;
                        break;
                    // A controller NONE and an unknown controller value share this body. Both
                    // return the logic NONE, and only the unknown one is logged.
                    case CtrlLogicDragDropManagementSL.CtrlDragDropComponent.NONE:
                    default:
                        // Assigned before the check, unlike the overload above. The value equals
                        // the preset, so the result does not depend on whether the following log
                        // call succeeds.
                        returnValue = Logic.LogicDragDropManagement.LogicDragDropComponent.NONE;
                        if (_enum != CtrlLogicDragDropManagementSL.CtrlDragDropComponent.NONE)
                        {
                            // Same message format as the other three methods. The entry names the
                            // value given but not the direction of the conversion; only the
                            // value's type tells the two directions apart.
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, "Enum conversion failed: " + _enum.ToString());
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, as in the other overloads. The caller receives the logic
                // NONE and cannot tell this outcome from a real NONE input.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Converts a logic exchange object type to the controller type of the same name. Unlike
        /// the component pair, this method uses different empty members on each side: the logic
        /// NONE corresponds to the controller CNT. So NONE and every unknown value come back as
        /// CtrlExchangeObjectType.CNT. Example: LogicExchangeObjectType.TAPE returns
        /// CtrlExchangeObjectType.TAPE, and LogicExchangeObjectType.NONE returns CNT without a log
        /// entry.
        /// </summary>
        public TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.CtrlExchangeObjectType ConvertLogicExchangeObjectType(TORBETOR.IPDirector.Logic.LogicDragDropManagement.LogicExchangeObjectType _enum)
        {
            // Preset to CNT, the same value the fallback branch assigns, so a caught exception
            // also yields CNT.
            CtrlLogicDragDropManagementSL.CtrlExchangeObjectType returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CNT;
            try
            {
                switch (_enum)
                {
                    // CLIP_TEMP, CLIP and, further down, CLIP_PLAYBACK are three separate members.
                    // Each maps only to its own counterpart.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.CLIP_TEMP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CLIP_TEMP;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.CLIP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CLIP;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.TITLE_GROUP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TITLE_GROUP;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.MATERIAL_RESOURCE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.MATERIAL_RESOURCE;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.TAPE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TAPE;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.METADATA:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.METADATA;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.FORMAT_DESCRIPTION:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.FORMAT_DESCRIPTION;
                        break;
                    // USER_REQUIREMENT exists in both the component and the exchange object enums
                    // of each layer. Here it is the exchange object value, and its conversion is
                    // independent of the component methods.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.USER_REQUIREMENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.USER_REQUIREMENT;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.HTML_CONTENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.HTML_CONTENT;
                        break;
                    // UR_CONTENT and HTML_CONTENT are members separate from USER_REQUIREMENT and
                    // map one to one like the rest.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.UR_CONTENT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.UR_CONTENT;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.WORK_TAPE_LIST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.WORK_TAPE_LIST;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.FAVOURITES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.FAVOURITES;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.MOST_USED:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.MOST_USED;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.CLIP_PLAYBACK:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CLIP_PLAYBACK;
                        break;
                    // ARCHIVE_REQUEST and RESTORE_REQUEST are mapped independently; nothing here
                    // pairs or swaps them.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.ARCHIVE_REQUEST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.ARCHIVE_REQUEST;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.RESTORE_REQUEST:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RESTORE_REQUEST;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.DROP_ASSETFILE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.DROP_ASSETFILE;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.TITLE_SEQUENCE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TITLE_SEQUENCE;
                        break;
                    // COMPLEX_ASSET, SUB_LOM and COMPLEX_ASSET_NONE are ordinary mapped members.
                    // COMPLEX_ASSET_NONE in particular converts to COMPLEX_ASSET_NONE, not to the
                    // CNT fallback, so it is not treated as an empty value.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.COMPLEX_ASSET:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.COMPLEX_ASSET;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.SUB_LOM:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.SUB_LOM;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.COMPLEX_ASSET_NONE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.COMPLEX_ASSET_NONE;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.CENTRAL_NOTES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CENTRAL_NOTES;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.SUBCLIP_NOTES:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.SUBCLIP_NOTES;
                        break;
                    // TAG is the exchange object member. The component enums call their related
                    // member TAG_LIST, and the two are never converted into each other.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.TAG:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TAG;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.BACKGROUND_ORDER:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.BACKGROUND_ORDER;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.INFO_TREE_NODE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.INFO_TREE_NODE;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.EXPORT_RESULT:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.EXPORT_RESULT;
                        break;
                    // A member added to both exchange enums needs a case here and one in the
                    // reverse overload. Without them, the value falls to the default branch and
                    // becomes CNT going this way and NONE going back.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.RUSHES_NOTES_LINE:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RUSHES_NOTES_LINE;
                        break;
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.RUSHES_NOTES_GROUP:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RUSHES_NOTES_GROUP;
                        break;
                    // Logic NONE and any value without a case land here and both return CNT. So a
                    // round trip that starts from NONE goes NONE, CNT, NONE.
                    case Logic.LogicDragDropManagement.LogicExchangeObjectType.NONE:
                    default:
                        returnValue = CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CNT;
                        // The check compares with the logic NONE, not CNT, because the input here
                        // is a logic value. Only inputs other than NONE are reported.
                        if (_enum != Logic.LogicDragDropManagement.LogicExchangeObjectType.NONE)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, "Enum conversion failed: " + _enum.ToString());
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The method then returns the preset CNT, the same value as
                // for an unknown input.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return returnValue;
        }

        /// <summary>
        /// Converts a controller exchange object type to the logic type with the same name. CNT
        /// plays the role of NONE on the way in: it returns LogicExchangeObjectType.NONE without
        /// logging. Paired with the overload above, this makes CNT, NONE, CNT a stable round trip
        /// as well. Example: CtrlExchangeObjectType.FAVOURITES returns
        /// LogicExchangeObjectType.FAVOURITES, and an undefined controller value is logged and
        /// returns NONE.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicDragDropManagement.LogicExchangeObjectType ConvertLogicExchangeObjectType(TORBETOR.IPDirector.Controler.CtrlLogicDragDropManagementSL.CtrlExchangeObjectType _enum)
        {
            // Preset to the logic NONE, the value returned by the fallback branch and after a
            // caught exception.
            Logic.LogicDragDropManagement.LogicExchangeObjectType returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.NONE;
            try
            {
                // Matches by member name like the other three switches. Reordering or renumbering
                // members in either exchange enum does not change the result as long as every
                // label still exists.
                switch (_enum)
                {
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CLIP_TEMP:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.CLIP_TEMP;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CLIP:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.CLIP;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TITLE_GROUP:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.TITLE_GROUP;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.MATERIAL_RESOURCE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.MATERIAL_RESOURCE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TAPE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.TAPE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.METADATA:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.METADATA;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.FORMAT_DESCRIPTION:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.FORMAT_DESCRIPTION;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.USER_REQUIREMENT:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.USER_REQUIREMENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.HTML_CONTENT:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.HTML_CONTENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.UR_CONTENT:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.UR_CONTENT;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.WORK_TAPE_LIST:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.WORK_TAPE_LIST;
                        break;
                    // FAVOURITES and MOST_USED are separate members, and each converts only to its
                    // own logic counterpart.
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.FAVOURITES:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.FAVOURITES;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.MOST_USED:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.MOST_USED;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CLIP_PLAYBACK:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.CLIP_PLAYBACK;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.ARCHIVE_REQUEST:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.ARCHIVE_REQUEST;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RESTORE_REQUEST:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.RESTORE_REQUEST;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.DROP_ASSETFILE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.DROP_ASSETFILE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TITLE_SEQUENCE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.TITLE_SEQUENCE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.COMPLEX_ASSET:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.COMPLEX_ASSET;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.SUB_LOM:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.SUB_LOM;
                        break;
                    // COMPLEX_ASSET_NONE maps to the logic COMPLEX_ASSET_NONE, not to
                    // LogicExchangeObjectType.NONE. Only CNT and values without a case produce
                    // NONE.
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.COMPLEX_ASSET_NONE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.COMPLEX_ASSET_NONE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CENTRAL_NOTES:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.CENTRAL_NOTES;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.SUBCLIP_NOTES:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.SUBCLIP_NOTES;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.TAG:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.TAG;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.BACKGROUND_ORDER:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.BACKGROUND_ORDER;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.INFO_TREE_NODE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.INFO_TREE_NODE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.EXPORT_RESULT:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.EXPORT_RESULT;
                        break;
                    // This method and the logic-to-controller overload list the same members.
                    // RUSHES_NOTES_LINE and RUSHES_NOTES_GROUP have cases in both directions.
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RUSHES_NOTES_LINE:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.RUSHES_NOTES_LINE;
                        break;
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.RUSHES_NOTES_GROUP:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.RUSHES_NOTES_GROUP;
                        break;
                    // CNT is stacked on the default label, so the controller's CNT and any value
                    // without a case both return the logic NONE. Only the latter is logged, as the
                    // check below decides.
                    case CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CNT:
                    default:
                        returnValue = Logic.LogicDragDropManagement.LogicExchangeObjectType.NONE;
                        // Comparing with CNT matches the fallback used by the overload above, so
                        // the empty value passes in both directions without a log entry.
                        if (_enum != CtrlLogicDragDropManagementSL.CtrlExchangeObjectType.CNT)
                        {
                            InfraStaticPublic.Instance.Log.AddException(m_LogType, "Enum conversion failed: " + _enum.ToString());
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The caller receives the logic NONE, indistinguishable from
                // converting CNT.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            // Single exit for the mapped, fallback and caught paths alike.
            return returnValue;
        }

    }
}
