/*
 * Describes a tag on a layout form by its object text, type and form ID, with an unwrapped,
 * settable IsHandle flag. From, To, Clone and a typed Equals reach the data-access tag through the
 * DA alias.
 */
using DA = TORBETOR.IPDirector.DataAccess;
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    /// <summary>
    /// What LayoutTag offers through this interface.
    /// </summary>
    internal interface ILogicInternalLayoutTag : ILogicLayoutTag
    {
        DataPrimitif<string> Object { get; }
        DataPrimitif<int> Type { get; }
        DataPrimitif<int> FormID { get; }
        bool IsHandle { get; set; }
        void From(DA.DADataObject.IDALayOutTag _daObject);
        DA.DADataObject.IDALayOutTag To();
        object Clone();
        bool Equals(ILogicLayoutTag other);
    }
}
