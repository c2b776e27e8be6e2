using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Definition of a FastForward speed setting object
    /// </summary>
    public interface ICtrlFFSpeedSetting : IEquatable<ICtrlFFSpeedSetting>
    {
        /// <summary>
        /// Speed as a fraction of ushort values; for example Numerator 2 and Denominator 1 gives
        /// twice normal speed.
        /// </summary>
        ushort Numerator { get; set; }
        ushort Denominator { get; set; }
    }
}
