/*
 * One keyword attached to a job item: its ID, text Value and short Position.
 */
using IPClipManager;
using IpdDataObject;
using RenlaNix;

namespace SonyProtocol
{
    public interface IJobItemKeyword
    {
        int ID { get; set; }
        string Value { get; set; }
        short Position { get; set; }
    }
}
