/*
 * Declares an internal two-value enum that tags queued data as Xfile or XML.
 */
namespace XFileManager
{
    internal enum QueueDataTypes { Xfile, XML };
}
