namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// None is 0. The pulse triggers fire once per edge, while the level triggers fire on every
    /// update.
    /// </summary>
    internal enum CtrlGPITrigger
    {
        /// <summary>
        /// No define value
        /// </summary>
        None,
        /// <summary>
        /// The action will be perform only at the next falling-edge of the GPI
        /// </summary>
        PULSE_HIGH,
        /// <summary>
        /// The action will be perform only at the next rising-edge of the GPI
        /// </summary>
        PULSE_LOW,
        /// <summary>
        /// The action will be perform at each update of the GPI
        /// </summary>
        LEVEL_HIGH,
        /// <summary>
        /// The action will be perform at each update of the GPI
        /// </summary>
        LEVEL_LOW,
        // Members the conversion statics and data classes of 016 name (another version of this enum).
        FALLING = 5,
        RISING = 6,
        RISING_AND_FALLING = 7,
        CONTINUOUS = 8,
        OPEN = 9,
        CLOSE = 10,
        UNKNOWN = 11,
        UNCHANGED = 12,
        Input1 = 13,
        Input2 = 14,
        Output1 = 15,
        Output2 = 16,
        Output3 = 17,
    }
}
