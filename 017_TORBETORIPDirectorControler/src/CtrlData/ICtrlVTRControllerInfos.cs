/*
 * Groups settable fields for a VTR controller: name, description, recorder and VTR numbers, a
 * routing machine number, an online status and a link flag.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlVTRControllerInfos
    {
        /// <summary>
        /// A byte, so the default recorder number is limited to 0–255, unlike the int serial number
        /// below.
        /// </summary>
        byte DefaultRecorderNum
        {
            get;
            set;
        }

        int DefaultRecorderSerialNumber
        {
            get;
            set;
        }

        string Description
        {
            get;
            set;
        }

        bool IsLinkedToREC
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }

        CIPRemoteConstants.OnlineStatus Online
        {
            get;
            set;
        }

        byte VtrNum
        {
            get;
            set;
        }

        /// <summary>
        /// Unsigned, so it cannot hold a negative machine number.
        /// </summary>
        uint VtrRoutageMachineNum
        {
            get;
            set;
        }
    }
}
