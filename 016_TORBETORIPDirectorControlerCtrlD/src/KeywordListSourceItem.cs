/*
 * Holds a keyword list source entry (ID, name and grid/tree flags) as notifying properties,
 * together with the logic object it came from. From clones the logic object and reads each field
 * through its Value wrapper. To pushes the properties back into that stored object, creating one
 * through the factory when none exists. SetInternal copies another control item, including its
 * stored logic-object reference. Equality and hashing go through the stored logic object when
 * there is one; exceptions are logged with m_LogType and not rethrown.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;

    //=====================================================================================================================================
    //
    //=====================================================================================================================================
    internal class KeywordListSourceItem : DataBase<ICtrlKeywordListSourceItemInternal,  ILogicKeywordListSourceItem>, ICtrlKeywordListSourceItemPrivate
    {
        public KeywordListSourceItem()
        {
            try
            {
                // Reset runs so the properties start from explicit values; any exception here is
                // swallowed without being logged.
                Reset();
            }
            catch
            {
            }
        }

        public void Reset()
        {
            try
            {
                // The backing fields start as 0, null and false, so on construction only the Name
                // change from null to "" raises a notification.
                this.ID = 0;
                this.Name = "";
                this.IsGrid = false;
                this.IsTree = false;
            }
            catch
            {
            }
        }

        #region Set

        public override void SetInternal(ICtrlKeywordListSourceItemInternal _obj)
        {
            try
            {
                // The as-cast yields null when _obj is null or does not implement
                // ICtrlKeywordListSourceItemPrivate. The next line then throws, the exception is
                // logged, and no property changes.
                ICtrlKeywordListSourceItemPrivate obj = _obj as ICtrlKeywordListSourceItemPrivate;
                // The logic-object reference is shared with _obj, not cloned, so both items
                // afterwards write into the same object in To.
                this.SourceKeywordListSourceItem = obj.SourceKeywordListSourceItem;
                this.Name = obj.Name;
                this.IsGrid = obj.IsGrid;
                this.IsTree = obj.IsTree;
                this.ID = obj.ID;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region From
        public override void From(ILogicKeywordListSourceItem _sourceKeyword)
        {
            try
            {
                // A clone is stored so that To writes into this copy and not into the caller's
                // object. A null source, or one that does not implement ICloneable, throws here;
                // the exception is logged and the properties stay unchanged.
                this.SourceKeywordListSourceItem = (ILogicKeywordListSourceItem)((ICloneable)_sourceKeyword).Clone();
                // Each field is read through the logic object's Value wrapper, and only values
                // that differ raise notifications.
                this.Name = SourceKeywordListSourceItem.Name.Value;
                this.IsGrid = SourceKeywordListSourceItem.IsGrid.Value;
                this.IsTree = SourceKeywordListSourceItem.IsTree.Value;
                this.ID = SourceKeywordListSourceItem.ID.Value;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        #endregion

        #region To
        public override ILogicKeywordListSourceItem To()
        {
            try
            {
                if (SourceKeywordListSourceItem == null)
                {
                    // A new logic object is made only when none is held yet, for example before
                    // any From, and it is kept for later calls.
                    SourceKeywordListSourceItem = LogicFactory.Instance.CreateILogicKeywordListSourceItem("CtrlKeywordListSourceItem.To");
                }

                SourceKeywordListSourceItem.Name.Value = this.Name;
                SourceKeywordListSourceItem.ID.Value = this.ID;
                SourceKeywordListSourceItem.IsGrid.Value = this.IsGrid;
                SourceKeywordListSourceItem.IsTree.Value = this.IsTree;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            // If the factory call throws, the exception is logged and null is returned.
            return SourceKeywordListSourceItem;
        }
        #endregion

        #region Equality
        public bool Equals(ILogicKeywordListSourceItem other)
        {
            // Without a stored logic object this returns false, even when the IDs match.
            return SourceKeywordListSourceItem != null && SourceKeywordListSourceItem.Equals(other);
        }

        public override bool Equals(object obj)
        {
            try
            {
                // Logic objects are compared through the stored source; anything else, including
                // another control item, falls back to the base class comparison.
                if (obj is ILogicKeywordListSourceItem)
                {
                    return Equals(obj as ILogicKeywordListSourceItem);
                }
                else
                {
                    return base.Equals(obj);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return false;
            }
        }

        public override int GetHashCode()
        {
            try
            {
                // Example: with no stored logic object and ID 7, the hash is 7. Once From or To
                // has stored an object, that object's hash is used instead.
                return SourceKeywordListSourceItem == null ? ID : SourceKeywordListSourceItem.GetHashCode();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return base.GetHashCode();
            }
        }
        #endregion

        #region Internal logic object's property
            /// <summary> Gets the source.</summary>
            /// <value>
            /// The source.
            /// </value>
            public ILogicKeywordListSourceItem SourceKeywordListSourceItem { get; private set; }
        #endregion

        #region Public properties
            private int m_ID;
            /// <summary> Gets or sets the identifier.</summary>
            /// <value>
            /// The identifier.
            /// </value>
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

            private string m_Name;
            /// <summary> Gets or sets the name.</summary>
            /// <value>
            /// The name.
            /// </value>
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

            private bool m_IsGrid;
            /// <summary> Gets or sets a value indicating whether this instance is grid.</summary>
            /// <value>
            ///   <c>true</c> if this instance is grid; otherwise, <c>false</c>.
            /// </value>
            public bool IsGrid
            {
                get
                {
                    return m_IsGrid;
                }
                set
                {
                    if (m_IsGrid != value)
                    {
                        m_IsGrid = value;
                        OnPropertyChanged("IsGrid");
                    }
                }
            }

            private bool m_IsTree;
            /// <summary> Gets or sets a value indicating whether this instance is a tree.</summary>
            /// <value>
            ///   <c>true</c> if this instance is a tree; otherwise, <c>false</c>.
            /// </value>
            public bool IsTree
            {
                get
                {
                    return m_IsTree;
                }
                set
                {
                    if (m_IsTree != value)
                    {
                        m_IsTree = value;
                        OnPropertyChanged("IsTree");
                    }
                }
            }
        #endregion
    }
}
