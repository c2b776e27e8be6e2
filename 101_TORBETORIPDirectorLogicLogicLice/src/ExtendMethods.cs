/*
 * Converts an infrastructure licence option into its logic-layer form, translating its code and
 * status enums through the shared conversion helper and building the result with the
 * licence-management factory's shared instance.
 */
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLicenceManagement;

namespace TORBETOR.IPDirector.Logic.LogicLicenceManagement
{
    internal static class ExtendMethods
    {
        #region Extension Methods ...

        internal static ILogicLicenceOption ToLogic(this IInfraLicenceOption _licence)
        {
            // Passes an empty string as the creator; the description, start date and end date are
            // passed through as they are.
            return PrivateFactoryLicenceMangementLogic.Instance.CreateLicenceOptionLogic(string.Empty, LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceCodeModule(_licence.Code), _licence.Description, LogicStaticInternal.Instance.LicenceEnumConversionStatic.ConvertLogicLicenceStatus(_licence.Status), _licence.StartDate, _licence.EndDate);
        }
        #endregion Extension Methods ...
    }
}
