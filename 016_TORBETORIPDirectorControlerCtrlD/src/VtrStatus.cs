/*
 * Keeps a control-side copy of a logic-layer VTR status: boolean state flags, a raw status byte
 * array and a tape direction. Each property calls OnPropertyChanged only when its value really
 * changes. From fills the properties from a clone of a logic object. To writes them back into that
 * same held object, creating one through the factory if none exists, and returns it. Failures in
 * either direction are logged under Context and never rethrown.
 */
using System;
using Infra = TORBETOR.IPDirector.Infrastructure;
using Log = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Infrautil = TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using Logic = TORBETOR.IPDirector.Logic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    /// <summary>
    /// Generic wrapper whose base is parameterised on the logic interface it converts, with From
    /// and To as the two conversion directions.
    /// </summary>
    internal class VtrStatus : DataBase<Logic.LogicData.ILogicVtrStatus>, ICtrlVtrStatusPrivate
    {
        /// <summary>
        /// Tag passed to the logger in both catch blocks and to the factory when To must create a
        /// new logic object.
        /// </summary>
        private const string Context = "VtrStatus";
        /// <summary>
        /// Null until From or To first runs. Once set, To updates this same instance in place, so
        /// repeated To calls return the same reference.
        /// </summary>
        public Logic.LogicData.ILogicVtrStatus SourceVtrStatus { get; private set; } 

        #region Members
		/// <summary>
		/// Every flag starts false, so a new instance reports all states off until From runs or a
		/// setter is called.
		/// </summary>
		bool m_IsCassetteOut = false; 
		bool m_IsCueUpComplete = false; 
		bool m_IsEditMode = false; 
		bool m_IsFastForward = false; 
		bool m_IsHardError = false; 
		bool m_IsJog = false; 
		bool m_IsLocal = false; 
		bool m_IsLocked = false; 
		bool m_IsNoCtrl = false; 
		bool m_IsPlay = false; 
		bool m_IsPrerollOrCueUp = false; 
		bool m_IsRecord = false; 
		bool m_IsReferenceVideoMissing = false; 
		bool m_IsRewind = false; 
		bool m_IsSearch = false; 
		bool m_IsShuttle = false; 
		bool m_IsStandByOn = false; 
		bool m_IsStill = false; 
		bool m_IsStop = false; 
		bool m_IsVar = false; 
		/// <summary>
		/// Stays null until From or the Status setter supplies an array, and To passes null through
		/// unchanged.
		/// </summary>
		byte[] m_Status = null;
		/// <summary>
		/// Starts at whatever the VtrTapeDirection default constructor yields; From overwrites it.
		/// </summary>
		Infrautil.CIPRemoteConstants.VtrTapeDirection m_TapeDirection = new Infrautil.CIPRemoteConstants.VtrTapeDirection();

        #endregion
 
        #region Properties
		/// <summary>
		/// Every property follows this pattern: compare, assign, then notify using a literal name
		/// string. Setting the current value again raises nothing, and renaming a property requires
		/// changing its string too.
		/// </summary>
		public bool IsCassetteOut 
		{ 
			get { return m_IsCassetteOut; }
			set
			{
				if (m_IsCassetteOut != value)
				{
					m_IsCassetteOut = value;
					OnPropertyChanged("IsCassetteOut");
				}
			}
		}
 
		/// <summary>
		/// The VTR has finished to go to position
		/// </summary>
		public bool IsCueUpComplete 
		{ 
			get { return m_IsCueUpComplete; }
			set
			{
				if (m_IsCueUpComplete != value)
				{
					m_IsCueUpComplete = value;
					OnPropertyChanged("IsCueUpComplete");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Edit mode
		/// </summary>
		public bool IsEditMode 
		{ 
			get { return m_IsEditMode; }
			set
			{
				if (m_IsEditMode != value)
				{
					m_IsEditMode = value;
					OnPropertyChanged("IsEditMode");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in FastForward
		/// </summary>
		public bool IsFastForward 
		{ 
			get { return m_IsFastForward; }
			set
			{
				if (m_IsFastForward != value)
				{
					m_IsFastForward = value;
					OnPropertyChanged("IsFastForward");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in error
		/// </summary>
		public bool IsHardError 
		{ 
			get { return m_IsHardError; }
			set
			{
				if (m_IsHardError != value)
				{
					m_IsHardError = value;
					OnPropertyChanged("IsHardError");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Jog
		/// </summary>
		public bool IsJog 
		{ 
			get { return m_IsJog; }
			set
			{
				if (m_IsJog != value)
				{
					m_IsJog = value;
					OnPropertyChanged("IsJog");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Local
		/// </summary>
		public bool IsLocal 
		{ 
			get { return m_IsLocal; }
			set
			{
				if (m_IsLocal != value)
				{
					m_IsLocal = value;
					OnPropertyChanged("IsLocal");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in lock
		/// </summary>
		public bool IsLocked 
		{ 
			get { return m_IsLocked; }
			set
			{
				if (m_IsLocked != value)
				{
					m_IsLocked = value;
					OnPropertyChanged("IsLocked");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is no control
		/// </summary>
		public bool IsNoCtrl 
		{ 
			get { return m_IsNoCtrl; }
			set
			{
				if (m_IsNoCtrl != value)
				{
					m_IsNoCtrl = value;
					OnPropertyChanged("IsNoCtrl");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Playing
		/// </summary>
		public bool IsPlay 
		{ 
			get { return m_IsPlay; }
			set
			{
				if (m_IsPlay != value)
				{
					m_IsPlay = value;
					OnPropertyChanged("IsPlay");
				}
			}
		}
 
		/// <summary>
		/// The VTR is getting ready to CueUp or to Play
		/// </summary>
		public bool IsPrerollOrCueUp 
		{ 
			get { return m_IsPrerollOrCueUp; }
			set
			{
				if (m_IsPrerollOrCueUp != value)
				{
					m_IsPrerollOrCueUp = value;
					OnPropertyChanged("IsPrerollOrCueUp");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Record
		/// </summary>
		public bool IsRecord 
		{ 
			get { return m_IsRecord; }
			set
			{
				if (m_IsRecord != value)
				{
					m_IsRecord = value;
					OnPropertyChanged("IsRecord");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR doesn't have reference video
		/// </summary>
		public bool IsReferenceVideoMissing 
		{ 
			get { return m_IsReferenceVideoMissing; }
			set
			{
				if (m_IsReferenceVideoMissing != value)
				{
					m_IsReferenceVideoMissing = value;
					OnPropertyChanged("IsReferenceVideoMissing");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Rewind
		/// </summary>
		public bool IsRewind 
		{ 
			get { return m_IsRewind; }
			set
			{
				if (m_IsRewind != value)
				{
					m_IsRewind = value;
					OnPropertyChanged("IsRewind");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Search 
		/// </summary>
		public bool IsSearch 
		{ 
			get { return m_IsSearch; }
			set
			{
				if (m_IsSearch != value)
				{
					m_IsSearch = value;
					OnPropertyChanged("IsSearch");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Shuttle
		/// </summary>
		public bool IsShuttle 
		{ 
			get { return m_IsShuttle; }
			set
			{
				if (m_IsShuttle != value)
				{
					m_IsShuttle = value;
					OnPropertyChanged("IsShuttle");
				}
			}
		}
 
		public bool IsStandByOn 
		{ 
			get { return m_IsStandByOn; }
			set
			{
				if (m_IsStandByOn != value)
				{
					m_IsStandByOn = value;
					OnPropertyChanged("IsStandByOn");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Still
		/// </summary>
		public bool IsStill 
		{ 
			get { return m_IsStill; }
			set
			{
				if (m_IsStill != value)
				{
					m_IsStill = value;
					OnPropertyChanged("IsStill");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Stop
		/// </summary>
		public bool IsStop 
		{ 
			get { return m_IsStop; }
			set
			{
				if (m_IsStop != value)
				{
					m_IsStop = value;
					OnPropertyChanged("IsStop");
				}
			}
		}
 
		/// <summary>
		/// Indicates the VTR is in Var
		/// </summary>
		public bool IsVar 
		{ 
			get { return m_IsVar; }
			set
			{
				if (m_IsVar != value)
				{
					m_IsVar = value;
					OnPropertyChanged("IsVar");
				}
			}
		}
 
		public byte[] Status 
		{ 
			get { return m_Status; }
			set
			{
				// Arrays compare by reference here. Assigning a different array with identical
				// bytes still raises a change, while editing the current array in place raises
				// none.
				if (m_Status != value)
				{
					m_Status = value;
					OnPropertyChanged("Status");
				}
			}
		}
 
		public Infrautil.CIPRemoteConstants.VtrTapeDirection TapeDirection 
		{ 
			get { return m_TapeDirection; }
			set
			{
				if (m_TapeDirection != value)
				{
					m_TapeDirection = value;
					OnPropertyChanged("TapeDirection");
				}
			}
		}
 
        #endregion
 
        #region Public Methods

        /// <summary>
        /// Notifications fire one property at a time, so an observer reacting to the first change
        /// can still see older values in the properties not yet copied.
        /// </summary>
        public override void From(Logic.LogicData.ILogicVtrStatus _obj)
		{
			try
			{
                // The clone must be stored before the reads below, which all go through
                // SourceVtrStatus. A null argument or an object without ICloneable throws here and
                // is caught below. In that case SourceVtrStatus and every property keep their
                // previous values.
                this.SourceVtrStatus = (Logic.LogicData.ILogicVtrStatus)((ICloneable)_obj).Clone();
                IsCassetteOut = this.SourceVtrStatus.IsCassetteOut;
                IsCueUpComplete = this.SourceVtrStatus.IsCueUpComplete;
                IsEditMode = this.SourceVtrStatus.IsEditMode;
                IsFastForward = this.SourceVtrStatus.IsFastForward;
                IsHardError = this.SourceVtrStatus.IsHardError;
                IsJog = this.SourceVtrStatus.IsJog;
                IsLocal = this.SourceVtrStatus.IsLocal;
                IsLocked = this.SourceVtrStatus.IsLocked;
                IsNoCtrl = this.SourceVtrStatus.IsNoCtrl;
                IsPlay = this.SourceVtrStatus.IsPlay;
                IsPrerollOrCueUp = this.SourceVtrStatus.IsPrerollOrCueUp;
                IsRecord = this.SourceVtrStatus.IsRecord;
                IsReferenceVideoMissing = this.SourceVtrStatus.IsReferenceVideoMissing;
                IsRewind = this.SourceVtrStatus.IsRewind;
                IsSearch = this.SourceVtrStatus.IsSearch;
                IsShuttle = this.SourceVtrStatus.IsShuttle;
                IsStandByOn = this.SourceVtrStatus.IsStandByOn;
                IsStill = this.SourceVtrStatus.IsStill;
                IsStop = this.SourceVtrStatus.IsStop;
                IsVar = this.SourceVtrStatus.IsVar;
                Status = this.SourceVtrStatus.Status;
                TapeDirection = this.SourceVtrStatus.TapeDirection;
			}
			catch (Exception ex)
			{
				// Swallowing the exception means the caller gets no signal. If the failure happens
				// partway through the copy, earlier properties are already updated and raised, and
				// later ones are not.
				Infra.InfraStaticPublic.Instance.Log.AddException(Context, ex);
			}
		}

		/// <summary>
		/// Copies the current property values onto SourceVtrStatus. For example, on a fresh
		/// instance with only IsPlay set to true, the factory creates an object, which ends with
		/// IsPlay true, every other flag false and Status null.
		/// </summary>
		public override Logic.LogicData.ILogicVtrStatus To()
		{
			try
			{
                // Creating the object only when none is held lets one object be reused across
                // calls, including the clone stored by an earlier From.
                if (this.SourceVtrStatus == null)
                {
                    // Any exception thrown here leaves SourceVtrStatus null, so the method returns
                    // null after logging.
                    this.SourceVtrStatus = Logic.LogicFactory.Instance.CreateILogicVtrStatus(Context);
                }

                // These assignments go to the logic object directly, so this class raises no
                // change notifications while writing back.
                this.SourceVtrStatus.IsCassetteOut = IsCassetteOut;
                this.SourceVtrStatus.IsCueUpComplete = IsCueUpComplete;
                this.SourceVtrStatus.IsEditMode = IsEditMode;
                this.SourceVtrStatus.IsFastForward = IsFastForward;
                this.SourceVtrStatus.IsHardError = IsHardError;
                this.SourceVtrStatus.IsJog = IsJog;
                this.SourceVtrStatus.IsLocal = IsLocal;
                this.SourceVtrStatus.IsLocked = IsLocked;
                this.SourceVtrStatus.IsNoCtrl = IsNoCtrl;
                this.SourceVtrStatus.IsPlay = IsPlay;
                this.SourceVtrStatus.IsPrerollOrCueUp = IsPrerollOrCueUp;
                this.SourceVtrStatus.IsRecord = IsRecord;
                this.SourceVtrStatus.IsReferenceVideoMissing = IsReferenceVideoMissing;
                this.SourceVtrStatus.IsRewind = IsRewind;
                this.SourceVtrStatus.IsSearch = IsSearch;
                this.SourceVtrStatus.IsShuttle = IsShuttle;
                this.SourceVtrStatus.IsStandByOn = IsStandByOn;
                this.SourceVtrStatus.IsStill = IsStill;
                this.SourceVtrStatus.IsStop = IsStop;
                this.SourceVtrStatus.IsVar = IsVar;
                this.SourceVtrStatus.Status = Status;
                this.SourceVtrStatus.TapeDirection = TapeDirection;
			}
			catch (Exception ex)
			{
				// As in From, the error is only logged. An exception partway through leaves the
				// logic object with a mix of new and old values.
				Infra.InfraStaticPublic.Instance.Log.AddException(Context, ex);
			}

			// The return sits outside the try, so a value is returned even after a logged failure:
			// the partly updated object, or null when no object exists yet.
			return this.SourceVtrStatus;
		}
 
        #endregion
    }
}
