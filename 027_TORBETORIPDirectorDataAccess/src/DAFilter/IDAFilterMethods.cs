/*
 * Search entry points of the filter layer. Clip and log searches take a list of tuples, each
 * pairing a root filter token with a filter column type and the columns it applies to. They also
 * take sort orders, a user manager, a thesaurus flag and a row limit, and a delegate turns each
 * data record into a caller-chosen type T. Each returns a ReturnCodeGeneric that wraps an integer
 * and the converted list. Search_TE takes one expression tree instead of token tuples. A separate
 * edit path builds an SQL string, and ExecuteFilterRequest runs a string with a reader loader.
 */
#region "Using..."
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Data;
using TORBETOR.IPDirector.DataAccess.DAExpression;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{

    /// <summary>
    /// The interface holds two styles of search. BuildFilterRequestSearchOnEdit returns a string,
    /// and ExecuteFilterRequest runs a string with a LoadIDAEditFromDataReader loader and returns
    /// untyped objects. The generic methods below convert each IDataRecord to T themselves.
    /// </summary>
    interface IDAFilterMethods
    {
        /// <summary>
        /// Construit la requête de Recherche
        /// </summary>
        /// <param name="myRootTokenTuple"></param>
        /// <param name="_FiltersOrder"></param>
        /// <param name="_userManager"></param>
        /// <param name="_useThesaurus"></param>
        /// <returns></returns>
        string BuildFilterRequestSearchOnEdit(
                                                List<System.Tuple<IDAToken, DAFilterColumnTypeEnum, System.Collections.Generic.List<IDAColumn>>> myRootTokenTuple,
                                                List<IDAWSFilterOrder> _FiltersOrder, 
                                                IDAUserManager _userManager, 
                                                bool _useThesaurus);

        /// <summary>
        /// Exécute une requête de filtre et renvoi un résultat sous forme de liste d'Object
        /// </summary>
        /// <param name="requestSQL"></param>
        /// <param name="LoadFromDataReader"></param>
        /// <returns></returns>
        ReturnCodeGeneric<List<object>>ExecuteFilterRequest(
                                                            string requestSQL, 
                                                            LoadIDAEditFromDataReader LoadFromDataReader);

        /// <summary>
        /// Beyond the token tuples, SearchOnLog takes a quick text search pair of a string and the
        /// columns it covers, plus a list of expression nodes. The IDALimit carries From and To
        /// integers.
        /// </summary>
        ReturnCodeGeneric<System.Tuple<int,List<T>>> SearchOnLog<T>(
                                            List<System.Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> > myRootTokenTuple,
                                            List<IDAWSFilterOrder> _FiltersOrder,
                                            IDAUserManager _userManager,
                                            bool _useThesaurus,
                                            IDALimit _limit,
                                            Func<IDataRecord, T> _daToWsObjectconverter,
                                            System.Tuple<string,List<IDAColumn>> _quickTextSearchInfo,
                                            List<INodeExpression> _nodes);

        /// <summary>
        /// Same parameter list as SearchOnLog, so moving a caller between clip and log searches
        /// only changes the method called.
        /// </summary>
        ReturnCodeGeneric<System.Tuple<int,List<T>>> SearchOnClip<T>(
                                            List<System.Tuple<IDAToken, DAFilterColumnTypeEnum, List<IDAColumn>> > _myRootTokenTuple,
                                            List<IDAWSFilterOrder> _filtersOrder,
                                            IDAUserManager _userManager,
                                            bool _useThesaurus,
                                            IDALimit _limit,
                                            Func<IDataRecord, T> _daToWsObjectconverter,
                                            System.Tuple<string, List<IDAColumn>> _quickTextSearchInfo,
                                            List<INodeExpression> _nodes);
        /// <summary>
        /// Search_TE replaces the token tuples, quick text search pair and node list with one
        /// IExpression, and takes the orders last instead of second.
        /// </summary>
        ReturnCodeGeneric<Tuple<int,List<T>>> Search_TE<T>(
                                           IExpression _expression,
                                           IDALimit _limit,
                                           IDAUserManager _userManager,
                                           bool _useThesaurus,
                                           Func<IDataRecord, T> _daToWsObjectconverter,
                                           List<IDAWSFilterOrder> _orders);

        /// <summary>
        /// Return a token with root token is an AND operator and children are token to specify that search on all column
        /// </summary>
        /// <param name="_freeTextSearch"></param>
        /// <returns></returns>
        IDAToken ExtractQuickTextSearchToken(string _freeTextSearch);
    }
}
