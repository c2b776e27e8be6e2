/*
 * Holds one keyword tree's descriptive fields (ID, name, description, lock holder, date, displayed
 * name, third-party ID and Guid) as DataPrimitif wrappers and copies all eight to and from
 * IDAKeywordTree. The parameterless constructor creates every wrapper, the data constructor then
 * runs From, To fills a factory-made data object, and Clone copies into a factory-made logic tree.
 * KeywordTreeStatic exposes fixed length limits for the name and the description.
 */
using System;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordTree : ILogicInternalKeywordTree
    {
        #region Properties
        public DataPrimitif<int> ID { get; private set; }

        public DataPrimitif<string> Name { get; private set; }

        public DataPrimitif<string> Description { get; private set; }

        public DataPrimitif<int> LockedBy { get; private set; }

        public DataPrimitif<DateTime> Date { get; private set; }

        public DataPrimitif<string> DisplayedName { get; private set; }

        public DataPrimitif<string> ThirdPartyID { get; private set; }

        public DataPrimitif<System.Guid> Guid { get; private set; }
        #endregion

        protected string m_LogType = "KeywordTree";

        #region Constructors

        public KeywordTree()
        {
            this.ID = new DataPrimitif<int>();
            this.Name = new DataPrimitif<string>();
            this.Description = new DataPrimitif<string>();
            this.LockedBy = new DataPrimitif<int>();
            this.Date = new DataPrimitif<DateTime>();
            this.DisplayedName = new DataPrimitif<string>();
            this.Guid = new DataPrimitif<Guid>();
            this.ThirdPartyID = new DataPrimitif<string>();
        }

        /// <summary>
        /// Chaining to the parameterless constructor first gives From existing wrappers to copy
        /// into.
        /// </summary>
        public KeywordTree(IDAKeywordTree _kwdTree)
            : this()
        {
            this.From(_kwdTree);
        }
        #endregion

        #region ILogicInternalKeywordTree Membres

        /// <summary>
        /// If the factory result is not an internal tree, the cast yields null, the first CopyFrom
        /// throws, and the exception is logged before null is returned; a failure midway returns a
        /// partly copied clone.
        /// </summary>
        public object Clone()
        {
            ILogicInternalKeywordTree o_DictionaryTree = LogicFactoryInternal.Instance.CreateILogicKeywordTree("Dictionary - Clone") as ILogicInternalKeywordTree;
            try
            {
                o_DictionaryTree.ID.CopyFrom(this.ID);
                o_DictionaryTree.Date.CopyFrom(this.Date);
                o_DictionaryTree.Description.CopyFrom(this.Description);
                o_DictionaryTree.LockedBy.CopyFrom(this.LockedBy);
                o_DictionaryTree.Name.CopyFrom(this.Name);
                o_DictionaryTree.DisplayedName.CopyFrom(this.DisplayedName);
                o_DictionaryTree.ThirdPartyID.CopyFrom(this.ThirdPartyID);
                o_DictionaryTree.Guid.CopyFrom(this.Guid);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return o_DictionaryTree;
        }

        /// <summary>
        /// Compares the two ID wrappers with == rather than their values, so the outcome depends on
        /// how DataPrimitif defines ==; with no try block, an argument that is not an internal tree
        /// throws to the caller.
        /// </summary>
        public bool Equals(ILogicKeywordTree other)
        {
            return (other != null && (other as ILogicInternalKeywordTree).ID == this.ID);
        }

        /// <summary>
        /// A null source is ignored; an exception partway through is logged, and the fields copied
        /// before it keep their new values.
        /// </summary>
        public void From(IDAKeywordTree _kwdTree)
        {
            try
            {
                if (_kwdTree != null)
                {
                    this.ID.CopyFrom(_kwdTree.ID);
                    this.Name.CopyFrom(_kwdTree.Name);
                    this.Description.CopyFrom(_kwdTree.Description);
                    this.LockedBy.CopyFrom(_kwdTree.LockedBy);
                    this.Date.CopyFrom(_kwdTree.Date);
                    this.DisplayedName.CopyFrom(_kwdTree.DisplayedName);
                    this.ThirdPartyID.CopyFrom(_kwdTree.ThirdPartyID);
                    this.Guid.CopyFrom(_kwdTree.Guid);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Any exception is logged and the result set to null, so the caller gets either a fully
        /// copied data object or null.
        /// </summary>
        public IDAKeywordTree To()
        {
            IDAKeywordTree o_KeywordTreeDictionary;

            try
            {
                o_KeywordTreeDictionary = DAFactory.Instance.CreateIDAKeywordTree("To");

                o_KeywordTreeDictionary.ID.CopyFrom(this.ID);
                o_KeywordTreeDictionary.Name.CopyFrom(this.Name);
                o_KeywordTreeDictionary.Description.CopyFrom(this.Description);
                o_KeywordTreeDictionary.LockedBy.CopyFrom(this.LockedBy);
                o_KeywordTreeDictionary.Date.CopyFrom(this.Date);
                o_KeywordTreeDictionary.DisplayedName.CopyFrom(this.DisplayedName);
                o_KeywordTreeDictionary.ThirdPartyID.CopyFrom(this.ThirdPartyID);
                o_KeywordTreeDictionary.Guid.CopyFrom(this.Guid);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                o_KeywordTreeDictionary = null;
            }

            return o_KeywordTreeDictionary;
        }
        #endregion
    }

    /// <summary>
    /// Fixed limits of 128 characters for a description and 24 for a name; no code in this file
    /// checks KeywordTree values against them.
    /// </summary>
    internal class KeywordTreeStatic : ILogicKeywordTreeStatic
    {
        #region Properties

        public int DICTIONARY_DESCR_MAX_LENGTH
        {
            get
            {
                return 128;
            }
        }
        
        public int DICTIONARY_NAME_MAX_LENGTH
        {
            get
            {
                return 24;
            }
        }

        #endregion
    }
}
