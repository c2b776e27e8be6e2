/*
 * Translates licence enum values between the infrastructure layer's types and the logic layer's
 * types, in both directions, for three families: module codes, key types and licence status. Each
 * family has two overloads with the same name, and the compiler picks one by the argument's enum
 * type. Every mapping matches the member name, not the numeric value, so the two enums need not
 * share numbering. Nothing is stored between calls and no call order is needed. A value with no
 * matching case falls back to the target enum's default for modules and key types, and to
 * InvalidLicence for status.
 */
using TORBETOR.IPDirector.Logic.LogicLicenceManagement;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;
namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// Declares no fields, so every result depends only on the argument passed in.
    /// </summary>
    internal class LicenceEnumConversionStatic : ILogicLicenceEnumConversionStatic
    {



        /// <summary>
        /// Maps an infrastructure module code to the logic enum member with the same name. For
        /// example, InfraLicenceCodeModule.CMCModule gives LogicLicenceCodeModule.CMCModule
        /// whatever numbers either enum assigns to it. Any value without a case below, such as an
        /// integer cast to the enum with no named member, returns the fallback set on the next
        /// line.
        /// </summary>
        public LogicLicenceCodeModule ConvertLogicLicenceCodeModule(InfraLicenceCodeModule _value)
        {
            // default(T) of an enum is its zero value, and that is what is returned when no case
            // matches, whether or not zero is a named member.
            LogicLicenceCodeModule logic_value = default(LogicLicenceCodeModule);
            switch (_value)
            {
                // All is passed through as a single value; it is not expanded into the individual
                // modules here.
                case InfraLicenceCodeModule.All:
                    logic_value = LogicLicenceCodeModule.All;
                    break;
                case InfraLicenceCodeModule.CoreModule:
                    logic_value = LogicLicenceCodeModule.CoreModule;
                    break;
                case InfraLicenceCodeModule.ProfileModule:
                    logic_value = LogicLicenceCodeModule.ProfileModule;
                    break;
                case InfraLicenceCodeModule.OptionModule:
                    logic_value = LogicLicenceCodeModule.OptionModule;
                    break;
                case InfraLicenceCodeModule.CMCModule:
                    logic_value = LogicLicenceCodeModule.CMCModule;
                    break;
                case InfraLicenceCodeModule.EmailModule:
                    logic_value = LogicLicenceCodeModule.EmailModule;
                    break;
                case InfraLicenceCodeModule.ExternalDatabaseModule:
                    logic_value = LogicLicenceCodeModule.ExternalDatabaseModule;
                    break;
                case InfraLicenceCodeModule.BCGModule:
                    logic_value = LogicLicenceCodeModule.BCGModule;
                    break;
                case InfraLicenceCodeModule.FormModule:
                    logic_value = LogicLicenceCodeModule.FormModule;
                    break;
                case InfraLicenceCodeModule.ProductionPortalModule:
                    logic_value = LogicLicenceCodeModule.ProductionPortalModule;
                    break;
                case InfraLicenceCodeModule.BCastLogModule:
                    logic_value = LogicLicenceCodeModule.BCastLogModule;
                    break;
                case InfraLicenceCodeModule.TransmissionModule:
                    logic_value = LogicLicenceCodeModule.TransmissionModule;
                    break;
                case InfraLicenceCodeModule.AutoImportModule:
                    logic_value = LogicLicenceCodeModule.AutoImportModule;
                    break;
            }
            return logic_value;
        }


        /// <summary>
        /// Reverse of the overload above, with the same name but returning the infrastructure type;
        /// the argument's type selects this overload.
        /// </summary>
        public InfraLicenceCodeModule ConvertLogicLicenceCodeModule(LogicLicenceCodeModule _value)
        {
            // Zero-value fallback, used when the logic value has no case below.
            InfraLicenceCodeModule infra_value = default(InfraLicenceCodeModule);
            switch (_value)
            {
                case LogicLicenceCodeModule.All:
                    infra_value = InfraLicenceCodeModule.All;
                    break;
                case LogicLicenceCodeModule.CoreModule:
                    infra_value = InfraLicenceCodeModule.CoreModule;
                    break;
                case LogicLicenceCodeModule.ProfileModule:
                    infra_value = InfraLicenceCodeModule.ProfileModule;
                    break;
                case LogicLicenceCodeModule.OptionModule:
                    infra_value = InfraLicenceCodeModule.OptionModule;
                    break;
                case LogicLicenceCodeModule.CMCModule:
                    infra_value = InfraLicenceCodeModule.CMCModule;
                    break;
                case LogicLicenceCodeModule.EmailModule:
                    infra_value = InfraLicenceCodeModule.EmailModule;
                    break;
                case LogicLicenceCodeModule.ExternalDatabaseModule:
                    infra_value = InfraLicenceCodeModule.ExternalDatabaseModule;
                    break;
                case LogicLicenceCodeModule.BCGModule:
                    infra_value = InfraLicenceCodeModule.BCGModule;
                    break;
                case LogicLicenceCodeModule.FormModule:
                    infra_value = InfraLicenceCodeModule.FormModule;
                    break;
                case LogicLicenceCodeModule.ProductionPortalModule:
                    infra_value = InfraLicenceCodeModule.ProductionPortalModule;
                    break;
                case LogicLicenceCodeModule.BCastLogModule:
                    infra_value = InfraLicenceCodeModule.BCastLogModule;
                    break;
                case LogicLicenceCodeModule.TransmissionModule:
                    infra_value = InfraLicenceCodeModule.TransmissionModule;
                    break;
                case LogicLicenceCodeModule.AutoImportModule:
                    infra_value = InfraLicenceCodeModule.AutoImportModule;
                    break;
            }
            // Both module overloads list the same thirteen names, so converting any named value
            // there and back returns the value you started with.
            return infra_value;
        }

        /// <summary>
        /// Maps the five named key types by name; any other value leaves the zero-value fallback in
        /// place.
        /// </summary>
        public LogicLicenceKeyType ConvertLogicLicenceKeyType(InfraLicenceKeyType _value)
        {
            LogicLicenceKeyType logic_value = default(LogicLicenceKeyType);
            switch (_value)
            {
                case InfraLicenceKeyType.KeyType1:
                    logic_value = LogicLicenceKeyType.KeyType1;
                    break;
                case InfraLicenceKeyType.KeyType2:
                    logic_value = LogicLicenceKeyType.KeyType2;
                    break;
                case InfraLicenceKeyType.KeyType3:
                    logic_value = LogicLicenceKeyType.KeyType3;
                    break;
                case InfraLicenceKeyType.KeyType4:
                    logic_value = LogicLicenceKeyType.KeyType4;
                    break;
                case InfraLicenceKeyType.KeyTypeVELDEVIO:
                    logic_value = LogicLicenceKeyType.KeyTypeVELDEVIO;
                    break;
            }
            return logic_value;
        }


        /// <summary>
        /// Reverse of the key-type overload above, covering the same five names, so a named key
        /// type survives a round trip unchanged.
        /// </summary>
        public InfraLicenceKeyType ConvertLogicLicenceKeyType(LogicLicenceKeyType _value)
        {
            InfraLicenceKeyType infra_value = default(InfraLicenceKeyType);
            switch (_value)
            {
                case LogicLicenceKeyType.KeyType1:
                    infra_value = InfraLicenceKeyType.KeyType1;
                    break;
                case LogicLicenceKeyType.KeyType2:
                    infra_value = InfraLicenceKeyType.KeyType2;
                    break;
                case LogicLicenceKeyType.KeyType3:
                    infra_value = InfraLicenceKeyType.KeyType3;
                    break;
                case LogicLicenceKeyType.KeyType4:
                    infra_value = InfraLicenceKeyType.KeyType4;
                    break;
                case LogicLicenceKeyType.KeyTypeVELDEVIO:
                    infra_value = InfraLicenceKeyType.KeyTypeVELDEVIO;
                    break;
            }
            return infra_value;
        }

        /// <summary>
        /// Unlike the other converters, this one maps unmatched input to an explicit InvalidLicence
        /// member rather than to the zero value. InvalidLicence itself has no case, so
        /// InfraLicenceStatus.InvalidLicence reaches the default branch and still comes out as
        /// LogicLicenceStatus.InvalidLicence.
        /// </summary>
        public LogicLicenceStatus ConvertLogicLicenceStatus(InfraLicenceStatus _value)
        {
            // Left unassigned on purpose: the default branch below means every path assigns it,
            // which satisfies the compiler's definite-assignment check.
            LogicLicenceStatus logic_value;
            switch (_value)
            {
                // Member names are kept exactly as both enums spell them; the cases match on that
                // spelling.
                case InfraLicenceStatus.Unlisenced:
                    logic_value = LogicLicenceStatus.Unlisenced;
                    break;
                case InfraLicenceStatus.ValidDemoPeriod:
                    logic_value = LogicLicenceStatus.ValidDemoPeriod;
                    break;
                case InfraLicenceStatus.ValidSerial:
                    logic_value = LogicLicenceStatus.ValidSerial;
                    break;
                case InfraLicenceStatus.ValidKey:
                    logic_value = LogicLicenceStatus.ValidKey;
                    break;
                case InfraLicenceStatus.ExpiredDemoPeriod:
                    logic_value = LogicLicenceStatus.ExpiredDemoPeriod;
                    break;
                case InfraLicenceStatus.ExpiredSerial:
                    logic_value = LogicLicenceStatus.ExpiredSerial;
                    break;
                // Catches InvalidLicence, any status member not listed above, and out-of-range
                // integers cast to the enum, so the method never returns an unmapped value.
                default:
                    logic_value = LogicLicenceStatus.InvalidLicence;
                    break;

            }
            return logic_value;
        }


        /// <summary>
        /// Reverse of the status overload above, with the same six explicit cases and the same
        /// fallback, so a named status comes back unchanged after a round trip.
        /// </summary>
        public InfraLicenceStatus ConvertLogicLicenceStatus(LogicLicenceStatus _value)
        {
            InfraLicenceStatus infra_value;
            switch (_value)
            {
                case LogicLicenceStatus.Unlisenced:
                    infra_value = InfraLicenceStatus.Unlisenced;
                    break;
                case LogicLicenceStatus.ValidDemoPeriod:
                    infra_value = InfraLicenceStatus.ValidDemoPeriod;
                    break;
                case LogicLicenceStatus.ValidSerial:
                    infra_value = InfraLicenceStatus.ValidSerial;
                    break;
                case LogicLicenceStatus.ValidKey:
                    infra_value = InfraLicenceStatus.ValidKey;
                    break;
                case LogicLicenceStatus.ExpiredDemoPeriod:
                    infra_value = InfraLicenceStatus.ExpiredDemoPeriod;
                    break;
                case LogicLicenceStatus.ExpiredSerial:
                    infra_value = InfraLicenceStatus.ExpiredSerial;
                    break;
                // As in the other direction, InvalidLicence and any unrecognised value end up
                // here, giving InfraLicenceStatus.InvalidLicence.
                default:
                    infra_value = InfraLicenceStatus.InvalidLicence;
                    break;

            }
            return infra_value;
        }


    }
}
