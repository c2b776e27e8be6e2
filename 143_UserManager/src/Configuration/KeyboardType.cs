namespace Configuration
{
    using System.Resources;
    using System.Xml.Serialization;

    /// <summary>
    /// Keyboard layout choice. The values follow declaration order, so Azerty is 0 and Qwerty is 1.
    /// </summary>
    public enum KeyboardType
    {
        Azerty,
        Qwerty,
        NONE = 2,
        Numeric = 3,
        // the names other parts use for the values above
        QWERTY = Qwerty,
    }
}
