/*
 * The contract for a whole nested-set tree of T nodes. The tree is filled from a flat list through
 * InitTree or from the database through RefreshFromDB, then edited through the Insert, Move and
 * Remove families. Most edits come in pairs: database-backed overloads return bool or ReturnCode,
 * while the InMemory overloads return void. Database overloads can take an IDADBTransaction and a
 * _UseTransaction flag. Root, FlatList and Find give access to the loaded nodes. ToByte and
 * FromByte convert the tree to and from byte arrays, and the contract extends IDisposable.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject {
    using System;
    using System.Collections.Generic;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    
    
    internal interface IDANestedSetTree<T> : IDisposable where T : IDANestedSet<T> {
        
        T Root {
            get;
        }
        
        bool IsInit {
            get;
        }
        
        int Count {
            get;
        }
        
        bool Error {
            get;
        }
        
        List<T> FlatList {
            get;
        }
        
        object LockObject {
            get;
        }
        
        bool AcceptMoveInSameParent {
            get;
            set;
        }
        
        T Find(int _NodeID);
        
        bool RefreshFromDB();
        
        bool RefreshFromDB(IDADBTransaction _dbTransaction);
        
        void RebuildNestedTree();
        
        bool CheckNestedTreeParentId();
        
        void GetSonListRecursiv(T _Node, List<T> list);
        
        bool InitTree(List<T> _FlatTree);
        
        bool InitTree(List<T> _FlatTree, bool _ForceInit);
        
        bool Insert(T _Node, int _ParentID);
        
        /// <summary>
        /// _UseTransaction defaults to false. A call such as Insert(node, parentId, tx) therefore
        /// binds to this overload and passes false.
        /// </summary>
        bool Insert(T _Node, int _ParentID, IDADBTransaction _dbTransaction, bool _UseTransaction = false);
        
        bool Insert(T _Node, T _Parent);
        
        /// <summary>
        /// Unlike its neighbours, this overload gives _UseTransaction no default. A caller passing
        /// a transaction together with a parent node must therefore state the flag explicitly,
        /// since no three-argument form exists.
        /// </summary>
        bool Insert(T _Node, T _Parent, IDADBTransaction _dbTransaction, bool _UseTransaction);
        
        bool Insert(T _Node, T _Parent, T _PreviousNode);
        
        bool Insert(T _Node, T _Parent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        /// <summary>
        /// Overload resolution matters here. A five-argument call ending in a bool binds to the
        /// previous overload, where the bool becomes _UseTransaction, because C# prefers the
        /// candidate that needs no default value. Setting _forceRetrieve requires six arguments or
        /// a named argument.
        /// </summary>
        bool Insert(T _Node, T _Parent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _forceRetrieve, bool _UseTransaction = false);
        
        void InsertInMemory(T _New, int _ParentID);
        
        void InsertInMemory(T _New, T _Parent, T _PreviousNode);
        
        void UpdateInMemory(T _BinUpdated);
        
        bool Move(int _NodeID, int _NewParentID);
        
        bool Move(int _NodeID, int _NewParentID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        /// <summary>
        /// With four leading values, node id, new parent id, previous node and a transaction, a
        /// call binds here. Adding a fourth int before the transaction moves the call to the range
        /// overload below.
        /// </summary>
        bool Move(int _NodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        /// <summary>
        /// Range moves name a first and a last node id, the same pairing the ranged RemoveRecursiv
        /// overloads use.
        /// </summary>
        bool Move(int _FirstNodeID, int _LastNodeID, int _NewParentID, int _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        bool Move(T _Node, T _NewParent);
        
        bool Move(T _Node, T _NewParent, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        bool Move(T _Node, T _NewParent, T _PreviousNode);
        
        bool Move(T _Node, T _NewParent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        bool Move(T _FirstNode, T _LastNode, T _NewParent, T _PreviousNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        void MoveInMemory(int _NodeID, int _NewParentID);
        
        void MoveInMemory(T _Node, T _NewParent, T _PreviousNode);
        
        void MoveInMemory(T _FirstNode, T _LastNode, T _NewParent, T _PreviousNode);
        
        /// <summary>
        /// The Remove, RemoveRecursiv and RemoveFatherAndMoveSons families report through
        /// ReturnCode, while Insert and Move report through bool.
        /// </summary>
        ReturnCode Remove(int _NodeID);
        
        ReturnCode Remove(int _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        ReturnCode Remove(T _Node);
        
        ReturnCode Remove(T _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        void RemoveInMemory(int _NodeID);
        
        ReturnCode RemoveRecursiv(int _NodeID);
        
        ReturnCode RemoveRecursiv(int _NodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        ReturnCode RemoveRecursiv(T _Node);
        
        ReturnCode RemoveRecursiv(T _Node, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        void RemoveRecursivInMemory(int _NodeID);
        
        /// <summary>
        /// This two-id RemoveRecursiv takes a first and a last node, mirroring the ranged Move. The
        /// single-id forms above act on one node.
        /// </summary>
        ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID);
        
        ReturnCode RemoveRecursiv(int _FirstNodeID, int _LastNodeID, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        ReturnCode RemoveRecursiv(T _FirstNode, T _LastNode);
        
        ReturnCode RemoveRecursiv(T _FirstNode, T _LastNode, IDADBTransaction _IpRemoteDb, bool _UseTransaction = false);
        
        void RemoveRecursivInMemory(int _FirstNodeID, int _LastNodeID);
        
        ReturnCode RemoveFatherAndMoveSons(T _node);
        
        ReturnCode RemoveFatherAndMoveSons(int _nodeID);
        
        ReturnCode RemoveFatherAndMoveSons(T _node, IDADBTransaction _dbTransaction, bool _UseTransaction = false);
        
        ReturnCode RemoveFatherAndMoveSons(int _nodeID, IDADBTransaction _dbTransaction, bool _UseTransaction = false);
        
        void RemoveFatherAndMoveSonsInMemory(int _NodeID);
        
        /// <summary>
        /// ToByte yields a byte array. FromByte reads one back and returns an int. The params form
        /// accepts an array or bytes listed one by one, while the other overload takes a
        /// _StartCounterSource int ahead of the array.
        /// </summary>
        byte[] ToByte();
        
        int FromByte(params byte[] _byteData);
        
        int FromByte(int _StartCounterSource, byte[] _byteData);
    }
}
