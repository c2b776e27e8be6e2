/*
 * Represents a toolbar entry (ids, name, description and icon) as notifying properties and
 * converts it to and from the logic-layer toolbar item. From reads the logic object's wrapped
 * fields through explicit casts and turns a stored image into a WPF BitmapSource. To builds a
 * fresh logic object on each call and turns the icon back into a System.Drawing image inside an
 * ObjectWrapper. SetInternal copies another control item's properties, and exceptions in these
 * methods are logged and not rethrown.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    using TORBETOR.IPDirector.Logic;
    using TORBETOR.IPDirector.Logic.LogicData;
    using System;
    using System.Windows.Media.Imaging;

    //=====================================================================================================================================
    //
    //=====================================================================================================================================
    internal class ToolBarItem : DataBase<ICtrlToolBarItemInternal, ILogicToolBarItem>, ICtrlToolBarItemInternal
    {
        /// <summary>
        /// Category passed to the log for every exception caught in this class.
        /// </summary>
        private string m_LogType = "ToolBar";

        public ToolBarItem()
        {
        }

        /// <summary>
        /// Writes the backing fields directly, so constructing an item this way raises no
        /// PropertyChanged notifications.
        /// </summary>
        public ToolBarItem(int _id, int _toolbarId, int _layoutId, string _name, string _description, BitmapSource _icon)
        {
            m_ID = _id;
            m_ToolBarID = _toolbarId;
            m_LayoutID = _layoutId;
            m_Name = _name;
            m_Icon = _icon;
            m_Description = _description;
        }

        #region Publics Properties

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

            private int m_ToolBarID;
            /// <summary> Gets or sets the tool bar identifier.</summary>
            /// <value>
            /// The tool bar identifier.
            /// </value>
            public int ToolBarID
            {
                get
                {
                    return m_ToolBarID;
                }
                set
                {
                    if (m_ToolBarID != value)
                    {
                        m_ToolBarID = value;
                        OnPropertyChanged("ToolBarID");
                    }
                }
            }

            private int m_LayoutID;
            /// <summary> Gets or sets the layout identifier.</summary>
            /// <value>
            /// The layout identifier.
            /// </value>
            public int LayoutID
            {
                get
                {
                    return m_LayoutID;
                }
                set
                {
                    if (m_LayoutID != value)
                    {
                        m_LayoutID = value;
                        OnPropertyChanged("LayoutID");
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

            private BitmapSource m_Icon;
            /// <summary> Gets or sets the icon.</summary>
            /// <value>
            /// The icon.
            /// </value>
            public BitmapSource Icon
            {
                get
                {
                    return m_Icon;
                }
                set
                {
                    if (m_Icon != value)
                    {
                        m_Icon = value;
                        OnPropertyChanged("Icon");
                    }
                }
            }

            private string m_Description;
            /// <summary> Gets or sets the description.</summary>
            /// <value>
            /// The description.
            /// </value>
            public string Description
            {
                get
                {
                    return m_Description;
                }
                set
                {
                    if (m_Description != value)
                    {
                        m_Description = value;
                        OnPropertyChanged("Description");
                    }
                }
            }
        #endregion                    

        #region Operators                        

            public override void SetInternal(ICtrlToolBarItemInternal _obj)
            {
                try
                {
                    // A null source is ignored, and the current values stay.
                    if (_obj != null)
                    {
                        ID = _obj.ID;
                        LayoutID = _obj.LayoutID;
                        ToolBarID = _obj.ToolBarID;
                        Name = _obj.Name;
                        // The BitmapSource reference is shared with _obj; it is not converted or
                        // copied.
                        Icon = _obj.Icon;
                        Description = _obj.Description;
                    }
                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

        #endregion
        #region ICtrlDataBaseInternal<ILogicToolBarItem> members   
            public override void From(ILogicToolBarItem _obj)
            {
                try
                {
                    if (_obj != null)
                    {
                        // Each field is read through the logic object's wrapper type by an
                        // explicit cast, and each value that differs raises its own notification.
                        ID = (int)_obj.ID;
                        LayoutID = (int)_obj.LayoutID;
                        ToolBarID = (int)_obj.ToolBarID;
                        Name = (string)_obj.Name;
                        // The icon is converted only when both the wrapper and the image inside it
                        // are set. Otherwise the current Icon stays as it was, even if the source
                        // has no icon.
                        if (_obj.Icon.Value != null && _obj.Icon.Value.Value != null)
                        {
                            Icon = _obj.Icon.Value.Value.ToBitmapSource();
                        }
                        Description = (string)_obj.Description;

                    }

                }
                catch (Exception ex)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }
            }

            public override ILogicToolBarItem To()
            {
                ILogicToolBarItem ret = null;

                try
                {
                    // Unlike From, this keeps no stored logic object; every call builds and
                    // returns a new one.
                    ret = LogicFactory.Instance.CreateILogicToolBarItem("ToolBarItem");
                    ret.ID.Value = ID;
                    ret.LayoutID.Value = LayoutID;
                    ret.ToolBarID.Value = ToolBarID;
                    ret.Name.Value = Name;
                    // The icon is converted back to a System.Drawing image and wrapped, the
                    // reverse of the conversion in From.
                    ret.Icon.Value = new ObjectWrapper<System.Drawing.Image>(Icon.ToBitmap());
                    ret.Description.Value = Description;

                }
                catch (Exception ex)
                {
                    // If a step after creation throws, the exception is logged and the partly
                    // filled object is still returned. If the factory call itself throws, null is
                    // returned.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                }

                return ret;
            }

            #region IEquatable<ILogicToolBarItem> Members

            public bool Equals(ILogicToolBarItem other)
            {
                bool ret = false;

                return ret;
            }

            #endregion

            #endregion
            #region IComparable<ICtrlToolBarItemInternal> Members

            public int CompareTo(ICtrlToolBarItem _other)
            {
                return 0;
            }

            #endregion
            
    }
}
