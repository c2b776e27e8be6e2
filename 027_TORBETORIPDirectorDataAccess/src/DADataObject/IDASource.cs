/*
 * Declares a source with several parts: wrapped identifying fields, two groups of list id,
 * position and type values, and the source items that belong to it. Every wrapped value is
 * get-only, so the item list is the one part that can be assigned through this interface.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDASource : IDADataObjectBase<IDASource>
    {
        #region Public Properties

        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> ID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Name { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<string> Description { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> MSListID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> MSListPos { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> MSListType { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> MSUnsync { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<int> FillKeyID { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> FillKeyPos { get; }
        TORBETOR.IPDirector.Infrastructure.InfraLibrary.DataPrimitif<byte> FillKeyType { get; }
        /// <summary>
        /// The list is typed as IDASourceItem, so it can also hold IDASourceCtrlSourceItem entries,
        /// which extend that interface.
        /// </summary>
        List<IDASourceItem> SourceItems { get; set; }

        #endregion Public Properties
    }
}
