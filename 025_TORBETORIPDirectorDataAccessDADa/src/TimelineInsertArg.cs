/*
 * Converts an insert timeline argument to and from a fixed-order byte layout placed after the
 * TimelineArgBase fields. The order is: PointIRQIn, PointIRQOut, ClipLouthID padded to
 * ClipLouthIdSize, ClipTCIn, ClipTCOut, TcTypeTransmitted, InsertAtSecurityZone, FreezeOnShortIn,
 * UseClipName, and ClipName padded to ClipNameSize. ToByte and FromByte must keep this order and
 * these widths in step, because FromByte works out each offset by adding fixed sizes. Only the
 * uint fields, the two strings and TcTypeTransmitted are gated by WasChanged. The timecodes and
 * the remaining flags are always written from their current values. On failure ToByte returns an
 * empty array, and FromByte returns the buffer length.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class TimelineInsertArg : TimelineArgBase, IDATimelineInsertArg
	{
		#region new properties


		[FieldDBName(false, "PointIRQIn", false, false, false, false, true)]
		public DataPrimitif<uint> PointIRQIn
		{
			get { return m_PointIRQIn; }
		}
		[FieldDBName(false, "PointIRQOut", false, false, false, false, true)]
		public DataPrimitif<uint> PointIRQOut
		{
			get { return m_PointIRQOut; }
		}
		[FieldDBName(false, "ClipLouthID", false, false, false, false, false)]
		public DataPrimitif<string> ClipLouthID
		{
			get { return m_ClipLouthID; }
		}
		[FieldDBName(false, "ClipTCIn", false, false, false, false, true)]
		public DataObject<TimeCode> ClipTCIn
		{
			get
			{
				return m_ClipTCIn;
			}
		}
		[FieldDBName(false, "ClipTCOut", false, false, false, false, true)]
		public DataObject<TimeCode> ClipTCOut
		{
			get
			{
				return m_ClipTCOut;
			}
		}
		[FieldDBName(false, "TcTypeTransmitted", false, false, false, true, true)]
		public DataPrimitif<byte> TcTypeTransmitted
		{
			get { return m_TcTypeTransmitted; }
		}
		[FieldDBName(false, "InsertAtSecurityZone", false, false, false, true, true)]
		public DataPrimitif<bool> InsertAtSecurityZone
		{
			get
			{
				return m_InsertAtSecurityZone;
			}
		}
		[FieldDBName(false, "FreezeOnShortIn", false, false, false, true, true)]
		public DataPrimitif<byte> FreezeOnShortIn
		{
			get
			{
				return m_FreezeOnShortIn;
			}
		}
		[FieldDBName(false, "UseClipName", false, false, false, true, true)]
		public DataPrimitif<bool> UseClipName
		{
			get { return m_UseClipName; }
		}
		[FieldDBName(false, "ClipName", false, false, false, false, false)]
		public DataPrimitif<string> ClipName
		{
			get { return m_ClipName; }
		}
		#endregion
		#region attributs
		protected DataPrimitif<uint> m_PointIRQIn = new DataPrimitif<uint>();
		protected DataPrimitif<uint> m_PointIRQOut = new DataPrimitif<uint>();
		protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
		/// <summary>
		/// These two are DataObject&lt;TimeCode&gt; fields, but ToByte and FromByte cast them to
		/// DataPrimitif&lt;TimeCode&gt; to reach Value and ForceValue.
		/// </summary>
		protected DataObject<TimeCode> m_ClipTCIn = new DataObject<TimeCode>();
		protected DataObject<TimeCode> m_ClipTCOut = new DataObject<TimeCode>();
		protected DataPrimitif<byte> m_TcTypeTransmitted = new DataPrimitif<byte>();
		protected DataPrimitif<bool> m_InsertAtSecurityZone = new DataPrimitif<bool>();
		protected DataPrimitif<byte> m_FreezeOnShortIn = new DataPrimitif<byte>();
		protected DataPrimitif<bool> m_UseClipName = new DataPrimitif<bool>();
		protected DataPrimitif<string> m_ClipName = new DataPrimitif<string>();
		#endregion
		public TimelineInsertArg():base()
		{

		}
		/// <summary>
		/// Appends this class's fields after base.ToByte(); if anything throws, it logs the
		/// exception and returns an empty array.
		/// </summary>
		public override byte[] ToByte()
		{
			uint valueUInt = 0;
			bool overLoad = false;
			Byte valueByte = 0;
			string valueString=String.Empty;

			List<Byte> retBytes = new List<Byte>(base.ToByte());
			try
			{
				m_UnicodeFlag = new Byte[1] { 0 };
				if (m_PointIRQIn.WasChanged) valueUInt = m_PointIRQIn.Value;
				else valueUInt = 0;
				retBytes.AddRange(valueUInt.IPD_ToByteArray());
				if (m_PointIRQOut.WasChanged) valueUInt = m_PointIRQOut.Value;
				else valueUInt = 0;
				retBytes.AddRange(valueUInt.IPD_ToByteArray());
                if (m_ClipLouthID.WasChanged) valueString = m_ClipLouthID.Value;
                else valueString = String.Empty;
                // The fixed-width padding keeps the timecodes and the fields after them at fixed
                // offsets.
                retBytes.AddRange(valueString.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out overLoad));
				// A null timecode field is written as TimeCode.Empty, so the layout still holds a
				// timecode-sized block in that position.
				if (m_ClipTCIn != null) retBytes.AddRange(((DataPrimitif<TimeCode>)m_ClipTCIn).Value.ToByte());
				else retBytes.AddRange(TimeCode.Empty.ToByte());
				if (m_ClipTCOut != null) retBytes.AddRange(((DataPrimitif<TimeCode>)m_ClipTCOut).Value.ToByte());
				else retBytes.AddRange(TimeCode.Empty.ToByte());
				if (m_TcTypeTransmitted.WasChanged) valueByte = m_TcTypeTransmitted.Value;
				else valueByte = 0;
				retBytes.Add(valueByte);
				// Convert.ToByte on a bool gives 1 for true and 0 for false, and this flag is
				// written without checking WasChanged.
				retBytes.Add(Convert.ToByte((bool)m_InsertAtSecurityZone));
				// This relies on an implicit conversion from DataPrimitif<byte> to byte, and it
				// also skips the WasChanged check.
				retBytes.Add(m_FreezeOnShortIn);
				retBytes.Add(Convert.ToByte((bool)m_UseClipName));
				if (m_ClipName.WasChanged) valueString = m_ClipName.Value;
				else valueString = String.Empty;
                // ClipName is padded to ClipNameSize, which makes it the last fixed-width block of
                // the message.
                retBytes.AddRange(valueString.IPD_ToByteArray(CIPRemoteConstants.ClipNameSize, out overLoad));
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				retBytes.Clear();
			}

			return retBytes.ToArray();
		}
		/// <summary>
		/// Decodes from offset 0.
		/// </summary>
		public override int FromByte(params Byte[] _byteData)
		{
			return this.FromByte(0, _byteData);
		}
        public override int FromByte(int _StartCounterSource, Byte[] _byteData)
		{
			_StartCounterSource = base.FromByte(_StartCounterSource, _byteData);
			int counter = _StartCounterSource;
			try
			{
				// Each uint is rebuilt from the four bytes at the counter through IPD_ToUInt32,
				// and the counter then moves by 4.
				m_PointIRQIn.ForceValue = new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] }.IPD_ToUInt32();
				counter += 4;
				m_PointIRQOut.ForceValue = new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] }.IPD_ToUInt32();
				counter += 4;
                m_ClipLouthID.ForceValue = new Byte[8] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7] }.IPD_ToString(false);
                counter += CIPRemoteConstants.ClipLouthIdSize;
                ((DataPrimitif<TimeCode>)m_ClipTCIn).ForceValue = new TimeCode((byte)4);
				((DataPrimitif<TimeCode>)m_ClipTCIn).Value.FromByte(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7]);
				// Each timecode is first replaced by a new TimeCode((byte)4) and then filled in
				// place from eight bytes, so each one takes 8 bytes of the layout.
				counter += 8;
				((DataPrimitif<TimeCode>)m_ClipTCOut).ForceValue = new TimeCode((byte)4);
				((DataPrimitif<TimeCode>)m_ClipTCOut).Value.FromByte(_byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7]);
				counter += 8;
				m_TcTypeTransmitted.ForceValue = _byteData[counter];
				counter++;
				// Convert.ToBoolean on a byte gives true for any nonzero value, so both 1 and 255
				// decode as true.
				m_InsertAtSecurityZone.ForceValue = Convert.ToBoolean(_byteData[counter]);
				counter++;
				m_FreezeOnShortIn.ForceValue = _byteData[counter];
				counter++;
				m_UseClipName.ForceValue = Convert.ToBoolean(_byteData[counter]);
				counter++;
                // Twenty-four bytes are copied for the name, and the counter then moves by
                // ClipNameSize.
                m_ClipName.ForceValue = new Byte[24] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7], _byteData[counter + 8], _byteData[counter + 9], _byteData[counter + 10], _byteData[counter + 11], _byteData[counter + 12], _byteData[counter + 13], _byteData[counter + 14], _byteData[counter + 15], _byteData[counter + 16], _byteData[counter + 17], _byteData[counter + 18], _byteData[counter + 19], _byteData[counter + 20], _byteData[counter + 21], _byteData[counter + 22], _byteData[counter + 23] }.IPD_ToString(false);
                counter += CIPRemoteConstants.ClipNameSize;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// If the buffer is too short, the counter jumps to the buffer length; fields
				// decoded before the failure keep their new values.
				counter = _byteData.Length;
			}

			return counter;
		}
	}
}
