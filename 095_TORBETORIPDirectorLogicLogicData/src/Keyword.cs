/*
 * Holds one keyword on the logic side as nullable DataPrimitif wrappers and moves it to and from
 * the data-access IDAKeyword. The data constructor and From pull values in from an IDAKeyword, To
 * fills a factory-made IDAKeyword for saving, and Clone copies field by field into fresh wrappers.
 * Equality uses the ID alone, while ordering falls back to the keyword text when only one of the
 * two keywords has an ID.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class Keyword : ILogicInternalKeyword
    {
        #region Properties
        public DataPrimitif<int> ID { get; private set; }
       
        public DataPrimitif<string> Value { get; private set; }

        public DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.KeywordType, byte> Type { get; private set; }
        
        public DataPrimitif<string> Description { get; private set; }

        public DataPrimitif<string> ThirdPartyID { get; private set; }

        public DataPrimitif<Guid> Guid { get; private set; }

        /// <summary>
        /// True once ID holds a value, for example after it is copied from a loaded IDAKeyword; a
        /// keyword made by the parameterless constructor reports false.
        /// </summary>
        public bool IsSaved
        {
            get
            {
                return (this.ID != null && this.ID.IsNull == false);
            }
        }
        #endregion

        protected string m_LogType = "LogicKeyword";

        #region Constructors
        /// <summary>
        /// Constructor without parameter
        /// </summary>
        public Keyword()
        {
            // Every wrapper is created here so later CopyFrom calls always have a target; Type
            // starts at KeywordType.Invalid rather than empty until a source overwrites it.
            this.ID = new DataPrimitif<int>();
            this.Value = new DataPrimitif<string>();
            this.Type = new DataEnum<TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.KeywordType, byte>();
            this.Type.Value = TORBETOR.IPDirector.Infrastructure.InfraLibrary.CIPRemoteConstants.KeywordType.Invalid;
            this.Description = new DataPrimitif<string>();
            this.ThirdPartyID = new DataPrimitif<string>();
            this.Guid = new DataPrimitif<System.Guid>();
        }

        /// <summary>
        /// Constructor with parameter
        /// </summary>
        public Keyword(IDAKeyword _Keyword)
            : this()
        {
            // Runs after the parameterless constructor, so all wrappers exist; a null source
            // leaves the blank keyword, and an exception partway through is logged while the
            // fields copied so far keep their values.
            try
            {
                if (_Keyword != null)
                {
                    this.ID.CopyFrom(_Keyword.ID);
                    this.Value.CopyFrom(_Keyword.Value);
                    this.Type.CopyFrom(_Keyword.Type);
                    this.ThirdPartyID.CopyFrom(_Keyword.ThirdPartyID);
                    this.Guid.CopyFrom(_Keyword.Guid);
                }
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }
        }
        #endregion

        /// <summary>
        /// Copies only ID, Value and Type, so ThirdPartyID, Guid and Description keep their current
        /// values; with no try block, exceptions from CopyFrom reach the caller.
        /// </summary>
        public void From(IDAKeyword _obj)
        {
            if (_obj != null)
            {
                this.ID.CopyFrom(_obj.ID);
                this.Value.CopyFrom(_obj.Value);
                this.Type.CopyFrom(_obj.Type);
            }
        }
        #region Logic Keyword Membres

        /// <summary>
        /// Carries ID, Type and Value into a new data object; if the factory throws, null is
        /// returned, and if a later copy throws, the partly filled object is returned, in both
        /// cases after logging.
        /// </summary>
        public IDAKeyword To()
        {
            IDAKeyword o_IDAKeyword = null;

            try
            {
                o_IDAKeyword = DAFactory.Instance.CreateIDAKeyword("LogicKeyword.Save");
                o_IDAKeyword.ID.CopyFrom(this.ID);

                o_IDAKeyword.Type.CopyFrom(this.Type); 
                o_IDAKeyword.Value.CopyFrom(this.Value);
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return o_IDAKeyword;
        }
        #endregion

        #region LogicString Membres

        public override string ToString()
        {
            if (this.Value != null && this.Value.Value != string.Empty)
            {
                return "Keyword: " + this.Value.Value;
            }
            return base.ToString();
        }

        #endregion

        #region ILogicInternalKeyword Membres

        /// <summary>
        /// Copies into the clone's own wrappers so editing the clone leaves this keyword untouched;
        /// Description is not copied and stays empty in the clone.
        /// </summary>
        public object Clone()
        {
            Keyword o_Clone = new Keyword();
            o_Clone.ID.CopyFrom(this.ID);
            o_Clone.Type.CopyFrom(this.Type);
            o_Clone.Value.CopyFrom(this.Value);
            o_Clone.Guid.CopyFrom(this.Guid);
            o_Clone.ThirdPartyID.CopyFrom(this.ThirdPartyID);
            return o_Clone;
        }

        #endregion

        #region IEquatable<ILogicKeyword> Membres

        /// <summary>
        /// Distinct instances are equal when their ID values match; if _other is not also an
        /// ILogicInternalKeyword, the as-cast yields null, the ID access throws, and the catch logs
        /// it and returns false.
        /// </summary>
        public bool Equals(ILogicKeyword _other)
        {
            try
            {
                if (_other == null)
                {       // Pas d'instance Object
                    return false;
                }
                else if( ReferenceEquals( this, _other ) )
                {      // Meme instance
                    return true;
                }
                else
                {       // Comparaison sur le ID
                    return (this.ID.Value == (_other as ILogicInternalKeyword).ID.Value);
                }
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        #endregion

        #region IComparable Membres

        /// <summary>
        /// Ordering rules: no IDs on either side gives 0, IDs on both sides compare numerically (ID
        /// 3 against ID 7 is negative), and otherwise the keyword texts decide.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                ILogicKeyword o_Keyword = obj as ILogicKeyword;

                if (o_Keyword == null)
                {       // Cas inattendu
                    return -1;
                }
                else if (this.ID.IsNull && o_Keyword.ID.IsNull)
                {           // et les 2 sont null => 0
                    return 0;
                }
                else if (!this.ID.IsNull && !o_Keyword.ID.IsNull)
                {        // Comparaison sur l'ID
                    return this.ID.Value.CompareTo(o_Keyword.ID.Value); 
                }
                else
                {       // Comparaison sur la valeur du keyword
                    // Reached when exactly one side has an ID; both texts are made null-safe,
                    // lowercased and trimmed, so " Rock" and "rock" give 0 and the ID plays no
                    // part.
                    return ObjectExtend.IPD_SafeToString(this.Value.Value).ToLower().Trim().CompareTo(ObjectExtend.IPD_SafeToString(o_Keyword.Value.Value).ToLower().Trim());
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged as critical and the keyword is treated as sorting before
                // the other.
                Infrastructure.InfraStaticPublic.Instance.Log.AddCritical(m_LogType, ex.ToString());
                return -1;
            }
        }

        #endregion

    }
}
