/*
 * Declares an internal contract that exposes a single unsigned serial number wrapped in
 * DataPrimitif.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal interface ILogicLsmSerialNum
    {
        /// <summary>
        /// Producctions Serial Number 
        /// </summary>
        DataPrimitif<uint> SerialNum
        {
            // Only a getter is declared, so implementers decide how the value is set.
            get;
        }
    }
}
