/*
 * Holds the tree of directories whose storage is currently accessible, loaded from the Directory
 * table joined to Storage and sorted by the Left column. The constructor and RefreshFromDB build
 * the same query by putting the user manager's DirectoryClause into the WHERE slot, and
 * RefreshFromDB then calls the base RefreshFromDB() to run it. Users authenticated from the
 * service see every accessible storage, while other users see only storage that has already been
 * online.
 */
using System;

using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// Tree of the directories whose storage is accessible.
	/// </summary>
	internal class DirectoryTreeOnline : NestedSetTree<IDADirectory, IDAPrivateDirectory, Directory>, IDADirectoryTreeOnline
	{
        #region constantes
        // accessible=1 means storage is accessible
        static readonly string s_Query = "SELECT Directory.* FROM Directory INNER JOIN Storage ON Directory.StorageID=Storage.ID WHERE Storage.Accessible=1 AND {0} ORDER BY [Left]";
        #endregion

        #region constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public DirectoryTreeOnline(IDAUserManager _userManager)
		{
			try
			{

				// With a null user manager no query is set here, and RefreshFromDB called with a
				// user manager sets one later.
				if (!ReferenceEquals(_userManager, null))
				{
                    if (_userManager.IsAuthentifiedFromService)
                    {
                        this.SQLQuery = String.Format(s_Query, _userManager.DirectoryClause);
                    }
                    else // check profil
                    {
                        // The extra condition goes into the {0} slot, so for a profile user the
                        // WHERE reads Storage.Accessible=1 AND Storage.HasAlreadyBeenOnline=1 AND
                        // followed by the DirectoryClause.
                        this.SQLQuery = String.Format(s_Query, "Storage.HasAlreadyBeenOnline=1 AND " + _userManager.DirectoryClause);
                    }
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
            bool Result = false;
            try
            {
                // Unlike the constructor there is no null check here: a null user manager throws
                // on this line, the exception is logged and the method returns false.
                if (_userManager.IsAuthentifiedFromService)
                {
                    this.SQLQuery = String.Format(s_Query, _userManager.DirectoryClause);
                }
                else // check profil
                {
                    this.SQLQuery = String.Format(s_Query, "Storage.HasAlreadyBeenOnline=1 AND " + _userManager.DirectoryClause);
                }

                // Result stays false if building the query or the reload throws.
                Result = RefreshFromDB();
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
