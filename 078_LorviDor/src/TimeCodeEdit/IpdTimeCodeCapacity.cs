using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace LorviDor.TimeCodeEdit
{
    /// <summary>
    /// Time code box showing a remaining capacity (the recorder panel's free recording time).
    /// </summary>
    public class IpdTimeCodeCapacity : IpdTimeCode
    {
        /// <summary>With _Force, the value replaces what the user may be typing.</summary>
        public void SetValue(TimeCode _value, bool _Force)
        {
            bool force = ForceSetValueEvenEditMode;
            ForceSetValueEvenEditMode = _Force;
            SetValue(_value);
            ForceSetValueEvenEditMode = force;
        }
    }
}
