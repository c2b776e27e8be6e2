/*
 * Converts a merge timeline argument to bytes by appending two fields after the TimelineArgBase
 * layout: a one-byte NumTLineToAppend and a four-byte Options. FromByte lets the base read first
 * and then reads these five bytes in the same order. For example, if the base returns offset 12,
 * FromByte returns 17. On failure ToByte returns an empty array and FromByte returns the buffer
 * length.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class TimelineMergeArg : TimelineArgBase, IDATimelineMergeArg
	{
		#region new properties


		[FieldDBName(false, "NumTLineToAppend", false, false, false, true, true)]
		public DataPrimitif<Byte> NumTLineToAppend
		{
			get { return m_NumTLineToAppend; }
		}
		[FieldDBName(false, "m_Options", false, false, false, false, true)]
		public DataPrimitif<UInt32> Options
		{
			get { return m_Options; }
		}
		#endregion
		#region attributs
		protected DataPrimitif<Byte> m_NumTLineToAppend = new DataPrimitif<Byte>();
		protected DataPrimitif<UInt32> m_Options = new DataPrimitif<UInt32>();
		#endregion

		public TimelineMergeArg():base()
		{

		}
		public override Byte[] ToByte()
		{
			uint valueUInt = 0;
	
			List<Byte> retBytes = new List<Byte>(base.ToByte());
			try
			{
				m_UnicodeFlag = new Byte[1] { 0 };
				// The count is added through an implicit conversion to byte and is written even
				// when WasChanged is false.
				retBytes.Add(m_NumTLineToAppend);
				// Options that were never changed are written as zero.
				if (m_Options.WasChanged) valueUInt = m_Options.Value;
				else valueUInt = 0;
				retBytes.AddRange(valueUInt.IPD_ToByteArray());
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// Clearing drops the base bytes too, so a failure yields an empty array.
				retBytes.Clear();
			}

			return retBytes.ToArray();
		}
		public override int FromByte(params Byte[] _byteData)
		{
			return this.FromByte(0, _byteData);
		}
		public override int FromByte(int _startCounterSource, Byte[] _byteData)
		{
			_startCounterSource = base.FromByte(_startCounterSource, _byteData);
			int counter = _startCounterSource;
			try
			{
				// The byte order here must match ToByte: first the one-byte count, then the four
				// Options bytes.
				m_NumTLineToAppend.ForceValue = _byteData[counter];
				counter++;
				m_Options.ForceValue = m_Options.ForceValue.IPD_FromByteArray(new Byte[4] { _byteData[counter], _byteData[counter + 1], _byteData[counter + 2], _byteData[counter + 3] });
				counter += 4;
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				// On a short buffer the counter moves to the end, so the caller sees the whole
				// buffer as consumed.
				counter = _byteData.Length;
			}
			return counter;
		}
	}
}
