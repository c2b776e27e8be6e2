namespace IngestEngine
{
    /// <summary>
    /// The screen span of one drawn block and the clips it covers; XIn and XOut are screen pixels,
    /// not timecode.
    /// </summary>
    internal class TleDrawingBlock
    {
        // The X position of the In of the drawing bloc in Screen position
		private int m_XIn;

        // The X position of the Out of the drawing bloc in Screen position
		private int m_XOut;

        // The list of clips that fall under the X range of this drawing block
        private TleClip[] m_Clips;

        public int XIn
		{
			get { return this.m_XIn; }
            set { this.m_XIn = value; }
		}
		
		public int XOut
		{
			get { return this.m_XOut; }
            set { this.m_XOut = value; }
		}
		
		public TleClip[] Clips
		{
			get { return this.m_Clips; }
            set { this.m_Clips = value; }
		}
		
		/// <summary>
		/// The clip array is stored as given, without a copy.
		/// </summary>
		public TleDrawingBlock(TleClip[] _clips, int _xIn, int _xOut)
        {
			m_Clips = _clips;
			m_XIn = _xIn;
			m_XOut = _xOut;
		}
    }
}
