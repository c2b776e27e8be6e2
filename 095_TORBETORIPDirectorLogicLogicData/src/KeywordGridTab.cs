/*
 * Represents one tab of a keyword grid: its own ID, the ID of its grid, a name and a number, plus
 * a dictionary of grid elements keyed by int. Construction from an IDAKeywordGridTab runs Reset
 * first, then copies the scalar fields and converts each data-access element through the internal
 * factory under the same key. ToIDA and Save carry only the scalar fields to the data layer, while
 * Clone rebuilds the tab with every element cloned.
 */
using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DADataObject;

namespace TORBETOR.IPDirector.Logic.LogicData
{
    internal class KeywordGridTab : ILogicInternalKeywordGridTab
    {
        private DataPrimitif<int> m_KWGridID;
        public DataPrimitif<int> KWGridID
        {
            get { return m_KWGridID; }
            set { m_KWGridID = value; }
        }

        DataPrimitif<int> m_ID;
        public DataPrimitif<int> ID
        {
            get { return m_ID; }
            set { m_ID = value; }
        }

        DataPrimitif<string> m_Name;
        public DataPrimitif<string> Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        DataPrimitif<byte> m_Number;
        public DataPrimitif<byte> Number
        {
            get { return m_Number; }
            set { m_Number = value; }
        }

        /// <summary>
        /// Reset clears this dictionary in place instead of replacing it, so the instance only
        /// changes when a caller assigns one through the public setter.
        /// </summary>
        Dictionary<int, ILogicKeywordGridElem> m_KeywordGridItem;
        public Dictionary<int, ILogicKeywordGridElem> KeywordGridItem
        {
            get { return m_KeywordGridItem; }
            set { m_KeywordGridItem = value; }
        }
        protected string m_LogType = "LogicData";

        #region Constructeurs
        /// <summary>
        /// Exceptions from Reset are swallowed without logging.
        /// </summary>
        public KeywordGridTab()
        {
            try
            {
                Reset();
            }
            catch
            {
                // don't log
            }
        }
        /// <summary>
        /// A null source leaves the empty tab, and a null Grid leaves the dictionary empty as Reset
        /// left it; any exception stops the copy silently, and elements added before it stay in the
        /// dictionary.
        /// </summary>
        public KeywordGridTab(IDAKeywordGridTab _kwdGridTab)
            : this()
        {
            try
            {
                if (_kwdGridTab != null)
                {
                    ID.CopyFrom(_kwdGridTab.ID);
                    KWGridID.CopyFrom(_kwdGridTab.KWGridID);
                    Name.CopyFrom(_kwdGridTab.Name);
                    Number.CopyFrom(_kwdGridTab.Number);
                    
                    if (_kwdGridTab.Grid != null)
                    {
                        this.m_KeywordGridItem.Clear();
                        foreach (KeyValuePair<int, IDAKeywordGridElem> kvp in _kwdGridTab.Grid)
                        {
                            // Keys are taken unchanged from the source, so each element sits under
                            // the same key it had in the data layer.
                            this.m_KeywordGridItem.Add(kvp.Key, LogicFactoryInternal.Instance.CreateILogicKeywordGridElem("KeywordGridTab", kvp.Value));
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region ILogicKeywordGridTab Members
        /// <summary>
        /// The scalar fields get new wrappers, while the dictionary is cleared in place, so callers
        /// already holding it see it emptied.
        /// </summary>
        public void Reset()
        {
            try
            {
                ID = new DataPrimitif<int>();
                Name = new DataPrimitif<string>();
                Number = new DataPrimitif<byte>();
                m_KWGridID = new DataPrimitif<int>();
                if (this.m_KeywordGridItem == null)
                {
                    m_KeywordGridItem = new Dictionary<int, ILogicKeywordGridElem>();
                }
                else
                {
                    m_KeywordGridItem.Clear();
                }
            }
            catch
            {
            }
        }
        #endregion
        #region ILogicString Membres
        /// <summary>
        /// Returns Name through its conversion to string, or an empty string if that throws.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return Name;
            }
            catch
            {
                // don't log
            }
            return "";
        }
        #endregion
        #region ILogicRemote Membres
        /// <summary>
        /// Only the tab's scalar fields are saved here; if ToIDA returns null because the factory
        /// threw, SaveIntoDB on null throws and the NOT_OK result is returned after logging.
        /// </summary>
        public ReturnCodeGeneric<IDAKeywordGridTab> Save()
        {
            ReturnCodeGeneric<IDAKeywordGridTab> _RetVal = new ReturnCodeGeneric<IDAKeywordGridTab>(ReturnCode.NOT_OK, null);

            try
            {
                IDAKeywordGridTab o_GridTab = this.ToIDA();

                _RetVal.ReturnCode = o_GridTab.SaveIntoDB(false);

                _RetVal.ReturnValue = o_GridTab;
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return _RetVal;
        }

        #endregion

        #region IEquatable<ILogicKeywordGridTab> Membres

        public bool Equals(ILogicKeywordGridTab _other)
        {
            try
            {
                ILogicInternalKeywordGridTab oInternalKeywordGridTab = _other as ILogicInternalKeywordGridTab;

                // Equal only when _other is an internal tab whose ID value matches this one; name,
                // number and elements are ignored.
                return (oInternalKeywordGridTab != null && this.ID.Value == oInternalKeywordGridTab.ID.Value);
            }
            catch (Exception ex)
            {
                Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
                return false;
            }
        }

        #endregion

        #region ILogicInternalKeywordGridTab Membres

        /// <summary>
        /// On an exception the method logs and returns what it has: null if the factory threw,
        /// otherwise a partly filled data object.
        /// </summary>
        public IDAKeywordGridTab ToIDA()
        {
            IDAKeywordGridTab o_KeywordGridTab = null;

            try
            {
                o_KeywordGridTab = DAFactory.Instance.CreateIDAKeywordGridTab("LogicKeywordGridTab.ToIda");

                o_KeywordGridTab.ID.CopyFrom(this.ID);
                o_KeywordGridTab.KWGridID.CopyFrom(this.KWGridID);
                o_KeywordGridTab.Name.CopyFrom(this.Name);
                o_KeywordGridTab.Number.CopyFrom(this.Number);
            }
            catch (Exception ex)
            {
                IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(this.m_LogType, ex);
            }

            return o_KeywordGridTab;
        }

        #endregion

        #region ILogicInternalKeywordGridTab Membres

        /// <summary>
        /// The factory gets a null source, giving a blank tab whose wrappers receive the scalar
        /// copies; each element is cloned and added under its original key, and null is returned if
        /// the factory result is not an internal tab.
        /// </summary>
        public object Clone()
        {
            ILogicInternalKeywordGridTab o_KeywordGridTab = LogicFactoryInternal.Instance.CreateILogicKeywordGridTab("KeywordGridTab - Clone", null) as ILogicInternalKeywordGridTab;

            if (o_KeywordGridTab != null)
            {
                o_KeywordGridTab.ID.CopyFrom(this.ID);
                o_KeywordGridTab.KWGridID.CopyFrom(this.KWGridID);
                o_KeywordGridTab.Name.CopyFrom(this.Name);
                o_KeywordGridTab.Number.CopyFrom(this.Number);

                foreach (KeyValuePair<int, ILogicKeywordGridElem> kvp in this.KeywordGridItem)
                {
                    o_KeywordGridTab.KeywordGridItem.Add(kvp.Key, kvp.Value.Clone() as ILogicKeywordGridElem);
                }
            }
            return o_KeywordGridTab;
        }

        #endregion

    }
}
