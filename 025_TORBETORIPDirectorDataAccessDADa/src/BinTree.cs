/*
 * Holds the bin hierarchy as a nested-set tree loaded from the Bin table in [Left] order,
 * optionally narrowed by a user manager's bin filter. Loading is inherited; this class only
 * chooses the SQL text kept in SQLQuery and adds an ancestor-path lookup.
 */
using System;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class BinTree : NestedSetTree<IDABin, IDAPrivateBin, Bin>, IDABinTree, IDANestedSetTree<IDABin>, IDisposable
	{
		private static readonly string s_Query = "SELECT Bin.* FROM Bin ORDER BY Bin.[Left]";

		/// <summary>
		/// {0} receives the user manager's BinClause as a raw WHERE condition.
		/// </summary>
		private static readonly string s_QueryWithUserManager = "SELECT Bin.* FROM Bin WHERE {0} ORDER BY Bin.[Left]";

		public BinTree() : base(BinTree.s_Query)
		{
		}

		/// <summary>
		/// SQLQuery is replaced by the filtered query only when a user manager is supplied;
		/// otherwise it keeps what the base class sets.
		/// </summary>
		public BinTree(IDAUserManager _userManager)
		{
			try
			{
				if (_userManager != null)
				{
					SQLQuery = string.Format(BinTree.s_QueryWithUserManager, _userManager.BinClause);
				}
			}
			catch (Exception exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
			}
		}

		public ReturnCodeGeneric<List<IDABin>> FindAllHierarchy(int _BinID)
		{
			ReturnCodeGeneric<List<IDABin>> returnCodeGeneric = new ReturnCodeGeneric<List<IDABin>>(null);
			try
			{
				// Selects the target and its ancestors, whose [Left]..[Right] range encloses the
				// target's, widest first. For example, root (1,10), parent (2,7) and target (3,4)
				// have widths 9, 5 and 1, so they come back as root, parent, target.
				string query = string.Format("SELECT tree.* FROM {0} tree, (SELECT [Left], [Right] FROM {0} WHERE ID = @1) target\r\n                                     WHERE tree.[Left] <= target.[Left]\r\n                                     AND tree.[Right] >= target.[Right]\r\n                                     ORDER BY tree.[Right]-tree.[Left] DESC", ((Bin)RootElement).TableName);
				returnCodeGeneric = ((IDAPrivateDataObject<IDABin>)DAFactory.Instance.CreateIDABin(m_LogType)).SelectFromDB(query, new object[] { _BinID }, false);
			}
			catch (Exception exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
			}
			return returnCodeGeneric;
		}

		/// <summary>
		/// Sets SQLQuery to the filter of the given user manager and then reloads, so the filter
		/// stays in SQLQuery afterwards. A null user manager throws on BinClause, which is logged
		/// and returns false.
		/// </summary>
		public bool RefreshFromDB(IDAUserManager _userManager)
		{
			bool isRefreshed = false;
			try
			{
				SQLQuery = string.Format(BinTree.s_QueryWithUserManager, _userManager.BinClause);
				isRefreshed = RefreshFromDB();
			}
			catch (Exception exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, exception);
			}
			return isRefreshed;
		}
	}
}
