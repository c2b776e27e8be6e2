using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// L'interface ICtrlXTnode
    /// </summary>
    internal interface ICtrlXTNode
    {
        /// <summary>
        /// Attribut du XTNode AccessOnlyViaSDTI
        /// </summary>
        byte AccessOnlyViaSDTI
        {
            // This is a byte flag, not a bool.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode IsExpanded
        /// </summary>
        bool Expanded
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode IsActiveNode
        /// </summary>
        bool IsActiveNode
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode Mode
        /// </summary>
        byte Mode
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode Name
        /// </summary>
        string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode NetworkID
        /// </summary>
        int NetworkID
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode NumUser
        /// </summary>
        byte NumUser
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode RoutageMachine Number
        /// </summary>
        uint RoutageMachineNum
        {
            // This numbering is separate from SerialNumber.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode Selected
        /// </summary>
        bool Selected
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode SerialNumber
        /// </summary>
        uint SerialNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode SpeedSDTI
        /// </summary>
        short SpeedSDTI
        {
            // SpeedSDTI is a signed short.
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode State
        /// </summary>
        byte State
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode TypeMachine
        /// </summary>
        byte TypeMachine
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode TypeSDTI
        /// </summary>
        byte TypeSDTI
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode TypeStorage
        /// </summary>
        byte TypeStorage
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode Warning
        /// </summary>
        bool Warning
        {
            get;
            set;
        }

        /// <summary>
        /// Attribut du XTNode XTName
        /// </summary>
        string XTName
        {
            get;
            set;
        }
    }
}
