/*
 * Control-side editable models of a keyword grid: a tab that holds grid elements keyed by an int,
 * and elements that carry colours, visibility, position, a keyword and identifying numbers. Each
 * type mirrors a logic-layer object. From clones that object and fills the properties from it, To
 * writes the properties back into the kept source (creating it through LogicFactory when absent)
 * and returns it, and SetInternal copies another control instance. The tab's conversions walk its
 * element dictionary and run the matching element method on each entry. Failures in these methods
 * are logged and swallowed, which can leave an object partly updated.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Windows.Media;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region KeywordGridTab
    internal class KeywordGridTab : DataBase<ICtrlKeywordGridTabInternal, ILogicKeywordGridTab>,
                                    ICtrlKeywordGridTabPrivate, ICtrlKeywordGridTabInternal
    {
        #region Fields
        /// <summary>
        /// Holds the clone taken in From, the reference copied in SetInternal, or the instance
        /// created in To; To writes edits into it and Equals compares against it.
        /// </summary>
        ILogicKeywordGridTab m_SourceKeywordGridTab;
        int m_ID;
        /// <summary>
        /// Uses the same int keys as the logic tab's KeywordGridItem dictionary; From and
        /// SetInternal rebuild it entirely.
        /// </summary>
        ObservableDictionary<int, ICtrlKeywordGridElem> m_KeywordGridElems;
        int m_KWGridID;
        string m_Name;
        byte m_Number;
        #endregion

        #region Public Properties
        public int ID
        {
            get
            {
                return m_ID;
            }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }
        public ObservableDictionary<int, ICtrlKeywordGridElem> KeywordGridElems
        {
            get
            {
                return m_KeywordGridElems;
            }
            set
            {
                if (m_KeywordGridElems != value)
                {
                    m_KeywordGridElems = value;
                    OnPropertyChanged("KeywordGridElems");
                }
            }
        }
        public int KWGridID
        {
            get
            {
                return m_KWGridID;
            }
            set
            {
                if (m_KWGridID != value)
                {
                    m_KWGridID = value;
                    OnPropertyChanged("KWGridID");
                }
            }
        }
        public string Name
        {
            get
            {
                return m_Name;
            }
            set
            {
                if (m_Name != value)
                {
                    m_Name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        public byte Number
        {
            get
            {
                return m_Number;
            }
            set
            {
                if (m_Number != value)
                {
                    m_Number = value;
                    OnPropertyChanged("Number");
                }
            }
        }
        public ILogicKeywordGridTab SourceKeywordGridTab
        {
            get
            {
                return m_SourceKeywordGridTab;
            }
        }
        #endregion

        #region Constructors
        public KeywordGridTab()
            : base()
        {
            // Starts empty so a fresh tab can be filled, or converted by To, without a null check.
            m_KeywordGridElems = new ObservableDictionary<int, ICtrlKeywordGridElem>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Copies another control tab. Scalars go through the setters and raise notifications where
        /// they differ. The source logic object is shared by reference, but each element is a new
        /// control element built by the factory and filled with Set, so the two tabs never share
        /// element objects. A failure partway through is logged and leaves the dictionary holding
        /// only the elements added so far.
        /// </summary>
        public override void SetInternal(ICtrlKeywordGridTabInternal _obj)
        {
            try
            {
                ICtrlKeywordGridTabPrivate _kwGridTab = _obj as ICtrlKeywordGridTabPrivate;
                this.m_SourceKeywordGridTab = _kwGridTab.SourceKeywordGridTab;
                this.ID = _kwGridTab.ID;
                this.KWGridID = _kwGridTab.KWGridID;
                this.Name = _kwGridTab.Name;
                this.Number = _kwGridTab.Number;
                // Clearing before adding keeps elements from an earlier load out of the result and
                // avoids adding a key that is already present.
                if (this.KeywordGridElems != null)
                    this.KeywordGridElems.Clear();
                else
                    this.KeywordGridElems = new ObservableDictionary<int, ICtrlKeywordGridElem>();
                ICtrlKeywordGridElem _ctrlKeywordGridElem;
                foreach (KeyValuePair<int, ICtrlKeywordGridElem> _keywordGridElem in _kwGridTab.KeywordGridElems)
                {
                    _ctrlKeywordGridElem = CtrlFactory.Instance.CreateICtrlKeywordGridElem("KeywordGridTab - From");
                    ((ICtrlKeywordGridElemInternal)_ctrlKeywordGridElem).Set((ICtrlKeywordGridElemInternal)_keywordGridElem.Value);
                    this.KeywordGridElems.Add(_keywordGridElem.Key, _ctrlKeywordGridElem);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
        }
        public override void From(ILogicKeywordGridTab _sourceKeywordGridTab)
        {
            try
            {
                // The clone becomes the source that To later writes into, and the caller's
                // _sourceKeywordGridTab is not touched afterwards; the scalars below are still
                // read from the argument.
                m_SourceKeywordGridTab = (ILogicKeywordGridTab)_sourceKeywordGridTab.Clone();
                this.ID = (int)_sourceKeywordGridTab.ID;
                this.Name = _sourceKeywordGridTab.Name.Value;
                this.KWGridID = (int)_sourceKeywordGridTab.KWGridID;
                this.Number = (byte)_sourceKeywordGridTab.Number;
                if (this.KeywordGridElems != null)
                    this.KeywordGridElems.Clear();
                else
                    this.KeywordGridElems = new ObservableDictionary<int, ICtrlKeywordGridElem>();
                ICtrlKeywordGridElem _ctrlKeywordGridElem;
                // Elements are read from the clone kept above, not from the argument, and each one
                // is converted by a new control element's From.
                foreach (KeyValuePair<int, ILogicKeywordGridElem> _keywordGridElem in this.SourceKeywordGridTab.KeywordGridItem)
                {
                    _ctrlKeywordGridElem = CtrlFactory.Instance.CreateICtrlKeywordGridElem("KeywordGridTab - From");
                    ((ICtrlKeywordGridElemInternal)_ctrlKeywordGridElem).From(_keywordGridElem.Value);
                    this.KeywordGridElems.Add(_keywordGridElem.Key, _ctrlKeywordGridElem);
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
        }
        /// <summary>
        /// Reuses or creates the source and writes the scalars. It then empties the source's
        /// KeywordGridItem dictionary, or creates one when it is null, and refills it with each
        /// element's To result under the same key. The same source instance is returned on every
        /// call, even when an exception was logged midway.
        /// </summary>
        public override ILogicKeywordGridTab To()
        {
            try
            {
                if (this.SourceKeywordGridTab == null)
                    m_SourceKeywordGridTab = LogicFactory.Instance.CreateILogicKeywordGridTab("To");
                this.SourceKeywordGridTab.Name.Value = this.Name;
                this.SourceKeywordGridTab.ID.Value = this.ID;
                this.SourceKeywordGridTab.KWGridID.Value = this.KWGridID;
                this.SourceKeywordGridTab.Number.Value = this.Number;
                if (this.SourceKeywordGridTab.KeywordGridItem != null)
                    this.SourceKeywordGridTab.KeywordGridItem.Clear();
                else
                    this.SourceKeywordGridTab.KeywordGridItem = new Dictionary<int, ILogicKeywordGridElem>();
                foreach (KeyValuePair<int, ICtrlKeywordGridElem> _keywordGridElem in this.KeywordGridElems)
                {
                    // If an element does not implement ICtrlKeywordGridElemInternal, the as cast
                    // is null and this line throws; the failure is logged and the dictionary stays
                    // partly rebuilt.
                    this.SourceKeywordGridTab.KeywordGridItem.Add(_keywordGridElem.Key, (_keywordGridElem.Value as ICtrlKeywordGridElemInternal).To());
                }
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
            return this.SourceKeywordGridTab;
        }
        #endregion

        #region Equals
        /// <summary>
        /// Compares the stored source only, so pending edits count only once To has run; a tab with
        /// no source never compares equal.
        /// </summary>
        public bool Equals(ILogicKeywordGridTab other)
        {
            if (this.SourceKeywordGridTab != null)
                return SourceKeywordGridTab.Equals(other);
            else
                return false;
        }
        #endregion
    }
    #endregion

    #region KeywordGridElem
    /// <summary>
    /// Equality with another control element uses only Num and TabID, while equality with a logic
    /// element compares the full converted state.
    /// </summary>
    internal class KeywordGridElem : DataBase<ICtrlKeywordGridElemInternal, ILogicKeywordGridElem>,
                                     ICtrlKeywordGridElemPrivate, ICtrlKeywordGridElemInternal
    {
        #region Fields
        ILogicKeywordGridElem m_SourceKeywordGridItem;
        Color m_BackColor;
        Color m_ForeColor;
        bool m_Hide;
        int m_Num;
        /// <summary>
        /// SetInternal and From copy into this instance rather than replacing it, unless the
        /// incoming keyword is null.
        /// </summary>
        ICtrlKeyword m_KeywordData;
        int m_TabID;
        byte m_X;
        byte m_Y;
        #endregion

        #region Public Properties
        public Color BackColor
        {
            get { return m_BackColor; }
            set
            {
                if (m_BackColor != value)
                {
                    m_BackColor = value;
                    OnPropertyChanged("BackColor");
                }
            }
        }
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                if (m_ForeColor != value)
                {
                    m_ForeColor = value;
                    OnPropertyChanged("ForeColor");
                }
            }
        }
        public bool Hide
        {
            get { return m_Hide; }
            set
            {
                if (m_Hide != value)
                {
                    m_Hide = value;
                    OnPropertyChanged("Hide");
                }
            }
        }
        public int Num
        {
            get { return m_Num; }
            set
            {
                if (m_Num != value)
                {
                    m_Num = value;
                    OnPropertyChanged("Num");
                }
            }
        }
        public ICtrlKeyword Keyword
        {
            get { return m_KeywordData; }
            set
            {
                if (m_KeywordData != value)
                {
                    m_KeywordData = value;
                    OnPropertyChanged("Keyword");
                }
            }
        }
        public int TabID
        {
            get { return m_TabID; }
            set
            {
                if (m_TabID != value)
                {
                    m_TabID = value;
                    OnPropertyChanged("TabID");
                }
            }
        }
        public byte X
        {
            get { return m_X; }
            set
            {
                if (m_X != value)
                {
                    m_X = value;
                    OnPropertyChanged("X");
                }
            }
        }
        public byte Y
        {
            get { return m_Y; }
            set
            {
                if (m_Y != value)
                {
                    m_Y = value;
                    OnPropertyChanged("Y");
                }
            }
        }
        #endregion

        #region Internal Properties
        public ILogicKeywordGridElem SourceKeywordGridItem
        {
            get { return m_SourceKeywordGridItem; }
        }
        #endregion

        #region Constructors
        public KeywordGridElem()
            : base()
        {
            // A blank keyword and the default grid colours from CtrlLogicKeywordSL are set up
            // front, so a new element has a keyword object to fill and defined colours before any
            // From or SetInternal.
            this.Keyword = CtrlFactory.Instance.CreateICtrlKeyword("KeywordGridElem");
            this.BackColor = CtrlStatic.Instance.CtrlLogicKeywordSL.GridDefaultKeywordBackColor;
            this.ForeColor = CtrlStatic.Instance.CtrlLogicKeywordSL.GridDefaultKeywordForeColor;
        }
        #endregion

        #region Public Methods
        public override void SetInternal(ICtrlKeywordGridElemInternal _obj)
        {
            try
            {
                ICtrlKeywordGridElemPrivate _kwGridElem = _obj as ICtrlKeywordGridElemPrivate;
                this.m_SourceKeywordGridItem = _kwGridElem.SourceKeywordGridItem;
                this.BackColor = _kwGridElem.BackColor;
                this.ForeColor = _kwGridElem.ForeColor;
                this.Hide = _kwGridElem.Hide;
                // When the other element has a keyword, its data is copied into this element's own
                // keyword instance, which is created only if missing. Because the Keyword setter
                // is not used, no Keyword notification fires for this copy. A null keyword on the
                // other side clears this one.
                if (_kwGridElem.Keyword != null)
                {
                    if (this.Keyword == null)
                        this.Keyword = CtrlFactory.Instance.CreateICtrlKeyword("DictionaryItem - Set");
                    ((ICtrlKeywordInternal)this.Keyword).Set((ICtrlKeywordInternal)_kwGridElem.Keyword);
                }
                else
                    this.Keyword = null;
                this.Num = _kwGridElem.Num;
                this.TabID = _kwGridElem.TabID;
                this.X = _kwGridElem.X;
                this.Y = _kwGridElem.Y;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
        }
        public override void From(ILogicKeywordGridElem _sourceKeywordGridItem)
        {
            try
            {
                // The clone becomes the source for later To calls, and every value below is read
                // from it, not from the argument.
                m_SourceKeywordGridItem = (ILogicKeywordGridElem)_sourceKeywordGridItem.Clone();
                // Colours are converted from the logic object's representation to
                // System.Windows.Media.Color; To converts them back with IPD_ToDrawingColor.
                this.BackColor = this.SourceKeywordGridItem.BackColor.IPD_ToMediaColor();
                this.ForeColor = this.SourceKeywordGridItem.ForeColor.IPD_ToMediaColor();
                this.Hide = (bool)this.SourceKeywordGridItem.Hide;
                if (this.SourceKeywordGridItem.Keyword != null)
                {
                    if (this.Keyword == null)
                        this.Keyword = CtrlFactory.Instance.CreateICtrlKeyword("KeywordGridItem - From");
                    ((ICtrlKeywordInternal)this.Keyword).From(this.SourceKeywordGridItem.Keyword);
                }
                else
                    this.Keyword = null;
                this.Num = (int)this.SourceKeywordGridItem.Num;
                this.TabID = (int)this.SourceKeywordGridItem.TabID;
                this.X = (byte)this.SourceKeywordGridItem.X;
                this.Y = (byte)this.SourceKeywordGridItem.Y;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
        }
        public override ILogicKeywordGridElem To()
        {
            try
            {
                // Creates a logic element only when none was loaded, then overwrites every field.
                // Keyword is replaced with the result of this element's keyword To, or with null.
                if (this.SourceKeywordGridItem == null)
                    m_SourceKeywordGridItem = LogicFactory.Instance.CreateILogicKeywordGridElem("CtrlKeywordGridItem.To");
                this.SourceKeywordGridItem.BackColor = this.BackColor.IPD_ToDrawingColor();
                this.SourceKeywordGridItem.ForeColor = this.ForeColor.IPD_ToDrawingColor();
                this.SourceKeywordGridItem.Hide.Value = this.Hide;
                this.SourceKeywordGridItem.TabID.Value = this.TabID;
                this.SourceKeywordGridItem.X.Value = this.X;
                this.SourceKeywordGridItem.Y.Value = this.Y;
                this.SourceKeywordGridItem.Num.Value = this.Num;
                if (this.Keyword != null)
                    this.SourceKeywordGridItem.Keyword = (this.Keyword as ICtrlKeywordInternal).To();
                else
                    this.SourceKeywordGridItem.Keyword = null;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
            }
            // Returns the source even when an exception was logged, so the caller may get a partly
            // updated object.
            return this.SourceKeywordGridItem;
        }
        #endregion

        #region Equals
        /// <summary>
        /// Checks in order: no source gives false, and other being the very same instance as the
        /// source gives true. Otherwise To pushes the current edits into the source and that is
        /// compared with other. Calling this therefore changes the source as a side effect.
        /// </summary>
        public bool Equals(ILogicKeywordGridElem other)
        {
            try
            {
                if (this.SourceKeywordGridItem == null)
                    return false;
                if (ReferenceEquals(this.SourceKeywordGridItem, other))
                    return true;
                // Otherwise
                ILogicKeywordGridElem _temp = this.To();
                return _temp.Equals(other);
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
                return false;
            }
        }

        /// <summary>
        /// Identity is only Num plus TabID. Two elements with Num 3 and TabID 1 compare equal even
        /// if their colours, position or keyword differ, while Num 3 in TabID 1 and Num 3 in TabID
        /// 2 do not.
        /// </summary>
        public bool Equals(ICtrlKeywordGridElem other)
        {
            try
            {
                if (other == null)
                    return false;
                if (this.Num == other.Num && this.TabID == other.TabID)
                    return true;
                return false;
            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(this, _e);
                return false;
            }
        }
        #endregion
    }
    #endregion
}
