/*
 * A configuration snapshot that gathers users, targets, layouts, XML units, storages, remote
 * clients, warnings and layout folders, plus server names and a set of boolean flags. The
 * constructor gives every list and string an empty starting value. Clone copies only the strings
 * and flags into an object made by LogicFactory. Both log exceptions under m_LogType instead of
 * throwing them.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicRemoteInstaller;

	internal class SmallConfig : ILogicSmallConfigInternal
	{
		#region Constructor
		public SmallConfig()
		{
			try
			{
				// A new instance starts with empty lists and empty strings rather than null, so
				// callers can add items and read values at once. The public setters can still
				// replace them later.
				this.Users = new List<ILogicUser>();
				this.Targets = new List<ILogicTarget>();
				this.Layouts = new List<ILogicLayout>();
				this.XMLUnits = new List<ILogicXMLUnit>();
				this.Nearlines = new List<ILogicStorage>();
				this.RemoteClients = new List<ILogicRemoteClient>();
				this.SelectedRemoteClients = new List<ILogicRemoteClient>();
				this.UserProfiles = new List<ILogicUser>();
				this.Warnings = new List<ILogicSmallConfigWarning>();
				this.LayoutFolders = new List<ILogicLayoutFolder>();

				this.WorkgroupName = "";
				this.DatabaseServerIPAddress = "";
				this.DatabaseServerName = "";

				// All ten flags start false, and Clone copies the same ten.
				this.ForceReordering = false;
				this.RequireApplicationStop = false;

				this.ChangeDatabase = false;
				this.ChangeWorkgroup = false;
				this.ModifyPorts = false;
				this.ModifyIPDrive = false;
				this.CheckUncheckClients = false;
				this.ApplyAllUpdates = false;
				this.CleanMode = false;
				this.OtherXmlUnits = false;
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
		}
		#endregion

		#region Methods
		#region ICloneable Members

		public object Clone()
		{
			// The clone's collection properties are not touched here. They hold whatever the
			// factory-created object starts with, not this object's users, targets or layouts.
			ILogicSmallConfig smallCfg = LogicFactory.Instance.CreateILogicSmallConfig("Clone");
			try
			{
				// Three strings and ten flags are copied. A string or flag added to the class must
				// also be copied here, or clones will keep the factory's value for it.
				smallCfg.WorkgroupName = this.WorkgroupName;
				smallCfg.DatabaseServerIPAddress = this.DatabaseServerIPAddress;
				smallCfg.DatabaseServerName = this.DatabaseServerName;
				smallCfg.ForceReordering = this.ForceReordering;
				smallCfg.RequireApplicationStop = this.RequireApplicationStop;
				smallCfg.ChangeDatabase = this.ChangeDatabase;
				smallCfg.ChangeWorkgroup = this.ChangeWorkgroup;
				smallCfg.ModifyIPDrive = this.ModifyIPDrive;
				smallCfg.ModifyPorts = this.ModifyPorts;
				smallCfg.CheckUncheckClients = this.CheckUncheckClients;
				smallCfg.ApplyAllUpdates = this.ApplyAllUpdates;
				smallCfg.CleanMode = this.CleanMode;
				smallCfg.OtherXmlUnits = this.OtherXmlUnits;
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
			return smallCfg;
		}
		#endregion
		#endregion

		#region Properties
		#region ILogicSmallConfig Members

		public string WorkgroupName
		{
			get; set;
		}
		public string DatabaseServerName
		{
			get; set;
		}

		public string DatabaseServerIPAddress
		{
			get; set;
		}
		public List<ILogicUser> Users
		{
			get; set;
		}

		public List<ILogicTarget> Targets
		{
			get; set;
		}

		public List<ILogicLayout> Layouts
		{
			get; set;
		}

		public List<ILogicXMLUnit> XMLUnits
		{
			get; set;
		}

		public List<ILogicStorage> Nearlines
		{
			get; set;
		}

		/// <summary>
		/// RemoteClients and SelectedRemoteClients start as two separate lists. Changing one does
		/// not affect the other unless the same list is assigned to both.
		/// </summary>
		public List<ILogicRemoteClient> RemoteClients
		{
			get; set;
		}

		public List<ILogicRemoteClient> SelectedRemoteClients
		{
			get; set;
		}

		public List<ILogicUser> UserProfiles
		{
			get; set;
		}

		public List<ILogicSmallConfigWarning> Warnings
		{
			get; set;
		}

		public List<ILogicLayoutFolder> LayoutFolders
		{
			get; set;
		}

		public bool ForceReordering
		{
			get; set;
		}

		public bool RequireApplicationStop
		{
			get; set;
		}

		public bool ChangeDatabase
		{
			get; set;
		}

		public bool ChangeWorkgroup
		{
			get; set;
		}

		public bool ModifyPorts
		{
			get; set;
		}

		public bool ModifyIPDrive
		{
			get; set;
		}

		public bool CheckUncheckClients
		{
			get; set;
		}

		public bool ApplyAllUpdates
		{
			get; set;
		}
		public bool CleanMode
		{
			get; set;
		}

		public bool OtherXmlUnits
		{
			get; set;
		}
		#endregion
		#endregion

		#region Attributes
		/// <summary>
		/// Log category for the exceptions caught in the constructor and in Clone.
		/// </summary>
		protected string m_LogType = "LogicSmallConfig";
		#endregion
	}
}
