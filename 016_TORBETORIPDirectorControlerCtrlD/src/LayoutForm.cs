/*
 * Holds a layout form's position, size, window state, ordering values, grid id and tag list as
 * change-notifying properties, and converts them to and from a logic-layer ILogicLayoutForm. From
 * clones the logic object, keeps the clone in SourceLayoutForm and copies its values in. To writes
 * the current values back into that same held object, creating one from the logic factory if none
 * is held, and returns it. SetInternal copies another control-side form property by property.
 * Every conversion catches and logs exceptions instead of throwing, so a failure midway leaves the
 * earlier values already assigned.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Logic.LogicData;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
#pragma warning disable 659
    internal class LayoutForm : DataBase<ICtrlLayoutFormInternal, ILogicLayoutForm>, ICtrlLayoutFormInternal
#pragma warning restore 659
    {
        /// <summary>
        /// Module name passed with every exception this class logs.
        /// </summary>
        private const string stackModule = "LayoutForm";
        #region Members

        /// <summary>
        /// Tag list as a control-side observable collection. It is created once in the constructor,
        /// and Set, From and To replace its contents rather than reassigning the field, so the Tag
        /// accessor keeps returning the same instance.
        /// </summary>
        private ICtrlObservableCollectionInternal<ICtrlLayoutTag, ICtrlLayoutTagInternal, ILogicLayoutTag> m_Tag;

        private int m_LayOutID;
        private int m_Type;

        private int m_LocX;
        private int m_LocY;
        private int m_NormalLocX;
        private int m_NormalLocY;
        private int m_SizeH;
        private int m_SizeW;

        private int m_WindowState;
        private bool m_HasTittleBar;

        private int m_Index;
        private int m_Weight;

        private Guid m_DataGridGuid;

        private bool m_IsMaximized;

        #endregion

        #region Accessors

        public ICtrlObservableCollection<ICtrlLayoutTag> Tag { get { return m_Tag; } }

        /// <summary>
        /// Each setter here stores the value and raises PropertyChanged only when it differs from
        /// the current one, so From or SetInternal with unchanged data raises no notification for
        /// those fields.
        /// </summary>
        public int LayOutID
        {
            get { return m_LayOutID; }
            set
            {
                if (m_LayOutID != value)
                {
                    m_LayOutID = value;
                    base.OnPropertyChanged("LayOutID");
                }
            }
        }

        public int Type
        {
            get { return m_Type; }
            set
            {
                if (m_Type != value)
                {
                    m_Type = value;
                    base.OnPropertyChanged("Type");
                }
            }
        }

        public int LocX
        {
            get { return m_LocX; }
            set
            {
                if (m_LocX != value)
                {
                    m_LocX = value;
                    base.OnPropertyChanged("LocX");
                }
            }
        }

        public int LocY
        {
            get { return m_LocY; }
            set
            {
                if (m_LocY != value)
                {
                    m_LocY = value;
                    base.OnPropertyChanged("LocY");
                }
            }
        }

        public int NormalLocX
        {
            get { return m_NormalLocX; }
            set
            {
                if (m_NormalLocX != value)
                {
                    m_NormalLocX = value;
                    base.OnPropertyChanged("NormalLocX");
                }
            }
        }

        public int NormalLocY
        {
            get { return m_NormalLocY; }
            set
            {
                if (m_NormalLocY != value)
                {
                    m_NormalLocY = value;
                    base.OnPropertyChanged("NormalLocY");
                }
            }
        }

        public int SizeH
        {
            get { return m_SizeH; }
            set
            {
                if (m_SizeH != value)
                {
                    m_SizeH = value;
                    base.OnPropertyChanged("SizeH");
                }
            }
        }

        public int SizeW
        {
            get { return m_SizeW; }
            set
            {
                if (m_SizeW != value)
                {
                    m_SizeW = value;
                    base.OnPropertyChanged("SizeW");
                }
            }
        }

        public int WindowState
        {
            get { return m_WindowState; }
            set
            {
                if (m_WindowState != value)
                {
                    m_WindowState = value;
                    base.OnPropertyChanged("WindowState");
                }
            }
        }

        public bool HasTittleBar
        {
            get { return m_HasTittleBar; }
            set
            {
                if (m_HasTittleBar != value)
                {
                    m_HasTittleBar = value;
                    base.OnPropertyChanged("HasTittleBar");
                }
            }
        }

        public int Index
        {
            get { return m_Index; }
            set
            {
                if (m_Index != value)
                {
                    m_Index = value;
                    base.OnPropertyChanged("Index");
                }
            }
        }

        public int Weight
        {
            get { return m_Weight; }
            set
            {
                if (m_Weight != value)
                {
                    m_Weight = value;
                    base.OnPropertyChanged("Weight");
                }
            }
        }

        public Guid DataGridGuid
        {
            get { return m_DataGridGuid; }
            set
            {
                if (m_DataGridGuid != value)
                {
                    m_DataGridGuid = value;
                    base.OnPropertyChanged("DataGridGuid");
                }
            }
        }

        public bool IsMaximized
        {
            get { return m_IsMaximized; }
            set
            {
                if (m_IsMaximized != value)
                {
                    m_IsMaximized = value;
                    base.OnPropertyChanged("IsMaximized");
                }
            }
        }
        #endregion

        /// <summary>
        /// Logic object this form is bound to: null until From stores a clone or To creates one. To
        /// writes into this same instance and returns it, so callers of To share it.
        /// </summary>
        public ILogicLayoutForm SourceLayoutForm { get; private set; }

        public LayoutForm()
        {
            // The tag collection must exist before From, To or SetInternal run, since all three
            // use it without a null check.
            m_Tag = CtrlFactoryInternal.Instance.CreateICtrlObservableCollection<ICtrlLayoutTag, ICtrlLayoutTagInternal, ILogicLayoutTag>("LayoutForm");
        }

        #region ILayoutForm Member Functions

        /// <summary>
        /// Copies the tag list and every property from another control-side form. NormalLocX and
        /// NormalLocY are read through a cast to LayoutForm, so if _obj is another implementation
        /// that cast throws. The exception is logged; the tags and the four properties before it
        /// are already copied, and the rest keep their old values.
        /// </summary>
        public override void SetInternal(ICtrlLayoutFormInternal _obj)
        {
            try
            {
                // NormalLocX and NormalLocY are copied by SetInternal, as in From() and
                // To().
                m_Tag.Set(_obj.Tag);
                LayOutID = ((ICtrlLayoutForm)_obj).LayOutID;
                Type = ((ICtrlLayoutForm)_obj).Type;
                LocX = ((ICtrlLayoutForm)_obj).LocX;
                LocY = ((ICtrlLayoutForm)_obj).LocY;
                NormalLocX = ((LayoutForm)_obj).NormalLocX;
                NormalLocY = ((LayoutForm)_obj).NormalLocY;
                SizeH = ((ICtrlLayoutForm)_obj).SizeH;
                SizeW = ((ICtrlLayoutForm)_obj).SizeW;
                WindowState = ((ICtrlLayoutForm)_obj).WindowState;
                HasTittleBar = ((ICtrlLayoutForm)_obj).HasTittleBar;
                Index = ((ICtrlLayoutForm)_obj).Index;
                Weight = ((ICtrlLayoutForm)_obj).Weight;
                DataGridGuid = ((ICtrlLayoutForm)_obj).DataGridGuid;
                IsMaximized = ((ICtrlLayoutForm)_obj).IsMaximized;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
            }
        }

        public override void From(ILogicLayoutForm _obj)
        {
            try
            {
                // Cloning means later changes to the caller's object don't reach this form, and To
                // later writes into the clone rather than into the caller's object. If _obj isn't
                // ICloneable, the cast throws before any value is copied.
                SourceLayoutForm = (ILogicLayoutForm)((ICloneable)_obj).Clone();
                (m_Tag as ICtrlDataBaseInternal<System.Collections.Generic.IList<ILogicLayoutTag>>).From(SourceLayoutForm.Tag);
                // An exception on any field stops the copy there, with earlier fields already
                // updated and SourceLayoutForm already replaced by the clone.
                LayOutID = SourceLayoutForm.LayOutID.Value;
                Type = SourceLayoutForm.Type.Value;
                LocX = SourceLayoutForm.LocX.Value;
                LocY = SourceLayoutForm.LocY.Value;
                NormalLocX = SourceLayoutForm.NormalLocX.Value;
                NormalLocY = SourceLayoutForm.NormalLocY.Value;
                SizeH = SourceLayoutForm.SizeH.Value;
                SizeW = SourceLayoutForm.SizeW.Value;
                WindowState = SourceLayoutForm.WindowState.Value;
                HasTittleBar = SourceLayoutForm.HasTittleBar.Value;
                Index = SourceLayoutForm.Index.Value;
                Weight = SourceLayoutForm.Weight.Value;
                DataGridGuid = SourceLayoutForm.DataGridGuid.Value;
                IsMaximized = SourceLayoutForm.IsMaximized.Value;
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
            }
        }

        public override ILogicLayoutForm To()
        {
            try
            {
                // Without a prior From, a new logic form is created here, so the first To on a
                // fresh instance allocates and later calls reuse it.
                if (SourceLayoutForm == null)
                    SourceLayoutForm = TORBETOR.IPDirector.Logic.LogicFactory.Instance.CreateILogicLayoutForm("CtrlData");

                // The collection's To result is cast to List<ILogicLayoutTag>. If it returns
                // another IList type, the cast throws and is logged, and none of the scalar values
                // below are written.
                SourceLayoutForm.Tag = (System.Collections.Generic.List<ILogicLayoutTag>)(m_Tag as ICtrlDataBaseInternal<System.Collections.Generic.IList<ILogicLayoutTag>>).To();
                SourceLayoutForm.LayOutID.Value = LayOutID;
                SourceLayoutForm.Type.Value = Type;
                SourceLayoutForm.LocX.Value = LocX;
                SourceLayoutForm.LocY.Value = LocY;
                SourceLayoutForm.NormalLocX.Value = NormalLocX;
                SourceLayoutForm.NormalLocY.Value = NormalLocY;
                SourceLayoutForm.SizeH.Value = SizeH;
                SourceLayoutForm.SizeW.Value = SizeW;
                SourceLayoutForm.WindowState.Value = WindowState;
                SourceLayoutForm.HasTittleBar.Value = HasTittleBar;
                SourceLayoutForm.Index.Value = Index;
                SourceLayoutForm.Weight.Value = Weight;
                SourceLayoutForm.DataGridGuid.Value = DataGridGuid;
                SourceLayoutForm.IsMaximized.Value = IsMaximized;

            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
            }

            // On failure this still returns the held object, possibly only partly updated, or null
            // if none existed and creating one failed.
            return SourceLayoutForm;
        }

        /// <summary>
        /// Compares the held logic object, not the current property values, so changes made through
        /// the setters count only after To has written them back. With no held object the call
        /// throws inside the try, the error is logged, and the result is false.
        /// </summary>
        public bool Equals(ILogicLayoutForm other)
        {
            try
            {
                return SourceLayoutForm.Equals(other);
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(stackModule, e);
                return false;
            }
        }


        #endregion
    }
}
