/*
 * Describes a clip record with its identifiers, full path, timecode and in/out limits, LSM
 * location, and the connection details of the XT machine it is on.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    internal interface IDAXFileClip
    {
        CIPRemoteConstants.AssetItemType AssetItemType { get; set; }
        string Camera { get; set; }
        string ClipLouthID { get; set; }
        string ClipMaterialID { get; set; }
        byte DiffStatus { get; set; }
        string FullPath { get; set; }
        bool HasLinkedClip { get; set; }
        int IPClipID { get; set; }
        TimeCode LimitIn { get; set; }
        TimeCode LimitOut { get; set; }
        short LSMID { get; set; }
        int LsmSerialNum { get; set; }
        TimeCode TC { get; set; }
        byte VideoFormat { get; set; }
        /// <summary>
        /// The xt-prefixed members hold the same kinds of values as the address, port, login, user
        /// number and password fields of IDAWSXT.
        /// </summary>
        string xtIPAddress1 { get; set; }
        string xtIPAddress2 { get; set; }
        string xtLogin { get; set; }
        byte XTNumUser { get; set; }
        string xtPassword { get; set; }
        int xtPort1 { get; set; }
        int xtPort2 { get; set; }
        bool IsLight { get; set; }
        /// <summary>
        /// SourceClip refers to another IDAXFileClip, so clips can link to one another.
        /// </summary>
        IDAXFileClip SourceClip { get; set; }
    }
}
