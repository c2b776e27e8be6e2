namespace RollControler
{
    /// <summary>Values the roll controller sends with its play commands.</summary>
    public static class RollControllerConstants
    {
        /// <summary>Cue type of an AB-roll cue (a plain player cue sends 0).</summary>
        public const byte ABROLL_CUE = 1;
    }
}
