/*
 * A speed setting held as a ushort numerator and denominator. It can be set from an int and
 * rendered as a display string.
 */
namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
    internal interface ILogicFFSpeedSetting
    {
        bool CanBeUnknown { get; }
        ushort Denominator { get; set; }
        ushort Numerator { get; set; }
        bool OnlyPredefinedValues { get; }

        void SetValueFromInt(int _value);

        string ToDisplayString();
    }
}
