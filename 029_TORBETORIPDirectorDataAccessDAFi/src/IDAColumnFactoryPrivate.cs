/*
 * Declares assembly-internal join-resolution members on top of IDAColumnFactory, each taking the
 * current table name and a target column, field or table name. Every method returns void or bool,
 * so results can reach the caller only through the lists and targets passed in or through other
 * state.
 */
using System.Collections.Generic;

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    interface IDAColumnFactoryPrivate : IDAColumnFactory
    {
        void GetJointuresColumnsVisible(string _CurrentTable, IDAListColumn _Target, List<string> _From);

        void GetJointuresColumn(string _CurrentTable, IDAColumn _Target, List<string> _From);
        /// <summary>
        /// Each overload pair differs only by _AllowLeftJoin; the shorter form's default is set by
        /// the implementation.
        /// </summary>
        void GetJointuresColumn(string _CurrentTable, IDAColumn _Target, List<string> _From, bool _AllowLeftJoin);

        void GetJointuresColumnField(string _CurrentTable, IDAColumnField _Target, List<string> _From);
        void GetJointuresColumnField(string _CurrentTable, IDAColumnField _Target, List<string> _From, bool _AllowLeftJoin);

        void SetJointure(string _CurrentTable, string _Target, IDAFilterStringList _From);
        void SetJointure(string _CurrentTable, string _Target, DAFiltersOrigin _Origin, IDAFilterStringList _From);
        void SetJointure(string _CurrentTable, string _Target, DAFiltersOrigin _Origin, IDAFilterStringList _From, bool _AllowLeftJoin);

        bool GetJointureColumnField(string _CurrentTable, string _Target, List<string> _resultFrom);
        bool GetJointureColumnField(string _CurrentTable, string _Target, List<string> _resultFrom, bool _AllowLeftJoin);
    }
}
