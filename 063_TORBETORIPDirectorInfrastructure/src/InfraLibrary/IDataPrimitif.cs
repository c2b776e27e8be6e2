namespace TORBETOR.IPDirector.Infrastructure.InfraLibrary
{
    /// <summary>
    /// Marks a DataPrimitif, whatever its value type (tested with "is" where the type is not known).
    /// </summary>
    public interface IDataPrimitif : IpdDataObject.IData
    {
    }

    /// <summary>
    /// Marks a DataEnum, whatever its enumeration.
    /// </summary>
    public interface IDataEnum
    {
    }
}
