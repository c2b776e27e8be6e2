/*
 * Holds a source item id, its SourceItemType and a 32-bit storage serial number, all set by the
 * constructor and read-only from outside.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class SourceItemIDTypeSerial : IDASourceItemIDTypeSerial
	{
		#region Constructor
		public SourceItemIDTypeSerial(int _id, CIPRemoteConstants.SourceItemType _type, UInt32 _serialNum)
		{
			ID = _id;
			Type = _type;
			StorageSerialNumber = _serialNum;
		}
		#endregion

		#region public properties
        /// <summary>
        /// Protected setters let only this class or its subclasses change the values.
        /// </summary>
        public int ID { get; protected set; }
        public CIPRemoteConstants.SourceItemType Type { get; protected set; }
        public UInt32 StorageSerialNumber { get; protected set; }
        #endregion
	}
}
