/*
 * Declares a serializable node of a nested-set tree tagged with the table name DC_Production,
 * adding columns such as Name, CreationDate, CurrentScene, Type, TCTrack, Guid, Owner and
 * EDLStatus to the inherited ID, Left, Right, Level and parent fields. ToByte writes all of these
 * fields into one byte array in a fixed order, and FromByte reads them back in that same order,
 * advancing a shared offset. UpgradeByOtherNestedSetNode copies another node's values over this
 * one after the base class copies its own. CompareTo puts the DCRoot node first and then orders by
 * type, then name, then ID. Every method catches exceptions and logs them rather than letting them
 * propagate.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	[TableDBName("DC_Production")]
	[System.Serializable]
    internal class DC_Production : NestedSet<IDADC_Production, DC_Production>, IDAPrivateDCProduction
	{
		/// <summary>
		/// Unlike the other data objects, this one chains straight to the NestedSet base with just
		/// the class name.
		/// </summary>
		public DC_Production()
			: base("DC_Production")
		{
		}

        /// <summary>
        /// Reads and writes the static s_PropertiesBinding, so the dictionary is shared by every
        /// DC_Production.
        /// </summary>
        internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
        {
            get
            {
				return s_PropertiesBinding;
            }
			set
			{
				s_PropertiesBinding = value;
			}
        } 

        public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
        {
            get
            {
            	return s_DBPropertiesBinding;
            }
			set
			{
				s_DBPropertiesBinding = value;
			}
        } 
        
        public override string TableName
        {
            get
            {
              	return s_TableName;
            }
			set
			{
				s_TableName = value;
			}
        }

		[FieldDBName(true, "Name", false, false, false, false, true)]
		public DataPrimitif<string> Name
		{
		    get { return m_Name; }
		}

        protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

		[FieldDBName(true, "CreationDate", false, false, false, false, true)]
		public DataPrimitif<System.DateTime> CreationDate
		{
		    get { return m_CreationDate; }
		}

        protected DataPrimitif<System.DateTime> m_CreationDate = new DataPrimitif<System.DateTime>();

		[FieldDBName(true, "CurrentScene", false, false, false, false, true)]
		public DataPrimitif<ushort> CurrentScene
		{
		    get { return m_CurrentScene; }
		}

        protected DataPrimitif<ushort> m_CurrentScene = new DataPrimitif<ushort>();

		[FieldDBName(true, "BinID", false, true, false, false, true)]
		public DataPrimitif<int> BinID
		{
		    get { return m_BinID; }
		}

        protected DataPrimitif<int> m_BinID = new DataPrimitif<int>();

		[FieldDBName(true, "Type", false, false, false, false, true)]
		public DataEnum<DADCProductionType, byte> Type
		{
		    get { return m_Type; }
		}

        protected DataEnum<DADCProductionType, byte> m_Type = new DataEnum<DADCProductionType, byte>();

		[FieldDBName(true, "TCTrack", false, true, false, false, true)]
		public DataObject<TimeCode> TCTrack
		{
		    get { return m_TCTrack; }
		}

        protected DataObject<TimeCode> m_TCTrack = new DataObject<TimeCode>();

		[FieldDBName(true, "DCSettingsID", false, true, false, false, true)]
		public DataPrimitif<int> DCSettingsID
		{
		    get { return m_DCSettingsID; }
		}

        protected DataPrimitif<int> m_DCSettingsID = new DataPrimitif<int>();

		/// <summary>
		/// ProfileID, Guid, Owner and EDLStatus carry a different final attribute argument from the
		/// columns above, and Guid passes an extra eighth argument.
		/// </summary>
		[FieldDBName(true, "ProfileID", false, true, false, false, false)]
		public DataPrimitif<int> ProfileID
		{
		    get { return m_ProfileID; }
		}

        protected DataPrimitif<int> m_ProfileID = new DataPrimitif<int>();

		[FieldDBName(true, "Guid", false, true, false, false, false, false)]
		public DataPrimitif<System.Guid> Guid
		{
		    get { return m_Guid; }
		}

        protected DataPrimitif<System.Guid> m_Guid = new DataPrimitif<System.Guid>();

		[FieldDBName(true, "Owner", false, true, false, false, false)]
		public DataPrimitif<string> Owner
		{
		    get { return m_Owner; }
		}

        protected DataPrimitif<string> m_Owner = new DataPrimitif<string>();

		[FieldDBName(true, "EDLStatus", false, true, false, false, false)]
		public DataEnum<DADCEDLStatusType, byte> EDLStatus
		{
		    get { return m_EDLStatus; }
		}

        protected DataEnum<DADCEDLStatusType, byte> m_EDLStatus = new DataEnum<DADCEDLStatusType, byte>();

		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null; 

		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null; 

		private static string s_TableName = string.Empty;

        #region IDataObject Members

        /// <summary>
        /// Serializes the DataObject.
        /// </summary>
        /// <returns>The serialized bytes of the instance.</returns>
        public override byte[] ToByte()
        {
		    // Fields are appended in a fixed order that FromByte reads back one for one; Type
		    // comes before CreationDate here, unlike the declaration order, so both methods must
		    // change together or later fields will be read from the wrong offsets.
		    List<byte> byte_datas = new List<byte>();
			
			try
			{
				byte_datas.AddRange(m_ID.ToByte());
				byte_datas.AddRange(m_Left.ToByte());
				byte_datas.AddRange(m_Right.ToByte());
				byte_datas.AddRange(m_Level.ToByte());
				byte_datas.AddRange(m_Name.ToByte());
				byte_datas.AddRange(m_Type.ToByte());
				byte_datas.AddRange(m_CreationDate.ToByte());
				byte_datas.AddRange(m_CurrentScene.ToByte());
				byte_datas.AddRange(m_BinID.ToByte());
				byte_datas.AddRange(m_TCTrack.ToByte());
				byte_datas.AddRange(m_NParentID.ToByte());
				byte_datas.AddRange(m_Guid.ToByte());
				byte_datas.AddRange(m_DCSettingsID.ToByte());
				byte_datas.AddRange(m_ProfileID.ToByte());
				byte_datas.AddRange(m_Owner.ToByte());
				byte_datas.AddRange(m_EDLStatus.ToByte());
            }
            catch (System.Exception ex)
            {
                // The failure is logged and execution continues, so the array returned below holds
                // only the bytes appended before the exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

		    return byte_datas.ToArray();
        }

        /// <summary>
        /// Deserializes of the DataObject.
        /// </summary>
        /// <param name="_ByteData">Array of bytes used to load the instance.</param>
        /// <returns>The offset following the data that was read.</returns>
        public override int FromByte(params byte[] _ByteData)
        {
            // Reads from the start of the array by delegating with offset 0.
            return FromByte(0, _ByteData);
        }

        /// <summary>
        /// Deserializes of the DataObject.
        /// </summary>
        /// <param name="_StartCounterSource">The start offset to read datas.</param>
        /// <param name="_ByteData">Array of bytes used to load the instance.</param>
        /// <returns>The offset following the data that was read.</returns>
        public override int FromByte(int _StartCounterSource, byte[] _ByteData)
        {
            // Each wrapper's FromByte reads from the given offset and returns the offset just past
            // what it consumed, so the reads chain; for example, if ID ends at offset 4, Left
            // starts reading at 4.
            int start_counter = _StartCounterSource;

            try
            {
				start_counter = m_ID.FromByte(start_counter, _ByteData);
				start_counter = m_Left.FromByte(start_counter, _ByteData);
				start_counter = m_Right.FromByte(start_counter, _ByteData);
				start_counter = m_Level.FromByte(start_counter, _ByteData);
				start_counter = m_Name.FromByte(start_counter, _ByteData);
				start_counter = m_Type.FromByte(start_counter, _ByteData);
				start_counter = m_CreationDate.FromByte(start_counter, _ByteData);
				start_counter = m_CurrentScene.FromByte(start_counter, _ByteData);
				start_counter = m_BinID.FromByte(start_counter, _ByteData);
				start_counter = m_TCTrack.FromByte(start_counter, _ByteData);
				start_counter = m_NParentID.FromByte(start_counter, _ByteData);
				start_counter = m_Guid.FromByte(start_counter, _ByteData);
				start_counter = m_DCSettingsID.FromByte(start_counter, _ByteData);
				start_counter = m_ProfileID.FromByte(start_counter, _ByteData);
				start_counter = m_Owner.FromByte(start_counter, _ByteData);
				start_counter = m_EDLStatus.FromByte(start_counter, _ByteData);
            }
			catch (System.Exception ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				// Moving the offset to the end of the array makes any caller that keeps reading
				// from the returned offset stop there, rather than resume in the middle of this
				// object's data.
				start_counter = _ByteData.Length;
			}

            return start_counter;
        }

        #endregion

        /// <summary>
        /// Upgrande the properties by a other IDADataObject (same type).
        /// </summary>
        /// <param name="_node">The other node to copy.</param>
        public override void UpgradeByOtherNestedSetNode(IDADC_Production _node)
        {
            try
            {
                // Base fields are copied first, then each column value is cloned and cast back to
                // its value type; if a cast or clone throws, the fields assigned before it keep
                // their new values and the rest keep their old ones.
                base.UpgradeByOtherNestedSetNode(_node);

				m_Name.Value = (string)_node.Name.Clone();
				m_CreationDate.Value = (System.DateTime)_node.CreationDate.Clone();
				m_CurrentScene.Value = (ushort)_node.CurrentScene.Clone();
				m_BinID.Value = (int)_node.BinID.Clone();
				m_Type.Value = (DADCProductionType)_node.Type.Clone();
            	m_TCTrack.Value = (TimeCode)_node.TCTrack.Clone();
				m_DCSettingsID.Value = (int)_node.DCSettingsID.Clone();
				m_ProfileID.Value = (int)_node.ProfileID.Clone();
				m_Guid.Value = (System.Guid)_node.Guid.Clone();
				m_Owner.Value = (string)_node.Owner.Clone();
            	m_EDLStatus.Value = (DADCEDLStatusType)_node.EDLStatus.Clone();
            }
            catch (System.Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Initialize the Root node.
        /// </summary>
		public override void InitRootNode()
        {
			try
			{
				// Marks this node as DCRoot, the type that CompareTo always sorts before any other
				// type.
				Type.Value = DADCProductionType.DCRoot;
			}
			catch (System.Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}
        }

        #region IEquatable<IDA_Node> Members

        public override bool Equals(IDADC_Production other)
        {
            // The cast to object makes the call resolve to the Equals(object) overload instead of
            // calling this method again.
            return Equals((object)other);
        }

        #endregion

        #region IComparable<IDA_Node> Members

        /// <summary>
        /// Sort order works as follows. When both types match, order by Name and then by ID. When
        /// the types differ, a DCRoot node sorts first and two different non-root types are
        /// ordered by their type value. On any exception the result is 0.
        /// </summary>
        public override int CompareTo(IDADC_Production other)
        {
			// Stays 0 if the comparison throws, so a failed comparison reports the two nodes as
			// equal.
			int retVal = 0;

		    try
			{
			    if (Type.Value == other.Type.Value)
			    {
                    // Uses ordinal string equality here but culture-sensitive string.Compare
                    // below; for example, names "Alpha" and "Beta" with the same type give a
                    // negative result, so Alpha sorts first.
                    if (Name.Value == other.Name.Value)
                    {
                        //compare id.
                        retVal = ID.Value.CompareTo(other.ID.Value);
                    }
                    else
                    {
                        // A null Name sorts before a set Name.
                        retVal = string.Compare(Name.Value, other.Name.Value);
                    }
			    }
			    else
			    {
					// For example, this node of type DCRoot against any other type gives -1, and
					// the reverse case gives 1 on the next branch.
					if (Type.Value == DADCProductionType.DCRoot)
					{
			            retVal = -1;
					}
					else 
					{
			            // When neither node is DCRoot, the underlying enum values decide the
			            // order, so a lower type value sorts first.
			            retVal = (other.Type.Value == DADCProductionType.DCRoot) ? 1 : Type.Value.CompareTo(other.Type.Value);
					}				
			    }

                // A tie left over from the name comparison, for example two different names that
                // string.Compare treats as equal, falls back to ordering by ID.
                if (retVal == 0)
                {
                    //compare id.
                    retVal = ID.Value.CompareTo(other.ID.Value);
                }
			}
			catch (System.Exception ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
			}

            return retVal;
        }

        #endregion
	}
}
