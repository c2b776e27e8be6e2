/*
 * Pairs a timeline tag with its block; callers may leave the block null.
 */
using IpdDataObject;

namespace TleDataClasses
{
    public class TleTagSelection
    {
        public TimelineTag       tag;
        public TleBlock          block;

        public TleTagSelection( TimelineTag _tag, TleBlock _block)
        {
            tag = _tag;
            block = _block;
        }

    }
}
