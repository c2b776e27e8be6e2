/*
 * Keeps a registry that maps each IContainerForm to the child forms placed on it. Child forms
 * registered without a container are kept under an internal NullIContainerForm key. Lookup methods
 * scan that registry under a lock on the dictionary to find active forms, a child's container, its
 * sibling forms, or forms of a given type. The Send methods broadcast keyword commands to every
 * registered child that implements the matching interface. A second list records which child form
 * is auto-chain master for each serial number and channel, raises AutoChainMasterChanged on
 * changes, and prunes masters that are no longer registered. The public methods catch and log
 * exceptions instead of throwing, returning null, false or whatever was gathered so far.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdInterfaces;
using CLog = Log.CLog;
using IpdDataObject;
using RenlaNix;
using KeywordOperations;

namespace ComponentManager
{
    /// <summary>
    /// All callers share the instance in the static componentManager field. Each registry operation
    /// locks either m_FormList or m_AutoChainMasterList, and SetAutoChainMaster takes both, the
    /// list first and the dictionary second.
    /// </summary>
    public class CComponentManager
    {
        #region Variablen
        /// <summary>
        /// Singleton CComponentManager
        /// </summary>
        public static CComponentManager componentManager = new CComponentManager();
        /// <summary>
        /// Logtype
        /// </summary>
        private int m_LogType = 54;
        /// <summary>
        /// IContainerForm auf dem Nullzeigerformulare liegen können
        /// </summary>
        private NullIContainerForm m_NullIContainerForm = new NullIContainerForm();
        /// <summary>
        /// Zuordnung der IContainerForms zu ihren IChildForms
        /// </summary>
        private Dictionary<IContainerForm, List<ChildFormInfo>> m_FormList;
        #endregion

        #region AutoChainMaster
        /// <summary>
        /// Auto-chain master assignments. SetAutoChainMaster adds an entry only when no entry
        /// already has the same serial/channel pair. The list object itself is the lock for every
        /// method that reads or changes it.
        /// </summary>
        private List<CAutoChainMasterElement> m_AutoChainMasterList;

        /// <summary>
        /// Receives the new or changed entry, or null when RemoveAutoChainMaster has removed one;
        /// the pruning inside SetAutoChainMaster raises no event.
        /// </summary>
        public delegate void AutoChainMasterChangedHandler(CAutoChainMasterElement _NewMaster);
        /// <summary>
        /// Backing delegate for AutoChainMasterChanged; the methods below invoke it directly after
        /// a null check, while holding the list lock.
        /// </summary>
        private event AutoChainMasterChangedHandler m_AutoChainMasterChanged;
        /// <summary>
        /// The add and remove accessors compare the handler with each entry of the invocation list.
        /// A handler is added only when it is not already attached.
        /// </summary>
        public event AutoChainMasterChangedHandler AutoChainMasterChanged
        {
            add
            {
                try
                {
                    // Array.IndexOf compares with delegate equality, so a new delegate wrapping
                    // the same method on the same target counts as already attached. Subscribing
                    // the same handler twice therefore still yields a single call per change.
                    if (this.m_AutoChainMasterChanged == null ||
                        Array.IndexOf(this.m_AutoChainMasterChanged.GetInvocationList(), value) < 0)
                    {
                        this.m_AutoChainMasterChanged += value;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(this.m_LogType, _e);
                }
            }
            remove
            {
                try
                {
                    // Removing a handler that was never attached leaves the invocation list as it
                    // was.
                    if (this.m_AutoChainMasterChanged != null)
                    {
                        this.m_AutoChainMasterChanged -= value;
                    }
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(this.m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Returns the Master of the first entry that matches both serial number and channel, or
        /// null when none matches. An entry holding null as Master cannot be told apart from a
        /// missing entry here.
        /// </summary>
        public IChildForm GetAutoChainMaster(int _lsmSerialNum, byte _channelNum)
        {
            try
            {
                lock (this.m_AutoChainMasterList)
                {
                    foreach (CAutoChainMasterElement _masterElement in this.m_AutoChainMasterList)
                    {
                        if (_masterElement.LsmSerialNum == _lsmSerialNum && _masterElement.ChannelNum == _channelNum)
                        {
                            return _masterElement.Master;
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return null;
        }

        /// <summary>
        /// Assigns _master to the serial/channel pair, then drops every entry whose Master is no
        /// longer a registered child form. Example: with entries (5,1,A) and (7,2,B), calling
        /// (5,1,C) sets C on the first entry and raises the event with it. If B has since been
        /// unregistered, (7,2,B) is then removed without an event. If C itself is not registered,
        /// its entry is removed in the same pass.
        /// </summary>
        public void SetAutoChainMaster(int _lsmSerialNum, byte _channelNum, IChildForm _master)
        {
            bool _wasUpdated = false;
            try
            {
                lock (this.m_AutoChainMasterList)
                {
                    foreach (CAutoChainMasterElement _masterElement in this.m_AutoChainMasterList)
                    {
                        // There is no break, so every entry with this pair is updated. The event
                        // fires only for entries whose Master actually changed; setting the same
                        // master again is silent but still counts as a match.
                        if (_masterElement.LsmSerialNum == _lsmSerialNum && _masterElement.ChannelNum == _channelNum)
                        {
                            if (_masterElement.Master != _master)
                            {
                                _masterElement.Master = _master;
                                // Handlers run while the list lock is held. A handler on this
                                // thread may call back into these methods because Monitor locks
                                // are reentrant. An exception thrown by a handler ends this method
                                // in the catch below, which skips the insert or the pruning.
                                if (m_AutoChainMasterChanged != null)
                                {
                                    this.m_AutoChainMasterChanged(_masterElement);
                                }
                            }
                            _wasUpdated = true;
                        }
                    }
                    // No existing entry matched, so a new one is appended and announced.
                    if (_wasUpdated == false)
                    {
                        CAutoChainMasterElement _newMaster = new CAutoChainMasterElement(_lsmSerialNum, _channelNum, _master);
                        this.m_AutoChainMasterList.Add(_newMaster);
                        if (m_AutoChainMasterChanged != null)
                        {
                            this.m_AutoChainMasterChanged(_newMaster);
                        }
                    }

                    // GetAllIChildForms locks m_FormList while the list lock is still held. The
                    // live set it returns also includes forms registered without a container.
                    IChildForm[] _forms = this.GetAllIChildForms();
                    // Entries to drop are collected first, because removing from
                    // m_AutoChainMasterList while the foreach enumerates it would throw
                    // InvalidOperationException.
                    List<CAutoChainMasterElement> _removeList = new List<CAutoChainMasterElement>();
                    foreach (CAutoChainMasterElement _element in this.m_AutoChainMasterList)
                    {
                        // _wasUpdated is reused here as a flag for whether the current entry's
                        // Master is among the registered forms.
                        _wasUpdated = false;
                        foreach (IChildForm _form in _forms)
                        {
                            if (_element.Master == _form)
                            {
                                _wasUpdated = true;
                                break;
                            }
                        }
                        if (_wasUpdated == false)
                        {
                            _removeList.Add(_element);
                        }
                    }
                    foreach (CAutoChainMasterElement _element in _removeList)
                    {
                        this.m_AutoChainMasterList.Remove(_element);
                    }

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// Removes only the first entry with this pair and raises the event with null, not with the
        /// removed entry. Nothing is raised when no entry matches.
        /// </summary>
        public void RemoveAutoChainMaster(int _lsmSerialNum, byte _channelNum)
        {
            CAutoChainMasterElement _remove = null;
            try
            {
                lock (this.m_AutoChainMasterList)
                {
                    foreach (CAutoChainMasterElement _masterElement in this.m_AutoChainMasterList)
                    {
                        if (_masterElement.LsmSerialNum == _lsmSerialNum && _masterElement.ChannelNum == _channelNum)
                        {
                            _remove = _masterElement;
                            break;
                        }
                    }
                    if (_remove != null)
                    {
                        this.m_AutoChainMasterList.Remove(_remove);
                        if (m_AutoChainMasterChanged != null)
                        {
                            this.m_AutoChainMasterChanged(null);
                        }
                    }

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// Removes only the first entry whose Master is _master, so a form that is master on
        /// several channels needs one call per entry. The event again carries null.
        /// </summary>
        public void RemoveAutoChainMaster(IChildForm _master)
        {
            CAutoChainMasterElement _remove = null;
            try
            {
                lock (this.m_AutoChainMasterList)
                {
                    foreach (CAutoChainMasterElement _masterElement in this.m_AutoChainMasterList)
                    {
                        if (_masterElement.Master == _master)
                        {
                            _remove = _masterElement;
                            break;
                        }
                    }
                    if (_remove != null)
                    {
                        this.m_AutoChainMasterList.Remove(_remove);
                        if (m_AutoChainMasterChanged != null)
                        {
                            this.m_AutoChainMasterChanged(null);
                        }
                    }

                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }
        #endregion

        #region ActiveIKeywordListener
        /// <summary>
        /// Set by outside code. RemoveReference(IChildForm, IContainerForm) clears it when the
        /// child form it unregisters is this same object.
        /// </summary>
        private IKeywordListener m_ActiveIKeywordListener;
        public IKeywordListener ActiveIKeywordListener
        {
            get
            {
                return this.m_ActiveIKeywordListener;
            }
            set
            {
                this.m_ActiveIKeywordListener = value;
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Konstruktor des ComponentManagers. Ist private wegen Singleton-Pattern.
        /// </summary>
        private CComponentManager()
        {
            // Runs once, when the static componentManager field is initialised, so the
            // NullIContainerForm entry exists before any caller can register a form.
            try
            {
                this.m_AutoChainMasterList = new List<CAutoChainMasterElement>();
                // Initiale Erstellung des Dictionarys
                this.m_FormList = new Dictionary<IContainerForm, List<ChildFormInfo>>();
                // die Liste mit den rückwärtigen Referenzern für das NullIContainerForm erstellen
                this.m_FormList.Add(this.m_NullIContainerForm, new List<ChildFormInfo>());
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }
        #endregion

        #region Add References

        /// <summary>
        /// Registers a container with an empty child list. Dictionary.Add throws for a container
        /// already present or for null; both cases are logged, and any existing entry keeps its
        /// children.
        /// </summary>
        public void AddReference(IContainerForm _Container)
        {
            try
            {
                lock (this.m_FormList)
                {
                    this.m_FormList.Add(_Container, new List<ChildFormInfo>());
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// Files a child form that has no container under the NullIContainerForm key. Nothing
        /// prevents duplicates, so registering the same form twice adds two entries.
        /// </summary>
        public void AddReference(IChildForm _Form)
        {
            try
            {
                lock (this.m_FormList)
                {
                    this.m_FormList[this.m_NullIContainerForm].Add(new ChildFormInfo(_Form));
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        public void AddReference(IChildForm _Control, IContainerForm _ParentContainer)
        {
            try
            {
                lock (this.m_FormList)
                {
                    // An unknown parent is registered on the fly. The nested AddReference takes
                    // the same lock again, which Monitor allows on the same thread.
                    if (this.m_FormList.ContainsKey(_ParentContainer) == false)
                    {
                        this.AddReference(_ParentContainer);
                    }

                    this.m_FormList[_ParentContainer].Add(new ChildFormInfo(_Control));
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        #endregion

        #region RemoveReference

        /// <summary>
        /// Drops the container together with its whole child list, so none of its children can be
        /// found by any lookup afterwards. ActiveIKeywordListener is not cleared on this path, and
        /// Dictionary.Remove ignores a container that is not registered.
        /// </summary>
        public void RemoveReference(IContainerForm _Container)
        {
            try
            {
                lock (this.m_FormList)
                {
                    this.m_FormList.Remove(_Container);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }

         }

        /// <summary>
        /// Unregisters a form that was added without a container; a form added under a real
        /// container is not found here. The bool result of the overload is discarded.
        /// </summary>
        public void RemoveReference(IChildForm _Form)
        {
            try
            {
                this.RemoveReference(_Form, this.m_NullIContainerForm);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        public bool RemoveReference(IChildForm _Control, IContainerForm _ParentContainer)
        {
            try
            {
                // A new ChildFormInfo is built only for comparison. List.Contains and List.Remove
                // locate the stored entry through ChildFormInfo's Equals, so that equality decides
                // which entry matches.
                ChildFormInfo _child = new ChildFormInfo(_Control);
                lock (this.m_FormList)
                {
                    // Returns false, changing nothing, when the container is unknown or does not
                    // hold the form.
                    if (this.m_FormList.ContainsKey(_ParentContainer) == false ||
                        this.m_FormList[_ParentContainer].Contains(_child) == false)
                    {
                        return false;
                    }
                    // A reference comparison between the listener and the control; the listener is
                    // cleared only once removal is certain to find the entry.
                    if (this.m_ActiveIKeywordListener == _Control)
                    {
                        this.m_ActiveIKeywordListener = null;
                    }
                    // List.Remove deletes only the first matching entry, so a form registered
                    // twice under this container stays registered once.
                    return this.m_FormList[_ParentContainer].Remove(_child);
                }

            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
                return false;
            }
        }

        #endregion

        #region GettingForms

        /// <summary>
        /// Collects every registered child whose IsActivated is true, across all containers
        /// including the NullIContainerForm entries, in dictionary enumeration order. If an
        /// exception interrupts the scan, the forms found so far are still returned.
        /// </summary>
        public IChildForm[] GetActiveIChildForms()
        {
            List<IChildForm> _retVal = new List<IChildForm>();
            try
            {
                lock (this.m_FormList)
                {
                    // The struct enumerator is driven by hand and disposed explicitly; the lookups
                    // below repeat this pattern.
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form.IsActivated == true)
                            {
                                _retVal.Add(_KeyEnumerator.Current.Value[i].Form);
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal.ToArray();
        }

        /// <summary>
        /// Returns the first container, in dictionary enumeration order, that reports IsActivated,
        /// or null. The NullIContainerForm key is skipped explicitly, although its IsActivated is
        /// false in any case.
        /// </summary>
        public IContainerForm GetActiveIContainerForm()
        {
            IContainerForm _retVal = null;
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_KeyEnumerator.MoveNext())
                    {
                        if (_KeyEnumerator.Current.Key != m_NullIContainerForm)
                        {
                            if (_KeyEnumerator.Current.Key.IsActivated == true)
                            {
                                _retVal = _KeyEnumerator.Current.Key;
                                break;
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }

            return _retVal;
        }

        /// <summary>
        /// Flattens all child lists, including forms without a container, into one array; a form
        /// registered twice appears twice. SetAutoChainMaster uses the result as the set of live
        /// forms.
        /// </summary>
        public IChildForm[] GetAllIChildForms()
        {
            List<IChildForm> _retVal = new List<IChildForm>();
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();

                    while (_KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            _retVal.Add(_KeyEnumerator.Current.Value[i].Form);
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }

            return _retVal.ToArray();
        }

        /// <summary>
        /// Returns the distinct top-level Forms that host the registered children. Only children
        /// that are UserControls with a non-null ParentForm contribute. List.Contains keeps each
        /// Form once, at a cost linear in the result size for each check.
        /// </summary>
        public Form[] GetDistinctForms()
        {
            List<Form> _retVal = new List<Form>();
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form is UserControl)
                            {
                                if (((UserControl)_KeyEnumerator.Current.Value[i].Form).ParentForm != null)
                                {
                                    if (_retVal.Contains(((UserControl)_KeyEnumerator.Current.Value[i].Form).ParentForm) == false)
                                    {
                                        _retVal.Add(((UserControl)_KeyEnumerator.Current.Value[i].Form).ParentForm);
                                    }
                                }
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal.ToArray();
        }
        #endregion

        #region CloseMethods
        /// <summary>
        /// Closes the top-level Form of the active child, falling back to that of the active
        /// container. Only the first active child is examined. If it is not a UserControl, the
        /// container path runs even when a later active child is one.
        /// </summary>
        public void CloseActiveWindow()
        {
            try
            {
                IChildForm[] _childs = this.GetActiveIChildForms();
                if (_childs != null && _childs.Length > 0 && _childs[0] is UserControl)
                {
                    ((UserControl)_childs[0]).ParentForm.Close();
                    return;
                }

                // Reached only when there is no active child or the first one is not a
                // UserControl. A null ParentForm on either path throws; the exception is logged
                // and no further window is tried.
                IContainerForm _container = this.GetActiveIContainerForm();
                if (_container != null && _container is UserControl)
                {
                    ((UserControl)_container).ParentForm.Close();
                    return;
                }

            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }
        #endregion

        #region TypeSpecific

        /// <summary>
        /// Returns the children of _Container that are of type T, in registration order. An
        /// unregistered container makes the indexer throw KeyNotFoundException, which is logged and
        /// yields an empty array.
        /// </summary>
        public T[] GetAllChildIChildFormFromType<T>(IContainerForm _Container)
        {
            List<T> _retVal = new List<T>();
            try
            {
                lock (this.m_FormList)
                {
                    for (int i = 0; i < this.m_FormList[_Container].Count; i++)
                    {
                        if (this.m_FormList[_Container][i].Form is T)
                        {
                            _retVal.Add((T)(object)this.m_FormList[_Container][i].Form);
                        }
                    }
                }

            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }

            return _retVal.ToArray();
        }

        /// <summary>
        /// A type filter over all child lists, including forms without a container; the Send
        /// methods use it to pick their broadcast targets. A form registered twice is returned
        /// twice.
        /// </summary>
        public T[] GetAllIChildFormFromType<T>()
        {
            List<T> _retVal = new List<T>();
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form is T)
                            {
                                _retVal.Add((T)(object)_KeyEnumerator.Current.Value[i].Form);
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }

            return _retVal.ToArray();
        }

        /// <summary>
        /// Finds the sender's container and returns its other children that are of type T. Example:
        /// a container holding [S, A, B], where only A is a T, gives [A] for S. The result is empty
        /// when the sender is unregistered or was registered without a container.
        /// </summary>
        public T[] GetBrotherIChildFormFromType<T>(IChildForm _Sender)
        {
            List<T> _retVal = new List<T>();
            IContainerForm _realparent = null;
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    // The break leaves only the for loop. The while condition then stops before
                    // another MoveNext, so Current still refers to the sender's container entry,
                    // which the second loop relies on. Moving the enumerator between the two loops
                    // would read the wrong list.
                    while (_realparent == null && _KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form == _Sender)
                            {
                                _realparent = _KeyEnumerator.Current.Key;
                                break;
                            }
                        }
                    }
                    // Excludes both unknown senders and senders under NullIContainerForm, whose
                    // neighbours there are unrelated forms without a container.
                    if (_realparent != null && _realparent != this.m_NullIContainerForm)
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            // Every occurrence of the sender is excluded, so duplicate
                            // registrations of it do not appear as siblings.
                            if (_KeyEnumerator.Current.Value[i].Form != _Sender)
                            {
                                if (_KeyEnumerator.Current.Value[i].Form is T)
                                {
                                    _retVal.Add((T)(object)_KeyEnumerator.Current.Value[i].Form);
                                }
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal.ToArray();
        }

        /// <summary>
        /// Uses the same container search as GetBrotherIChildFormFromType, but returns the first
        /// sibling of type T whose IsActivated is true. When there is none it returns default(T),
        /// which is null for reference types.
        /// </summary>
        public T GetActiveBrotherIChildFormFromType<T>(IChildForm _Sender)
        {
            T _retVal = default(T);
            IContainerForm _realparent = null;
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_realparent == null && _KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form == _Sender)
                            {
                                _realparent = _KeyEnumerator.Current.Key;
                                break;
                            }
                        }
                    }
                    // As in GetBrotherIChildFormFromType, Current still points at the sender's
                    // container here.
                    if (_realparent != null && _realparent != this.m_NullIContainerForm)
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form != _Sender)
                            {
                                if (_KeyEnumerator.Current.Value[i].Form is T)
                                {
                                    if (_KeyEnumerator.Current.Value[i].Form.IsActivated == true)
                                    {
                                        _retVal = (T)(object)_KeyEnumerator.Current.Value[i].Form;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal;
        }


        /// <summary>
        /// The key is added once per child, so a container with three children appears three times
        /// and one with no children is left out. NullIContainerForm is included whenever forms
        /// without a container exist.
        /// </summary>
        public IContainerForm[] GetAllIContainerForm()
        {
            List<IContainerForm> _retVal = new List<IContainerForm>();
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            _retVal.Add(_KeyEnumerator.Current.Key);
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal.ToArray();
        }

        /// <summary>
        /// Unlike GetAllIContainerForm, each key matching T appears once, regardless of its child
        /// count. With T as IContainerForm, the internal NullIContainerForm key is returned too.
        /// </summary>
        public IContainerForm[] GetAllIContainerFormFromType<T>()
        {
            List<IContainerForm> _retVal = new List<IContainerForm>();
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_KeyEnumerator.MoveNext())
                    {
                        if (_KeyEnumerator.Current.Key is T)
                        {
                            _retVal.Add(_KeyEnumerator.Current.Key);
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal.ToArray();
        }
        #endregion

        #region Misc

        /// <summary>
        /// Returns the container of the first registration of _Sender in enumeration order. Forms
        /// registered without a container and unknown forms both give null.
        /// </summary>
        public IContainerForm GetParentContainer(IChildForm _Sender)
        {
            IContainerForm _realparent = null;
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_realparent == null && _KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form == _Sender)
                            {
                                _realparent = _KeyEnumerator.Current.Key;
                                break;
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            // The internal placeholder is never handed to callers, so it is mapped to null here.
            if (_realparent == this.m_NullIContainerForm)
            {
                _realparent = null;
            }
            return _realparent;
        }

        /// <summary>
        /// Returns every other child on the sender's container regardless of type, using the same
        /// Current-positioned enumerator as GetBrotherIChildFormFromType. The result is empty for
        /// unknown senders and for senders without a container.
        /// </summary>
        public IChildForm[] GetBrothersIChildForms(IChildForm _Sender)
        {
            IContainerForm _realparent = null;
            List<IChildForm> _retVal = new List<IChildForm>();
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_realparent == null && _KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form == _Sender)
                            {
                                _realparent = _KeyEnumerator.Current.Key;
                                break;
                            }
                        }
                    }
                    if (_realparent != null && _realparent != this.m_NullIContainerForm)
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form != _Sender)
                            {
                                _retVal.Add(_KeyEnumerator.Current.Value[i].Form);
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _retVal.ToArray();
        }

        /// <summary>
        /// Returns the IPClipManagerForm stored in the ChildFormInfo of _Sender, searching forms
        /// without a container as well. When a matching entry holds null, the while loop keeps
        /// scanning later containers, so another registration of the same form can still supply a
        /// value.
        /// </summary>
        public Form GetCorrespondingIpClipManagerForm(IChildForm _Sender)
        {
            Form _form = null;
            try
            {
                lock (this.m_FormList)
                {
                    Dictionary<IContainerForm, List<ChildFormInfo>>.Enumerator _KeyEnumerator = this.m_FormList.GetEnumerator();
                    while (_form == null && _KeyEnumerator.MoveNext())
                    {
                        for (int i = 0; i < _KeyEnumerator.Current.Value.Count; i++)
                        {
                            if (_KeyEnumerator.Current.Value[i].Form == _Sender)
                            {
                                _form = _KeyEnumerator.Current.Value[i].IPClipManagerForm;
                                break;
                            }
                        }
                    }
                    _KeyEnumerator.Dispose();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
            return _form;
        }

        #endregion

        #region SendMethods

        /// <summary>
        /// Broadcasts SetEditable to every registered child that implements IKeywordControler. The
        /// loop sits inside the try, so an exception from one controller is logged and the
        /// controllers after it receive nothing.
        /// </summary>
        public void SendSetEditable(bool _AddPossible)
        {
            try
            {
                IKeywordControler[] _keywordControlerList = this.GetAllIChildFormFromType<IKeywordControler>();
                foreach (IKeywordControler _keywordControler in _keywordControlerList)
                {
                    _keywordControler.SetEditable(_AddPossible);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// Uses the same broadcast pattern as SendSetEditable, calling SetNotEditable on each
        /// controller.
        /// </summary>
        public void SendSetNotEditable()
        {
            try
            {
                IKeywordControler[] _keywordControlerList = this.GetAllIChildFormFromType<IKeywordControler>();
                foreach (IKeywordControler _keywordControler in _keywordControlerList)
                {
                    _keywordControler.SetNotEditable();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// Resets the keyword on every registered IKeywordControler; one failing controller stops
        /// the remaining calls.
        /// </summary>
        public void SendResetKeywords()
        {
            try
            {
                IKeywordControler[] _keywordControlerList = this.GetAllIChildFormFromType<IKeywordControler>();
                foreach (IKeywordControler _keywordControler in _keywordControlerList)
                {
                    _keywordControler.ResetKeyword();
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// The three SendSetKeywords overloads differ only in the keyword representation handed to
        /// each controller's matching SetKeywords overload. The same array instance is passed to
        /// every controller.
        /// </summary>
        public void SendSetKeywords(string[] _Keywords)
        {
            try
            {
                IKeywordControler[] _keywordControlerList = this.GetAllIChildFormFromType<IKeywordControler>();
                foreach (IKeywordControler _keywordControler in _keywordControlerList)
                {
                    _keywordControler.SetKeywords(_Keywords);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        public void SendSetKeywords(Keyword[] _Keywords)
        {
            try
            {
                IKeywordControler[] _keywordControlerList = this.GetAllIChildFormFromType<IKeywordControler>();
                foreach (IKeywordControler _keywordControler in _keywordControlerList)
                {
                    _keywordControler.SetKeywords(_Keywords);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        public void SendSetKeywords(CDictionaryItem[] _Keywords)
        {
            try
            {
                IKeywordControler[] _keywordControlerList = this.GetAllIChildFormFromType<IKeywordControler>();
                foreach (IKeywordControler _keywordControler in _keywordControlerList)
                {
                    _keywordControler.SetKeywords(_Keywords);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        /// <summary>
        /// Targets IKeywordList children rather than IKeywordControler ones, telling each to
        /// refresh the list identified by _KeywordListType and _ID.
        /// </summary>
        public void SendUpdateKeywordList(CIPRemoteConstants.KeywordListType _KeywordListType, int _ID)
        {
            try
            {
                IKeywordList[] _keywordListList = this.GetAllIChildFormFromType<IKeywordList>();
                foreach (IKeywordList _keywordList in _keywordListList)
                {
                    _keywordList.UpdateKeywordList(_KeywordListType, _ID);
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(this.m_LogType, _e);
            }
        }

        #endregion

    }

    #region NullIContainerForm
    /// <summary>
    /// NullIContainerForm an dem Nullzeigerformulare aufgehängt werden
    /// </summary>
    internal class NullIContainerForm : IContainerForm
    {
        #region IContainerForm Members

        /// <summary>
        /// Every member is a no-op, so the placeholder key can sit in m_FormList without acting as
        /// a real container.
        /// </summary>
        public void AutoConnect()
        {
        }

        public void Activate()
        {
        }

        public void DeActivate()
        {
        }

        public void Leave(Control _newFocus)
        {
        }

        public void Close()
        {
        }

        public void DoShortcut(Shortcut.CShortcutList.CONST _ShortcutListCommand)
        {
        }

        /// <summary>
        /// Always false, so the placeholder is never reported as the active container, even without
        /// the explicit skip in GetActiveIContainerForm.
        /// </summary>
        public bool IsActivated
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region IUseColoring Members

        public void ChangeColors()
        {
        }

        #endregion

        #region IChangeLanguage Members

        public void ChangeLanguage()
        {
        }

        #endregion
    }
    #endregion
}
