/*
 * Holds a Name, a BackupPath, a directory type and an alive flag. For stream, clip backup,
 * playlist backup and XT gateway channels it keeps an in-use count beside a total. Every value
 * except the two strings is nullable, so a missing value stays distinct from 0.
 */
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class XMLUnitNbChannels : IDAXMLUnitNbChannels
	{
		#region public properties
		public string Name { get; set; }
		public string BackupPath { get; set; }
		public CIPRemoteConstants.XFileDirectoryType? DirectoryType { get; set; }
		public bool? XFileAlive { get; set; }
		public int? XFileNbChannelStreamInUse { get; set; }
		public int? XFileNbChannelStreamTotal { get; set; }
		public int? XFileNbChannelClipBackupInUse { get; set; }
		public int? XFileNbChannelClipBackupTotal { get; set; }
		public int? XFileNbChannelPlaylistBackupInUse { get; set; }
		public int? XFileNbChannelPlaylistBackupTotal { get; set; }
		public int? XFileNbChannelXTGatewayInUse { get; set; }
		public int? XFileNbChannelXTGatewayTotal { get; set; }
		#endregion
	}
}
