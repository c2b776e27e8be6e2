/*
 * Models a named CSV tree node that holds a list of child items, plus a tag-information item keyed
 * by an integer binary identification, a primary key and a header. Cloning runs in two stages. The
 * base CloneBase asks the subclass's Create for a fresh item through the logic factory, then
 * copies Name and the child references onto it. The item's Clone then reassigns its own fields on
 * top. Any exception in either stage is logged under m_LogType and makes the result null.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	abstract internal class CSVTreeBase
	{
		#region Properties

		/// <summary>
		/// Set once in the constructor and never replaced, because the setter is private. Callers
		/// add and remove items through this same list.
		/// </summary>
		public List<ILogicCSVTreeItem> Childs
		{get; private set;}

		public string Name
		{get; set;}

		#endregion Properties

		#region Membre(s)
		/// <summary>
		/// Log category used by the base class and also by CSVBatchItemInfo, which reports its own
		/// exceptions under this value.
		/// </summary>
		protected string m_LogType = "LogicData";
		#endregion Membre(s)
		
		#region constructor / destructor

		public CSVTreeBase()
		{
			Childs = new List<ILogicCSVTreeItem>();
			Name = String.Empty;
		}

		#endregion constructor / destructor

		#region Methods

		protected abstract ILogicCSVTreeItem Create();

		/// <summary>
		/// The clone's child list receives the same item references as this node, not copies of
		/// them. Null comes back when Create or the copying throws.
		/// </summary>
		protected object CloneBase()
		{
			ILogicCSVTreeItem retval;
			try
			{
				retval = Create();

				retval.Name = Name;
				retval.Childs.AddRange(Childs);
			}
			catch (Exception ex) 
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				retval = null;
			}
			return retval;
		}

		#endregion Methods
	}

    /// <summary>
    /// Class representing the tag information item for a CSVBatch
    /// </summary>
    internal class CSVBatchItemInfo : CSVTreeBase, ILogicCSVBatchItemInfo
    {
        #region Attributs
        private Infrastructure.InfraLibrary.DataPrimitif<int> m_BIField;    // Binary identification
        private Infrastructure.InfraLibrary.DataPrimitif<int> m_PK;         // Primary key for Database update
        private string m_Header;                                        // Simple header name of the tag info
        #endregion Attributs

        #region Properties
        public Infrastructure.InfraLibrary.DataPrimitif<int> BIField
        {
            get
            {
                return m_BIField;
            }
            set
            {
                m_BIField = value;
            }
        }

        public Infrastructure.InfraLibrary.DataPrimitif<int> PK
        {
            get
            {
                return m_PK;
            }
            set
            {
                m_PK = value;
            }
        }

        public string Header
        {
            get
            {
                return m_Header;
            }
            set
            {
                m_Header = value;
            }
        }

        public string StorageValue
        {
            get
            {
                return BIField.ToString();
            }
        }


        #endregion Properties

		#region constructor / destructor

        public CSVBatchItemInfo()
        {
        }

        /// <summary>
        /// Chains to the full constructor with a primary key of -1. For example, (5, "Title") gives
        /// BIField 5, PK -1 and Name "Title".
        /// </summary>
        public CSVBatchItemInfo(int _biField, string _Header) : this(_biField, _Header, -1)
        {
        }

        public CSVBatchItemInfo(int _biField, string _Header, int _PK)
            : base()
        {
            BIField = new Infrastructure.InfraLibrary.DataPrimitif<int>();
            PK = new Infrastructure.InfraLibrary.DataPrimitif<int>();
            Header = new Infrastructure.InfraLibrary.DataPrimitif<string>();

            BIField.Value = _biField;
            PK.Value = _PK;
            Header = _Header;
            // Name mirrors the header, so the tree node and the header text start out equal.
            Name = _Header;
        }

		#endregion constructor / destructor

		#region Methods

        public override string ToString()
        {
            // Display Tag Infomation column name in the tag selection window
            return Header;
        }

        /// <summary>
        /// Compares the decimal text of BIField, so a value of 12 matches "12" but not "012" or "
        /// 12".
        /// </summary>
        public bool Equals(string _BIField)
        {
            return (this.BIField.Value.ToString() == _BIField);
        }

        #region Base
		protected override ILogicCSVTreeItem Create()
        {
            return LogicFactory.Instance.CreateILogicCSVBatchItemInfo("Create", BIField, Header, PK);
        }

        /// <summary>
        /// If CloneBase returns null, or an item that is not an ILogicCSVBatchItemInfo, the first
        /// assignment below throws. The exception is then logged and null is returned. Otherwise
        /// the clone is given this item's own BIField and PK instances rather than new ones.
        /// </summary>
        public object Clone()
        {
            ILogicCSVBatchItemInfo retval;
            try
            {
                retval = base.CloneBase() as ILogicCSVBatchItemInfo;

                retval.BIField = BIField;
                retval.PK = PK;
                retval.Header = Header;

                retval.PK.Value = PK;
                retval.Header = Header;
                retval.Name = Name;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                retval = null;
            }

            return retval;
        }
        #endregion Base

		#endregion Methods
    }
}
