/*
 * Data holder pairing a default target type with an integer id.
 */
namespace SourceControler
{
    public class SendToStream
    {
        public RenlaNix.CIPRemoteConstants.DefaultTargetType targetType;
        public int id;
    }
}
