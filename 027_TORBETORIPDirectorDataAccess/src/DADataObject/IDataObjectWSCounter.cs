/*
 * Declares a counter record with read-only ID, Name, Value and Length wrappers. It also declares a
 * companion interface that creates, reads, resets and resizes counters, each addressed by name.
 */
#region using

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{    
    interface IDAWSCounter : IDADataObjectBase<IDAWSCounter>
    {
        #region properties

        DataPrimitif<int> ID { get; }
        DataPrimitif<string> Name { get; }
        DataPrimitif<int> Value { get; }
        DataPrimitif<int> Length { get; }
        #endregion
    }

    interface IDAWSCounterStatic
    {
        #region functions

        bool CreateCounter(string _name, int _startValue, int _length);

        /// <summary>
        /// Returns the value as a string, not the int used by Value.
        /// </summary>
        string GetNextCounterValue(string _name);

        bool ResetCounter(string _name, int _startValue);

        bool ChangeCounterLength(string _name, int _length);

        #endregion        
    }
}
