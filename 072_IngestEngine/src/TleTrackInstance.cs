/*
 * Names one subtrack of one timeline track by two indices, with an optional source item reference.
 * int.MinValue and int.MaxValue mark an index as unset, and the default constructor leaves both
 * unset, so TrackAndSubTrackInit turns true only once both hold real values.
 */
using System;
using IpdDataObject;

namespace IngestEngine
{
    public class TleTrackInstance
    {
        public int track;
        public int subTrack;
		public SourceCtrlSourceItem sourceItemReference;

        public bool TrackInit
        { get { return track != int.MinValue && track != int.MaxValue; } }

        public bool SubTrackInit
        { get { return subTrack != int.MinValue && subTrack != int.MaxValue; } }

        public bool TrackAndSubTrackInit 
        { get { return this.TrackInit && this.SubTrackInit; } }

        public TleTrackInstance()
        {
            this.track = int.MaxValue;
            this.subTrack = int.MinValue;
			this.sourceItemReference = null;
        }

        public TleTrackInstance(int _track, int _subtrack)
        {
            this.track = _track;
            this.subTrack = _subtrack;
			this.sourceItemReference = null;
        }

        public TleTrackInstance(int _track, int _subtrack, SourceCtrlSourceItem _ref)
        {
            this.track = _track;
            this.subTrack = _subtrack;
			this.sourceItemReference = _ref;
        }

        public TleTrackInstance Clone()
        {
            // The copy shares the same source item object; only the reference is copied.
            TleTrackInstance copy = new TleTrackInstance();
            copy.track = this.track;
            copy.subTrack = this.subTrack;
			copy.sourceItemReference = this.sourceItemReference;

            return copy;
        }

        /// <summary>
        /// Equality uses track and subTrack only; sourceItemReference is ignored. GetHashCode is
        /// overridden to match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is TleTrackInstance)
            {
                return ((((TleTrackInstance)obj).track == this.track) && (((TleTrackInstance)obj).subTrack == this.subTrack));
            }
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying track by 397 before the XOR keeps swapped pairs apart: (1,2) hashes
                // to 399 and (2,1) to 795. The unchecked block lets the product wrap instead of
                // throwing.
                return (this.track * 397) ^ this.subTrack;
            }
        }
    }
}
