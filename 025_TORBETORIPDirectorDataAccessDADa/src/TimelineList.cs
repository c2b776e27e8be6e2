/*
 * Converts a list of 16-bit timeline IDs to and from bytes, written as a UInt16 count followed by
 * each ID as two bytes. ToByte takes the count from the array length, so NbrTimeline is
 * overwritten on each call. FromByte reads the count first, reallocates the ID array to that size
 * and fills it in order. Unlike the argument classes, it does not pass through a base layout. For
 * example, a count of 2 followed by two IDs takes six bytes, and FromByte returns the start offset
 * plus 6.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    [Serializable]
    [TableDBName("NO_TABLE")]      
    internal class TimelineList : DataObjectBase<IDATimelineList, TimelineList>, IDATimelineList
	{
        /// <summary>
        /// The binding maps and the table name are static, so every TimelineList instance shares
        /// them through the overriding properties.
        /// </summary>
        private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
        private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }

        private static String s_TableName = String.Empty;
        public override String TableName { get { return s_TableName; } set { s_TableName = value; } }

        #region Attributs

		protected DataPrimitif<UInt16> m_NbrTimeline = new DataPrimitif<UInt16>();
		protected DataPrimitif<UInt16>[] m_aTimelineID;
		
		#endregion

		#region Public acessors
		//-----------------------------------------------------------------------
		public DataPrimitif<UInt16> NbrTimeline
		{
			get { return m_NbrTimeline; }
		}
		public DataPrimitif<UInt16>[] aTimelineID
		{
			get { return m_aTimelineID; }
		}
		#endregion

		#region public function
		/// <summary>
		/// The ID array starts out empty, so a new list serializes as a count of zero.
		/// </summary>
		public TimelineList() : base("TimelineList", 0, 0)
		{
			m_aTimelineID = new DataPrimitif<UInt16>[0];
		}
        public override Byte[] ToByte()
		{
            Byte[] byteArray = null;
			try
			{
                ArrayList retBytesList = new ArrayList();
				// A null array still writes a count, taken from NbrTimeline after Reset, so the
				// output always starts with the count field.
				if (m_aTimelineID == null)
				{
					m_NbrTimeline.Reset();
					foreach (Byte b in m_NbrTimeline.Value.IPD_ToByteArray()) retBytesList.Add(b);
				}
				else
				{
					// Convert.ToUInt16 throws above 65535 IDs, and in that case the catch makes
					// ToByte return null.
					m_NbrTimeline.Value = Convert.ToUInt16(m_aTimelineID.Length);
					retBytesList.AddRange(m_NbrTimeline.Value.IPD_ToByteArray());
					foreach (DataPrimitif<UInt16> timelineID in m_aTimelineID)
						retBytesList.AddRange(timelineID.Value.IPD_ToByteArray());
				}
                // An ArrayList is copied into a typed Byte array so the return type matches.
                byteArray = new Byte[retBytesList.Count];
                retBytesList.CopyTo(0, byteArray, 0, retBytesList.Count);
			}
			catch (Exception e)
			{
				// On failure byteArray is still null, so callers get null here, where the argument
				// classes return an empty array.
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
			}
            return byteArray;
		}
		public override int FromByte(params Byte[] _byteData)
		{
			return this.FromByte(0, _byteData);
		}
        public override int FromByte(int _startCounterSource, Byte[] _byteData)
        {
            int casterSource;
            int counter = _startCounterSource;
            try
            {
                m_NbrTimeline.ForceValue = m_NbrTimeline.ForceValue.IPD_FromByteArray(new Byte[2] { _byteData[counter], _byteData[counter + 1] });
                counter += 2;
                // The previous array is discarded and replaced by one sized to the count just
                // read.
                m_aTimelineID = new DataPrimitif<UInt16>[(UInt16)m_NbrTimeline];
                for (casterSource = 0; casterSource < (UInt16)m_NbrTimeline; casterSource++)
                {
                    m_aTimelineID[casterSource] = new DataPrimitif<UInt16>();
                    m_aTimelineID[casterSource].Value = m_aTimelineID[casterSource].Value.IPD_FromByteArray(new Byte[2] { _byteData[counter], _byteData[counter + 1] });
                    counter += 2;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                // A count that is larger than the IDs present throws partway through; the counter
                // then jumps to the buffer length and the array stays partly filled.
                counter = _byteData.Length;
            }

            return counter;
        }
        #endregion

    }
}
