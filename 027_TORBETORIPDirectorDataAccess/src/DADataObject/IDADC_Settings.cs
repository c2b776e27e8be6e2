/*
 * Describes one settings record as read-only DataPrimitif wrappers: its ID and name, the gateway,
 * directory and target IDs it refers to, a file format string, and two boolean export flags.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    interface IDADC_Settings : IDADataObjectBase<IDADC_Settings>
    {
        DataPrimitif<int> ID
        {
            get;
        }

        DataPrimitif<string> Name
        {
            get;            
        }

        DataPrimitif<int> GatewayID
        {
            get;
        }

        DataPrimitif<bool> DoExportBadTakes
        {
            get;
        }

        DataPrimitif<bool> DoCreateAnEdit
        {
            get;
        }

        DataPrimitif<string> FileFormat
        {
            get;
        }

        DataPrimitif<int> DirectoryID
        {
            get;
        }

        DataPrimitif<int> TargetID
        {
            get;
        }

    }
}
