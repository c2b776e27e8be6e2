/*
 * Controler-side copy of a configuration warning: an ID, the tab it points to, a title and a
 * description, each raising a property-changed notification when it actually changes. From keeps a
 * clone of the Logic warning as SourceWarning and converts its ID and tab through the shared
 * small-config enum converter. To writes the current values back into that same SourceWarning,
 * creating one through the factory when there is none, and returns it. Warnings sort by ID, and
 * equality compares the kept SourceWarning objects. Exceptions are logged and swallowed, except in
 * the property setters.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Namespace

    using System;
	using System.ComponentModel;

	using System.Linq;
	using TORBETOR.IPDirector.Infrastructure;
	using TORBETOR.IPDirector.Logic;
	using TORBETOR.IPDirector.Logic.LogicData;

	#endregion

	internal class SmallConfigWarning : DataBase<ICtrlSmallConfigWarningInternal, TORBETOR.IPDirector.Logic.LogicData.ILogicSmallConfigWarning>, ICtrlSmallConfigWarningInternal, IEquatable<TORBETOR.IPDirector.Logic.LogicData.ILogicSmallConfigWarning>
	{
		#region Membres

		CtrlSmallConfigTabID m_GotoTab;
		CtrlSmallConfigWarningID m_ID;
		string m_Title;
		string m_Description;

		/// <summary>
		/// Category used in this class's log calls; the factory call in To passes "CtrlData"
		/// instead.
		/// </summary>
		protected string m_LogType = "SmallConfigWarning";

		#endregion

		#region Properties

        public string Description
        {
            get { return m_Description; }
            set
            {
                if (m_Description != value)
                {
                    m_Description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public string Title
        {
            get { return m_Title; }
            set
            {
                if (m_Title != value)
                {
                    m_Title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public CtrlSmallConfigWarningID ID
        {
            get { return m_ID; }
            set
            {
                if (m_ID != value)
                {
                    m_ID = value;
                    OnPropertyChanged("ID");
                }
            }
        }

        public CtrlSmallConfigTabID GotoTab
        {
            get { return m_GotoTab; }
            set
            {
                if (m_GotoTab != value)
                {
                    m_GotoTab = value;
                    OnPropertyChanged("GotoTab");
                }
            }
        }

        /// <summary>
        /// The Logic source object from which we generated this control data object
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicData.ILogicSmallConfigWarning SourceWarning
        {
            get;
            private set;
        }
        #endregion

		#region Constructeurs

		/// <summary>
		/// Nothing is set here: SourceWarning stays null until From or To runs, and the enum fields
		/// hold their zero values.
		/// </summary>
		public SmallConfigWarning()
		{
            
		}

		#endregion

        #region Methods

        public int CompareTo(ICtrlSmallConfigWarning _other)
        {
            try
            {
                // A null other counts as equal (0), and so does any exception. Example: a warning
                // whose ID has underlying value 2, compared with one at 5, gives -1.
                if (_other != null)
                {
                  
                    if (this.ID < _other.ID)
                        return -1;
                    else if (this.ID == _other.ID)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }

                }
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return 0;
            
        }

        public override void SetInternal(ICtrlSmallConfigWarningInternal _obj)
        {
            try
            {
                // Copies the four visible values only; SourceWarning is left as it was.
                ID = _obj.ID;
                GotoTab = _obj.GotoTab;
                Title = _obj.Title;
                Description = _obj.Description;
            }
            catch (System.Exception ex)
            {
                TORBETOR.IPDirector.Infrastructure.InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override void From(TORBETOR.IPDirector.Logic.LogicData.ILogicSmallConfigWarning _obj)
        {
            try
            {
                // The Logic object is cloned, so To writes into this private copy and not into the
                // caller's object. If Clone does not return an ILogicSmallConfigWarning, the next
                // line throws and nothing is copied.
                this.SourceWarning = _obj.Clone() as ILogicSmallConfigWarning;
                ID = CtrlStaticInternal.Instance.SmallConfigWarningEnumConversion.ConvertLogicSmallConfigWarningID(this.SourceWarning.ID);
                GotoTab = TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.SmallConfigWarningEnumConversion.ConvertLogicSmallConfigTabID(this.SourceWarning.GotoTab);
                Title = this.SourceWarning.Title;
                Description = this.SourceWarning.Description;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        public override ILogicSmallConfigWarning To()
        {
            try
            {
                // A new object is created only for a warning never filled by From or To. Repeated
                // calls therefore return the same instance, overwritten each time, so a caller
                // holding an earlier result sees it change.
                if (SourceWarning == null)
                    SourceWarning = LogicFactory.Instance.CreateILogicSmallConfigWarning("CtrlData");
                SourceWarning.ID = TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.SmallConfigWarningEnumConversion.ConvertCtrlSmallConfigWarningID(ID);
                SourceWarning.GotoTab = TORBETOR.IPDirector.Controler.CtrlStaticInternal.Instance.SmallConfigWarningEnumConversion.ConvertCtrlSmallConfigTabID(GotoTab);
                SourceWarning.Title = Title;
                SourceWarning.Description = Description;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return SourceWarning;
        }

        public object Clone()
        {
            ICtrlSmallConfigWarning warning = null;
            try
            {
                // Made through the public factory and filled field by field, and the clone has no
                // SourceWarning. If the factory throws, null is returned; if a later assignment
                // throws, a partly filled warning is returned.
                warning = CtrlFactory.Instance.CreateICtrlSmallConfigWarning(m_LogType);
                warning.Description = Description;
                warning.Title = Title;
                warning.ID = ID;
                warning.GotoTab = GotoTab;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
            return warning;
        }

        public bool Equals(TORBETOR.IPDirector.Logic.LogicData.ILogicSmallConfigWarning obj)
        {
            bool ret = false;
            try
            {
                // The argument is typed as a Logic warning but is tried as a Controler internal
                // warning. When that works, they are equal if both SourceWarning values are null
                // or the Logic objects' own Equals says so; otherwise the base comparison decides.
                ICtrlSmallConfigWarningInternal _obj = obj as ICtrlSmallConfigWarningInternal;
                if (_obj != null)
                {
                    ret = (this.SourceWarning == null) ? (_obj.SourceWarning == null) : this.SourceWarning.Equals(_obj.SourceWarning);
                }
                else
                {
                    ret = base.Equals(obj);
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }

            return ret;
        }

		#endregion
	}

}
