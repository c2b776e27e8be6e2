using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Enum converter whose display text is the member's Description, read as a resource key and
    /// resolved in the user's language. A member without Description shows its name.
    /// </summary>
    public class GenericEnumConverter : EnumConverter
    {
        public GenericEnumConverter(Type _type)
            : base(_type)
        {
        }

        public override object ConvertTo(ITypeDescriptorContext _context, CultureInfo _culture, object _value, Type _destinationType)
        {
            if (_destinationType == typeof(string) && _value != null)
            {
                FieldInfo field = EnumType.GetField(_value.ToString());
                DescriptionAttribute description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                if (description != null)
                {
                    return InfraStaticPublic.Instance.RessourceStringManagement.GetString(description.Description);
                }
            }
            return base.ConvertTo(_context, _culture, _value, _destinationType);
        }
    }
}
