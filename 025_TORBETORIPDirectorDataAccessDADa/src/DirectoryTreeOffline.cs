using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
	/// Tree of the directories whose storage is not accessible.
	/// </summary>
	internal class DirectoryTreeOffline : NestedSetTree<IDADirectory, IDAPrivateDirectory, Directory>, IDADirectoryTreeOffline
	{
        #region constantes
        // accessible=0 storage ne sont pas accessible
        static readonly string s_Query = "SELECT Directory.* FROM Directory INNER JOIN Storage ON Directory.StorageID=Storage.ID WHERE Storage.Accessible=0 AND Storage.HasAlreadyBeenOnline=1 AND {0} ORDER BY [Left]";
        #endregion

		#region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public DirectoryTreeOffline(IDAUserManager _userManager)
		{
			// Errors are only logged, so the tree can be built with no query set.
			try
			{

				// With a null user manager the query stays unset.
				if (!ReferenceEquals(_userManager, null))
				{
					// DirectoryClause is pasted into the SQL text, not bound as a parameter, and
					// fills the {0} slot after the storage filters.
					this.SQLQuery = String.Format(s_Query, _userManager.DirectoryClause);
				}
			}
			catch (Exception Ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Reload the tree with new data.
		/// </summary>
		/// <returns>Does the tree is sucessfully reloaded ?</returns>
		public bool RefreshFromDB(IDAUserManager _userManager)
		{
			bool Result=false;
			try
			{
                // Unlike the constructor, a null user manager throws here, which is caught and
                // gives false.
                this.SQLQuery = String.Format(s_Query, _userManager.DirectoryClause);
                
				// The query is stored before the reload, so it stays in place even when the reload
				// fails.
				Result= RefreshFromDB();
			}
			catch (Exception Ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
			}

			return Result;
		}
        #endregion
	}
}
