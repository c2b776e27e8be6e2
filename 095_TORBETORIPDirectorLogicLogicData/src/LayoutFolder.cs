/*
 * Represents a folder of layouts with a path, a root flag and a list of layout entries. The
 * constructor fills in empty defaults, and Clone builds an independent copy through LogicFactory.
 * Equals identifies folders by their path. Exceptions are logged under m_LogType rather than
 * thrown.
 */
namespace TORBETOR.IPDirector.Logic.LogicData
{
	using System;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;

	internal class LayoutFolder : ILogicLayoutFolder
	{
		#region Constructor
		public LayoutFolder()
		{
			try
			{
				// These defaults give an empty path, no root flag and an empty list, so Equals and
				// Clone can read them straight away.
				this.FolderPath = "";
				this.RootFolder = false;
				this.FolderFiles = new List<ILogicLayout>();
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
			ILogicLayoutFolder layoutFolder = LogicFactory.Instance.CreateILogicLayoutFolder("LayoutFolder - Clone");
			try
			{
				layoutFolder.FolderPath = this.FolderPath;
				layoutFolder.RootFolder = this.RootFolder;
				// Each layout is recreated through the factory with only LayoutPath and IconPath
				// copied. The clone's entries are therefore new objects that share no state with
				// the originals.
				foreach (var LogicLayout in this.FolderFiles)
				{
					var clone_LogicLayout = LogicFactory.Instance.CreateILogicLayout("LayoutFolder - Clone");
					clone_LogicLayout.LayoutPath = LogicLayout.LayoutPath;
					clone_LogicLayout.IconPath = LogicLayout.IconPath;
					layoutFolder.FolderFiles.Add(clone_LogicLayout);
				}
			}
			catch (System.Exception Ex)
			{
				InfraStaticPublic.Instance.Log.AddException(this.m_LogType, Ex);
			}
			return layoutFolder;
		}
		#endregion

		#region IEquatable<ILogicLayoutFolder> Members

		public bool Equals(ILogicLayoutFolder other)
		{
			bool ret = false;

			try
			{
				if (other != null)
				{
					// Two folders with empty paths fall back to object.Equals, which here means
					// the same instance. Otherwise the paths are compared with string ==, which is
					// ordinal and case-sensitive, so "A" and "a" differ. A null FolderPath on
					// either side throws; the exception is logged and the result is false.
					if (other.FolderPath.Length == 0 && this.FolderPath.Length == 0)
					{
						ret = base.Equals(other);
					}
					else
					{
						ret = (other.FolderPath == this.FolderPath);
					}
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
		#region ILogicLayoutFolder Members

		public bool RootFolder
        {
			get
			{
				return this.m_RootFolder;
			}
            set
            {
                if (m_RootFolder != value)
                {
                    m_RootFolder = value;
                }
            }
        }

		public string FolderPath
        {
			get
			{
				return this.m_FolderPath;
			}
            set
            {
                if (m_FolderPath != value)
                {
                    m_FolderPath = value;
                }
            }
		}

		public List<ILogicLayout> FolderFiles
        {
			get
			{
				return this.m_FolderFiles;
			}
            set
            {
                if(m_FolderFiles != value)
                {
                    m_FolderFiles = value;
                }
            }
		}
		#endregion
		#endregion

		#region Attributes
		protected string m_LogType = "LogicLayoutFolder";
		private string m_FolderPath;
		private bool m_RootFolder;
		private List<ILogicLayout> m_FolderFiles;
		#endregion
	}
}
