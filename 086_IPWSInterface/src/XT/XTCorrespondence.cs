using System;
using RenlaNix;

namespace IPWSInterface.XT
{
    /// <summary>
    ///     Correspondence entre les XT du WS et les XT au sens multiclip.
    /// </summary>
    public class XTCorrespondence
    {
        /// <summary>
        /// Runs once, before the first use of this class, so every lookup below sees these pairs.
        /// The None SDTI type, the N_A role and the N_A or unknown channel types are not
        /// registered; they reach the other side only through each method's fallback default.
        /// </summary>
        static XTCorrespondence()
        {
            EnumCorrespondence.AddCorrespondence(wsTypeMachine_V01.Lsm, CIPRemoteConstants.TypeMachine.CIP_REMOTE_TYPE_LSM);
            EnumCorrespondence.AddCorrespondence(wsTypeMachine_V01.XFile, CIPRemoteConstants.TypeMachine.CIP_REMOTE_TYPE_XFILE);
            
            EnumCorrespondence.AddCorrespondence(wsTypeSDTI_V01.Client, CIPRemoteConstants.TypeSDTI.CIP_REMOTE_TYPE_SDTI_CLIENT);
            EnumCorrespondence.AddCorrespondence(wsTypeSDTI_V01.Master, CIPRemoteConstants.TypeSDTI.CIP_REMOTE_TYPE_SDTI_MASTER);
            EnumCorrespondence.AddCorrespondence(wsTypeSDTI_V01.Server, CIPRemoteConstants.TypeSDTI.CIP_REMOTE_TYPE_SDTI_SERVER);

            EnumCorrespondence.AddCorrespondence(wsChannelRole_V01.Main, CIPRemoteConstants.Role.MAIN_ROLE);
            EnumCorrespondence.AddCorrespondence(wsChannelRole_V01.Backup, CIPRemoteConstants.Role.BACKUP_ROLE);

            EnumCorrespondence.AddCorrespondence(wsChannelType_V01.Player, CIPRemoteConstants.ChannelType.CH_PLAYER);
            EnumCorrespondence.AddCorrespondence(wsChannelType_V01.Recorder, CIPRemoteConstants.ChannelType.CH_RECORDER);
            EnumCorrespondence.AddCorrespondence(wsChannelType_V01.SoftwarePlayer, CIPRemoteConstants.ChannelType.CH_SOFTWARE_PLAYER);
        }

        /// <summary>
        ///     Renvoi le type de machine Web Service correspondant au type de machine LSM
        /// </summary>
        /// <param name="_MachineType">
        ///     Type de machine LSM.
        /// </param>
        public static wsTypeMachine_V01 GetCorrespondenceTypeMachine(CIPRemoteConstants.TypeMachine _MachineType)
        {
            // An unregistered remote machine type becomes Lsm, not an undefined value. Callers
            // cannot tell a real Lsm from an unknown type.
            wsTypeMachine_V01 retVal = wsTypeMachine_V01.Lsm;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_MachineType);
            if (oRetVal != null)
            {
                // Unboxing needs the registered partner to be exactly this enum type; otherwise
                // InvalidCastException is thrown. The same holds for every cast below.
                retVal = (wsTypeMachine_V01)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        ///     Renvoi le type de machine LSM correspondant au type de machine WS
        /// </summary>
        /// <param name="_MachineType">
        ///     Type de machine WS
        /// </param>
        public static CIPRemoteConstants.TypeMachine GetCorrespondenceTypeMachine(wsTypeMachine_V01 _MachineType)
        {
            // Only Lsm and XFile are registered, so any other value returns CIP_REMOTE_TYPE_LSM.
            CIPRemoteConstants.TypeMachine retVal = CIPRemoteConstants.TypeMachine.CIP_REMOTE_TYPE_LSM;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_MachineType);
            if (oRetVal != null)
            {
                retVal = (CIPRemoteConstants.TypeMachine)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        ///     Renvoi le type de SDTI WS correspondant au type de SDTI LSM
        /// </summary>
        /// <param name="_SDTIType">
        ///     Type de SDTI LSM
        /// </param>
        public static wsTypeSDTI_V01 GetCorrespondenceTypeSDTI(CIPRemoteConstants.TypeSDTI _SDTIType)
        {
            // Remote SDTI types without a pair, including CIP_REMOTE_TYPE_SDTI_NONE, become None.
            wsTypeSDTI_V01 retVal = wsTypeSDTI_V01.None;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_SDTIType);
            if (oRetVal != null)
            {
                retVal = (wsTypeSDTI_V01)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        ///     Renvoi le type de SDTI LSM correspondant au type de SDTI WS
        /// </summary>
        /// <param name="_SDTIType">
        ///     Type de SDTI WS.
        /// </param>
        public static CIPRemoteConstants.TypeSDTI GetCorrespondenceTypeSDTI(wsTypeSDTI_V01 _SDTIType)
        {
            // wsTypeSDTI_V01.None has no pair, so it reaches CIP_REMOTE_TYPE_SDTI_NONE only
            // through this default.
            CIPRemoteConstants.TypeSDTI retVal = CIPRemoteConstants.TypeSDTI.CIP_REMOTE_TYPE_SDTI_NONE;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_SDTIType);
            if (oRetVal != null)
            {
                retVal = (CIPRemoteConstants.TypeSDTI)oRetVal;
            }

            return retVal;
        }


        /// <summary>
        ///     Renvoi le rôle Web Service correspondant au rôle LSM.
        /// </summary>
        public static wsChannelRole_V01 GetCorrespondenceRole(CIPRemoteConstants.Role _Role)
        {
            // An unknown remote role becomes N_A.
            wsChannelRole_V01 retVal = wsChannelRole_V01.N_A;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_Role);
            if (oRetVal != null)
            {
                retVal = (wsChannelRole_V01)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        ///     Renvoi le rôle LSM correspondant au rôle WS.
        /// </summary>
        /// <param name="_Role">
        ///     Rôle WS.
        /// </param>
        /// <returns></returns>
        public static CIPRemoteConstants.Role GetCorrespondenceRole(wsChannelRole_V01 _Role)
        {
            // The fallback is asymmetric: N_A has no pair, so sending it back yields MAIN_ROLE
            // rather than an undefined role.
            CIPRemoteConstants.Role retVal = CIPRemoteConstants.Role.MAIN_ROLE;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_Role);
            if (oRetVal != null)
            {
                retVal = (CIPRemoteConstants.Role)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        ///     Renvoi le type de channel WS correspondant au type de channel LSM.
        /// </summary>
        /// <param name="_ChannelType">
        ///     Type de channel LSM.
        /// </param>
        public static wsChannelType_V01 GetCorrespondenceChannelType(CIPRemoteConstants.ChannelType _ChannelType)
        {
            // Remote channel types without a pair become N_A, and going back, N_A becomes
            // CH_UNKOWN.
            wsChannelType_V01 retVal = wsChannelType_V01.N_A;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_ChannelType);
            if (oRetVal != null)
            {
                retVal = (wsChannelType_V01)oRetVal;
            }

            return retVal;
        }

        /// <summary>
        ///     Renvoi le type de channel LSM correspondant au type de channel WS.
        /// </summary>
        /// <param name="_ChannelType">
        ///     Type de channel WS.
        /// </param>
        public static CIPRemoteConstants.ChannelType GetCorrespondenceChannelType(wsChannelType_V01 _ChannelType)
        {
            CIPRemoteConstants.ChannelType retVal = CIPRemoteConstants.ChannelType.CH_UNKOWN;
            object oRetVal = EnumCorrespondence.GetCorrespondence(_ChannelType);
            if (oRetVal != null)
            {
                retVal = (CIPRemoteConstants.ChannelType)oRetVal;
            }

            return retVal;
        }
    }
}
