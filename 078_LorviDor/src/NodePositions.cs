/*
 * Four node positions; After and Before are aliases sharing the values of Next and Previous.
 */
namespace LorviDor
{
    public enum NodePositions
    {
        First,
        Next,
        Previous,
        Last,
            After = Next, Before = Previous,
        }
}
