using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using static TORBETOR.IPDirector.Infrastructure.InfraLibrary.IPDelegate;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	/// <summary>
	/// IDALogsheetTree as DALogsheetTree interface implementation
	/// </summary>
	internal interface IDALogsheetTree : IDANestedSetTree<IDALogsheet>
	{
		/// <summary>
		/// Builds the tree for one event type while applying the given user-manager clause.
		/// </summary>
		ReturnCode InitForIPWSAPI(string _UserManagerClause, CIPRemoteConstants.EventType _Type);

		ReturnCode RefreshUserClause(string _UserManagerClause);

		/// <summary>
		/// The comparison delegate matches a tree logsheet against an element of type T, which
		/// keeps the search independent of T.
		/// </summary>
		ReturnCodeGeneric<IDALogsheet> GetDeepestCommonAncestor<T>( 
			ref List<T> _branchToCompare, 
			DelegateCompare<IDALogsheet, T> _compareMethod 
		); // Delegate will be call to find the right logsheet to without be pollute by Generics aliasing
	}
}
