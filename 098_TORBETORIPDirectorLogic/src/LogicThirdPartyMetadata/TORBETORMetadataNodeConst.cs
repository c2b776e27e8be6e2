/*
 * Groups string constants for this assembly; being const, their values are compiled into every
 * caller, so editing one requires those callers to be rebuilt.
 */
namespace TORBETOR.IPDirector.Logic.LogicThirdPartyMetadata
{
    internal class TORBETORMetadataNodeConst
    {
        /// <summary>
        /// Constants for Third Party Metadata
        /// </summary>
        public const string XML_INIT_DEVICE = "Initiator_Device";
        /// <summary>
        /// The value is "Name", not the constant's own name.
        /// </summary>
        public const string XML_INIT_PROCESSING_DEVICE_NAME = "Name";
        public const string XML_INIT_MACHINE_NAME = "MachineName";
        public const string XML_INIT_XMLUNIT_NAME = "XML_Unit_Name";
    }
}
