/*
 * Reuses SetupLSM's layout and serialization unchanged under a distinct type name.
 */
namespace IpdDataObject
{
    public class SetupLSMSet : SetupLSM
    {
        public SetupLSMSet()
        {

        }
    }
}
