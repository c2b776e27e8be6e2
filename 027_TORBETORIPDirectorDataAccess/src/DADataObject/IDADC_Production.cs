using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Production record, part of a nested-set tree of productions, so it exposes the shared
    /// nested-set contract as well as the scalar fields below.
    /// </summary>
    interface IDADC_Production : IDANestedSet<IDADC_Production>
    {
        DataPrimitif<string> Name
        {
            get;
        }

        DataPrimitif<DateTime> CreationDate
        {
            get;
        }

        /// <summary>
        /// Scene counter kept on the production; IDADC_ProductionStatic.UpdateCurrentSceneNumber
        /// returns the new value as a ushort.
        /// </summary>
        DataPrimitif<ushort> CurrentScene
        {
            get;
        }

        DataPrimitif<int> BinID
        {
            get;
        }

        DataEnum<DADCProductionType, byte> Type
        {
            get;
        }

        DataObject<TimeCode> TCTrack
        {
            get;
        }

        /// <summary>
        /// Links the production to its IDADC_Settings record; the capture settings used for the
        /// production are read through this ID.
        /// </summary>
        DataPrimitif<int> DCSettingsID
        {
            get;
        }

        DataPrimitif<int> ProfileID
        {
            get;            
        }

        //Guid de la production de la base de donnee origine (dans le cas d'un import de production)
        //Utiliser pour verifier si cette production existe deja dans la BDD de la machine ave le même Guid
        DataPrimitif<Guid> Guid
        {
            get;
        }
        DataPrimitif<string> Owner
        {
            get;
        }
        DataEnum<DADCEDLStatusType, byte> EDLStatus
        {
            get;
        }
    }
}
