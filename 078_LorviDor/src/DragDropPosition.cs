namespace LorviDor
{
    /// <summary>
    /// Where a dragged tree node lands relative to the target node.
    /// </summary>
    public enum DragDropPosition
    {
        BeforeNode,
        OnNode,
        AfterNode,
        CHILD = 3,
        Center = 4,
        On = 5,
        // the names other parts use for the values above
        After = AfterNode,
        BEFORE = BeforeNode, Before = BeforeNode,
    }
}
