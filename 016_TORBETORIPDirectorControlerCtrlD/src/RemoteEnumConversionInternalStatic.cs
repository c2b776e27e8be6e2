/*
 * Translates controller-layer enums into the matching remote protocol enums and back, for client
 * modes, status and connection type. Each method is a switch that maps a member to the member of
 * the same name on the other side. A value with no case gets a fixed default: 0 cast to the target
 * type for client modes, 1 cast for status, and List for connection type. The try blocks only log,
 * and the switches themselves have nothing that throws.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Controler;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicRemoteProtocol;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class RemoteEnumConversionInternalStatic : ICtrlRemoteEnumConversionInternalStatic
    {
        /// <summary>
        /// Category name passed with each logged exception.
        /// </summary>
        protected string m_LogType = "RemoteEnumConversionInternalStatic";

        #region ConvertCtrlClientModes

        public ClientModes ConvertCtrlClientModes(CtrlClientModes _mode)
        {
            // Unlisted input, such as (CtrlClientModes)99, falls through the switch and returns 0
            // cast to ClientModes, whether or not 0 is a named member.
            ClientModes Result = (ClientModes)0;

            try
            {
                // Cases pair members by name, not by number, so the two enums may differ in their
                // numeric values without breaking the mapping.
                switch (_mode)
                {
                    case CtrlClientModes.Ipdirector:
                        Result = ClientModes.Ipdirector;
                        break;

                    case CtrlClientModes.Storage:
                        Result = ClientModes.Storage;
                        break;

                    case CtrlClientModes.APIProxy:
                        Result = ClientModes.APIProxy;
                        break;

                    case CtrlClientModes.Access_Restricted:
                        Result = ClientModes.Access_Restricted;
                        break;

                    case CtrlClientModes.Manipulation:
                        Result = ClientModes.Manipulation;
                        break;

                    case CtrlClientModes.Private:
                        Result = ClientModes.Private;
                        break;

                }
            }
            catch(Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return Result;
        }
        #endregion
        #region ConvertLogicClientModes

        public CtrlClientModes ConvertLogicClientModes(ClientModes _mode)
        {
            // Reverse of ConvertCtrlClientModes: ClientModes.Storage gives
            // CtrlClientModes.Storage, and an unlisted value gives 0 cast to CtrlClientModes.
            CtrlClientModes Result = (CtrlClientModes)0;

            try
            {
                switch(_mode)
                {
                    case ClientModes.Ipdirector:
                        Result = CtrlClientModes.Ipdirector;
                        break;

                    case ClientModes.Storage:
                        Result = CtrlClientModes.Storage;
                        break;

                    case ClientModes.APIProxy:
                        Result = CtrlClientModes.APIProxy;
                        break;

                    case ClientModes.Access_Restricted:
                        Result = CtrlClientModes.Access_Restricted;
                        break;

                    case ClientModes.Manipulation:
                        Result = CtrlClientModes.Manipulation;
                        break;

                    case ClientModes.Private:
                        Result = CtrlClientModes.Private;
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return Result;
        }
        #endregion
        #region ConvertCtrlEnumStatus

        public EnumStatus ConvertCtrlEnumStatus(CtrlEnumStatus _status)
        {
            // The fallback is the numeric value 1 rather than a named member, so an unlisted
            // CtrlEnumStatus comes back as whatever EnumStatus defines at 1.
            EnumStatus Result = (EnumStatus)1;

            try
            {
                switch (_status)
                {
                    case CtrlEnumStatus.Enabled:
                        Result = EnumStatus.Enabled;
                        break;

                    case CtrlEnumStatus.Disabled:
                        Result = EnumStatus.Disabled;
                        break;

                    case CtrlEnumStatus.Recording:
                        Result = EnumStatus.Recording;
                        break;

                    case CtrlEnumStatus.Played:
                        Result = EnumStatus.Played;
                        break;

                    case CtrlEnumStatus.Selected:
                        Result = EnumStatus.Selected;
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return Result;
        }
        #endregion
        #region ConvertLogicEnumStatus

        public CtrlEnumStatus ConvertLogicEnumStatus(EnumStatus _status)
        {
            // Same fallback on the controller side: an unlisted EnumStatus yields 1 cast to
            // CtrlEnumStatus.
            CtrlEnumStatus Result = (CtrlEnumStatus)1;

            try
            {
                switch (_status)
                {
                    case EnumStatus.Enabled:
                        Result = CtrlEnumStatus.Enabled;
                        break;

                    case EnumStatus.Disabled:
                        Result = CtrlEnumStatus.Disabled;
                        break;

                    case EnumStatus.Recording:
                        Result = CtrlEnumStatus.Recording;
                        break;

                    case EnumStatus.Played:
                        Result = CtrlEnumStatus.Played;
                        break;

                    case EnumStatus.Selected:
                        Result = CtrlEnumStatus.Selected;
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }

            return Result;
        }
        #endregion

        public ConnectionType ConvertCtrlConnectionType(CtrlConnectionType _type)
        {
            // List is both the fallback and a case of its own, so an unlisted value and List give
            // the same result.
            ConnectionType result = ConnectionType.List;
            try
            {
                switch (_type)
                {
                    case CtrlConnectionType.All:
                        result = ConnectionType.All;
                        break;
                    case CtrlConnectionType.Direct:
                        result = ConnectionType.Direct;
                        break;
                    case CtrlConnectionType.List:
                        result = ConnectionType.List;
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return result;
        }

        public CtrlConnectionType ConvertLogicConnectionType(ConnectionType _type)
        {
            // Same mapping reversed: ConnectionType.Direct gives CtrlConnectionType.Direct, and
            // anything unlisted gives List.
            CtrlConnectionType result = CtrlConnectionType.List;
            try
            {
                switch (_type)
                {
                    case ConnectionType.All:
                        result = CtrlConnectionType.All;
                        break;
                    case ConnectionType.Direct:
                        result = CtrlConnectionType.Direct;
                        break;
                    case ConnectionType.List:
                        result = CtrlConnectionType.List;
                        break;
                }
            }
            catch (Exception exc)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, exc);
            }
            return result;
        }
    }
}
