using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Logic.LogicBin
{
    /// <summary>
    /// A queued treatment that ListBinRules can merge with later requests of the same type instead
    /// of queuing a duplicate.
    /// </summary>
    internal interface ILogicBinTreatmentRequest
    {
        bool IsMergeable(); // Détection si le merge est possible
        void Merge(); // Demande de merge à effectuer
        LogicBinTreatmentRequestType Type { get; } // retourne le type du trairement
        List<int> ListIDs { get; } // Retourne la liste des IDs à traiter (asset ou item.. suivant le type...)
        object[] Params { get; } // Retourne les paramètres : DEACTIVE
        bool IsEligible { get; }
    }
     /// <summary>
     /// Contract for the request queue. Add reports whether the request was queued or merged.
     /// </summary>
     internal interface ILogicListBinRules
    {
        bool Add(LogicBinTreatmentRequestType _Type, List<int> _ListIDs, object[] _Params);
        void Clear();
        Int32 Count{get;}
        ILogicBinTreatmentRequest Get(Int32 _index);
        void RemoveAt(Int32 _index);
    }
}
