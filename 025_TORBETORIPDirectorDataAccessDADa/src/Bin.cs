/*
 * Defines the bin tree objects. These are an abstract nested-set node base, the Bin table object
 * built on it, a BinAccess row pairing a user ID with a bin ID, and an in-memory BinHierarchy node
 * with no table. NestedSet keeps Left, Right, Level and a parent ID as mapped columns, plus
 * in-memory Parent, Children and owning-tree references, and it can flatten its subtree in sorted
 * depth-first order. Bin adds its own columns and a fixed binary layout that ToByte and FromByte
 * walk in matching order. It also adds a type-grouped ordering, copying of values from another
 * node, and a database lookup of its parent's Guid.
 */
using System;
using System.Collections.Generic;
using InfraLibrary = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using InfraRemoteDB = TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// T is the public node interface and U the concrete class. T must itself expose
    /// GetRecursiveChildrenSorted, because the recursion calls it on each child.
    /// </summary>
    abstract class NestedSet<T, U> : DataObjectBase<T, U>, IDAPrivateNestedSet<T>
        where T : IDANestedSet<T>
        where U : T, new()
    {
        /// <summary>
        /// Created in the constructor and filled by outside code; this class only reads it or
        /// copies it.
        /// </summary>
        protected List<T> m_Children;

        protected IDANestedSetTree<T> m_MyTree;

        [DataAccess.DADataObject.FieldDBNameAttribute("ID", true, false, false, true, true)]
        public DataPrimitif<int> ID
        {
            get
            {
                return m_ID;
            }
        }

        [DataAccess.DADataObject.FieldDBNameAttribute("Left")]
        public DataPrimitif<int> Left
        {
            get
            {
                return m_Left;
            }
        }

        [DataAccess.DADataObject.FieldDBNameAttribute("Right")]
        public DataPrimitif<int> Right
        {
            get
            {
                return m_Right;
            }
        }

        [DataAccess.DADataObject.FieldDBNameAttribute("Level")]
        public DataPrimitif<byte> Level
        {
            get
            {
                return m_Level;
            }
        }

        [DataAccess.DADataObject.FieldDBNameAttribute("NParentID", false, true)]
        public DataPrimitif<int> NParentID
        {
            get
            {
                return m_NParentID;
            }
        }

        /// <summary>
        /// In-memory link only. The mapped parent reference is NParentID, and this class does not
        /// set either one from the other.
        /// </summary>
        public T Parent
        {
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
        }

        public IDANestedSetTree<T> MyTree
        {
            get
            {
                return m_MyTree;
            }
            set
            {
                m_MyTree = value;
            }
        }

        public List<T> Children
        {
            get
            {
                return m_Children;
            }
        }

        /// <summary>
        /// Returns a sorted copy and leaves Children in its stored order. Sorting uses the element
        /// type's default comparer and is skipped for zero or one child.
        /// </summary>
        public List<T> ChildrenSorted
        {
            get
            {
                List<T> sortedChildren = new List<T>(m_Children);
                if (sortedChildren.Count > 1)
                {
                    sortedChildren.Sort();
                }
                return sortedChildren;
            }
        }

        protected DataPrimitif<int> m_ID = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Left = new DataPrimitif<int>();
        protected DataPrimitif<int> m_Right = new DataPrimitif<int>();
        protected DataPrimitif<byte> m_Level = new DataPrimitif<byte>();
        protected DataPrimitif<int> m_NParentID = new DataPrimitif<int>();
        protected T m_Parent = default(T);

        public NestedSet(string _className)
            : this(_className, 0, 0)
        {
        }

        /// <summary>
        /// Left and Right start at Int32.MinValue and Level at Byte.MaxValue. Each WasChanged flag
        /// is cleared right after its assignment.
        /// </summary>
        public NestedSet(string _className, int _fieldSelectorLenght, int _unicodeFlagLength) : base(_className, _fieldSelectorLenght, _unicodeFlagLength)
        {
            try
            {
                m_Children = new List<T>();
                m_Left.Value = Int32.MinValue;
                m_Left.WasChanged = false;
                m_Right.Value = Int32.MinValue;
                m_Right.WasChanged = false;
                m_Level.Value = Byte.MaxValue;
                m_Level.WasChanged = false;
            }
            catch (Exception Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
            }
        }

        /// <summary>
        /// Hooks with empty bodies. Bin overrides both, and any subclass that does not override
        /// them gets no-ops.
        /// </summary>
        public virtual void UpgradeByOtherNestedSetNode(T _node)
        {
        }

        public virtual void InitRootNode()
        {
        }

        /// <summary>
        /// Builds a depth-first, pre-order list. Children are sorted, and each child's own sorted
        /// descendants are inserted right after it, with i advanced past them so they are not
        /// expanded twice. Example: children B and A, where A has A2 and A1, give A, A1, A2, B. A
        /// leaf returns an empty list.
        /// </summary>
        public List<T> GetRecursiveChildrenSorted()
        {
            List<T> ChildrenSorted = new List<T>(m_Children);
            ChildrenSorted.Sort();
            for (int i = 0; i < ChildrenSorted.Count; i++)
            {
                List<T> pathPart = ChildrenSorted[i].GetRecursiveChildrenSorted();
                if (pathPart.Count > 0)
                {
                    ChildrenSorted.InsertRange(i + 1, pathPart);
                    i += pathPart.Count;
                }
            }
            return ChildrenSorted;
        }

        /// <summary>
        /// Compares the other ID to this one, reversing the usual order so higher IDs sort first.
        /// For example, this ID 5 against other ID 9 gives 1, placing this after the other. Objects
        /// that are not this NestedSet type go to the base comparison.
        /// </summary>
        public override int CompareTo(object _obj)
        {
            NestedSet<T, U> TempObj = _obj as NestedSet<T, U>;
            if (TempObj != null)
            {
                return TempObj.ID.Value.CompareTo(ID.Value);
            }
            return base.CompareTo(_obj);
        }

        /// <summary>
        /// The hash follows ID.Value, so nodes with the same ID hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return ID.Value.GetHashCode();
        }
    }

	/// <summary>
	/// Bin table row built on NestedSet, with its own static bindings and table name shared by all
	/// Bin instances.
	/// </summary>
	[Serializable()]
	[DataAccess.DADataObject.TableDBNameAttribute("Bin")]
	class Bin : NestedSet<IDABin, Bin>, IDAPrivateBin, IDABin
	{
		#region Static data
		// -------------------------------------------------
		// Static global list of read / write properties
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static global list of read only properties
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static Table Name
		private static string s_TableName = String.Empty;
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}
		#endregion Static data


		#region Class member fields
        /// <summary>
        /// Alias of ID that returns the very same wrapper.
        /// </summary>
        public DataPrimitif<int> SendToID{get{return ID;}}

		protected DataEnum<CIPRemoteConstants.BinType, byte> m_Type = new DataEnum<CIPRemoteConstants.BinType, byte>();
        [DataAccess.DADataObject.FieldDBNameAttribute("Type", false, false, false, false, true)]
        public DataEnum<CIPRemoteConstants.BinType, byte> Type
		{
			get
			{
				return m_Type;
			}
		}

		protected DataPrimitif<string> m_Description = new DataPrimitif<string>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Description")]
		public DataPrimitif<string> Description
		{
			get
			{
				return m_Description;
			}
		}

		protected DataPrimitif<DateTime> m_Date = new DataPrimitif<DateTime>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Date")]
		public DataPrimitif<DateTime> Date
		{
			get
			{
				return m_Date;
			}
		}

		protected DataPrimitif<byte> m_ProtectedBy = new DataPrimitif<Byte>();
		[DataAccess.DADataObject.FieldDBNameAttribute("ProtectedBy", false, true)]
		public DataPrimitif<byte> ProtectedBy
		{
			get
			{
				return m_ProtectedBy;
			}
		}

        protected DataPrimitif<string> m_SolelyUsedBy = new DataPrimitif<string>();
        [DataAccess.DADataObject.FieldDBNameAttribute("SolelyUsedBy", false, true)]
        public DataPrimitif<string> SolelyUsedBy
        {
            get
            {
                return m_SolelyUsedBy;
            }
        }

		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();
		[DataAccess.DADataObject.FieldDBNameAttribute("Name", false, false, false, false, true)]
		public DataPrimitif<string> Name
		{
			get
			{
				return m_Name;
			}
		}

		/// <summary>
		/// This column is not written by ToByte, not read by FromByte, and not copied by
		/// UpgradeByOtherNestedSetNode.
		/// </summary>
		protected DataPrimitif<Int32> m_SessionID = new DataPrimitif<Int32>();
		[DataAccess.DADataObject.FieldDBNameAttribute("SessionID", false, true)]
		public DataPrimitif<Int32> SessionID
		{
			get
			{
				return m_SessionID;
			}
		}

        protected DataPrimitif<Guid> m_Guid = new DataPrimitif<Guid>();
        [DataAccess.DADataObject.FieldDBNameAttribute("Guid", false, true, false, false, false, false)]
        public DataPrimitif<Guid> Guid
        {
            get
            {
                return m_Guid;
            }
        }
		#endregion Class member fields


		#region Constructors
		public Bin()
			: base("Bin")
		{
		}
		#endregion Constructors

		/// <summary>
		/// The field order here is the binary layout and must match FromByte exactly, so a new
		/// field goes at the same position in both. If an exception is thrown, the bytes gathered
		/// so far are returned after logging.
		/// </summary>
		public override byte[] ToByte()
		{
			List<byte> Data = new List<byte>();
			try
			{
				Data.AddRange(m_ID.ToByte());
				Data.AddRange(m_Left.ToByte());
				Data.AddRange(m_Right.ToByte());
				Data.AddRange(m_Level.ToByte());

				Data.AddRange(m_Name.ToByte());
				Data.AddRange(m_Type.ToByte());
				Data.AddRange(m_Description.ToByte());
				Data.AddRange(m_Date.ToByte());
				Data.AddRange(m_ProtectedBy.ToByte());
                Data.AddRange(m_SolelyUsedBy.ToByte());
				Data.AddRange(m_NParentID.ToByte());
                Data.AddRange(m_Guid.ToByte());
			}
			catch (Exception Exp)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
			}
			return Data.ToArray();
		}

		public override Int32 FromByte(params byte[] _ByteData)
		{
			return FromByte(0, _ByteData);
		}

		/// <summary>
		/// Each field reads from Counter and returns the next offset, which the following field
		/// uses. If any read throws, fields already read keep their values and _ByteData.Length is
		/// returned, so a caller continuing from the result finds no bytes left.
		/// </summary>
		public override Int32 FromByte(Int32 _StartCounterSource, byte[] _ByteData)
		{
			Int32 Counter = _StartCounterSource;
			try
			{
				Counter = m_ID.FromByte(Counter, _ByteData);
				Counter = m_Left.FromByte(Counter, _ByteData);
				Counter = m_Right.FromByte(Counter, _ByteData);
				Counter = m_Level.FromByte(Counter, _ByteData);

				Counter = m_Name.FromByte(Counter, _ByteData);
				Counter = m_Type.FromByte(Counter, _ByteData);
				Counter = m_Description.FromByte(Counter, _ByteData);
				Counter = m_Date.FromByte(Counter, _ByteData);
				Counter = m_ProtectedBy.FromByte(Counter, _ByteData);
                Counter = m_SolelyUsedBy.FromByte(Counter, _ByteData);
                Counter = m_NParentID.FromByte(Counter, _ByteData);
               Counter = m_Guid.FromByte(Counter, _ByteData);
			}
			catch (Exception Exp)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
				Counter = _ByteData.Length;
			}
			return Counter;
		}

		/// <summary>
		/// The cast to object selects the object overload of Equals rather than calling this typed
		/// method again.
		/// </summary>
		public override bool Equals(IDABin other)
		{
			return Equals((object)other);
		}

		public override int CompareTo(IDABin other)
		{
            // Rs stays 0 if anything throws, for example when other is null, so such a failure
            // reports the two as equal.
            int Rs = 0;
            try
            {
                // Two nodes of the same group, both bins or other types, both directories or both
                // Jobs, are ordered by Name. A tie falls back to descending ID.
                if (IsBin(m_Type.Value) && IsBin(other.Type.Value) || (IsDirectory(m_Type.Value) && IsDirectory(other.Type.Value))
                    || (m_Type.Value == CIPRemoteConstants.BinType.Job && other.Type.Value == CIPRemoteConstants.BinType.Job)
                    || (!IsDirectory(m_Type.Value) && m_Type.Value != CIPRemoteConstants.BinType.Job
                        && !IsDirectory(other.Type.Value) && other.Type.Value != CIPRemoteConstants.BinType.Job))
                {
                    // Name order uses the current culture's string comparison. A tie uses other.ID
                    // minus m_ID, so the higher ID comes first: IDs 3 and 7 give 4, placing this
                    // after the other.
                    Rs = m_Name.Value.CompareTo(other.Name.Value);
                    if (Rs == 0)
                    {
                        Rs = other.ID.Value - m_ID.Value;
                    }
                }
                else
                {
                    // Across groups, Jobs come first, then directories, then every other type. A
                    // directory or Job returns -1 against any non-Job, and everything else returns
                    // 1. For example, Job against CustomerDir gives -1, CustomerDir against Job
                    // gives 1, and DataBin against JobDir gives 1.
                    if (IsDirectory(m_Type.Value) || m_Type.Value == CIPRemoteConstants.BinType.Job)
                    {
                        if (other.Type.Value != CIPRemoteConstants.BinType.Job)
                        {
                            return -1;
                        }
                    }
                    return 1;
                }
            }
            catch (Exception Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
            }
			return Rs;
		}

        /// <summary>
        /// The directory group is JobDir, CustomerDir and DirectorysByUser; every other type is not
        /// a directory.
        /// </summary>
        private bool IsDirectory(CIPRemoteConstants.BinType _binType)
        {
            switch (_binType)
            {
                case CIPRemoteConstants.BinType.JobDir:
                case CIPRemoteConstants.BinType.CustomerDir:
                case CIPRemoteConstants.BinType.DirectorysByUser:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// The bin group is DataBin, BinsByUser and PlayoutOut.
        /// </summary>
        private bool IsBin(CIPRemoteConstants.BinType _binType)
        {
            switch (_binType)
            {
                case CIPRemoteConstants.BinType.DataBin:
                case CIPRemoteConstants.BinType.BinsByUser:
                case CIPRemoteConstants.BinType.PlayoutOut:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Copies Type, Description, Date, ProtectedBy, SolelyUsedBy and Name from the other node,
        /// each through Clone and a cast to the raw value type. ID, Left, Right, Level, NParentID,
        /// SessionID and Guid are left untouched. If a copy throws, earlier fields keep their new
        /// values and the rest stay as they were.
        /// </summary>
        public override void UpgradeByOtherNestedSetNode(IDABin _Node)
        {
            try
            {
                base.UpgradeByOtherNestedSetNode(_Node);
                m_Type.Value = (CIPRemoteConstants.BinType)_Node.Type.Clone();
                m_Description.Value = (String)_Node.Description.Clone();
                m_Date.Value = (DateTime)_Node.Date.Clone();
                m_ProtectedBy.Value = (Byte)_Node.ProtectedBy.Clone();
                m_SolelyUsedBy.Value = (string)_Node.SolelyUsedBy.Clone();

                m_Name.Value = (string)_Node.Name.Clone();
            }
            catch (Exception Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
            }
        }

        /// <summary>
        /// Makes a root node a CustomerDir, which CompareTo places in the directory group.
        /// </summary>
        public override void InitRootNode()
        {
            try
            {
                Type.Value = CIPRemoteConstants.BinType.CustomerDir;
            }
            catch (Exception Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
            }
        }

        #region Tools Methods
        /// <summary>
        /// Looks up the Guid of the Bin row whose ID equals NParentID, using a database object
        /// created for this call and destroyed in finally. Returns Guid.Empty when the query does
        /// not return OK, yields null or DBNull, or throws.
        /// </summary>
        public Guid GetParentGuid()
        {
            Guid parentGuid = System.Guid.Empty;
            Object dbRs = null;
            InfraRemoteDB.IInfraRemoteDb db = null;
            try
            {
                db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetParentGuid", m_LogType);
                if (db.Scalar(ref dbRs, "SELECT Guid FROM Bin WHERE ID = @1", NParentID.Value) == ReturnCode.OK)
                {
                    if (dbRs != null && dbRs != DBNull.Value)
                    {
                        parentGuid = (Guid)dbRs;
                    }
                }
            }
            catch (Exception Exp)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
            }
            finally
            {
                // Cleanup has its own try, so a failure while destroying the database object is
                // logged and the Guid found is still returned.
                try
                {
                    if (db != null)
                    {
                        InfraFactoryDataAccess.Instance.Destroy(db);
                        db = null;
                    }
                }
                catch (Exception Exp)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, Exp);
                }
            }
            return parentGuid;
        }
        #endregion Tools Methods
	}

	/// <summary>
	/// Row of the BinAccess table pairing a UserID with a BinID, plus an IsProprio flag. It has
	/// only the shared static data and these three columns.
	/// </summary>
	[Serializable()]
	[DataAccess.DADataObject.TableDBNameAttribute("BinAccess")]
	class BinAccess : DataObjectBase<IDABinAccess, BinAccess>, IDABinAccess
	{
		#region Static data
		// -------------------------------------------------
		// Static global list of read / write properties
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static global list of read only properties
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}


		// -------------------------------------------------
		// Static Table Name
		private static string s_TableName = String.Empty;
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}
		#endregion Static data


		#region Class member fields

		protected DataPrimitif<Int32> m_UserID = new DataPrimitif<Int32>();
		[DataAccess.DADataObject.FieldDBNameAttribute("UserID",true,false,false,false,true)]
		public DataPrimitif<Int32> UserID
		{
			get
			{
				return m_UserID;
			}
		}

		protected DataPrimitif<Int32> m_BinID = new DataPrimitif<Int32>();
		[DataAccess.DADataObject.FieldDBNameAttribute("BinID",true,false,false,false,true)]
		public DataPrimitif<Int32> BinID
		{
			get
			{
				return m_BinID;
			}
		}

        protected DataPrimitif<bool> m_IsProprio = new DataPrimitif<bool>();
        [DataAccess.DADataObject.FieldDBNameAttribute("IsProprio", false, false, false, false, true)]
        public DataPrimitif<bool> IsProprio
        {
            get
            {
                return m_IsProprio;
            }
        }
		#endregion Class member fields


		#region Constructors
		public BinAccess()
			: base("BinAccess")
		{
		}
		#endregion Constructors

	}

	/// <summary>
	/// In-memory tree node with no table. It holds a Parent link, a list of Children, the Bin it
	/// wraps in Item, and a Level, and each of these carries "." in place of a column name.
	/// </summary>
	[Serializable()]
	[DataAccess.DADataObject.TableDBNameAttribute("NO_TABLE")]
	class BinHierarchy : DataObjectBase<IDABinHierarchy, BinHierarchy>, IDABinHierarchy
	{
		#region Static data
		// -------------------------------------------------
		// Static global list of read / write properties
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;

		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding
		{
			get { return s_PropertiesBinding; }
			set { s_PropertiesBinding = value; }
		}

		// -------------------------------------------------
		// Static global list of read only properties
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;

		public override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding
		{
			get { return s_DBPropertiesBinding; }
			set { s_DBPropertiesBinding = value; }
		}

		// -------------------------------------------------
		// Static Table Name
		private static string s_TableName = String.Empty;
		public override string TableName
		{
			get { return s_TableName; }
			set { s_TableName = value; }
		}
		#endregion Static data

		#region Class member fields

		protected DataObject<IDABinHierarchy> m_Parent = new DataObject<IDABinHierarchy>();
		/// <summary>
		/// Parent has a setter, so the wrapper itself can be replaced, unlike Item, Level and
		/// Children.
		/// </summary>
		[DataAccess.DADataObject.FieldDBNameAttribute(".")]
		public DataObject<IDABinHierarchy> Parent
		{
			get { return m_Parent; }
			set { m_Parent = value; }
		}

		/// <summary>
		/// This field has no access modifier, so it is private and callers reach it only through
		/// the Children getter.
		/// </summary>
		ClonableList<IDABinHierarchy> m_Children = new ClonableList<IDABinHierarchy>();
		[DataAccess.DADataObject.FieldDBNameAttribute(".")]
		public ClonableList<IDABinHierarchy> Children
		{
			get { return m_Children; }
		}

		protected DataObject<IDABin> m_Item = new DataObject<IDABin>();
		[DataAccess.DADataObject.FieldDBNameAttribute(".")]
		public DataObject<IDABin> Item
		{
			get { return m_Item; }
		}

		protected DataPrimitif<byte> m_Level = new DataPrimitif<byte>();
		[DataAccess.DADataObject.FieldDBNameAttribute(".")]
		public DataPrimitif<byte> Level
		{
			get { return m_Level; }
		}

		#endregion Class member fields


		#region Constructors
		public BinHierarchy()
			: base("BinHierarchy")
		{
		}
		#endregion Constructors

	}
}
