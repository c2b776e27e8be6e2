namespace LorviDor
{
    /// <summary>
    /// Where a dragged tree node lands relative to the target node.
    /// </summary>
    public enum DragDropPosition
    {
        BeforeNode,
        OnNode,
        AfterNode
    }
}
