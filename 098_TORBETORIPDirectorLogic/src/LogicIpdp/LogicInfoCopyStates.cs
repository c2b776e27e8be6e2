/*
 * States of an information copy operation, numbered 1 to 6, running from start through stop, error
 * or abort.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    internal enum LogicInfoCopyStates
    {
        INFO_COPY_START						= 1,
        INFO_COPY_INFO						= 2, 
        INFO_COPY_STOP						= 3,
        INFO_COPY_ERROR						= 4,
        INFO_COPY_PROCESS_CLIP				= 5, 
        INFO_COPY_ABORDED					= 6
    }
}
