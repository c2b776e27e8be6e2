/*
 * Controller-side model of a layout: a collection of forms plus icon, color, naming, ownership,
 * date and path fields, each raising a change notification only when its value changes. From keeps
 * a clone of a logic layout as the source and loads every field from it. To writes the fields back
 * into that source, creating one if none was loaded, and SetInternal copies another controller
 * layout field by field. FileName is never copied directly; it is derived whenever LayoutPath
 * changes. CompareTo orders layouts by name, falling back to file name, and SetInternal, From, To,
 * Equals and CompareTo log exceptions instead of throwing them.
 */
using System;

using System.ComponentModel;

using TORBETOR.IPDirector.Logic;
using TORBETOR.IPDirector.Logic.LogicData;
using System.Windows.Media.Imaging;

using TORBETOR.IPDirector.Infrastructure;

using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

using System.Windows.Media;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    class Layout : DataBase<ICtrlLayoutInternal, ILogicLayout>, ICtrlLayoutInternal
    {
        #region Private

        /// <summary>
        /// Created once in the constructor and never replaced, so Set, From and To always fill or
        /// read this same collection.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlLayoutForm, ICtrlLayoutFormInternal, ILogicLayoutForm> m_Forms;
        public ICtrlObservableCollection<ICtrlLayoutForm> Forms
        {
            get
            {
                return m_Forms;
            }
        }

        private BitmapSource m_Icon;
        private int m_ButtonColor;
        private string m_Name;
        private byte m_Type;
        private string m_Description;
        private int m_ID;
        private bool m_IsFixed;
        private DateTime m_Date;
        private string m_Owner;
        private string m_LayoutPath;
        private string m_IconPath;
        private string m_FileName;        
        private bool m_ToImport;        
        #endregion

        public DateTime Date
        {
            get { return this.m_Date; }
            set
            {
                if (this.m_Date != value)
                {
                    this.m_Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }
        public bool IsFixed
        {
            get
            {
                return this.m_IsFixed;
            }
            set
            {
                if (m_IsFixed != value)
                {
                    m_IsFixed = value;
                    OnPropertyChanged("IsFixed");
                }
            }
        }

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
        public byte Type
        {
            get
            {
                return this.m_Type;
            }
            set
            {
                if (this.m_Type != value)
                {
                    this.m_Type = value;
                    OnPropertyChanged("Type");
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
        public int ButtonColor
        {
            get
            {
                return this.m_ButtonColor;
            }
            set
            {
                if (this.m_ButtonColor != value)
                {
                    this.m_ButtonColor = value;
                    OnPropertyChanged("ButtonColor");
                }
            }
        }

        public BitmapSource Icon
        {
            get { return this.m_Icon; }

            set
            {
                if (m_Icon != value)
                {
                    m_Icon = value;
                    OnPropertyChanged("Icon");
                }
            }
        }


        public string Owner
        {
            get { return this.m_Owner; }
            set
            {
                if (this.m_Owner != value)
                {
                    this.m_Owner = value;
                    this.OnPropertyChanged("Owner");
                }
            }
        }
        public string IconPath
        {
            get
            {
                return m_IconPath;
            }

            set
            {
                if (m_IconPath != value)
                {
                    m_IconPath = value;
                    OnPropertyChanged("IconPath");
                }
            }
        }
        public string LayoutPath
        {
            get
            {
                return m_LayoutPath;
            }

            set
            {
                if (m_LayoutPath != value)
                {

                    // Example: for a path ending in news.lay, Name is news.lay and Extension is
                    // .lay, so FileName becomes news. A name without an extension keeps its full
                    // text, and a null, empty or whitespace path clears FileName.
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        System.IO.FileInfo fileinfo = new System.IO.FileInfo(value);
                        FileName = fileinfo.Name.Substring(0, fileinfo.Name.Length - fileinfo.Extension.Length);
                    }
                    else
                    {
                        FileName = string.Empty;
                    }

                    // FileName is updated before the path field, so its change notification goes
                    // out before the one for LayoutPath.
                    m_LayoutPath = value;
                    OnPropertyChanged("LayoutPath");
                }
            }
        }
        public string FileName
        {
            get
            {
                return m_FileName;
            }

            set
            {
                if (m_FileName != value)
                {
                    m_FileName = value;
                    OnPropertyChanged("FileName");
                }
            }
        }


        public bool ToImport
        {
            get
            {
                return m_ToImport;
            }

            set
            {
                if (m_ToImport != value)
                {
                    m_ToImport = value;
                    OnPropertyChanged("ToImport");
                }
            }
        }        
        /// <summary>
        /// Set by From or by the first To, and read by To and Equals; SetInternal leaves it alone.
        /// </summary>
        public ILogicLayout SourceLayout { get; private set; }

        public Layout()
        {
            // The forms collection must exist before any SetInternal, From or To call, since they
            // all use it without a null check.
            m_Forms = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLayoutForm, ICtrlLayoutFormInternal, ILogicLayoutForm>("Layout");
        }
        /// <summary>
        /// A failure on one field stops the copy there: earlier fields keep the new values, later
        /// ones keep the old, and the exception is only logged. SourceLayout is not copied, so To
        /// still writes into this object's own source.
        /// </summary>
        public override void SetInternal(ICtrlLayoutInternal _obj)
        {
            try
            {
                m_Forms.Set(_obj.Forms);
                this.Icon = _obj.Icon;
                this.ButtonColor = _obj.ButtonColor;
                this.Name = _obj.Name;
                this.Type = _obj.Type;
                this.Description = _obj.Description;
                this.ID = _obj.ID;
                this.IsFixed = _obj.IsFixed;
                this.Date = _obj.Date;
                this.Owner = _obj.Owner;
                this.IconPath = _obj.IconPath;
                // Assigning LayoutPath also sets FileName, which is why FileName has no line of
                // its own.
                this.LayoutPath = _obj.LayoutPath;
                this.ToImport = _obj.ToImport;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
        }

        public override void From(ILogicLayout _obj)
        {
            try
            {
                // The clone, not the caller's object, becomes the target that To later writes
                // into.
                SourceLayout = (ILogicLayout)_obj.Clone();
                m_Forms.From(SourceLayout.Forms);
                // Icon is converted only when the wrapper holds a value at every level; otherwise
                // the previous Icon is kept, not cleared.
                if (!SourceLayout.Icon.IsNull && SourceLayout.Icon.Value != null && SourceLayout.Icon.Value.Value != null)
                {
                    this.Icon = SourceLayout.Icon.Value.Value.ToBitmapSource();
                }
                this.ButtonColor = SourceLayout.ButtonColor;
                this.Name = SourceLayout.Name;
                this.Type = SourceLayout.Type;
                this.Description = SourceLayout.Description;
                this.ID = SourceLayout.ID;
                this.IsFixed = SourceLayout.IsFixed;
                this.Date = SourceLayout.Date;
                this.Owner = SourceLayout.Owner;
                this.IconPath = SourceLayout.IconPath;
                this.LayoutPath = SourceLayout.LayoutPath;
                this.ToImport = SourceLayout.ToImport;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
        }

        /// <summary>
        /// Creates the logic layout only when none was loaded, so repeated calls keep updating and
        /// returning one object.
        /// </summary>
        public override ILogicLayout To()
        {
            try
            {
                if (SourceLayout == null)
                {
                    SourceLayout = LogicFactory.Instance.CreateILogicLayout("CtrlData");
                }

                // The forms are converted and cast to a List. A result of another collection type
                // makes the cast throw, and the catch logs it and leaves the remaining fields
                // unwritten.
                SourceLayout.Forms = (System.Collections.Generic.List<ILogicLayoutForm>)m_Forms.To();                

                // A null Icon writes nothing, so the source keeps whatever icon it had.
                if (Icon != null)
                {
                    SourceLayout.Icon.Value = new ObjectWrapper<System.Drawing.Image>(Icon.ToBitmap());
                }

                // Most logic fields are set through their Value member, while IconPath, LayoutPath
                // and ToImport are assigned directly. FileName is not written back.
                SourceLayout.ButtonColor.Value = this.ButtonColor;
                SourceLayout.Name.Value = this.Name;
                SourceLayout.Type.Value = this.Type;
                SourceLayout.Description.Value = this.Description;
                SourceLayout.ID.Value = this.ID;
                SourceLayout.IsFixed.Value = this.IsFixed;
                SourceLayout.Date.Value = this.Date;
                SourceLayout.Owner.Value = this.Owner;
                SourceLayout.IconPath = this.IconPath;
                SourceLayout.LayoutPath = this.LayoutPath;
                SourceLayout.ToImport = this.ToImport;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
            return SourceLayout;
        }

        /// <summary>
        /// Compares the source as last loaded or written by To, not the current properties. With no
        /// source yet, the call on null throws, is logged and gives false.
        /// </summary>
        public bool Equals(ILogicLayout other)
        {
            try
            {
                return this.SourceLayout.Equals(other);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
                return false;
            }
        }



        /// <summary>
        /// Each layout's sort key is its Name, or its FileName when Name is empty; the four
        /// branches pick the key pair and reduce the string comparison to -1, 0 or 1. Example: a
        /// layout with an empty Name and FileName alpha, compared with one named Beta, compares
        /// alpha with Beta and returns -1 under culture ordering.
        /// </summary>
        public int CompareTo(ICtrlLayout _other)
        {
            try
            {
                // A null other ends at the final return 0. So does a null Name, or a null FileName
                // on this layout, after its exception is logged.
                if (_other != null)
                {
                    if (this.Name.Length > 0 && _other.Name.Length > 0)
                    {
                        if (this.Name.CompareTo(_other.Name) < 0)
                        {
                            return -1;
                        }
                        else if (this.Name == _other.Name)
                        {
                            return 0;
                        }

                        return 1;
                    }
                    else if (this.Name.Length == 0 && _other.Name.Length == 0)
                    {
                        if (this.FileName.CompareTo(_other.FileName) < 0)
                        {
                            return -1;
                        }
                        else if (this.FileName == _other.FileName)
                        {
                            return 0;
                        }

                        return 1;
                    }
                    else if (this.Name.Length > 0 && _other.Name.Length == 0)
                    {
                        if (this.Name.CompareTo(_other.FileName) < 0)
                        {
                            return -1;
                        }
                        else if (this.Name == _other.FileName)
                        {
                            return 0;
                        }

                        return 1;
                    }
                    else if (this.Name.Length == 0 && _other.Name.Length > 0)
                    {
                        if (this.FileName.CompareTo(_other.Name) < 0)
                        {
                            return -1;
                        }
                        else if (this.FileName == _other.Name)
                        {
                            return 0;
                        }

                        return 1;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(c, e);
            }
            return 0;
        }
    }
}
