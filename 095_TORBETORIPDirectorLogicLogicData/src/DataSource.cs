/*
 * Holds a logic-side copy of a source record as DataPrimitif wrappers and converts it to and from
 * the data-access IDASource. The constructor that takes an IDASource copies the scalar fields. It
 * also turns each data-access source item into a logic item through the internal factory. From
 * refreshes only the scalar fields, and To builds a new IDASource from them, so source items never
 * travel back through To. Clone chains To and From to copy the scalars and then copies the item
 * list. Every method logs exceptions under m_LogType instead of throwing them.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.DataAccess.DADataObject;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

	internal class DataSource : ILogicDataSourceInternal
	{
		#region Constructor
		/// <summary>
		/// Leaves SourceItems null; only the IDASource constructor and Clone assign a list to it.
		/// </summary>
		public DataSource()
		{
		}

		public DataSource(IDASource _da)
			: this()
		{
			// A null _da makes the first CopyFrom throw. The catch logs it, and the object keeps
			// its empty wrappers with SourceItems still null.
			try
			{
				this.ID.CopyFrom(_da.ID);
				this.Name.CopyFrom(_da.Name);
				this.Description.CopyFrom(_da.Description);
				this.MSListID.CopyFrom(_da.MSListID);
				this.MSListPos.CopyFrom(_da.MSListPos);
				this.MSListType.CopyFrom(_da.MSListType);
				this.MSUnsync.CopyFrom(_da.MSUnsync);
				this.FillKeyID.CopyFrom(_da.FillKeyID);
				this.FillKeyPos.CopyFrom(_da.FillKeyPos);
				this.FillKeyType.CopyFrom(_da.FillKeyType);
				// A fresh list is built on every construction. If converting an item throws, the
				// list keeps the items converted before it.
				this.SourceItems = new List<ILogicSourceItem>();
				foreach (var item in _da.SourceItems)
				{
					this.SourceItems.Add(LogicFactoryInternal.Instance.CreateILogicSourceItem(m_LogType, item));
				}
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}
		#endregion

		#region Methods
		#region ILogicInternalDataSource Members

		/// <summary>
		/// Overwrites the ten scalar wrappers in place. SourceItems is neither read nor changed, so
		/// callers that need the items must set them separately.
		/// </summary>
		public void From(IDASource _da)
		{
			try
			{
				// A null argument is ignored, leaving every field unchanged.
				if (_da != null)
				{
					this.ID.CopyFrom(_da.ID);
					this.Name.CopyFrom(_da.Name);
					this.Description.CopyFrom(_da.Description);
					this.MSListID.CopyFrom(_da.MSListID);
					this.MSListPos.CopyFrom(_da.MSListPos);
					this.MSListType.CopyFrom(_da.MSListType);
					this.MSUnsync.CopyFrom(_da.MSUnsync);
					this.FillKeyID.CopyFrom(_da.FillKeyID);
					this.FillKeyPos.CopyFrom(_da.FillKeyPos);
					this.FillKeyType.CopyFrom(_da.FillKeyType);
				}
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}

		/// <summary>
		/// Returns a new IDASource carrying the ten scalar values; the item list is not written to
		/// it.
		/// </summary>
		public IDASource To()
		{
			// The factory call sits outside the try, so a failure there reaches the caller. A
			// failure during copying instead returns the partly filled object.
			IDASource ret = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDASource(this.m_LogType);
			try
			{
				ret.ID.CopyFrom(this.ID);
				ret.Name.CopyFrom(this.Name);
				ret.Description.CopyFrom(this.Description);
				ret.MSListID.CopyFrom(this.MSListID);
				ret.MSListPos.CopyFrom(this.MSListPos);
				ret.MSListType.CopyFrom(this.MSListType);
				ret.MSUnsync.CopyFrom(this.MSUnsync);
                ret.FillKeyID.CopyFrom(this.FillKeyID);
                ret.FillKeyPos.CopyFrom(this.FillKeyPos);
                ret.FillKeyType.CopyFrom(this.FillKeyType);
            }
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}

			return ret;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Makes the copy by going through To and then From, so the clone gets every scalar field;
		/// the SourceItems of this source are then copied into a new list.
		/// </summary>
		public object Clone()
		{
			ILogicDataSource ret = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicDataSource(this.m_LogType);
			try
			{
				IDASource sourceDataAccess = To();
				((ILogicDataSourceInternal)ret).From(sourceDataAccess);
				// When SourceItems is null, the clone keeps whatever list the factory gave it.
				if (this.SourceItems != null)
				{
					// The new list holds the same ILogicSourceItem references as this one. The two
					// sources share item objects, but adding or removing items changes only one
					// list.
					ret.SourceItems = new List<ILogicSourceItem>(this.SourceItems);
				}
            }
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
			return ret;
		}
		#endregion
		#endregion

		#region Properties
		#region ILogicDataSource Members

		/// <summary>
		/// The wrapper properties are read-only. Callers change a value through the returned
		/// DataPrimitif instance, never by replacing it.
		/// </summary>
		public DataPrimitif<int> ID
		{
			get
			{
				return this.m_ID;
			}
		}
		/// <summary>
		/// Field initialisers create every wrapper before any constructor body runs, so CopyFrom in
		/// the constructors and in From always has a target.
		/// </summary>
		protected DataPrimitif<int> m_ID = new DataPrimitif<int>();

		public DataPrimitif<string> Name
		{
			get
			{
				return this.m_Name;
			}
		}
		protected DataPrimitif<string> m_Name = new DataPrimitif<string>();

		public DataPrimitif<string> Description
		{
			get
			{
				return this.m_Description;
			}
		}
		protected DataPrimitif<string> m_Description = new DataPrimitif<string>();

		public DataPrimitif<int> MSListID
		{
			get
			{
				return this.m_MSListID;
			}
		}
		protected DataPrimitif<int> m_MSListID = new DataPrimitif<int>();

		public DataPrimitif<byte> MSListPos
		{
			get
			{
				return this.m_MSListPos;
			}
		}
		protected DataPrimitif<byte> m_MSListPos = new DataPrimitif<byte>();

		public DataPrimitif<byte> MSListType
		{
			get
			{
				return this.m_MSListType;
			}
		}
		protected DataPrimitif<byte> m_MSListType = new DataPrimitif<byte>();

		public DataPrimitif<byte> MSUnsync
		{
			get
			{
				return this.m_MSUnsync;
			}
		}
		protected DataPrimitif<byte> m_MSUnsync = new DataPrimitif<byte>();

        public DataPrimitif<int> FillKeyID
        {
            get
            {
                return this.m_FillKeyID;
            }
        }
        protected DataPrimitif<int> m_FillKeyID = new DataPrimitif<int>();

        public DataPrimitif<byte> FillKeyPos
        {
            get
            {
                return this.m_FillKeyPos;
            }
        }
        protected DataPrimitif<byte> m_FillKeyPos = new DataPrimitif<byte>();

        public DataPrimitif<byte> FillKeyType
        {
            get
            {
                return this.m_FillKeyType;
            }
        }
        protected DataPrimitif<byte> m_FillKeyType = new DataPrimitif<byte>();

		public List<ILogicSourceItem> SourceItems
        {
            get; set;
        }
		#endregion
		#endregion

		#region Attributes
		/// <summary>
		/// Log category for every exception caught in this class. As a field initialiser, it is
		/// already set when the constructor bodies run.
		/// </summary>
		protected string m_LogType = "LogicData";
		#endregion
	}
}
