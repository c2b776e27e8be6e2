/*
 * Carries three flags that say which parts of a clip update are needed: ID, TC and metadata. The
 * parameterless constructor leaves all three false, and the other constructor sets each one from
 * its argument.
 */
using MetadataII;
using IpdDataObject;
using Log;
using ErrorManager;
using System.Windows.Forms;
using LicenceMgr;
using BinManager;
using CIpRemoteDb;
using XFileManager;


namespace IPClipManager
{
    public class ClipMAJOperation
    {
        public bool IDMustBeUpdated;
        public bool TCMustBeUpdated;
        public bool MetadataMustBeUpdated;

        public ClipMAJOperation()
        {
        }

        public ClipMAJOperation(bool _IDMustBeUpdated, bool _TCMustBeUpdated, bool _MetadataMustBeUpdated)
        {
            IDMustBeUpdated = _IDMustBeUpdated;
            TCMustBeUpdated = _TCMustBeUpdated;
            MetadataMustBeUpdated = _MetadataMustBeUpdated;
        }

    };
}
