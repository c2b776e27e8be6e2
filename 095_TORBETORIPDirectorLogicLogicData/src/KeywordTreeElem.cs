/*
 * Holds one keyword-tree node's values (its ID, ParentID, KeywordTreeID, KWID and IsSelected flag)
 * plus a keyword object, and moves them between the data-access form IDAKeywordTreeElem and this
 * logic form. The data-access constructor and From both copy the data-access values in and build a
 * keyword from the data-access Keyword value. To does the reverse and fills a new data-access
 * element from the factory. Clone copies the values into a new element from the internal factory.
 * Equals compares the ID of another element, or an int, with this element's ID, and falls back to
 * the base comparison for anything else.
 */
using System;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    //
    // Defines a Keyword Tree element containing a keyword and the placement in a tree
    //

    internal class KeywordTreeElem : ILogicInternalKeywordTreeElem
	{
		#region ILogicInternalKeywordTreeElem
        public DataPrimitif<int> ID { get; private set; }
        public DataPrimitif<int> ParentID { get; private set; }
        public DataPrimitif<int> KeywordTreeID { get; private set; }
        public DataPrimitif<int> KWID { get; private set; }
        public ILogicKeyword Keyword { get; set; }
        public DataPrimitif<bool> IsSelected { get; private set; }
		#endregion
		
        protected string m_LogType = "KeywordTreeElem";

        /// <summary>
        /// Contructor
        /// </summary>
        public KeywordTreeElem()
        {
            this.ID = new DataPrimitif<int>();
            this.ParentID = new DataPrimitif<int>();
            this.KeywordTreeID = new DataPrimitif<int>();
            this.KWID = new DataPrimitif<int>();
            // Keyword stays null until the data-access constructor or From supplies one.
            this.Keyword = null;
            this.IsSelected = new DataPrimitif<bool>();
        }
        public KeywordTreeElem(IDAKeywordTreeElem _kwdTreeElem)
            : this()
        {
            // A null argument leaves every value at the default set by the parameterless
            // constructor.
            if (_kwdTreeElem != null)
            {
                this.ID.CopyFrom(_kwdTreeElem.ID);
                this.ParentID.CopyFrom(_kwdTreeElem.ParentID);
                this.KeywordTreeID.CopyFrom(_kwdTreeElem.KeywordTreeID);
                this.KWID.CopyFrom(_kwdTreeElem.KWID);
                
                // The keyword is built through the internal factory from the data-access element's
                // Keyword value.
                this.Keyword = LogicFactoryInternal.Instance.CreateILogicKeyword("LogicKwdTreeElem", _kwdTreeElem.Keyword.Value);
                this.IsSelected.CopyFrom(_kwdTreeElem.IsSelected);
            }
        }
        /// <summary>
        /// Clones the current instance
        /// </summary>
        /// <returns>The cloned instance</returns>
        public Object Clone()
        {
            // The clone is created before the try, so if a copy step throws, the exception is
            // logged and the partly filled clone is still returned.
            ILogicInternalKeywordTreeElem wClone = LogicFactoryInternal.Instance.CreateILogicKeywordTreeElem("DictionaryItem - Clone") as ILogicInternalKeywordTreeElem;

            try
            {
                wClone.ID.CopyFrom(this.ID);
                wClone.ParentID.CopyFrom(this.ParentID);
                wClone.KeywordTreeID.CopyFrom(this.KeywordTreeID);
                wClone.KWID.CopyFrom(this.KWID);
                // A null Keyword gives the clone a new keyword from the public factory instead of
                // a cloned one.
                if(this.Keyword != null)
                {
                    wClone.Keyword = (ILogicKeyword)this.Keyword.Clone();
                }
                else
                {
                    wClone.Keyword = LogicFactory.Instance.CreateILogicKeyword("KeywordTreeElem.Clone");
                }
                wClone.IsSelected.CopyFrom(this.IsSelected);                
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return wClone;
        }

        public override bool Equals(object obj)
        {
            if (obj is KeywordTreeElem)
                return ((KeywordTreeElem)obj).ID == this.ID;
            else if (obj is Int32)
                return (int)obj == this.ID;
            else
                return base.Equals(obj);
        }

        /// <summary>
        /// Copies the data-access values in the same way as the data-access constructor,
        /// overwriting this element; a null argument leaves it unchanged.
        /// </summary>
        public void From(IDAKeywordTreeElem _obj)
        {
            if (_obj != null)
            {
                this.ID.CopyFrom(_obj.ID);
                this.ParentID.CopyFrom(_obj.ParentID);
                this.KeywordTreeID.CopyFrom(_obj.KeywordTreeID);
                this.KWID.CopyFrom(_obj.KWID);
                this.Keyword = LogicFactoryInternal.Instance.CreateILogicKeyword("KeywordTreeElem.from", _obj.Keyword.Value);
                this.IsSelected.CopyFrom(_obj.IsSelected);
            }
        }
        public IDAKeywordTreeElem To()
        {
            IDAKeywordTreeElem wData = null;
            // If any step throws, the exception is logged, and the result is null when the factory
            // call failed or a partly filled element otherwise.
            try
            {
                wData = DataAccess.DAFactory.Instance.CreateIDAKeywordTreeElem("IDAKeywordTreeElem.To");

                wData.ID.CopyFrom(this.ID);
                wData.ParentID.CopyFrom(this.ParentID);
                wData.KeywordTreeID.CopyFrom(this.KeywordTreeID);
                wData.KWID.CopyFrom(this.KWID);
                // Keyword is cast to ILogicInternalKeyword to reach its own To conversion.
                wData.Keyword.Value = (this.Keyword as ILogicInternalKeyword).To();
                wData.IsSelected.CopyFrom(this.IsSelected);
            }
            catch (Exception e)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            return wData;
        }
    }
}
