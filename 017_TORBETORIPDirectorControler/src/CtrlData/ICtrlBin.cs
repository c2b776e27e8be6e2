/*
 * A bin used as a send-to destination, adding a description, a date and a type. IsDefault,
 * PostProcess and BinRules are read-only, and both rule states are typed as CtrlBinRulesStatus.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using System;

    public interface ICtrlBin : ICtrlSendTo
    {
        string Description { get; set; }

        DateTime Date { get; set; }

        CIPRemoteConstants.BinType Type { get; set; }

        bool IsDefault { get; }

        CtrlBinRulesStatus PostProcess { get; }

        CtrlBinRulesStatus BinRules { get; }
    }
}
