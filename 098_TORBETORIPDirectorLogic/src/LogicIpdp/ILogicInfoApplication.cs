/*
 * Declares a plain read-write record for one application: its static socket type, machine
 * identifier, user number, status and serial number.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    /// <summary>
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// Définition d'une classe LogicIPdp.ILogicInfoApplication 
    /// 
    /// ---------------------------------------------------------------------------------------------------------------------
    /// 
    /// </summary>
    internal interface ILogicInfoApplication
    {
        LogicSocketStaticType IdSocketStatic
        {
            get;
            set;
        }
        uint IdMachine
        {
            get;
            set;
        }
        /// <summary>
        /// NumUser is a byte, so it holds values from 0 to 255.
        /// </summary>
        byte NumUser
        {
            get;
            set;
        }
        LogicStatus Status
        {
            get;
            set;
        }
        /// <summary>
        /// SerialNum is text, while IdMachine is an unsigned integer.
        /// </summary>
        string SerialNum
        {
            get;
            set;
        }
    }
}
