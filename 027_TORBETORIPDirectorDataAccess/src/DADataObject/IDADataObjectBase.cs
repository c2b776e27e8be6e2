/*
 * Defines the contract shared by the data objects in this layer, parameterised on the implementing
 * type so that selects return List<T>. An object carries change flags and a field selector,
 * converts to and from bytes, clones itself, and reaches the database through load, select,
 * insert, update, save, delete and truncate. Most database calls have a twin that takes an
 * IDADBTransaction, and the reads have lock variants.
 */
using System;
using System.Collections.Generic;


using TORBETOR.IPDirector.Infrastructure.InfraLibrary;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The self-referencing constraint T : IDADataObjectBase&lt;T&gt; makes IComparable&lt;T&gt;,
    /// IEquatable&lt;T&gt; and the List&lt;T&gt; results all refer to the implementing type itself.
    /// </summary>
    interface IDADataObjectBase<T> : ICloneable, IComparable, IComparable<T>, IEquatable<T> where T : IDADataObjectBase<T>
    {

        byte[] UnicodeFlag
        {
            get;
            set;
        }
        byte[] FieldSelector
        {
            get;
            set;
        }

        DACodageStyle CodageStyle
        {
            get;
            set;
        }

        /// <summary>
        /// GetHashCode and Equals are redeclared alongside IEquatable&lt;T&gt;, so implementers
        /// must keep the hash consistent with every form of equality.
        /// </summary>
        int GetHashCode();
        bool Equals(object obj);

        void Reset(bool _resetFieldSelector);

        //Réinitialise le boolean wasChanged sur tous les datas (même valeurs)
        void ResetAllWasChanged();

        //Positionne le boolean wasChanged à true sur tous les datas
        void SetAllWasChanged();

        string ToString();

        byte[] ToByte();
        /// <summary>
        /// FromByte returns an int, and the second overload also takes a start position,
        /// _StartCounterSource, within _byteData.
        /// </summary>
        int FromByte(params byte[] _byteData);
        int FromByte(int _StartCounterSource, byte[] _byteData);

        // Récupère un clone d'un objet quelconque (membre du projet)
        // Pour fonctionner l'objet doit avoir été marqué serializable
        object CloneRecursif();

        object Clone(Dictionary<object, object> objects);

        /// <summary>
        /// _withLock defaults to false here, but the transaction overload requires it explicitly.
        /// </summary>
        ReturnCodeGeneric<bool> ExistInDB(bool _withLock = false);
        ReturnCodeGeneric<bool> ExistInDB(IDADBTransaction _dbTransaction, bool _withLock);

        ReturnCode LoadFromDB(bool _setWasChanged = false);
        ReturnCode LoadFromDBWithLock(bool _setWasChanged);
        ReturnCode LoadFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged);
        ReturnCode LoadFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged);
                
        ReturnCodeGeneric<List<T>> SelectFromDBWithIDField(List<int> _listID, bool _withLock);
        ReturnCodeGeneric<List<T>> SelectFromDBWithGuidField(List<Guid> _listGuid, bool _withLock);

        /// <summary>
        /// With only a transaction, _setWasChanged defaults to false, and the IDAOrderBy&lt;T&gt;
        /// overloads add an ordering argument.
        /// </summary>
        ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged = false);
        ReturnCodeGeneric<List<T>> SelectFromDB(IDADBTransaction _dbTransaction, bool _setWasChanged, IDAOrderBy<T> _orderBy);
        ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged);
        ReturnCodeGeneric<List<T>> SelectFromDBWithLock(IDADBTransaction _dbTransaction, bool _setWasChanged, IDAOrderBy<T> _orderBy);

        ReturnCodeGeneric<List<T>> SelectFromDB(bool _setWasChanged = false);
        ReturnCodeGeneric<List<T>> SelectFromDB(bool _setWasChanged, IDAOrderBy<T> _orderBy);
        ReturnCodeGeneric<List<T>> SelectFromDBWithLock(bool _setWasChanged);
        ReturnCodeGeneric<List<T>> SelectFromDBWithLock(bool _setWasChanged, IDAOrderBy<T> _orderBy);


        /// <summary>
        /// The two Insert overloads and the Update without a transaction default _resetWasChanged
        /// to false. The transaction Update and both SaveIntoDB overloads require it to be passed.
        /// </summary>
        ReturnCode InsertInDB(bool _resetWasChanged = false);
        ReturnCode InsertInDB(IDADBTransaction _dbTransaction, bool _resetWasChanged = false);

        ReturnCode UpdateInDB(bool _resetWasChanged = false);
        ReturnCode UpdateInDB(IDADBTransaction _dbTransaction, bool _resetWasChanged);

        ReturnCode SaveIntoDB(bool _resetWasChanged);
        ReturnCode SaveIntoDB(IDADBTransaction _dbTransaction, bool _resetWasChanged);

        /// <summary>
        /// Delete returns a ReturnCodeGeneric&lt;int&gt; rather than the plain ReturnCode used by
        /// insert and update.
        /// </summary>
        ReturnCodeGeneric<int> DeleteFromDB();
        ReturnCodeGeneric<int> DeleteFromDB(IDADBTransaction _dbTransaction);

        ReturnCode TruncateTable();
        ReturnCode TruncateTable(IDADBTransaction _dbTransaction);
    }
}
