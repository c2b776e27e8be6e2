/*
 * Declares an internal data-class element that exposes column sets, child elements per id, grid
 * data for given index elements and a UF display step keyed by profile ids.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
	interface IDADataClass : IDAListTypeElem
	{
        bool IsLastLevel
        {
            get;
            set;
        }

		DAElementType GetTypeSon();

		IDAListColumn GetListAvailableColumn();

		IDAListColumn GetListDefaultColumn();

		IDAListColumn GetStaticColumns();

		List<IDAManagedDataIndexGridElement> GetListSon(int _Id, IDAListColumn _SonListColumn, bool _showOffline, bool _ForceRetrieveResult);

		/// <summary>
		/// _idBin is optional and takes -1 when the caller omits it.
		/// </summary>
		List<IDAGridManagedData> GetDatas(IDAListColumn _listColumn, List<IDAManagedDataIndexGridElement> _indexElement, bool _showOffline, int _idBin = -1);

        void DisplayUF( int[] _ListProfilIDs, IDAListColumn _ListColumn );
        void DisplayUF( int[] _ListProfilIDs, IDAListColumn _ListColumn, bool _ClearUF, DAElementType _Type );
	}
}
