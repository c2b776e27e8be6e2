/*
 * Kinds of tree node a grid entry can hold. None is the default an IpdGridTreeNode starts with.
 */
namespace IpdClientDB
{
    public enum IpdGridTreeNodeType
    {
        Asset,
        Clip,
        Files,
        None
    }
}
