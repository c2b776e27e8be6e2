/*
 * Extends the time stamp contract, inside this assembly, with a conversion into the infrastructure
 * layer's time stamp type.
 */
namespace TORBETOR.IPDirector.Logic.LogicIpdp
{
    #region Using

    using System.Diagnostics.CodeAnalysis;

    using TORBETOR.IPDirector.Infrastructure.InfraRemoteCom;

    #endregion

    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1600:ElementsMustBeDocumented",
    Justification = "Private implementation")]
    internal interface ILogicTimeStampPrivate : ILogicTimeStamp
    {
        IInfraTimeStamp ToInfraTimeStamp();
    }
}
