/*
 * Adds assembly-internal operations to the public application list contract: adding one
 * application entry and clearing the list.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Using

    using System.Diagnostics.CodeAnalysis;

    #endregion

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1600:ElementsMustBeDocumented",
        Justification = "Private implementation")]
    internal interface ILogicInfoApplicationListPrivate : ILogicInfoApplicationList
    {
        void Add(ILogicInfoApplication value);

        void Clear();
    }
}
