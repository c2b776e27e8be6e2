/*
 * Converts an insert-air-edit timeline argument to and from a fixed-order byte layout that follows
 * the TimelineArgBase fields. ToByte starts from base.ToByte() and appends the fields in this
 * order: PointIRQIn, PointIRQOut, ClipLouthID padded to ClipLouthIdSize, FieldShortIn,
 * FieldShortOut, then the two single-byte flags. FromByte lets the base consume its bytes first,
 * then reads the same fields in the same order and returns the offset just past them. Any field
 * whose WasChanged is false is written as zero or as an empty string, so a receiver cannot tell it
 * apart from an explicit zero.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class TimelineInsertAirEditArg : TimelineArgBase, IDATimelineInsertAirEditArg
	{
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
		[FieldDBName(false, "FieldShortIn", false, false, false, false, true)]
		public DataPrimitif<uint> FieldShortIn
		{
			get { return m_FieldShortIn; }
		}
		[FieldDBName(false, "FieldShortOut", false, false, false, false, true)]
		public DataPrimitif<uint> FieldShortOut
		{
			get { return m_FieldShortOut; }
		}
		[FieldDBName(true, "InsertAtSecurityZone", false, false, false, true, true)]
		public DataPrimitif<byte> InsertAtSecurityZone
		{
			get { return m_InsertAtSecurityZone; }
		}
		[FieldDBName(true, "FreezeOnShortIn", false, false, false, true, true)]
		public DataPrimitif<byte> FreezeOnShortIn
		{
			get { return m_FreezeOnShortIn; }
		}
		#region attributs
		/// <summary>
		/// Every field starts as a fresh DataPrimitif, so until one is set its WasChanged decides
		/// whether ToByte writes its value or zero.
		/// </summary>
		protected DataPrimitif<uint> m_PointIRQIn = new DataPrimitif<uint>();
		protected DataPrimitif<uint> m_PointIRQOut = new DataPrimitif<uint>();
		protected DataPrimitif<string> m_ClipLouthID = new DataPrimitif<string>();
		protected DataPrimitif<uint> m_FieldShortIn = new DataPrimitif<uint>();
		protected DataPrimitif<uint> m_FieldShortOut = new DataPrimitif<uint>();
		protected DataPrimitif<byte> m_InsertAtSecurityZone = new DataPrimitif<byte>();
		protected DataPrimitif<byte> m_FreezeOnShortIn = new DataPrimitif<byte>();
		#endregion
		public TimelineInsertAirEditArg():base()
		{

		}
		#region IDATimelineInsertAirEditArg Members
		
		/// <summary>
		/// Builds the full message by putting these fields after the base bytes, and returns an
		/// empty array if any step throws.
		/// </summary>
		public override byte[] ToByte()
		{
			bool overLoad = false;
			uint valueUInt = 0;
			Byte valueByte = 0;
			string valueString=String.Empty;
	
			List<Byte> retBytes = new List<Byte>(base.ToByte());
			try
			{
				// This assignment runs after base.ToByte() has already produced the bytes held in
				// retBytes.
				m_UnicodeFlag = new Byte[1] { 0 };
				if (m_PointIRQIn.WasChanged) valueUInt = m_PointIRQIn.Value;
				else valueUInt = 0;
				retBytes.AddRange(valueUInt.IPD_ToByteArray());
                if (m_PointIRQOut.WasChanged) valueUInt = m_PointIRQOut.Value;
                else valueUInt = 0;
                retBytes.AddRange(valueUInt.IPD_ToByteArray());
                if (m_ClipLouthID.WasChanged) valueString = m_ClipLouthID.Value;
                else valueString = String.Empty;
                // The string is padded to the fixed ClipLouthIdSize width, which keeps every field
                // after it at a fixed offset.
                retBytes.AddRange(valueString.IPD_ToByteArray(CIPRemoteConstants.ClipLouthIdSize, out overLoad));
                if (m_FieldShortIn.WasChanged) valueUInt = m_FieldShortIn.Value;
				else valueUInt = 0;
				retBytes.AddRange(valueUInt.IPD_ToByteArray());
				if (m_FieldShortOut.WasChanged) valueUInt = m_FieldShortOut.Value;
				else valueUInt = 0;
				retBytes.AddRange(valueUInt.IPD_ToByteArray());
				// Both flags take one raw byte each, with no conversion.
				if (m_InsertAtSecurityZone.WasChanged) valueByte = m_InsertAtSecurityZone.Value;
				else valueByte = 0;
				retBytes.Add(valueByte);
				if (m_FreezeOnShortIn.WasChanged) valueByte = m_FreezeOnShortIn.Value;
				else valueByte = 0;
				retBytes.Add(valueByte);
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// The list is cleared, base bytes included, so on failure the caller gets an empty
				// array and never a partial message.
				retBytes.Clear();
			}

			return retBytes.ToArray();
		}
		/// <summary>
		/// Starts decoding at offset 0 of the given buffer.
		/// </summary>
		public override int FromByte(params Byte[] _byteData)
		{
			return this.FromByte(0, _byteData);
		}
		public override int FromByte(int _startCounterSource, Byte[] _byteData)
		{
			// The base reads its own fields first and returns the offset where this class's fields
			// begin.
			_startCounterSource = base.FromByte(_startCounterSource, _byteData);
			int counter = _startCounterSource;
			try
			{
				// For example, if the base returns 10, PointIRQIn is read from bytes 10 to 13,
				// PointIRQOut from 14 to 17, and ClipLouthID from 18 onward.
				m_PointIRQIn.ForceValue = m_PointIRQIn.ForceValue.IPD_FromByteArray(new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] });
				counter += 4;
				m_PointIRQOut.ForceValue = m_PointIRQOut.ForceValue.IPD_FromByteArray(new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] });
				counter += 4;
                // Eight bytes are copied for the ID, and the counter then moves by
                // ClipLouthIdSize, the same width ToByte pads to.
                m_ClipLouthID.ForceValue = m_ClipLouthID.ForceValue.IPD_FromByteArray(false, new Byte[8] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3], _byteData[counter + 4], _byteData[counter + 5], _byteData[counter + 6], _byteData[counter + 7] });
                counter += CIPRemoteConstants.ClipLouthIdSize;
				m_FieldShortIn.ForceValue = m_FieldShortIn.ForceValue.IPD_FromByteArray(new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] });
				counter += 4;
				m_FieldShortOut.ForceValue = m_FieldShortOut.ForceValue.IPD_FromByteArray(new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] });
				counter += 4;
				m_InsertAtSecurityZone.ForceValue = _byteData[counter];
				counter++;
				m_FreezeOnShortIn.ForceValue = _byteData[counter];
				counter++;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// A short buffer throws here; the counter is then set to the buffer length so the
				// caller treats the buffer as consumed, and fields read before the failure keep
				// their new values.
				counter = _byteData.Length;
			}
			return counter;
		}		
		#endregion
	}
}
