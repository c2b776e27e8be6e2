/*
 * Defines a closed set of numbered error codes. Each code is a shared ErrorCode instance that
 * carries a message level and flags for task bar, popup, log file, on-screen display, broadcast
 * and retry. Every code is created once, by a static field initializer in a public nested class,
 * and its private constructor adds it to a static dictionary keyed by its number. Each nested
 * class builds its numbers from its own StartRange plus a small hex offset.
 * GetErrorCodeFromErrorID first forces every nested class to initialize, so the dictionary is
 * complete, and then returns the instance for a number, or null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace ErrorManager
{
	#region ErrorCode

	/// <summary>
	/// Instances come only from the private constructors, so every ErrorCode that exists is one of
	/// the static readonly fields in the nested classes. Callers pass and compare these shared
	/// references. The flag fields are internal and not readonly, so code in the same assembly can
	/// change them, and every holder of that instance sees the change at once.
	/// </summary>
	public class ErrorCode
    {
        #region DATA
        /// <summary>
        /// Holds the full number, base plus offset, set once by the constructor. For
        /// General.LicenceExpired it is 0x00010000 + 0x0001 = 0x00010001, which is 65537 in
        /// decimal. The same value is the key under which the instance is stored in s_ErrorCodes.
        /// </summary>
        private int m_Code;
        /// <summary>
        /// Taken from the second constructor argument. The values passed in this file are Error,
        /// Warning and Task of RenlaNix.UserMessageType, and the level is stored independently of
        /// the display flags.
        /// </summary>
        internal RenlaNix.UserMessageType m_Level;
        /// <summary>
        /// Taken from the third constructor argument. Every constructor path ends in the
        /// eight-argument form, which assigns this field, so the false initializer never survives
        /// construction.
        /// </summary>
        internal bool m_InTaskBar = false;
        /// <summary>
        /// Taken from the fourth constructor argument. For example, General.LicenceExpired passes
        /// true here and General.XTManagedBySynchroDB passes false.
        /// </summary>
        internal bool m_WithPopup = false;
        /// <summary>
        /// Taken from the fifth constructor argument. VTR and MetaData pass false for every one of
        /// their codes, while Logging passes true for most of its codes.
        /// </summary>
        internal bool m_InLogFile = false;
        /// <summary>
        /// Taken from the seventh constructor argument. The five-argument constructor always passes
        /// false, so the only code that can hold true is one built with an explicit value, which in
        /// this file means the MulticamInformation entries.
        /// </summary>
        internal bool m_BroadCastError = false;
        /// <summary>
        /// Taken from the sixth constructor argument. Every MulticamInformation entry passes true,
        /// every XMLUnit entry passes false, and the five-argument constructor passes false.
        /// </summary>
        internal bool m_WithOSD = false;
        /// <summary>
        /// Taken from the eighth constructor argument. Codes built through the five- or
        /// seven-argument constructors get true. Only the XMLUnit_Short and XMLUnit_Long entries
        /// pass a value themselves, and some of them pass false.
        /// </summary>
        private bool m_CanRetry;

        /// <summary>
        /// Registry of every constructed code, keyed by its number. Each constructor adds itself
        /// here once the nested class that declares it has run its static initializers. Static
        /// fields of a nested class are initialized when that class is first used, not when
        /// ErrorCode is first used, so a lookup by number first runs every nested class initializer.
        /// </summary>
        private static Dictionary<int, ErrorCode> s_ErrorCodes = new Dictionary<int, ErrorCode>();

        /// <summary>
        /// Becomes true only after a pass over all nested types finishes without an exception
        /// escaping. While it is false, every lookup walks the nested types again.
        /// </summary>
        private static bool s_AllCodesRegistered = false;

        /// <summary>
        /// Runs the static initializers of every public nested class, so that codes no caller has
        /// touched yet are already in s_ErrorCodes. Without this step, a lookup for 0x00500001
        /// would return null until some code first read a DragDropManager field.
        /// </summary>
        private static void EnsureAllCodesRegistered()
        {
            // This is the fast path after the first complete pass, so later lookups cost only the
            // two dictionary lookups in GetErrorCodeFromErrorID.
            if (s_AllCodesRegistered)
            {
                return;
            }
            // With no arguments, GetNestedTypes returns only public nested types. Every nested
            // class here is declared public, so all of them are covered. A nested class made
            // non-public would be skipped, and its codes would stay unregistered until something
            // read one of its fields directly.
            foreach (Type nested in typeof(ErrorCode).GetNestedTypes())
            {
                // RunClassConstructor runs a type's static initialization at most once. If a class
                // is already initialized, for example General after a caller has read
                // General.LicenceExpired, the call returns without building its codes again, so no
                // second Add happens for them.
                RuntimeHelpers.RunClassConstructor(nested.TypeHandle);
            }
            // The flag is set after the loop, not before it. If a class constructor throws, the
            // exception reaches the caller's catch with the flag still false, and the next lookup
            // repeats the whole pass.
            s_AllCodesRegistered = true;
        }

        #endregion DATA

        #region PROPERTIES

		///////////////////////////////////////////////////////////////////////////
		// PROPERTY:	CodeNumber	int
		///////////////////////////////////////////////////////////////////////////
		public int CodeNumber
		{
			// Returns the full number, for example 0x00100001 (1048577) for
			// Playlist.CantDelPLItemBecauseLoaded. Passing this value to GetErrorCodeFromErrorID
			// returns the same instance, as long as no other code registered that number first.
			get { return m_Code; }
		}

		#endregion PROPERTIES

		#region XML SOURCE

        /// <summary>
        /// Anyone can read this property, but only code in this assembly can set it. The starting
        /// value comes from the constructor: it is true unless an XMLUnit entry passed false as its
        /// last argument.
        /// </summary>
        public bool CanRetry
        {
            // Writes to the shared instance. After code in this assembly sets it, every reader of
            // that field, for example XMLUnit_Short.Error0x00300030, sees the new value.
            internal set
            {
                this.m_CanRetry = value;
            }
            get
            {
                return this.m_CanRetry; 
            }
        }

        #endregion XML SOURCE

        #region METHODS

		///////////////////////////////////////////////////////////////////////////
		// METHOD:		ErrorCode
		///////////////////////////////////////////////////////////////////////////
        private ErrorCode(int _Code, RenlaNix.UserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile)
            : this(_Code, _Level, _InTaskBar, _WithPopup, _InLogFile, false, false) { }

        /// <summary>
        /// Chains to the full constructor with CanRetry fixed to true. The five-argument
        /// constructor comes here with false for both WithOSD and BroadCastError, and
        /// MulticamInformation is the only group that calls this form directly.
        /// </summary>
        private ErrorCode(int _Code, RenlaNix.UserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile, bool _WithOSD, bool _BroadCastError)
            : this(_Code, _Level, _InTaskBar, _WithPopup, _InLogFile, _WithOSD, _BroadCastError, true) { }
            
		/// <summary>
		/// Every ErrorCode is built here. The constructor registers the instance first and then
		/// copies each argument into its field. The dictionary holds a reference, not a copy, so a
		/// later lookup reads the values assigned after Add.
		/// </summary>
		private ErrorCode(int _Code, RenlaNix.UserMessageType _Level, bool _InTaskBar, bool _WithPopup, bool _InLogFile, bool _WithOSD, bool _BroadCastError, bool _CanRetry)
        {
            // Dictionary.Add throws ArgumentException when the number is already present. The
            // catch stops the exception from escaping the declaring nested class's static
            // initializer, which would otherwise fail that whole class with a
            // TypeInitializationException.
            try
            {
                // Touching s_ErrorCodes here makes sure ErrorCode's own static initialization has
                // run, so the dictionary exists even when a nested field is the first thing used.
                // On a duplicate number the first instance stays registered, and lookups keep
                // returning it.
                s_ErrorCodes.Add(_Code, this);
            }
            catch (Exception e)
            {
                // The exception is handed to the logging call, and construction then continues, so
                // the instance still receives its fields below even if it was not registered.
                Log.CLog.Log.AddException(85, e);
            }

            // This is the full number the caller already computed as StartRange plus offset. The
            // constructor does no range checking, so any int is accepted.
            m_Code = _Code;
            // Stored as given. The display flags below are independent of the level, so an
            // Error-level code can have all of them false, as IPClipManager.BadParam does.
            m_Level = _Level;
            // Assigned unconditionally, so this field always ends up holding the caller's value
            // rather than the initializer's false.
            m_InTaskBar = _InTaskBar;
            m_WithPopup = _WithPopup;
            m_InLogFile = _InLogFile;
            // This is false for every code built with five arguments and true only where it is
            // passed explicitly, as all MulticamInformation fields do.
            m_WithOSD = _WithOSD;
            // This is true only for the MulticamInformation codes that pass true as the seventh
            // argument; BadLTCOnNetwork passes false here.
            m_BroadCastError = _BroadCastError;
            // This is true for every code except XMLUnit entries whose last argument is false,
            // such as XMLUnit_Short.Error0x00300030.
            m_CanRetry = _CanRetry;
        }
		#endregion METHODS

		///////////////////////////////////////////////////////////////////////////
		// METHOD:		STATIC METHODS
		///////////////////////////////////////////////////////////////////////////
		public static ErrorCode GetErrorCodeFromErrorID(int _ErrorID)
		{
			// Returns the registered instance for an exact number, or null. For example,
			// 0x00020090 returns IPClipManager.UpdateClipNoRight. 0x0002000A returns null, because
			// IPClipManager jumps from offset 0x0009 to 0x0010 and never uses 0x000A to 0x000F.
			try
			{
				// Every nested class is initialized first, so all declared codes are registered.
				// ContainsKey followed by the indexer does two lookups. An unregistered number
				// never reaches the indexer.
				EnsureAllCodesRegistered();
				// Numbers are matched exactly, with no fallback by StartRange. So 0x00010000
				// itself, which no General field uses, returns null, while XMLUnit_Short registers
				// its base 0x00300000 as a code of its own.
				if (s_ErrorCodes.ContainsKey(_ErrorID))
				{
					// Returns the shared instance, not a new one, so callers can compare the
					// result with the named static field by reference.
					return s_ErrorCodes[_ErrorID];
				}
			}
			catch( Exception e )
			{
				// Any exception here, including one thrown while EnsureAllCodesRegistered runs the
				// nested class initializers, is logged and turned into a null result instead of
				// reaching the caller.
				Log.CLog.Log.AddException(85, e);
			}

			// Reached both for an unknown number and after a logged exception. The return value
			// alone does not tell the caller which of the two happened.
			return null;
		}

        #region ERROR CODES

        #region GENERAL


        /// <summary>
        /// These errors codes are shared by all modules
        /// </summary>
        public class General
        {
            /// <summary>
            /// Static fields are initialized in textual order, so StartRange must stay above the
            /// codes that read it. If it were moved below them, it would still be 0 when they ran,
            /// and LicenceExpired would register as 0x0001 instead of 0x00010001. This is why each
            /// nested class declares its StartRange first.
            /// </summary>
            internal static readonly int StartRange = 0x00010000;
            /// <summary>
            /// Registers as 0x00010002 (65538) at Task level, with task bar and log file but no
            /// popup. Through the five-argument constructor it also gets WithOSD false,
            /// BroadCastError false and CanRetry true.
            /// </summary>
            public static readonly ErrorCode XTManagedBySynchroDB = new ErrorCode(ErrorCode.General.StartRange + 0x0002, RenlaNix.UserMessageType.Task, true, false, true);
            /// <summary>
            /// Registers as 0x00010003 with the same three flags as the code before it, but at
            /// Error level. Level and flags are set separately for each code.
            /// </summary>
            public static readonly ErrorCode XTNotManageableBySynchroDB = new ErrorCode(ErrorCode.General.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00010004 at Warning level, again with task bar and log file and no
            /// popup.
            /// </summary>
            public static readonly ErrorCode XTNotYetManagedBySynchroDB = new ErrorCode(ErrorCode.General.StartRange + 0x0004, RenlaNix.UserMessageType.Warning, true, false, true);

            /// <summary>
            /// This error is similar to ClipCreated with stand alone MsgBox
            /// This can be internaly managed by non IP Module
            /// </summary>
            public static readonly ErrorCode ClipCreatedUserMessage = new ErrorCode(ErrorCode.General.StartRange + 0x0005, RenlaNix.UserMessageType.Task, true, false, true);

            /// <summary>
            /// This error is similar to ClipCreatedUserMessage without stand alone MsgBox
            /// This is managed by IPCLipManager in a centralized way
            /// </summary>
            public static readonly ErrorCode ClipCreated = new ErrorCode(ErrorCode.General.StartRange + 0x0006, RenlaNix.UserMessageType.Task, false, false, false);

            /// <summary>
            /// This error is similar to ClipMoved with stand alone MsgBox
            /// This can be internaly managed by non IP Module
			/// </summary>
			public static readonly ErrorCode ClipMovedUserMessage = new ErrorCode(ErrorCode.General.StartRange + 0x0007, RenlaNix.UserMessageType.Task, true, false, true);

            /// <summary>
            /// This error is similar to ClipMovedUserMessage without stand alone MsgBox
            /// This is managed by IPCLipManager in a centralized way
            /// </summary>
            public static readonly ErrorCode ClipMoved = new ErrorCode(ErrorCode.General.StartRange + 0x0008, RenlaNix.UserMessageType.Task, false, false, false);

            /// <summary>
            /// This error is similar to ClipDuplicated without stand alone MsgBox
            /// This can be internaly managed by non IP Module
            /// </summary>
            public static readonly ErrorCode ClipDuplicatedUserMessage = new ErrorCode(ErrorCode.General.StartRange + 0x0009, RenlaNix.UserMessageType.Task, true, false, true);

            /// <summary>
            /// This error is similar to ClipDuplicatedUserMessage with stand alone MsgBox
            /// This is managed by IPCLipManager in a centralized way
            /// </summary>
            public static readonly ErrorCode ClipDuplicated = new ErrorCode(ErrorCode.General.StartRange + 0x0010, RenlaNix.UserMessageType.Task, false, false, false);

            /// <summary>
            /// This error is similar to ClipDeleted without stand alone MsgBox
            /// This can be internaly managed by non IP Module
            /// </summary>
            public static readonly ErrorCode ClipDeletedUserMessage = new ErrorCode(ErrorCode.General.StartRange + 0x0011, RenlaNix.UserMessageType.Task, true, false, true);

            /// <summary>
            /// This error is similar to ClipDeletedUserMessage with stand alone MsgBox
            /// This is managed by IPCLipManager in a centralized way
            /// </summary>
            public static readonly ErrorCode ClipDeleted = new ErrorCode(ErrorCode.General.StartRange + 0x0012, RenlaNix.UserMessageType.Task, false, false, false);

            /// <summary>
            /// This error is similar to AllClipDeleted without stand alone MsgBox
            /// This can be internaly managed by non IP Module
            /// </summary>
			public static readonly ErrorCode AllClipDeletedUserMessage = new ErrorCode(ErrorCode.General.StartRange + 0x0013, RenlaNix.UserMessageType.Task, true, false, true);

            /// <summary>
            /// This error is similar to AllClipDeletedUserMessage with stand alone MsgBox
            /// This is managed by IPCLipManager in a centralized way
            /// </summary>
			public static readonly ErrorCode AllClipDeleted = new ErrorCode(ErrorCode.General.StartRange + 0x0014, RenlaNix.UserMessageType.Task, false, false, false);


			/// <summary>
			/// Registers as 0x00010001 even though it is declared after the 0x0002 to 0x0014 codes.
			/// Declaration order does not affect lookup, because the dictionary is keyed by number.
			/// All three flags are true, so it goes to the task bar, a popup and the log file.
			/// </summary>
			public static readonly ErrorCode LicenceExpired = new ErrorCode(ErrorCode.General.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00010100 (65792) and opens a series that runs to 0x0115. Like most
            /// groups here, the series goes from 0x0109 straight to 0x0110, so 0x0001010A to
            /// 0x0001010F are not registered, and looking them up returns null.
            /// </summary>
            public static readonly ErrorCode InvalidLicence = new ErrorCode(ErrorCode.General.StartRange + 0x0100, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00010101 with popup and log file but no task bar. Most codes in the
            /// 0x01xx and 0x02xx series of General use this pattern.
            /// </summary>
            public static readonly ErrorCode LoadClipDenied = new ErrorCode(ErrorCode.General.StartRange + 0x0101, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010102 with popup and log file only, the same flags as 0x0101.
            /// </summary>
            public static readonly ErrorCode ClosingPortUsed = new ErrorCode(ErrorCode.General.StartRange + 0x0102, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010103 with task bar and log file instead of a popup, unlike its
            /// popup neighbours 0x0102 and 0x0105.
            /// </summary>
            public static readonly ErrorCode ClipCannotBePublished = new ErrorCode(ErrorCode.General.StartRange + 0x0103, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00010104 with the same task bar and log file pattern as 0x0103.
            /// </summary>
            public static readonly ErrorCode PlaylistCannotBePublished = new ErrorCode(ErrorCode.General.StartRange + 0x0104, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00010105 with popup and log file. The codes from 0x0105 to 0x0109 all
            /// use this pattern at Error level.
            /// </summary>
            public static readonly ErrorCode DbServerNotConnected = new ErrorCode(ErrorCode.General.StartRange + 0x0105, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DbNotConnected = new ErrorCode(ErrorCode.General.StartRange + 0x0106, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010107 with popup and log file.
            /// </summary>
            public static readonly ErrorCode DbBadVersion = new ErrorCode(ErrorCode.General.StartRange + 0x0107, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DbBadParam = new ErrorCode(ErrorCode.General.StartRange + 0x0108, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010109, the last number before the series continues at 0x0110.
            /// </summary>
            public static readonly ErrorCode InvalidLoginPassword = new ErrorCode(ErrorCode.General.StartRange + 0x0109, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010110 (65808) at Task level, yet it still sets popup and log file.
            /// Level does not control which outputs a code requests.
            /// </summary>
            public static readonly ErrorCode PublishMultiSameGroups = new ErrorCode(ErrorCode.General.StartRange + 0x0110, RenlaNix.UserMessageType.Task, false, true, true);
            public static readonly ErrorCode OldPasswordIncorrect = new ErrorCode(ErrorCode.General.StartRange + 0x0111, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010112 with popup and log file.
            /// </summary>
            public static readonly ErrorCode NewPasswordEmpty = new ErrorCode(ErrorCode.General.StartRange + 0x0112, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode NewPasswordInvalid = new ErrorCode(ErrorCode.General.StartRange + 0x0113, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010114 with task bar and log file, the same pattern as 0x0103 and
            /// 0x0104 rather than its popup neighbours.
            /// </summary>
            public static readonly ErrorCode TimelineCannotBePublished = new ErrorCode(ErrorCode.General.StartRange + 0x0114, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00010115, the highest number in the 0x01xx series.
            /// </summary>
            public static readonly ErrorCode DbExpiredLicence = new ErrorCode(ErrorCode.General.StartRange + 0x0115, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010201 and opens the 0x02xx series, which runs to 0x0225 and skips
            /// 0x020A to 0x020F.
            /// </summary>
            public static readonly ErrorCode ConfFileNotFound = new ErrorCode(ErrorCode.General.StartRange + 0x0201, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode NotAllowedSaveLayout = new ErrorCode(ErrorCode.General.StartRange + 0x0202, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LoggingManagerForAdmin = new ErrorCode(ErrorCode.General.StartRange + 0x0203, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode RecreateThumbnailsForAdmin = new ErrorCode(ErrorCode.General.StartRange + 0x0204, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010205 at Task level with popup and log file.
            /// </summary>
            public static readonly ErrorCode CurrentVersion = new ErrorCode(ErrorCode.General.StartRange + 0x0205, RenlaNix.UserMessageType.Task, false, true, true);
            /// <summary>
            /// Registers as 0x00010206. It and the five codes after it, up to 0x0211, share
            /// identical flags, so they differ only by number.
            /// </summary>
            public static readonly ErrorCode CodeExpiration = new ErrorCode(ErrorCode.General.StartRange + 0x0206, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CodesExpiration = new ErrorCode(ErrorCode.General.StartRange + 0x0207, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CodeExpiration24H = new ErrorCode(ErrorCode.General.StartRange + 0x0208, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010209, the last number before the jump to 0x0210.
            /// </summary>
            public static readonly ErrorCode CodesExpiration24H = new ErrorCode(ErrorCode.General.StartRange + 0x0209, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010210 (65552 + 512 = 66064), right after 0x0209 in declaration
            /// order.
            /// </summary>
            public static readonly ErrorCode CodeExpiration15D = new ErrorCode(ErrorCode.General.StartRange + 0x0210, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CodesExpiration15D = new ErrorCode(ErrorCode.General.StartRange + 0x0211, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010212 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantActivateKWGrid = new ErrorCode(ErrorCode.General.StartRange + 0x0212, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode RoutingNotInstalled = new ErrorCode(ErrorCode.General.StartRange + 0x0213, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode SynchroDBNotInstalled = new ErrorCode(ErrorCode.General.StartRange + 0x0214, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00010215. The codes from 0x0216 to 0x0222 that follow use the same
            /// popup and log file pattern.
            /// </summary>
            public static readonly ErrorCode InstanceAlreadyRunning = new ErrorCode(ErrorCode.General.StartRange + 0x0215, RenlaNix.UserMessageType.Error, false, true, true);
            
            /// <summary>
            /// User doesn't have the right to update a layout
            /// </summary>
            public static readonly ErrorCode NotAllowedUpdateLayout = new ErrorCode(ErrorCode.General.StartRange + 0x0216, RenlaNix.UserMessageType.Error, false, true, true);

            /// <summary>
            /// User doesn't have the right to publish a layout
            /// </summary>
            public static readonly ErrorCode NotAllowedPublishLayout = new ErrorCode(ErrorCode.General.StartRange + 0x0217, RenlaNix.UserMessageType.Error, false, true, true);
            
            /// <summary>
            /// This error is raised when a layout has not been saved due to Database problems.
            /// </summary>
            public static readonly ErrorCode CantDeleteLayout = new ErrorCode(ErrorCode.General.StartRange + 0x0218, RenlaNix.UserMessageType.Error, false, true, true);
            
            /// <summary>
            /// User can not delete a logsheet profile.
            /// </summary>
            public static readonly ErrorCode CantDeleteLogProf = new ErrorCode(ErrorCode.General.StartRange + 0x0219, RenlaNix.UserMessageType.Error, false, true, true);
			
			/// <summary>
            /// User can not delete a logsheet profile - it is used by Asset Manager.
            /// </summary>
            public static readonly ErrorCode CantDeleteLogProfStillUsed = new ErrorCode(ErrorCode.General.StartRange + 0x0220, RenlaNix.UserMessageType.Error, false, true, true);
			
			/// <summary>
            /// Error in the database.
            /// </summary>
            public static readonly ErrorCode CantDeleteLogProfDbError = new ErrorCode(ErrorCode.General.StartRange + 0x0221, RenlaNix.UserMessageType.Error, false, true, true);
   
            /// <summary>
            /// No AVSP connection.
            /// </summary>
            public static readonly ErrorCode NoAVSPConnection = new ErrorCode(ErrorCode.General.StartRange + 0x0222, RenlaNix.UserMessageType.Error, false, true, true);
   
            /// <summary>
            /// This error is only for display - must not be broadcasted
            /// </summary>
            public static readonly ErrorCode ActionNotAllowedOnThisKindOfAssetType = new ErrorCode(ErrorCode.General.StartRange + 0x0223, RenlaNix.UserMessageType.Error, true, false, false);

			/// <summary>
			/// Registers as 0x00010224 with task bar only. Neither popup nor log file is set, the
			/// same as 0x0223 just before it.
			/// </summary>
			public static readonly ErrorCode NotAllowed = new ErrorCode(ErrorCode.General.StartRange + 0x0224, RenlaNix.UserMessageType.Error, true, false, false);

            /// <summary>
            /// Try to login in Thin Client Mode when XT's LSM#=0
            /// </summary>
            public static readonly ErrorCode NoThinClient = new ErrorCode(ErrorCode.General.StartRange + 0x0225, RenlaNix.UserMessageType.Task, true, false, true);

            /// <summary>
            /// Registers as 0x00010301 and opens the last General series, 0x0301 to 0x0305, in
            /// which every code uses task bar and log file at Error level.
            /// </summary>
            public static readonly ErrorCode CommandTimedOut = new ErrorCode(ErrorCode.General.StartRange + 0x0301, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CommandQueueAborted = new ErrorCode(ErrorCode.General.StartRange + 0x0302, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00010303 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode NotAllowedToWriteOnNearLine = new ErrorCode(ErrorCode.General.StartRange + 0x0303, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode AssetCoherenceBreak = new ErrorCode(ErrorCode.General.StartRange + 0x0304, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00010305, the highest number in General.
            /// </summary>
            public static readonly ErrorCode NotAllowedToWriteInDirectory = new ErrorCode(ErrorCode.General.StartRange + 0x0305, RenlaNix.UserMessageType.Error, true, false, true);
        }  
        #endregion

        #region IP CLUP MANAGER

        /// <summary>
        /// Holds codes from 0x00020001 to 0x00020092. Most set task bar and log file without a
        /// popup. The entries from offset 0x0079 to 0x0088 set none of the three, and 0x0076 and
        /// 0x0078 use popup and log file instead.
        /// </summary>
        public class IPClipManager
        {
            /// <summary>
            /// 0x00020000 is 131072. Every field in this class adds a small offset to it, so all
            /// its numbers fall between 0x00020001 and 0x00020092.
            /// </summary>
            internal static readonly int StartRange = 0x00020000;
            /// <summary>
            /// Registers as 0x00020001 (131073) with task bar and log file at Error level.
            /// </summary>
            public static readonly ErrorCode MakeClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode EditClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CopyClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020005 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode DeleteClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode HiLoAssociationRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020007. The next declared field uses 0x0090, so declaration order
            /// and numeric order part ways here.
            /// </summary>
            public static readonly ErrorCode UpdateClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020090 although it is declared between 0x0007 and 0x0008.
            /// Numerically it sits between ClipInsertedInPLOffline at 0x0089 and ClipInsertedInTL
            /// at 0x0091, so 0x0089 to 0x0092 form an unbroken run.
            /// </summary>
            public static readonly ErrorCode UpdateClipNoRight = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0090, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020008, continuing the sequence that 0x0090 interrupted in
            /// declaration order.
            /// </summary>
            public static readonly ErrorCode CancelClipRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0008, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode HiLoDeleteRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0009, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020010 right after 0x0009, so 0x0002000A to 0x0002000F are not
            /// registered.
            /// </summary>
            public static readonly ErrorCode DeleteAllClipsRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0010, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020011. The codes from 0x0011 to 0x0015 share identical flags.
            /// </summary>
            public static readonly ErrorCode HiLoAssociationTimeout = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0011, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode HiLoAssociationRemoveCoupleBothTimeout = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0012, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode HiLoAssociationRemoveCoupleLOTimeout = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0013, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode HiLoAssociationRemoveCoupleHITimeout = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0014, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode HiLoAssociationRemoveCoupleAckError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0015, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020016 and opens five Duplicate entries, 0x0016 to 0x0020, with the
            /// same flags. Move entries at 0x0021 to 0x0025 and Make entries at 0x0026 to 0x0030
            /// follow.
            /// </summary>
            public static readonly ErrorCode DuplicateInternalError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0016, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode DuplicateIncorrectLsmUserNb = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0017, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode DuplicateIncorrectLsmID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0018, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020019. The next entry, DuplicateIncorrectTargetID, is 0x0020, so
            /// 0x001A to 0x001F are not registered.
            /// </summary>
            public static readonly ErrorCode DuplicateIncorrectCamera = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0019, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode DuplicateIncorrectTargetID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0020, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020021, the first of the five Move entries that mirror the
            /// Duplicate ones at 0x0016 to 0x0020.
            /// </summary>
            public static readonly ErrorCode MoveInternalError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0021, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveIncorrectLsmUserNb = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0022, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveIncorrectLsmID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0023, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveIncorrectCamera = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0024, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveIncorrectTargetID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0025, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020026, the first of the Make entries that run to 0x0030.
            /// </summary>
            public static readonly ErrorCode MakeInternalError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0026, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeIncorrectLsmUserNb = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0027, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeIncorrectLsmID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0028, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeIncorrectCamera = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0029, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020030, right after 0x0029, so 0x0002002A to 0x0002002F are not
            /// registered.
            /// </summary>
            public static readonly ErrorCode MakeIncorrectKeyword = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0030, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020031 and opens the Update entries, which run to 0x0040.
            /// </summary>
            public static readonly ErrorCode UpdateInternalError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0031, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateInEqualsOut = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0032, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateInOutsideLimits = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0033, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateDurationOverLimits = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0034, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020035 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode UpdateOutEqualsIn = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0035, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateOutOutsideLimits = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0036, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateCantMoveToOtherXT = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0037, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateIncorrectLsmID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0038, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateIncorrectCamera = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0039, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020040, right after 0x0039.
            /// </summary>
            public static readonly ErrorCode UpdateIncorrectKeyword = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0040, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode ClipInsertedInPL = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0041, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020042 and opens four blocks of eight with the same operations in
			/// the same order: Copy, Make, Move, Update, CancelOperation, DelClip, DelAllClips and
			/// ClipOperation. The SynchoError block is 0x0042 to 0x0049, XTError 0x0050 to 0x0057,
			/// XTRefused 0x0058 to 0x0065 and XTUnknown 0x0066 to 0x0073.
			/// </summary>
			public static readonly ErrorCode CopyClipSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0042, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode MakeClipSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0043, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveClipSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0044, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode UpdateClipSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0045, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020046, the CancelOperation entry of the SynchoError block, which
			/// ends at 0x0049.
			/// </summary>
			public static readonly ErrorCode CancelOperationSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0046, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelClipSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0047, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelAllClipsSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0048, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode ClipOperationSynchoError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0049, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020050, the Copy entry that starts the XTError block; 0x0002004A to
			/// 0x0002004F are not registered.
			/// </summary>
			public static readonly ErrorCode CopyClipXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0050, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode MakeClipXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0051, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveClipXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0052, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode UpdateClipXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0053, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020054, the CancelOperation entry of the XTError block.
			/// </summary>
			public static readonly ErrorCode CancelOperationXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0054, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelClipXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0055, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelAllClipsXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0056, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode ClipOperationXTError = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0057, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020058, the Copy entry that starts the XTRefused block.
			/// </summary>
			public static readonly ErrorCode CopyClipXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0058, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020059. The next entry, MoveClipXTRefused, is 0x0060, so 0x0002005A
			/// to 0x0002005F fall between them and are not registered.
			/// </summary>
			public static readonly ErrorCode MakeClipXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0059, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020060, the Move entry of the XTRefused block.
            /// </summary>
            public static readonly ErrorCode MoveClipXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0060, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode UpdateClipXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0061, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CancelOperationXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0062, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelClipXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0063, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelAllClipsXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0064, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020065, the last entry of the XTRefused block.
			/// </summary>
			public static readonly ErrorCode ClipOperationXTRefused = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0065, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020066, the Copy entry that starts the XTUnknown block, which ends
			/// at 0x0073.
			/// </summary>
			public static readonly ErrorCode CopyClipXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0066, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode MakeClipXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0067, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MoveClipXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0068, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode UpdateClipXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0069, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020070, right after 0x0069.
			/// </summary>
			public static readonly ErrorCode CancelOperationXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0070, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelClipXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0071, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode DelAllClipsXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0072, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode ClipOperationXTUnknown = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0073, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020074, immediately after the XTUnknown block.
			/// </summary>
			public static readonly ErrorCode IPDPDecodingProblem = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0074, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020075 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode SynchroDBLostConnection = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0075, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00020076 with popup and log file but no task bar, unlike the task bar
			/// codes on either side of it.
			/// </summary>
			public static readonly ErrorCode StatusSelectOperation = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0076, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00020077 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode MakeLimitationReached = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0077, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020078, and like 0x0076 uses popup and log file.
            /// </summary>
            public static readonly ErrorCode ClipProfileDeleted = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0078, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00020079 and opens the run up to 0x0088 that passes false for all
            /// three flags. Through the five-argument constructor, OSD and broadcast are false too,
            /// so these codes keep only their Error level and CanRetry true.
            /// </summary>
            public static readonly ErrorCode LsmNotManagedBySynchro = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0079, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management for this precise case
            public static readonly ErrorCode NoLsmID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0080, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            public static readonly ErrorCode OperationAlreadyPending = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0081, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            /// <summary>
            /// Registers as 0x00020082 and, like the rest of this run, passes false for all three
            /// flags.
            /// </summary>
            public static readonly ErrorCode BornesIn_OutIncorrect = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0082, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            public static readonly ErrorCode ClipDurationTooLong = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0083, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            public static readonly ErrorCode CannotTrimProtectMedia = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0084, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            /// <summary>
            /// Registers as 0x00020085 with no display or log flag set.
            /// </summary>
            public static readonly ErrorCode BadClipID = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0085, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            public static readonly ErrorCode ClipIDNotFound = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0086, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            public static readonly ErrorCode CancelledByUser = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0087, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
            /// <summary>
            /// Registers as 0x00020088, the last code with no flags. The codes at 0x0089 and after
            /// return to task bar and log file.
            /// </summary>
            public static readonly ErrorCode BadParam = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0088, RenlaNix.UserMessageType.Error, false, false, false); //no need for centralized error management on this tiny error case
			/// <summary>
			/// Registers as 0x00020089. Together with 0x0090 declared earlier and 0x0091 and 0x0092
			/// declared after, it closes the numeric run.
			/// </summary>
			public static readonly ErrorCode ClipInsertedInPLOffline = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0089, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode ClipInsertedInTL = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0091, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00020092, the highest number in IPClipManager.
            /// </summary>
            public static readonly ErrorCode DelClipInPL = new ErrorCode(ErrorCode.IPClipManager.StartRange + 0x0092, RenlaNix.UserMessageType.Error, true, false, true);
        }

        #endregion IP CLUP MANAGER

        #region CONTROL PANEL

        /// <summary>
        /// Holds codes from 0x00030001 to 0x00030023. The first two set task bar and log file. All
        /// the others set popup and log file, at either Error or Warning level.
        /// </summary>
        public class ControlPanel
        {
            /// <summary>
            /// 0x00030000 is 196608. Offsets in this class go from 0x0001 to 0x0023 and skip 0x000A
            /// to 0x000F and 0x001A to 0x001F.
            /// </summary>
            internal static readonly int StartRange = 0x00030000;
            /// <summary>
            /// Registers as 0x00030001 (196609) with task bar and log file.
            /// </summary>
            public static readonly ErrorCode CantModifyClip = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00030002, the last ControlPanel code that uses the task bar.
            /// </summary>
            public static readonly ErrorCode CantCreateClipNoInOut = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00030003. Logging also declares a ChannelAlreadyOpened, at
            /// 0x00040032. The two are separate instances told apart by their nested class and
            /// their number, so both register.
            /// </summary>
            public static readonly ErrorCode ChannelAlreadyOpened = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadDistantPL = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0004, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadOfflinePL = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0005, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadEmptyPL = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0006, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00030007 at Warning level. Logging.InvalidLsmIDFormat is a separate
            /// instance at 0x00040005 with Error level and all three flags.
            /// </summary>
            public static readonly ErrorCode InvalidLsmIDFormat = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0007, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00030008 at Warning level. Logging's field with the same name is
            /// 0x00040006.
            /// </summary>
            public static readonly ErrorCode CantLoadClipNoClipWithLsmID = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0008, RenlaNix.UserMessageType.Warning, false, true, true);
            public static readonly ErrorCode CantLoadClipNoClipWithName = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0009, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00030010 right after 0x0009, so 0x0003000A to 0x0003000F are not
            /// registered.
            /// </summary>
            public static readonly ErrorCode PreloadBeforeCueIn = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0010, RenlaNix.UserMessageType.Warning, false, true, true);
            public static readonly ErrorCode PreloadBeforeCueOut = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0011, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00030012 at Warning level with popup and log file.
            /// </summary>
            public static readonly ErrorCode AVMatNotAvailable = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0012, RenlaNix.UserMessageType.Warning, false, true, true);
            public static readonly ErrorCode UpdateOutLowerIn = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0013, RenlaNix.UserMessageType.Warning, false, true, true);
            public static readonly ErrorCode UpdateOutLowerLimit = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0014, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00030015. The next code, 0x0016, returns to Error level.
            /// </summary>
            public static readonly ErrorCode UpdateInLowerLimit = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0015, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00030016 at Error level. Codes 0x0016 to 0x0021 are all Error level.
            /// </summary>
            public static readonly ErrorCode CantLoadDistantTimeline = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0016, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadOfflineTimeline = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0017, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadTimelineOnGangedChannel = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0018, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode NoAssociatedPlayerForTimeline = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0019, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00030020, right after 0x0019.
            /// </summary>
            public static readonly ErrorCode AssociatedPlayerGangedForTimeline = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0020, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode AssociatedPlayerLockedForTimeline = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0021, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00030022 at Warning level.
            /// </summary>
            public static readonly ErrorCode CantLoadClipNoClipWithVarID = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0022, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00030023, the highest number in ControlPanel.
            /// </summary>
            public static readonly ErrorCode CantLoadClipNoClipWithUmID = new ErrorCode(ErrorCode.ControlPanel.StartRange + 0x0023, RenlaNix.UserMessageType.Warning, false, true, true);
        }

        #endregion CONTROL PANEL
        
        #region LOGGING

        /// <summary>
        /// Holds codes from 0x00040001 to 0x00040045. Most set task bar, popup and log file
        /// together. The 0x0040 to 0x0045 entries drop the popup, and 0x0020 and 0x0021 set task
        /// bar only.
        /// </summary>
        public class Logging
        {
            /// <summary>
            /// 0x00040000 is 262144. Offsets run from 0x0001 to 0x0034, then jump to 0x0040, so
            /// 0x00040035 to 0x0004003F are not registered.
            /// </summary>
            internal static readonly int StartRange = 0x00040000;
			/// <summary>
			/// Registers as 0x00040001 (262145) with all three flags at Error level.
			/// </summary>
			public static readonly ErrorCode CantFindProtectMediaLimitTcError = new ErrorCode(ErrorCode.Logging.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantFindProtectMediaLimit = new ErrorCode(ErrorCode.Logging.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantCreateLinkToKW = new ErrorCode(ErrorCode.Logging.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, true, true);
			public static readonly ErrorCode NoPlayerAssociated = new ErrorCode(ErrorCode.Logging.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, true, true);
			/// <summary>
			/// Registers as 0x00040005 with all three flags. ControlPanel's field of the same name
			/// is 0x00030007 at Warning level.
			/// </summary>
			public static readonly ErrorCode InvalidLsmIDFormat = new ErrorCode(ErrorCode.Logging.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantLoadClipNoClipWithLsmID = new ErrorCode(ErrorCode.Logging.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantLoadClipInvalidQuery = new ErrorCode(ErrorCode.Logging.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode BadFileNameChooseAnother = new ErrorCode(ErrorCode.Logging.StartRange + 0x0008, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ProfileAndLogSheetNamesEqual = new ErrorCode(ErrorCode.Logging.StartRange + 0x0009, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040010 right after 0x0009. All three flags are set.
            /// </summary>
            public static readonly ErrorCode ProfileNotSaved = new ErrorCode(ErrorCode.Logging.StartRange + 0x0010, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040011 at Task level, yet still requests task bar, popup and log
            /// file.
            /// </summary>
            public static readonly ErrorCode ProfileSaved = new ErrorCode(ErrorCode.Logging.StartRange + 0x0011, RenlaNix.UserMessageType.Task, true, true, true);
            public static readonly ErrorCode ImportLogProfileError = new ErrorCode(ErrorCode.Logging.StartRange + 0x0012, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ImportLogProfileErrorProfileExist = new ErrorCode(ErrorCode.Logging.StartRange + 0x0013, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ImportLogProfileInvalidFile = new ErrorCode(ErrorCode.Logging.StartRange + 0x0014, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode FieldNameIsMandatory = new ErrorCode(ErrorCode.Logging.StartRange + 0x0015, RenlaNix.UserMessageType.Error, true, true, true);
			/// <summary>
			/// Registers as 0x00040016. VTR.ProfileExists is a separate instance at 0x00060012 and
			/// does not write to the log file.
			/// </summary>
			public static readonly ErrorCode ProfileExists = new ErrorCode(ErrorCode.Logging.StartRange + 0x0016, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode EventParentNoSelection = new ErrorCode(ErrorCode.Logging.StartRange + 0x0017, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode EventParentInvalidSelection = new ErrorCode(ErrorCode.Logging.StartRange + 0x0018, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantCreateParentDirectory = new ErrorCode(ErrorCode.Logging.StartRange + 0x0019, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040020 at Task level with task bar only. Together with 0x0021 these
            /// are the only Logging codes that are not logged.
            /// </summary>
            public static readonly ErrorCode ClipAssociationPMSuccess = new ErrorCode(ErrorCode.Logging.StartRange + 0x0020, RenlaNix.UserMessageType.Task, true, false, false);
            /// <summary>
            /// Registers as 0x00040021 with the same task bar only flags as 0x0020.
            /// </summary>
            public static readonly ErrorCode ClipAssociationPCSuccess = new ErrorCode(ErrorCode.Logging.StartRange + 0x0021, RenlaNix.UserMessageType.Task, true, false, false);
            /// <summary>
            /// Registers as 0x00040022 and returns to all three flags at Error level.
            /// </summary>
            public static readonly ErrorCode ClipAssociationFailedRecorderError = new ErrorCode(ErrorCode.Logging.StartRange + 0x0022, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ClipAssociationFailedEventClipError = new ErrorCode(ErrorCode.Logging.StartRange + 0x0023, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ClipAssociationFailedAlreadyAssociated = new ErrorCode(ErrorCode.Logging.StartRange + 0x0024, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ClipAssociationFailedPMAlreadyExists = new ErrorCode(ErrorCode.Logging.StartRange + 0x0025, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode ClipAssociationFailedEventClipDeleteError = new ErrorCode(ErrorCode.Logging.StartRange + 0x0026, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040027 at Warning level with task bar and log file but no popup.
            /// </summary>
            public static readonly ErrorCode RecorderNotResponding = new ErrorCode(ErrorCode.Logging.StartRange + 0x0027, RenlaNix.UserMessageType.Warning, true, false, true);
            /// <summary>
            /// Registers as 0x00040028 with the same Warning level and flags as 0x0027.
            /// </summary>
            public static readonly ErrorCode RecorderResponding = new ErrorCode(ErrorCode.Logging.StartRange + 0x0028, RenlaNix.UserMessageType.Warning, true, false, true);
			/// <summary>
			/// Registers as 0x00040029 with all three flags.
			/// </summary>
			public static readonly ErrorCode NoRecorderAvailable = new ErrorCode(ErrorCode.Logging.StartRange + 0x0029, RenlaNix.UserMessageType.Error, true, true, true);
			/// <summary>
			/// Registers as 0x00040030, right after 0x0029.
			/// </summary>
			public static readonly ErrorCode CantCreateRecorderLink = new ErrorCode(ErrorCode.Logging.StartRange + 0x0030, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantCreateKeywordLink = new ErrorCode(ErrorCode.Logging.StartRange + 0x0031, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040032. It is distinct from ControlPanel.ChannelAlreadyOpened at
            /// 0x00030003, which has no task bar flag.
            /// </summary>
            public static readonly ErrorCode ChannelAlreadyOpened = new ErrorCode(ErrorCode.Logging.StartRange + 0x0032, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CantCreateAutomaticKeyword = new ErrorCode(ErrorCode.Logging.StartRange + 0x0033, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040034. The next declared entry is 0x0040.
            /// </summary>
            public static readonly ErrorCode NoLogsheetSelected = new ErrorCode(ErrorCode.Logging.StartRange + 0x0034, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00040040 at Task level with task bar and log file and no popup. The
            /// entries up to 0x0045 share this no-popup pattern.
            /// </summary>
            public static readonly ErrorCode PMAdded = new ErrorCode(ErrorCode.Logging.StartRange + 0x0040, RenlaNix.UserMessageType.Task, true, false, true);
            public static readonly ErrorCode PMAddFailed = new ErrorCode(ErrorCode.Logging.StartRange + 0x0041, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode RecorderAdded = new ErrorCode(ErrorCode.Logging.StartRange + 0x0042, RenlaNix.UserMessageType.Task, true, false, true);
            /// <summary>
            /// Registers as 0x00040043 at Task level.
            /// </summary>
            public static readonly ErrorCode RecorderAlreadyExists = new ErrorCode(ErrorCode.Logging.StartRange + 0x0043, RenlaNix.UserMessageType.Task, true, false, true);
            public static readonly ErrorCode CouldNotSaveLog = new ErrorCode(ErrorCode.Logging.StartRange + 0x0044, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00040045, the highest number in Logging.
            /// </summary>
            public static readonly ErrorCode CouldNotSaveLogsheet = new ErrorCode(ErrorCode.Logging.StartRange + 0x0045, RenlaNix.UserMessageType.Error, true, false, true);
       }

        #endregion LOGGING
        
        #region PLAY REC STATE MACHINE

        /// <summary>
        /// Holds seven codes, 0x00050001 to 0x00050007, all at Error level with task bar only. None
        /// of them sets popup or log file.
        /// </summary>
        public class PlayRecStateMachine
        {
            /// <summary>
            /// 0x00050000 is 327680.
            /// </summary>
            internal static readonly int StartRange = 0x00050000;
            /// <summary>
            /// Registers as 0x00050001 (327681) with task bar only.
            /// </summary>
            public static readonly ErrorCode ChannelLocked = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, false, false);
            public static readonly ErrorCode CannotControlChannel = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, false, false);
			/// <summary>
			/// Registers as 0x00050003 with task bar only.
			/// </summary>
			public static readonly ErrorCode CannotViewClip = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, false, false);
			public static readonly ErrorCode CannotViewPlaylist = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, false, false);
            /// <summary>
            /// Registers as 0x00050005. TimeLine.TimelineLoaded is a separate instance at
            /// 0x00200002, and it also writes to the log file.
            /// </summary>
            public static readonly ErrorCode TimelineLoaded = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, false, false);
            /// <summary>
            /// Registers as 0x00050006 with task bar only.
            /// </summary>
            public static readonly ErrorCode CannotControlPgmPrvChannel = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, false, false);
            /// <summary>
            /// Registers as 0x00050007, the highest number in this class.
            /// </summary>
            public static readonly ErrorCode FailedToSendToXT = new ErrorCode(ErrorCode.PlayRecStateMachine.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, false, false);
        }

        #endregion PLAY REC STATE MACHINE

        #region VTR

        /// <summary>
        /// Holds codes from 0x00060001 to 0x00060021, and none of them sets the log file flag. The
        /// codes up to 0x0009 use task bar only, and most later codes add a popup.
        /// </summary>
        public class VTR
        {
            /// <summary>
            /// 0x00060000 is 393216. Offsets skip 0x000A to 0x000F and 0x001A to 0x001F.
            /// </summary>
            internal static readonly int StartRange = 0x00060000;
			/// <summary>
			/// Registers as 0x00060001 (393217) at Warning level with task bar only.
			/// </summary>
			public static readonly ErrorCode VtrAutoEditAborted = new ErrorCode(ErrorCode.VTR.StartRange + 0x0001, RenlaNix.UserMessageType.Warning, true, false, false);
			public static readonly ErrorCode VtrBatchDigitizeAborted = new ErrorCode(ErrorCode.VTR.StartRange + 0x0002, RenlaNix.UserMessageType.Warning, true, false, false);
			/// <summary>
			/// Registers as 0x00060003 at Task level with task bar only.
			/// </summary>
			public static readonly ErrorCode VtrClipCreated = new ErrorCode(ErrorCode.VTR.StartRange + 0x0003, RenlaNix.UserMessageType.Task, true, false, false);
			public static readonly ErrorCode VtrClipCreatedWithName = new ErrorCode(ErrorCode.VTR.StartRange + 0x0004, RenlaNix.UserMessageType.Task, true, false, false);
			public static readonly ErrorCode VtrAutoEditFinished = new ErrorCode(ErrorCode.VTR.StartRange + 0x0005, RenlaNix.UserMessageType.Warning, true, false, false);
			/// <summary>
			/// Registers as 0x00060006 at Error level with task bar only.
			/// </summary>
			public static readonly ErrorCode VtrMakeClipTimeout = new ErrorCode(ErrorCode.VTR.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, false, false);
			public static readonly ErrorCode VtrMakeClipFailed = new ErrorCode(ErrorCode.VTR.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, false, false);
			public static readonly ErrorCode VtrMakeClipError = new ErrorCode(ErrorCode.VTR.StartRange + 0x0008, RenlaNix.UserMessageType.Error, true, false, false);
            /// <summary>
            /// Registers as 0x00060009, the last VTR code without a popup.
            /// </summary>
            public static readonly ErrorCode VtrClipError = new ErrorCode(ErrorCode.VTR.StartRange + 0x0009, RenlaNix.UserMessageType.Error, true, false, false);
            /// <summary>
            /// Registers as 0x00060010 with popup only. It is the only VTR code without the task
            /// bar.
            /// </summary>
            public static readonly ErrorCode InvalidVtrSpeed = new ErrorCode(ErrorCode.VTR.StartRange + 0x0010, RenlaNix.UserMessageType.Error, false, true, false);
            /// <summary>
            /// Registers as 0x00060011 at Warning level with task bar and popup. The codes after it
            /// keep these two flags.
            /// </summary>
            public static readonly ErrorCode InconsistentVideoFormat = new ErrorCode(ErrorCode.VTR.StartRange + 0x0011, RenlaNix.UserMessageType.Warning, true, true, false);
            /// <summary>
            /// Registers as 0x00060012. Logging.ProfileExists at 0x00040016 is a different
            /// instance.
            /// </summary>
            public static readonly ErrorCode ProfileExists = new ErrorCode(ErrorCode.VTR.StartRange + 0x0012, RenlaNix.UserMessageType.Error, true, true, false);
            public static readonly ErrorCode ProfileNotSaved = new ErrorCode(ErrorCode.VTR.StartRange + 0x0013, RenlaNix.UserMessageType.Error, true, true, false);
            /// <summary>
            /// Registers as 0x00060014 at Task level with task bar and popup.
            /// </summary>
            public static readonly ErrorCode ProfileSaved = new ErrorCode(ErrorCode.VTR.StartRange + 0x0014, RenlaNix.UserMessageType.Task, true, true, false);
            public static readonly ErrorCode InvalidVtrNumber = new ErrorCode(ErrorCode.VTR.StartRange + 0x0015, RenlaNix.UserMessageType.Error, true, true, false);
            /// <summary>
            /// Registers as 0x00060016 at Warning level.
            /// </summary>
            public static readonly ErrorCode OnlyXT2 = new ErrorCode(ErrorCode.VTR.StartRange + 0x0016, RenlaNix.UserMessageType.Warning, true, true, false);
            public static readonly ErrorCode CantLoadBatchListInvalidVideoFormat = new ErrorCode(ErrorCode.VTR.StartRange + 0x0017, RenlaNix.UserMessageType.Error, true, true, false);
            public static readonly ErrorCode ImportBatchListFailed = new ErrorCode(ErrorCode.VTR.StartRange + 0x0018, RenlaNix.UserMessageType.Error, true, true, false);
            /// <summary>
            /// Registers as 0x00060019 at Task level.
            /// </summary>
            public static readonly ErrorCode ImportBatchListSucceeded = new ErrorCode(ErrorCode.VTR.StartRange + 0x0019, RenlaNix.UserMessageType.Task, true, true, false);
            /// <summary>
            /// Registers as 0x00060020, right after 0x0019.
            /// </summary>
            public static readonly ErrorCode ImportBatchListInvalidFile = new ErrorCode(ErrorCode.VTR.StartRange + 0x0020, RenlaNix.UserMessageType.Error, true, true, false);
            /// <summary>
            /// Registers as 0x00060021, the highest number in VTR.
            /// </summary>
            public static readonly ErrorCode ImportBatchListErrorInFile = new ErrorCode(ErrorCode.VTR.StartRange + 0x0021, RenlaNix.UserMessageType.Error, true, true, false);
         }

        #endregion VTR

        #region INGEST SCHEDULER

        /// <summary>
        /// Holds codes from 0x00070001 to 0x00070021. The codes up to 0x0011 mostly use popup and
        /// log file. From 0x0014 on, they use task bar and log file.
        /// </summary>
        public class IngestScheduler
        {
            /// <summary>
            /// 0x00070000 is 458752.
            /// </summary>
            internal static readonly int StartRange = 0x00070000;
            /// <summary>
            /// Registers as 0x00070001 (458753) with popup and log file.
            /// </summary>
            public static readonly ErrorCode InitSchedIncompleteDB = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode InitSchedUnkError = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00070003 at Warning level with popup and log file.
            /// </summary>
            public static readonly ErrorCode TryAgainChannelNotInit = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0003, RenlaNix.UserMessageType.Warning, false, true, true);
            public static readonly ErrorCode NotEnoughCapacity = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0004, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode ErrorWhileScheduling = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0005, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00070006 at Task level with none of the three flags.
            /// </summary>
            public static readonly ErrorCode ClipCreationScheduled = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0006, RenlaNix.UserMessageType.Task, false, false, false);
            public static readonly ErrorCode NotAuthorizedControlChannel = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0007, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00070008. ClientDB.ErrorText is a separate instance at 0x00120009.
            /// </summary>
            public static readonly ErrorCode ErrorText = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0008, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00070009 with task bar and log file rather than a popup.
			/// </summary>
			public static readonly ErrorCode CantInsertChannels = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0009, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00070010 right after 0x0009, so 0x0007000A to 0x0007000F are not
            /// registered.
            /// </summary>
            public static readonly ErrorCode LoadFatalError = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0010, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DisplayFatalError = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0011, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00070012 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode CantCreateClipsLonger = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0012, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00070013 with all three flags, the only code in this class that sets
            /// all of them.
            /// </summary>
            public static readonly ErrorCode GrowingInProgress = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0013, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode UpdateFailled = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0014, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode ClipNotYetStarted = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0015, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00070016. Like every code built with five arguments, its CanRetry
            /// starts as true.
            /// </summary>
            public static readonly ErrorCode MaxRetryAttemptToUpdate = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0016, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MaxRetryAttemptToCreate = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0017, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode ClipAlreadyFinished = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0018, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00070019 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode OperationPendingOnThisClip = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0019, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MinimumTimesAllowForUpdateTC = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0020, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00070021, the highest number in IngestScheduler.
            /// </summary>
            public static readonly ErrorCode CannotDeleteCategory = new ErrorCode(ErrorCode.IngestScheduler.StartRange + 0x0021, RenlaNix.UserMessageType.Error, true, false, true);
         }
        
        #endregion INGEST SCHEDULER

        #region X FILE MANAGER

        /// <summary>
        /// Holds codes from 0x00080001 to 0x00080035. Unlike most groups, the offsets keep counting
        /// through 0x000A to 0x000F and 0x001A to 0x001F. Offset 0x0030 is not used.
        /// </summary>
        public class XFileManager
        {
            /// <summary>
            /// 0x00080000 is 524288.
            /// </summary>
            internal static readonly int StartRange = 0x00080000;
            /// <summary>
            /// Registers as 0x00080001 (524289) with popup and log file. The first three codes use
            /// this pattern.
            /// </summary>
            public static readonly ErrorCode AliasAlreadyUsed = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode NoSelectionMade = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DeleteNonAdmin = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00080004 with task bar and log file. Most later codes use these two
			/// flags.
			/// </summary>
			public static readonly ErrorCode XFileNotAccessible = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode TargetNotAccessible = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode ClipAlreadyInQueue = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode PlaylistAlreadyInQueue = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080008, and unlike its neighbours it uses popup and log file.
            /// </summary>
            public static readonly ErrorCode QuotaReached = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0008, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode FallBackNotAccessible = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0009, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x0008000A. This group keeps the letter offsets that most other groups
            /// skip.
            /// </summary>
            public static readonly ErrorCode JobCancelledByUser = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x000A, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode JobCancelledByXFile = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x000B, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode XFileStreamError = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x000C, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode SourceFileNotAccessible = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x000D, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode NoFileToRestore = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x000E, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x0008000F. The next code, 0x0010, follows it directly in hex.
            /// </summary>
            public static readonly ErrorCode NoHiResClip = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x000F, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080010 with no gap after 0x000F.
            /// </summary>
            public static readonly ErrorCode NoLoResClip = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0010, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NoDefaultXMLUnit = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0011, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode TargetNotAccessibleLoRes = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0012, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080013 at Warning level. The codes at 0x0014 to 0x0017 that follow
            /// are also Warnings.
            /// </summary>
            public static readonly ErrorCode XMLUnitNotAlive = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0013, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode XMLUnitDirectoryEmpty = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0014, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode XMLUnitDirectoryInvalid = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0015, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode XMLUnitDirectoryNotWritable = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0016, RenlaNix.UserMessageType.Warning, true, false, true);
            /// <summary>
            /// Registers as 0x00080017 at Warning level.
            /// </summary>
            public static readonly ErrorCode XTDoesNotHaveIP = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0017, RenlaNix.UserMessageType.Warning, true, false, true);
            /// <summary>
            /// Registers as 0x00080018 at Error level with task bar and log file.
            /// </summary>
            public static readonly ErrorCode XTDoesNotRespondToPingOnINet1 = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0018, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode XTDoesNotRespondToPingOnINet2 = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0019, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x0008001A at Warning level.
            /// </summary>
            public static readonly ErrorCode XMLUnitNotInTheSamePhysicalNetworkThanXT = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x001A, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode NoValidXMLUnitFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x001B, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x0008001C with task bar and log file.
            /// </summary>
            public static readonly ErrorCode InternalError = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x001C, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateFailledOnXStream = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x001D, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeStreamClipToCreateNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x001E, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeStreamAssetNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x001F, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080020 right after 0x001F.
            /// </summary>
            public static readonly ErrorCode MakeStreamMediaNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0020, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeStreamSourceNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0021, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeStreamXTNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0022, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateStreamClipNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0023, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateStreamGettingJob = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0024, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode MakeStreamXMLUnitNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0025, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode UpdateStreamXMLUnitNotFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0026, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080027 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode ClipAlreadyOnXNnet = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0027, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NoValidXMLUnitFallbackFound = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0028, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode XMLUnitFallbackNotAccessible = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0029, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x0008002A with task bar and log file.
            /// </summary>
            public static readonly ErrorCode XMLUnitNotAccessible = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x002A, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CanNotBackupTrain = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x002B, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NotMasterAssetItemForThisMediaItem = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x002C, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CanNotSendPublishedClip= new ErrorCode(ErrorCode.XFileManager.StartRange + 0x002D, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode ClipHiButTargetLo = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x002E, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x0008002F. The next declared code is 0x0031, so 0x00080030 is not
            /// registered, and looking it up returns null.
            /// </summary>
            public static readonly ErrorCode ClipLoButTargetHi = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x002F, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080031, the first number after the missing 0x0030.
            /// </summary>
            public static readonly ErrorCode NoDefaultXTDefined = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0031, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NoDefaultNearlineDefined = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0032, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00080033 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode SelectionNoHiResClip = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0033, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode SelectionNoLoResClip = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0034, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00080035 at Warning level, the highest number in XFileManager.
			/// </summary>
			public static readonly ErrorCode XMLUnitNotAccessibleTryFallback = new ErrorCode(ErrorCode.XFileManager.StartRange + 0x0035, RenlaNix.UserMessageType.Warning, true, false, true);
        }

        #endregion X FILE MANAGER

        #region KEYWORD OPERATIONS

        /// <summary>
        /// Holds codes from 0x00090001 to 0x00090037. All of them use popup and log file except the
        /// first, which writes to the log file only.
        /// </summary>
        public class KeywordOperations
        {
            /// <summary>
            /// 0x00090000 is 589824. The next group base is 0x00100000, not 0x000A0000.
            /// </summary>
            internal static readonly int StartRange = 0x00090000;
            /// <summary>
            /// Registers as 0x00090001 (589825) with log file only: neither task bar nor popup.
            /// </summary>
            public static readonly ErrorCode CantConnectDB = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, false, true);
            /// <summary>
            /// Registers as 0x00090002 with popup and log file. Every later code in this class uses
            /// the same pattern.
            /// </summary>
            public static readonly ErrorCode RenameCancelled = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DelUnusedFailed = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode ExportFailed = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0004, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode InvalidRefresh = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0005, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00090006 with popup and log file.
			/// </summary>
			public static readonly ErrorCode KWBelongDico = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0006, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode DeleteKWFailed = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0007, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode AddNoRight = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0008, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode InvalidKWListType = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0009, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090010 right after 0x0009.
            /// </summary>
            public static readonly ErrorCode CreateKWGridWrongRights = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0010, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DeleteDictWrongRights = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0011, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090012 with popup and log file.
            /// </summary>
            public static readonly ErrorCode DictKeywordAlreadyExists = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0012, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantDeleteDictItem = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0013, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantDeleteDictItems = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0014, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantDeleteDictItemMS = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0015, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantDeleteDictItemsMS = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0016, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantExportDictBadFile = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0017, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090018 at Task level, still with popup and log file.
            /// </summary>
            public static readonly ErrorCode DictExported = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0018, RenlaNix.UserMessageType.Task, false, true, true);
            /// <summary>
            /// Registers as 0x00090019 at Task level.
            /// </summary>
            public static readonly ErrorCode DictImported = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0019, RenlaNix.UserMessageType.Task, false, true, true);
            /// <summary>
            /// Registers as 0x00090020 and returns to Error level.
            /// </summary>
            public static readonly ErrorCode CantImportDictBadFile = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0020, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantImportDictBadFormat = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0021, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode RenameKWGridWrongRights = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0022, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode ExportKWGridWrongRights = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0023, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode PublishKWGridWrongRights = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0024, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LoadKWInEditMode = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0025, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090026 with popup and log file.
            /// </summary>
            public static readonly ErrorCode GridEditedBy = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0026, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode KWGridWithTooManyTabs = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0027, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode KWGridInvalidFormat = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0028, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode DropOnlyInEditMode = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0029, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090030, right after 0x0029.
            /// </summary>
            public static readonly ErrorCode CantLoadCreatedDictionary = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0030, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadUpdatedDictionary = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0031, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadDictionary = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0032, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantCreateDictionary = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0033, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantUpdateDictionary = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0034, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090035 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantUpdateDictionaryEditedBy = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0035, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantDeleteDictionary = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0036, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00090037, the highest number in KeywordOperations.
            /// </summary>
            public static readonly ErrorCode CantInsertKWWrongRights = new ErrorCode(ErrorCode.KeywordOperations.StartRange + 0x0037, RenlaNix.UserMessageType.Error, false, true, true);
        }

        #endregion KEYWORD OPERATIONS

        #region PLAYLIST

        /// <summary>
        /// Holds codes from 0x00100001 to 0x00100128, the largest span among the named groups. It
        /// mixes task-bar entries, popup entries, log-only Warnings and entries without a log file.
        /// </summary>
        public class Playlist
        {
            /// <summary>
            /// 0x00100000 is 1048576. It comes after KeywordOperations' 0x00090000, so the bases
            /// 0x000A0000 to 0x000F0000 are not used.
            /// </summary>
            internal static readonly int StartRange = 0x00100000;
            /// <summary>
            /// Registers as 0x00100001 (1048577) with task bar and log file. Codes up to 0x0008 use
            /// this pattern.
            /// </summary>
            public static readonly ErrorCode CantDelPLItemBecauseLoaded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100002 at Warning level with task bar and log file.
            /// </summary>
            public static readonly ErrorCode CantLoadPLBecauseCantViewPB = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0002, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode CantLoadPLBecauseCantControlChannel = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0003, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode CantLoadPLBecauseChannelLocked = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0004, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode CantLoadPLBecauseChannelOtherDevice = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0005, RenlaNix.UserMessageType.Warning, true, false, true);
            public static readonly ErrorCode CantLoadPLBecauseChannelLockedBy = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0006, RenlaNix.UserMessageType.Warning, true, false, true);
            /// <summary>
            /// Registers as 0x00100007 at Error level.
            /// </summary>
            public static readonly ErrorCode CouldNotCreateNewPL = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100008 at Warning level.
            /// </summary>
            public static readonly ErrorCode XTDisconnectedPLOffline = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0008, RenlaNix.UserMessageType.Warning, true, false, true);
            /// <summary>
            /// Registers as 0x00100009 with popup and log file. Most codes up to 0x0065 follow this
            /// pattern.
            /// </summary>
            public static readonly ErrorCode WrongSpeedValue = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0009, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100010 at Warning level right after 0x0009.
            /// </summary>
            public static readonly ErrorCode LiveDelayNoFeedSelected = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0010, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00100011 at Error level with popup and log file.
            /// </summary>
            public static readonly ErrorCode LiveDelayInvalidTcOUT = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0011, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LiveDelayInvalidDelay = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0012, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LiveDelayInvalidDelayCapacity = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0013, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LiveDelayInvalidTC = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0014, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100015 with popup and log file.
            /// </summary>
            public static readonly ErrorCode LiveDelayTcInNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0015, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LiveDelayTcOutNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0016, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LiveDelayDelayNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0017, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode LiveDelayDurationNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0018, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100019. The next code is 0x0020.
            /// </summary>
            public static readonly ErrorCode LiveDelayTcInSmallerTcOut = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0019, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100020 with popup and log file.
            /// </summary>
            public static readonly ErrorCode StartModeStillModeNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0020, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode StartModeTransitionTimerNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0021, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode StartModeStartOnTimeNeeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0022, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode TagTcNotIncluded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0023, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100024 with popup and log file.
            /// </summary>
            public static readonly ErrorCode NoChannelSelected = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0024, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode TagGrabbedTcNotIncluded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0025, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode TagInvalidMuteAudioSwap = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0026, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode ConfigAudioNameRequired = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0027, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CommentNameRequired = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0028, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CommentDescriptionRequired = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0029, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100030, right after 0x0029.
            /// </summary>
            public static readonly ErrorCode ChannelAssociatedToTab = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0030, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode XTUnavailable = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0031, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode PlaylistUnavailable = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0032, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode TagUnavailable = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0033, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode PLItemUnavailable = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0034, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode PlaylistUnavailableOnXT = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0035, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100036 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantCueCount0 = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0036, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadClipInvalidLsmID = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0037, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantModifyPlaylist = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0038, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertPlaylist = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0039, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100040 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantInsertClip = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0040, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantMoveClip = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0041, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertPlaylistChannelLocked = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0042, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertClipChannelLocked = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0043, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantMoveClipChannelLocked = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0044, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100045 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantInsertPlaylistChannelLockedBy = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0045, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertClipChannelLockedBy = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0046, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantMoveClipChannelLockedBy = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0047, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertPlaylistChannelHasNoControl = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0048, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertPlaylistChannelSecContr = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0049, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100050 right after 0x0049.
            /// </summary>
            public static readonly ErrorCode CantInsertClipChannelSecContr = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0050, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantMoveClipChannelSecContr = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0051, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadPlaylist = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0052, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode FailedMakingPLOnline = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0053, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantCreateGroup = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0054, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100055 with popup and log file.
            /// </summary>
            public static readonly ErrorCode TenSecBefLIVE = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0055, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode TcNotInRange = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0056, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantMakePlaylistOnline = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0057, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantInsertClipTooManyItems = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0058, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode PrvChannel = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0059, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100060, right after 0x0059.
            /// </summary>
            public static readonly ErrorCode CantLoadTimeline = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0060, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode NoPLOnChannel = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0061, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantLoadClipInvalidClipID = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0062, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantFindTCOpenChExplor = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0063, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100064 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantFindPlaylistWithName = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0064, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100065, the last code in the popup run that started at 0x0009.
            /// </summary>
            public static readonly ErrorCode BadXmlFileFormat = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0065, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00100066 at Warning level with log file only. Most codes from 0x0066
            /// to 0x0087 are log-only Warnings, broken by several task bar Errors.
            /// </summary>
            public static readonly ErrorCode BadXmlTag = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0066, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode UnknownAttribute = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0067, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100068 at Error level with task bar and log file.
            /// </summary>
            public static readonly ErrorCode BadPLName = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0068, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100069 at Warning level with log file only.
            /// </summary>
            public static readonly ErrorCode BadPLCreationDate = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0069, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100070 at Error level with task bar and log file.
            /// </summary>
            public static readonly ErrorCode BadPLVideoFormat = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0070, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode BadPLAuxTrackID = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0071, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100072 with task bar and log file, as do 0x0073 and 0x0074.
            /// </summary>
            public static readonly ErrorCode BadPLITUmID = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0072, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode BadPLITValue = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0073, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode BadPLITTimecode = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0074, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100075 at Warning level with log file only, as are the codes up to
            /// 0x0078.
            /// </summary>
            public static readonly ErrorCode BadPLITDuration = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0075, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode BadPLITSpeed = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0076, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode BadPLITValueIgnored = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0077, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode BadPLITDefault = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0078, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100079 at Error level with task bar and log file.
            /// </summary>
            public static readonly ErrorCode BadPLITTagValue = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0079, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode BadPLITTagTimecode = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0080, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100081 at Warning level with log file only.
            /// </summary>
            public static readonly ErrorCode BadPLCommentValue = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0081, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode BadPLGroupValue = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0082, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100083 at Warning level with log file only.
            /// </summary>
            public static readonly ErrorCode StartImport = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0083, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode ImportSucceeded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0084, RenlaNix.UserMessageType.Warning, false, false, true);
            public static readonly ErrorCode ImportFailed = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0085, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100086 at Warning level with log file only.
            /// </summary>
            public static readonly ErrorCode Entering = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0086, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100087, the last of the log-only Warnings.
            /// </summary>
            public static readonly ErrorCode Leaving = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0087, RenlaNix.UserMessageType.Warning, false, false, true);
            /// <summary>
            /// Registers as 0x00100088 at Error level with task bar and log file. Codes up to
            /// 0x0097 follow this pattern.
            /// </summary>
            public static readonly ErrorCode ClipNotFound = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0088, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode OnlyOnePlaylist = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0089, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100090 right after 0x0089.
			/// </summary>
			public static readonly ErrorCode NoPLITPosition = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0090, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode NoPLGroupValue = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0091, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode PLGroupBoundariesError = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0092, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode BadPLGroupValueIgnored = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0093, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode MissingPLGroupValueIgnored = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0094, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode MissingPLITTagValueIgnored = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0095, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode MissingPLITValueIgnored = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0096, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100097 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode InconsistentPLVideoFormat = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0097, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100098 with task bar and popup but no log file.
			/// </summary>
			public static readonly ErrorCode CannotExportPLWithNoName = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0098, RenlaNix.UserMessageType.Error, true, true, false);
            /// <summary>
            /// Registers as 0x00100099 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantFindPlaylistWithLsmID = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0099, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00100100 (1048832) right after 0x0099, so 0x0010009A to 0x001000FF
			/// are not registered.
			/// </summary>
			public static readonly ErrorCode PlaylistError = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0100, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode NoClipFound = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0101, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100102 at Error level with task bar and log file.
			/// </summary>
			public static readonly ErrorCode PlaylistLoaded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0102, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode NoHiClipFoundInAsset = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0103, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode NoLoClipFoundInAsset = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0104, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100105 with popup and log file instead of the task bar.
            /// </summary>
            public static readonly ErrorCode ChannelAlreadyOpenedOnPlaylistPanel = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0105, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode CannotInsertClipKeyInPlaylistFill = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0106, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100107 at Warning level with task bar and log file.
			/// </summary>
			public static readonly ErrorCode CannotInsertClipNormalInFillPL = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0107, RenlaNix.UserMessageType.Warning, true, false, true);
			public static readonly ErrorCode CannotInsertKeyClipInPlaylistBecauseOfSeveralFillClip = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0108, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100109 with popup only and no log file.
            /// </summary>
            public static readonly ErrorCode GPIIsNotConfigured = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0109, RenlaNix.UserMessageType.Error, false, true, false);
            /// <summary>
            /// Registers as 0x00100110 right after 0x0109, at Warning level with task bar only.
            /// </summary>
            public static readonly ErrorCode PlaylistUnSynchronised = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0110, RenlaNix.UserMessageType.Warning, true, false, false);
			/// <summary>
			/// Registers as 0x00100111 with popup only. The separate BadJumpOnTimeWarning is
			/// 0x00100122 at Warning level with task bar only.
			/// </summary>
			public static readonly ErrorCode BadJumpOnTime = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0111, RenlaNix.UserMessageType.Error, false, true, false);
			/// <summary>
			/// Registers as 0x00100112 with task bar only.
			/// </summary>
			public static readonly ErrorCode BadMacroCommandeOnBlackClip = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0112, RenlaNix.UserMessageType.Error, true, false, false);
			/// <summary>
			/// Registers as 0x00100113 with popup only, as do 0x0114 and 0x0115.
			/// </summary>
			public static readonly ErrorCode LsmIDAlreadyExists = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0113, RenlaNix.UserMessageType.Error, false, true, false);
			public static readonly ErrorCode LsmWithNoSerialConnection = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0114, RenlaNix.UserMessageType.Error, false, true, false);
			public static readonly ErrorCode LsmNotCorrespondingToChannel = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0115, RenlaNix.UserMessageType.Error, false, true, false);
			/// <summary>
			/// Registers as 0x00100116 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode CannotInsertNonKeyClipInKeyPL = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0116, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100117 with popup and log file.
			/// </summary>
			public static readonly ErrorCode PlFillKeyAlreadyAssociated = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0117, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00100118 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode CannotAssociatedFillWithFill = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0118, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CannotAssociatedKeyWithKey = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0119, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00100121 although it is declared before 0x0120. Declaration order
			/// does not matter to the dictionary.
			/// </summary>
			public static readonly ErrorCode CannotInsertPLFillToKey = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0121, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00100120 with popup and log file.
			/// </summary>
			public static readonly ErrorCode CannotInsertPLNotKeyToKey = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0120, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00100122 at Warning level with task bar only.
			/// </summary>
			public static readonly ErrorCode BadJumpOnTimeWarning = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0122, RenlaNix.UserMessageType.Warning, true, false, false);
			/// <summary>
			/// Registers as 0x00100123 with task bar only, as do 0x0124 and 0x0125.
			/// </summary>
			public static readonly ErrorCode MacroCommandNotApplied = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0123, RenlaNix.UserMessageType.Error, true, false, false);
			public static readonly ErrorCode MacroCommandCurrentPositionNotApplied = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0124, RenlaNix.UserMessageType.Error, true, false, false);
			public static readonly ErrorCode MacroCommandOutsideOfBorne = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0125, RenlaNix.UserMessageType.Error, true, false, false);
            /// <summary>
            /// Registers as 0x00100126 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode PlaylistToMoveLoaded = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0126, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00100127 at Warning level with task bar only.
            /// </summary>
            public static readonly ErrorCode PlaylistNotLinkedUnSynchronised = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0127, RenlaNix.UserMessageType.Warning, true, false, false);
            /// <summary>
            /// Registers as 0x00100128, the highest number in Playlist. It stays below
            /// GridControl's base of 0x00110000.
            /// </summary>
            public static readonly ErrorCode LinkedPlaylistStillOffline = new ErrorCode(ErrorCode.Playlist.StartRange + 0x0128, RenlaNix.UserMessageType.Warning, true, false, false);
        }

        #endregion PLAYLIST

        #region GRID CONTROL

        /// <summary>
        /// Holds two codes, both at Error level with popup and log file.
        /// </summary>
        public class GridControl
        {
            /// <summary>
            /// 0x00110000 is 1114112. Playlist's highest number, 0x00100128, stays below it, so the
            /// two groups do not overlap.
            /// </summary>
            internal static readonly int StartRange = 0x00110000;
            /// <summary>
            /// Registers as 0x00110001 (1114113) with popup and log file.
            /// </summary>
            public static readonly ErrorCode DragColumnError = new ErrorCode(ErrorCode.GridControl.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00110002 with the same flags.
            /// </summary>
            public static readonly ErrorCode MoveColumnError = new ErrorCode(ErrorCode.GridControl.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
        }

        #endregion GRID CONTROL

        #region CLIENT DB

        /// <summary>
        /// Holds codes from 0x00120001 to 0x00120058. Most of them use task bar and log file. Popup
        /// and log file appear at 0x0001, 0x0002, 0x0006 to 0x0009, 0x0021, 0x0022 and 0x0057.
        /// </summary>
        public class ClientDB
        {
            /// <summary>
            /// 0x00120000 is 1179648.
            /// </summary>
            internal static readonly int StartRange = 0x00120000;
            /// <summary>
            /// Registers as 0x00120001 (1179649) at Warning level with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantCreateBinRuleItemsNotFilled = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0001, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00120002 at Warning level.
            /// </summary>
            public static readonly ErrorCode CantUpdateBinRuleItemsNotFilled = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0002, RenlaNix.UserMessageType.Warning, false, true, true);
            /// <summary>
            /// Registers as 0x00120003 at Error level with task bar and log file.
            /// </summary>
            public static readonly ErrorCode CantCreateBinRule = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantUpdateBinRule = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantDeleteOldBinRule = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00120006 with popup and log file.
            /// </summary>
            public static readonly ErrorCode CantAddBinruleEntries = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0006, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode CantDelBinruleEntries = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0007, RenlaNix.UserMessageType.Error, false, true, true);
            public static readonly ErrorCode FieldNameMandatory = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0008, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00120009. IngestScheduler.ErrorText is a separate instance at
            /// 0x00070008.
            /// </summary>
            public static readonly ErrorCode ErrorText = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0009, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00120010 with all three flags, the only ClientDB code that sets all
            /// of them.
            /// </summary>
            public static readonly ErrorCode CantLoadNetworkPL = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0010, RenlaNix.UserMessageType.Error, true, true, true); //an insert was made in the network PL
			/// <summary>
			/// Registers as 0x00120011 with task bar and log file, the pattern used up to 0x0020.
			/// </summary>
			public static readonly ErrorCode CantLoadClipInfo = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0011, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantLoadClipInfoNoClip = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0012, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantLoadClipInfoInvQuery = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0013, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantCreatePL = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0014, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantDelNonEmptyBinTree = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0015, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00120016 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode CantDeleteItems = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0016, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantDeleteClips = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0017, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantDeleteBins = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0018, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NothingToDelete = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0019, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00120020, right after 0x0019.
            /// </summary>
            public static readonly ErrorCode CantDeletePlaylists = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0020, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120021 with popup and log file, as does 0x0022.
			/// </summary>
			public static readonly ErrorCode CantSaveFilter = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0021, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode CantDeleteFilters = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0022, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00120023 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode ClipOnDiffServers = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0023, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode DatabaseError = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0024, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NoKeyClip = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0025, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NotAFillClip = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0026, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CouldNotDefineFillKey = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0027, RenlaNix.UserMessageType.Error, true, false, true);
            /// <summary>
            /// Registers as 0x00120028 with task bar and log file.
            /// </summary>
            public static readonly ErrorCode CtrlNoEffect = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0028, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantOpenBin = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0029, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantOpenLogSheet = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0030, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantCreateThumbnail = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0031, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120032 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode ClipsInClipBin = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0032, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode NothingToRemove = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0033, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantRemoveClipFromBin = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0034, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantRenamePlaylist = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0035, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantBreakFillKeyLink = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0036, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120037 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode CantLinkClips = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0037, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantUnlinkClips = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0038, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantDelPLLoadedChannel = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0039, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120040, right after 0x0039.
			/// </summary>
			public static readonly ErrorCode CantCreateLogTree = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0040, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantRenameLogTree = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0041, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantRenameBinTree = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0042, RenlaNix.UserMessageType.Error, true, false, true);
            public static readonly ErrorCode CantRenameBin = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0043, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120044 with task bar and log file.
			/// </summary>
			public static readonly ErrorCode CantCreateBinTree = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0044, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantCreateBin = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0045, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode BinIntoBinTree = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0046, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantDeleteBinRule = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0047, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120048 at Task level with task bar and log file.
			/// </summary>
			public static readonly ErrorCode BinRuleDeleted = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0048, RenlaNix.UserMessageType.Task, true, false, true);
			public static readonly ErrorCode CantCreatePLStdiXT = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0049, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120050, right after 0x0049.
			/// </summary>
			public static readonly ErrorCode CantFillPL = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0050, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantFillPLWrongNode = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0051, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantDelItemOrSubItems = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0052, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120053 at Task level.
			/// </summary>
			public static readonly ErrorCode NewBinRuleCreated = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0053, RenlaNix.UserMessageType.Task, true, false, true);
            /// <summary>
            /// Registers as 0x00120054 at Task level.
            /// </summary>
            public static readonly ErrorCode NewBinRuleUpdated = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0054, RenlaNix.UserMessageType.Task, true, false, true);
            /// <summary>
            /// Registers as 0x00120055 at Error level.
            /// </summary>
            public static readonly ErrorCode CantSetNextClip = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0055, RenlaNix.UserMessageType.Error, true, false, true);
			public static readonly ErrorCode CantClearNextClip = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0056, RenlaNix.UserMessageType.Error, true, false, true);
			/// <summary>
			/// Registers as 0x00120057 with popup and log file.
			/// </summary>
			public static readonly ErrorCode CantImportSearchFilter = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0057, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00120058, the highest number in ClientDB.
			/// </summary>
			public static readonly ErrorCode CantDeleteClipProtected = new ErrorCode(ErrorCode.ClientDB.StartRange + 0x0058, RenlaNix.UserMessageType.Error, true, false, true);
		}

        #endregion Client DB

        #region CHANNEL EXPLORER

		/// <summary>
		/// Holds three codes, 0x00130001 to 0x00130003, all at Error level with popup and log file.
		/// </summary>
		public class ChannelExplorer
		{
			/// <summary>
			/// 0x00130000 is 1245184.
			/// </summary>
			internal static readonly int StartRange = 0x00130000;
			/// <summary>
			/// Registers as 0x00130001 (1245185) with popup and log file.
			/// </summary>
			public static readonly ErrorCode CantUpdateDefRecorder = new ErrorCode(ErrorCode.ChannelExplorer.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode SyncErrorRecWithPlay = new ErrorCode(ErrorCode.ChannelExplorer.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00130003 with popup and log file.
			/// </summary>
			public static readonly ErrorCode SyncError = new ErrorCode(ErrorCode.ChannelExplorer.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
		}

        #endregion CHANNEL EXPLORER

        #region EVNETRO

		/// <summary>
		/// Holds four codes, 0x00140001 to 0x00140004, all at Error level with popup and log file.
		/// </summary>
		public class Evnetro
		{
			/// <summary>
			/// 0x00140000 is 1310720.
			/// </summary>
			internal static readonly int StartRange = 0x00140000;
			/// <summary>
			/// Registers as 0x00140001 (1310721) with popup and log file.
			/// </summary>
			public static readonly ErrorCode IPSchedulerNotRunning = new ErrorCode(ErrorCode.Evnetro.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode ErrorInIniFile = new ErrorCode(ErrorCode.Evnetro.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode NoClipAssociated = new ErrorCode(ErrorCode.Evnetro.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00140004, the highest number in this class.
			/// </summary>
			public static readonly ErrorCode CantDeleteMedia = new ErrorCode(ErrorCode.Evnetro.StartRange + 0x0004, RenlaNix.UserMessageType.Error, false, true, true);
		}

        #endregion EVNETRO

        #region HI LO ASSOCIATION

		/// <summary>
		/// Holds codes from 0x00150001 to 0x00150010, all at Error level with popup and log file.
		/// </summary>
		public class HiLoAssociation
		{
			/// <summary>
			/// 0x00150000 is 1376256.
			/// </summary>
			internal static readonly int StartRange = 0x00150000;
			/// <summary>
			/// Registers as 0x00150001 (1376257) with popup and log file.
			/// </summary>
			public static readonly ErrorCode AtLeastOneClipUndefined = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode LoStillAssociated = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode HiStillAssociated = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode CantUpdateLoResClip = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0004, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode CantUpdateHiResClip = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0005, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00150006 with popup and log file.
			/// </summary>
			public static readonly ErrorCode ErrorCheckLogs = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0006, RenlaNix.UserMessageType.Error, false, true, true);
			public static readonly ErrorCode DropLoInLoResZone = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0007, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00150008 with popup and log file.
            /// </summary>
            public static readonly ErrorCode ClipToItself = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0008, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00150009. The next code is 0x0010.
            /// </summary>
            public static readonly ErrorCode TrainsCantBeAssoc = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0009, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00150010 right after 0x0009, so 0x0015000A to 0x0015000F are not
			/// registered.
			/// </summary>
			public static readonly ErrorCode DropHiInHiResZone = new ErrorCode(ErrorCode.HiLoAssociation.StartRange + 0x0010, RenlaNix.UserMessageType.Error, false, true, true);
		}

        #endregion HI LO ASSOCIATION

        #region IP DIRECTOR SETTINGS

		/// <summary>
		/// Holds codes from 0x00160001 to 0x00160025. The first two use popup and log file. Every
		/// code from 0x0003 on passes false for all three flags.
		/// </summary>
		public class IPDirectorSettings
		{
			/// <summary>
			/// 0x00160000 is 1441792.
			/// </summary>
			internal static readonly int StartRange = 0x00160000;
			/// <summary>
			/// Registers as 0x00160001 (1441793) with popup and log file.
			/// </summary>
			public static readonly ErrorCode ConfigNeeded = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00160002 with popup and log file.
			/// </summary>
			public static readonly ErrorCode SettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00160003 with no flags set. Through the five-argument constructor,
			/// OSD and broadcast are also false, so only its Error level and CanRetry true are
			/// stored.
			/// </summary>
			public static readonly ErrorCode ClipDurationError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode PrePostMarkError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0004, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode XTStructureError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0005, RenlaNix.UserMessageType.Error, false, false, false);
			/// <summary>
			/// Registers as 0x00160006 with no flags.
			/// </summary>
			public static readonly ErrorCode UpdateSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0006, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdateFRSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0007, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdateFFSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0008, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdatePVarSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0009, RenlaNix.UserMessageType.Error, false, false, false);
			/// <summary>
			/// Registers as 0x00160010 right after 0x0009.
			/// </summary>
			public static readonly ErrorCode UpdateAutoPlayLoadSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0010, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdateKeyDefaultOutputSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0011, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdateCreateClipsOnAllGangedRecordersSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0012, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdateGuardbandsSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0013, RenlaNix.UserMessageType.Error, false, false, false);
			/// <summary>
			/// Registers as 0x00160014 with no flags.
			/// </summary>
			public static readonly ErrorCode UpdateDefaultClipDurationSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0014, RenlaNix.UserMessageType.Error, false, false, false);
			public static readonly ErrorCode UpdateOpenSaveClipWindowSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0015, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdatePremarkSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0016, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdatePostmarkSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0017, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdateDefXTSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0018, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdateLastCreatedListSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0019, RenlaNix.UserMessageType.Error, false, false, false);
            /// <summary>
            /// Registers as 0x00160020, right after 0x0019.
            /// </summary>
            public static readonly ErrorCode UpdateDefFXSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0020, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdateDefAudioSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0021, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdateDefFXDurSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0022, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdateDefAudioDurSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0023, RenlaNix.UserMessageType.Error, false, false, false);
            public static readonly ErrorCode UpdateDefPrerollSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0024, RenlaNix.UserMessageType.Error, false, false, false);
			/// <summary>
			/// Registers as 0x00160025, the highest number in IPDirectorSettings.
			/// </summary>
			public static readonly ErrorCode UpdateDefItemSpeedSettingError = new ErrorCode(ErrorCode.IPDirectorSettings.StartRange + 0x0025, RenlaNix.UserMessageType.Error, false, false, false);
        }

        #endregion IP DIRECTOR SETTINGS

        #region XX

		/// <summary>
		/// Holds three codes, 0x00170001 to 0x00170003, all at Error level with popup and log file.
		/// </summary>
		public class xx
		{
			/// <summary>
			/// 0x00170000 is 1507328.
			/// </summary>
			internal static readonly int StartRange = 0x00170000;
			/// <summary>
			/// Registers as 0x00170001 (1507329) with popup and log file.
			/// </summary>
			public static readonly ErrorCode xxxTODO1 = new ErrorCode(ErrorCode.xx.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, true);
			/// <summary>
			/// Registers as 0x00170002 with the same flags.
			/// </summary>
			public static readonly ErrorCode xxxTODO2 = new ErrorCode(ErrorCode.xx.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, true);
            /// <summary>
            /// Registers as 0x00170003, the highest number in this class.
            /// </summary>
            public static readonly ErrorCode xxxTODO3 = new ErrorCode(ErrorCode.xx.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, true);
		}

        #endregion XX

        #region Metadata

        /// <summary>
        /// Holds codes from 0x00180001 to 0x00180008. None of them sets the log file flag. Each
        /// uses popup, task bar, or both.
        /// </summary>
        public class MetaData
        {
            /// <summary>
            /// 0x00180000 is 1572864.
            /// </summary>
            internal static readonly int StartRange = 0x00180000;
            /// <summary>
            /// Registers as 0x00180001 (1572865) with popup only.
            /// </summary>
            public static readonly ErrorCode ProfileNameExists = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0001, RenlaNix.UserMessageType.Error, false, true, false);
            public static readonly ErrorCode CannotLogWithCurrentSession = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0002, RenlaNix.UserMessageType.Error, false, true, false);
            /// <summary>
            /// Registers as 0x00180003 with popup only.
            /// </summary>
            public static readonly ErrorCode CannotChangeSession = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0003, RenlaNix.UserMessageType.Error, false, true, false);
            /// <summary>
            /// Registers as 0x00180004 at Task level with task bar only.
            /// </summary>
            public static readonly ErrorCode ProfilesLoaded = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0004, RenlaNix.UserMessageType.Task, true, false, false);
            /// <summary>
            /// Registers as 0x00180005 with task bar and popup.
            /// </summary>
            public static readonly ErrorCode ProfilesUsedInLogsheet = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, true, false);
            /// <summary>
            /// Registers as 0x00180006 with popup only.
            /// </summary>
            public static readonly ErrorCode ProfileWithNoUF = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0006, RenlaNix.UserMessageType.Error, false, true, false);
            /// <summary>
            /// Registers as 0x00180007 at Warning level with task bar only.
            /// </summary>
            public static readonly ErrorCode CannotUserProfileWithNoUF = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0007, RenlaNix.UserMessageType.Warning, true, false, false);
            /// <summary>
            /// Registers as 0x00180008 with task bar and popup, the highest number in MetaData.
            /// </summary>
            public static readonly ErrorCode ProfileWithNoName = new ErrorCode(ErrorCode.MetaData.StartRange + 0x0008, RenlaNix.UserMessageType.Error, true, true, false);
        }

        #endregion Metadata

		#region MULTICAM INFORMATION

		/// <summary>
		/// Holds codes from 0x00190001 to 0x00190011. It is the only group built with the
		/// seven-argument constructor, and every entry sets OnScreenDisplay through WithOSD. The
		/// last entry, BadLTCOnNetwork at 0x00190011, also writes to the log file but passes false
		/// for broadcast.
		/// </summary>
		public class MulticamInformation
		{
			/// <summary>
			/// 0x00190000 is 1638400.
			/// </summary>
			internal static readonly int StartRange = 0x00190000;

			//Synchro DB monitoring					 
			public static readonly ErrorCode BadGenlock = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			/// <summary>
			/// Registers as 0x00190002. The seven arguments give task bar true, popup false, log
			/// file false, WithOSD true and BroadCastError true. CanRetry is fixed to true by the
			/// seven-argument constructor.
			/// </summary>
			public static readonly ErrorCode BadTC = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			/// <summary>
			/// Registers as 0x00190003 with the same five flags as 0x0002.
			/// </summary>
			public static readonly ErrorCode BadDisk = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			public static readonly ErrorCode BadNet = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			/// <summary>
			/// Registers as 0x00190005 with task bar, OSD and broadcast.
			/// </summary>
			public static readonly ErrorCode DBCorrupted = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			public static readonly ErrorCode NumberDriftRaised = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			/// <summary>
			/// Registers as 0x00190007 with task bar, OSD and broadcast.
			/// </summary>
			public static readonly ErrorCode IrqDivergenceRaised = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			public static readonly ErrorCode HeavyTrafficOnSDTI = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0008, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			/// <summary>
			/// Registers as 0x00190009 with task bar, OSD and broadcast.
			/// </summary>
			public static readonly ErrorCode IrqExitLineAboveX = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0009, RenlaNix.UserMessageType.Error, true, false, false, true, true);
			/// <summary>
			/// Registers as 0x00190010 right after 0x0009. It is the last entry that sets
			/// BroadCastError to true.
			/// </summary>
			public static readonly ErrorCode MemoryLoadAboveXPerCent = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0010, RenlaNix.UserMessageType.Error, true, false, false, true, true);

			//XNet monitoring
			public static readonly ErrorCode BadLTCOnNetwork = new ErrorCode(ErrorCode.MulticamInformation.StartRange + 0x0011, RenlaNix.UserMessageType.Error, true, false, true, true, false);
		}

		#endregion

        #region Timeline

        /// <summary>
        /// Holds two codes, 0x00200001 and 0x00200002. The base jumps from MulticamInformation's
        /// 0x00190000 to 0x00200000, so the bases 0x001A0000 to 0x001F0000 are not used.
        /// </summary>
        public class TimeLine
        {
            /// <summary>
            /// 0x00200000 is 2097152.
            /// </summary>
            internal static readonly int StartRange = 0x00200000;
            /// <summary>
            /// Registers as 0x00200001 (2097153) with all three flags.
            /// </summary>
            public static readonly ErrorCode Lessthan10Frame = new ErrorCode(ErrorCode.TimeLine.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00200002 with task bar and log file.
            /// PlayRecStateMachine.TimelineLoaded is a separate instance at 0x00050005 that is not
            /// logged.
            /// </summary>
            public static readonly ErrorCode TimelineLoaded = new ErrorCode(ErrorCode.TimeLine.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, false, true);
        }

        #endregion Timeline

        #region Codec manager

        /// <summary>
        /// Holds codes from 0x00210001 to 0x00210007, all at Error level with task bar, popup and
        /// log file.
        /// </summary>
        public class CodecManager
        {
            /// <summary>
            /// 0x00210000 is 2162688.
            /// </summary>
            internal static readonly int StartRange = 0x00210000;
            /// <summary>
            /// Registers as 0x00210001 (2162689) with all three flags.
            /// </summary>
            public static readonly ErrorCode BadMetadataFile = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode MandatoryTagMissing = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode BadValue = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00210004 with all three flags.
            /// </summary>
            public static readonly ErrorCode UnsupportedAVFormat = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0004, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode CorruptedAVFile = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0005, RenlaNix.UserMessageType.Error, true, true, true);
            public static readonly ErrorCode FileIsLocked = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0006, RenlaNix.UserMessageType.Error, true, true, true);
            /// <summary>
            /// Registers as 0x00210007, the highest number in CodecManager.
            /// </summary>
            public static readonly ErrorCode GeneralError = new ErrorCode(ErrorCode.CodecManager.StartRange + 0x0007, RenlaNix.UserMessageType.Error, true, true, true);
        }

        #endregion Codec manager

        #region XML Unit short codes

        /// <summary>
        /// Holds codes from 0x00300000 to 0x00325830, each named after its own number. Every entry
        /// uses the eight-argument constructor with task bar, popup and log file true, OSD and
        /// broadcast false, and an explicit CanRetry that varies from entry to entry.
        /// </summary>
        public class XMLUnit_Short
        {
            /// <summary>
            /// This StartRange is public, unlike the internal ones of most other groups, so code
            /// outside the assembly can read it. 0x00300000 is 3145728. The offsets reach 0x25830,
            /// so this group stays below XMLUnit_Long's 0x00400000.
            /// </summary>
            public static readonly int StartRange = 0x00300000;
            /// <summary>
            /// Offset 0 makes this code's number 0x00300000, the base itself. The other groups all
            /// start at offset 0x0001. CanRetry is true.
            /// </summary>
            public static readonly ErrorCode Error0x00300000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00000, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00300010 with CanRetry true. The entries 0x0011 to 0x0014 after it
            /// also pass true.
            /// </summary>
            public static readonly ErrorCode Error0x00300010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00010, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00300011 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00011, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00300012 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00012, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00300013 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00013, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00300014 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00014, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00300020 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00300020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00300021 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00021, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00300030, the first entry in this table that passes CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00300030 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00030, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00300040 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00300040 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00040, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00300041 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00041, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00300050 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00300050 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00050, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00300051 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00051, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00300052 with CanRetry true again, as does 0x00300053.
            /// </summary>
            public static readonly ErrorCode Error0x00300052 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00052, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00300053 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00053, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00300054 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00300054 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00054, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00300055 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00055, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00300666 with CanRetry false. The next entry jumps to 0x00301000.
            /// </summary>
            public static readonly ErrorCode Error0x00300666 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x00666, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00301000. 0x00300000 + 0x01000 has no carry, because the base's low
            /// digits are zero. CanRetry is false.
            /// </summary>
            public static readonly ErrorCode Error0x00301000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00301005 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00301010 with CanRetry true, as do the entries up to 0x00301300.
            /// </summary>
            public static readonly ErrorCode Error0x00301010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01010, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00301020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00301030 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00301100 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01100, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00301200 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00301200 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01200, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00301300 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x01300, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00304005 with CanRetry false. 0x00304010 and 0x00304015 after it are
            /// also false.
            /// </summary>
            public static readonly ErrorCode Error0x00304005 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00304010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00304015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00304020 with CanRetry true, the first of a run of true entries up to
            /// 0x00304090.
            /// </summary>
            public static readonly ErrorCode Error0x00304020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304030 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304031 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04031, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304032 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04032, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00304040 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00304040 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04040, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304041 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04041, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304050 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04050, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304060 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04060, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304070 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04070, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00304075 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00304075 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04075, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304080 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04080, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00304081 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04081, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00304090, the last true entry before 0x00304500.
            /// </summary>
            public static readonly ErrorCode Error0x00304090 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04090, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00304500 with CanRetry false, as do the entries up to 0x00304525.
            /// </summary>
            public static readonly ErrorCode Error0x00304500 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04500, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00304505 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04505, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00304510 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00304515 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00304515 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04515, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00304520 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04520, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00304525 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x04525, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00305010 with CanRetry true, the first of a true run up to
            /// 0x00305505.
            /// </summary>
            public static readonly ErrorCode Error0x00305010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05010, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305025 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05025, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305100 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00305100 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05100, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305200 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05200, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305426 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00305426 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05426, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305427 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05427, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305435 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05435, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305500 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00305500 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05500, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305502 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05502, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305505 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05505, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305509 with CanRetry false, as do 0x00305510 to 0x00305512.
            /// </summary>
            public static readonly ErrorCode Error0x00305509 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05509, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305510 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305511 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05511, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305512 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05512, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00305530 with CanRetry true, the first of a true run up to
            /// 0x00305615.
            /// </summary>
            public static readonly ErrorCode Error0x00305530 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05530, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305550 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05550, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305560 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05560, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305600 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00305600 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05600, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305605 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05605, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305606 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05606, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305610 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05610, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305615, the last true entry before 0x00305620.
            /// </summary>
            public static readonly ErrorCode Error0x00305615 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05615, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305620 with CanRetry false, as do the entries up to 0x00305631.
            /// </summary>
            public static readonly ErrorCode Error0x00305620 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05620, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305621 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05621, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305625 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05625, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305626 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05626, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00305630 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00305630 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05630, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305631 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05631, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00305800 with CanRetry true, as do the entries up to 0x00305806.
            /// </summary>
            public static readonly ErrorCode Error0x00305800 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05800, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305801 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05801, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305802 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05802, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305803 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05803, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305804 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00305804 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05804, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305805 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05805, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00305806 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05806, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00305807 with CanRetry false, the first of a false run up to
            /// 0x00306010.
            /// </summary>
            public static readonly ErrorCode Error0x00305807 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05807, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305810 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05810, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305815 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05815, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305816 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05816, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00305817 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00305817 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05817, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305818 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05818, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305820 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05820, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00305821 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x05821, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00306000 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00306000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306005 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00306015 with CanRetry true, the first of a true run up to
            /// 0x00306125.
            /// </summary>
            public static readonly ErrorCode Error0x00306015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306025 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06025, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306030 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00306105 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00306105 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06105, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306110 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06110, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306115 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06115, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306120 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06120, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00306125, the last true entry before 0x00306205.
            /// </summary>
            public static readonly ErrorCode Error0x00306125 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06125, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00306205 with CanRetry false, the first of a false run up to
            /// 0x00306552.
            /// </summary>
            public static readonly ErrorCode Error0x00306205 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06205, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306210 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06210, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306215 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06215, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306220 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06220, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306225 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06225, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306230 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06230, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00306300 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00306300 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06300, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00306500 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00306500 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06500, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306505 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06505, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306510 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306515 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06515, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306520 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06520, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00306550 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00306550 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06550, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306551 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06551, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306552 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06552, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00306600 with CanRetry true, as do the entries up to 0x00306620.
            /// </summary>
            public static readonly ErrorCode Error0x00306600 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06600, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306605 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06605, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306610 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06610, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306615 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06615, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00306620 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06620, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00306625 with CanRetry false, as does 0x00306630.
            /// </summary>
            public static readonly ErrorCode Error0x00306625 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06625, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00306630 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x06630, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00307000 with CanRetry false. The entries from 0x00307015 to
            /// 0x00307040 that follow pass true.
            /// </summary>
            public static readonly ErrorCode Error0x00307000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00307015 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00307015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00307020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00307025 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07025, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00307030 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00307035 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07035, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00307040 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00307040 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07040, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00307045 with CanRetry false, between true entries at 0x00307040 and
            /// 0x00307050.
            /// </summary>
            public static readonly ErrorCode Error0x00307045 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07045, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00307050 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00307050 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07050, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00307055 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00307055 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07055, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00307060 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00307060 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x07060, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00308000 with CanRetry false, as do the entries up to 0x00308025.
            /// </summary>
            public static readonly ErrorCode Error0x00308000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00308010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00308015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00308020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08020, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00308025 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08025, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00308030 with CanRetry true. The entries on both sides of it pass
            /// false.
            /// </summary>
            public static readonly ErrorCode Error0x00308030 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00308035 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00308035 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08035, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00308400 with CanRetry true, as do the entries up to 0x00309020.
            /// </summary>
            public static readonly ErrorCode Error0x00308400 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08400, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00308410 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08410, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00308420 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08420, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00308500 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00308500 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08500, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00308505 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08505, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00308510 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08510, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00308515 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08515, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00308520 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x08520, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00309000 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00309000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x09000, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00309020 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00309020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x09020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00310001, from 0x00300000 + 0x10001, with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00310001 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10001, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00310002 with CanRetry false, as does 0x00310003.
            /// </summary>
            public static readonly ErrorCode Error0x00310002 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10002, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310003 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10003, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00310004 with CanRetry true, as does 0x00310005.
            /// </summary>
            public static readonly ErrorCode Error0x00310004 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10004, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00310005 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10005, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00310006 with CanRetry false, as do the entries up to 0x00310016.
            /// </summary>
            public static readonly ErrorCode Error0x00310006 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10006, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310007 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10007, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310008 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10008, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310009 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10009, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00310010. The next entry is 0x00310013, so 0x00310011 and 0x00310012
            /// are not registered.
            /// </summary>
            public static readonly ErrorCode Error0x00310010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00310013 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00310013 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10013, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310014 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10014, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310016 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10016, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00310017 with CanRetry true, as does 0x00310018.
            /// </summary>
            public static readonly ErrorCode Error0x00310017 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10017, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00310018 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10018, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00310019 with CanRetry false, as do the entries up to 0x00310026.
            /// </summary>
            public static readonly ErrorCode Error0x00310019 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10019, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10020, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310021 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10021, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310022 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10022, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00310023 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00310023 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10023, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310024 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10024, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00310025 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10025, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00310026. The next entry jumps to 0x00321000.
            /// </summary>
            public static readonly ErrorCode Error0x00310026 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x10026, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00321000, from 0x00300000 + 0x21000, with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00321000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x21000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00321005 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x21005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00321010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x21010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00321015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x21015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00321020 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00321020 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x21020, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325000 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325000 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325005 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325010 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325015. It is the only entry from 0x00321000 up that passes
            /// CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00325015 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00325500 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325500 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25500, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325505 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25505, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325510 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325515 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25515, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325520 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325520 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25520, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325525 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25525, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325530 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25530, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325535 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25535, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325540 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325540 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25540, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325600 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325600 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25600, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325605. The next entry is 0x00325615, so 0x00325610 is not
            /// registered.
            /// </summary>
            public static readonly ErrorCode Error0x00325605 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25605, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325615 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325615 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25615, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325620 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25620, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325625 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25625, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325630 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325630 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25630, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325635 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25635, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325640 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25640, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325800 with CanRetry false. The entries from 0x00325800 to
            /// 0x00325808 step by 2.
            /// </summary>
            public static readonly ErrorCode Error0x00325800 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25800, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325802 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25802, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325804 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25804, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325806 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25806, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325808. The next entry steps by 8 to 0x00325810.
            /// </summary>
            public static readonly ErrorCode Error0x00325808 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25808, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325810 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325810 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25810, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325815 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25815, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00325820 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25820, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325825 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00325825 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25825, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00325830, the highest number in XMLUnit_Short.
            /// </summary>
            public static readonly ErrorCode Error0x00325830 = new ErrorCode(ErrorCode.XMLUnit_Short.StartRange + 0x25830, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
        }
        
        #endregion

        #region XML Unit long codes

        /// <summary>
        /// Holds codes from 0x00400000 to 0x00425830. Each entry is named after its own number and
        /// built with the same five fixed flags as XMLUnit_Short, and the offsets are written with
        /// six hex digits. The base differs by 0x00100000 from XMLUnit_Short, so entries with the
        /// same offset register as separate numbers.
        /// </summary>
        public class XMLUnit_Long
        {
            /// <summary>
            /// This StartRange is public as well. 0x00400000 is 4194304. The offsets reach
            /// 0x025830, which stays below DragDropManager's base of 0x00500000.
            /// </summary>
            public static readonly int StartRange = 0x00400000;
            /// <summary>
            /// Offset 0 makes this code's number 0x00400000, the base itself. CanRetry is true.
            /// </summary>
            public static readonly ErrorCode Error0x00400000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000000, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00400010. XMLUnit_Short.Error0x00300010 uses the same offset and also
            /// passes CanRetry true, but a lookup tells them apart by their bases, 0x00300000 and
            /// 0x00400000.
            /// </summary>
            public static readonly ErrorCode Error0x00400010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000010, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00400011 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000011, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00400012 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000012, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00400013 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000013, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00400014 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000014, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00400020 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00400020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00400021 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000021, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00400030, the first entry in this table that passes CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00400030 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000030, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00400040 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000040, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00400041 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000041, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00400050 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00400050 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000050, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00400051 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000051, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00400052 with CanRetry true, as does 0x00400053.
            /// </summary>
            public static readonly ErrorCode Error0x00400052 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000052, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00400053 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000053, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00400054 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00400054 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000054, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00400055 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000055, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00400666 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00400666 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x000666, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00401000, from 0x00400000 + 0x001000, with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00401000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00401005 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00401010 with CanRetry true, as do the entries up to 0x00401300.
            /// </summary>
            public static readonly ErrorCode Error0x00401010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001010, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00401020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00401030 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00401100 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001100, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00401200 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001200, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00401300 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00401300 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x001300, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00404005 with CanRetry false, as do 0x00404010 and 0x00404015.
            /// </summary>
            public static readonly ErrorCode Error0x00404005 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00404010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00404015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00404020 with CanRetry true, the first of a true run up to
            /// 0x00404090.
            /// </summary>
            public static readonly ErrorCode Error0x00404020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404030 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404031 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004031, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404032 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004032, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404040 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004040, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404041 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004041, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00404050 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00404050 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004050, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404060 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004060, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404070 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004070, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404075 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004075, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404080 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004080, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00404081 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004081, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00404090 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00404090 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004090, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00404500 with CanRetry false, as do the entries up to 0x00404525.
            /// </summary>
            public static readonly ErrorCode Error0x00404500 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004500, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00404505 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004505, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00404510 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00404515 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004515, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00404520 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004520, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00404525 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00404525 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x004525, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00405010 with CanRetry true, the first of a true run up to
            /// 0x00405505.
            /// </summary>
            public static readonly ErrorCode Error0x00405010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005010, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405025 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005025, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405100 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005100, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405200 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005200, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405426 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00405426 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005426, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405427 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005427, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405435 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005435, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405500 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00405500 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005500, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405502 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005502, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405505 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005505, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405509 with CanRetry false, as do the entries up to 0x00405512.
            /// </summary>
            public static readonly ErrorCode Error0x00405509 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005509, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405510 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405511 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005511, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405512 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005512, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00405530 with CanRetry true, the first of a true run up to
            /// 0x00405615.
            /// </summary>
            public static readonly ErrorCode Error0x00405530 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005530, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405550 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005550, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405560 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005560, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405600 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00405600 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005600, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405605 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005605, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405606 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005606, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405610 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005610, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405615 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005615, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405620 with CanRetry false, as do the entries up to 0x00405631.
            /// </summary>
            public static readonly ErrorCode Error0x00405620 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005620, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405621 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005621, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405625 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005625, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405626 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005626, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405630 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005630, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00405631 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00405631 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005631, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00405800 with CanRetry true, as do the entries up to 0x00405806.
            /// </summary>
            public static readonly ErrorCode Error0x00405800 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005800, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405801 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005801, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405802 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005802, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405803 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005803, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405804 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005804, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00405805 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005805, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405806 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00405806 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005806, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00405807 with CanRetry false, the first of a false run up to
            /// 0x00406010.
            /// </summary>
            public static readonly ErrorCode Error0x00405807 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005807, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405810 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005810, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405815 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005815, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405816 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005816, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405817 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005817, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405818 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005818, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00405820 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00405820 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005820, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00405821 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x005821, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00406000 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00406000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406005 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00406015 with CanRetry true, the first of a true run up to
            /// 0x00406125.
            /// </summary>
            public static readonly ErrorCode Error0x00406015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406025 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006025, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406030 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00406105 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00406105 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006105, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406110 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006110, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406115 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006115, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406120 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006120, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406125 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006125, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00406205 with CanRetry false, the first of a false run up to
            /// 0x00406552.
            /// </summary>
            public static readonly ErrorCode Error0x00406205 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006205, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406210 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006210, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406215 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006215, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406220 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006220, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406225 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006225, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406230 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006230, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00406300 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00406300 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006300, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00406500 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00406500 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006500, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406505 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006505, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406510 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406515 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006515, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406520 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006520, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00406550 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00406550 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006550, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406551 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006551, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406552 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006552, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00406600 with CanRetry true, as do the entries up to 0x00406620.
            /// </summary>
            public static readonly ErrorCode Error0x00406600 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006600, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406605 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006605, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406610 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006610, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406615 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006615, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00406620 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006620, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00406625 with CanRetry false, as does 0x00406630.
            /// </summary>
            public static readonly ErrorCode Error0x00406625 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006625, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00406630 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x006630, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00407000 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00407000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00407015 with CanRetry true, the first of a true run up to
            /// 0x00407040.
            /// </summary>
            public static readonly ErrorCode Error0x00407015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00407020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00407025 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007025, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00407030 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00407035 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007035, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00407040 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007040, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00407045 with CanRetry false, between the true entries at 0x00407040
            /// and 0x00407050.
            /// </summary>
            public static readonly ErrorCode Error0x00407045 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007045, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00407050 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00407050 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007050, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00407055 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00407055 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007055, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00407060 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00407060 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x007060, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00408000 with CanRetry false, as do the entries up to 0x00408025.
            /// </summary>
            public static readonly ErrorCode Error0x00408000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00408010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00408015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00408020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008020, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00408025 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008025, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00408030 with CanRetry true. The entries on both sides of it pass
            /// false.
            /// </summary>
            public static readonly ErrorCode Error0x00408030 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008030, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00408035 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00408035 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008035, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00408400 with CanRetry true, as do the entries up to 0x00409020.
            /// </summary>
            public static readonly ErrorCode Error0x00408400 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008400, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00408410 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008410, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00408420 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008420, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00408500 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00408500 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008500, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00408505 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008505, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00408510 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008510, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00408515 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008515, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00408520 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x008520, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00409000 with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00409000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x009000, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00409020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x009020, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00410001, from 0x00400000 + 0x010001, with CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00410001 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010001, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00410002 with CanRetry false, as does 0x00410003.
            /// </summary>
            public static readonly ErrorCode Error0x00410002 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010002, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410003 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010003, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00410004 with CanRetry true, as does 0x00410005.
            /// </summary>
            public static readonly ErrorCode Error0x00410004 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010004, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00410005 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010005, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00410006 with CanRetry false, as do the entries up to 0x00410016.
            /// </summary>
            public static readonly ErrorCode Error0x00410006 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010006, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410007 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010007, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410008 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010008, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410009 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010009, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00410010. The next entry is 0x00410013, so 0x00410011 and 0x00410012
            /// are not registered.
            /// </summary>
            public static readonly ErrorCode Error0x00410010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00410013 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00410013 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010013, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410014 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010014, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410016 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010016, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00410017 with CanRetry true, as does 0x00410018.
            /// </summary>
            public static readonly ErrorCode Error0x00410017 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010017, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            public static readonly ErrorCode Error0x00410018 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010018, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00410019 with CanRetry false, as do the entries up to 0x00410026.
            /// </summary>
            public static readonly ErrorCode Error0x00410019 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010019, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010020, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410021 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010021, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410022 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010022, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410023 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010023, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410024 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010024, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00410025 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010025, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00410026. The next entry jumps to 0x00421000.
            /// </summary>
            public static readonly ErrorCode Error0x00410026 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x010026, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00421000, from 0x00400000 + 0x021000, with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00421000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x021000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00421005 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x021005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00421010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x021010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00421015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x021015, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00421020 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00421020 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x021020, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425000 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425000 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025000, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425005 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025005, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425010 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025010, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425015. It is the only entry from 0x00421000 up that passes
            /// CanRetry true.
            /// </summary>
            public static readonly ErrorCode Error0x00425015 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025015, RenlaNix.UserMessageType.Error, true, true, true, false, false, true);
            /// <summary>
            /// Registers as 0x00425500 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425500 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025500, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425505 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025505, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425510 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025510, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425515 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025515, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425520 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425520 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025520, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425525 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025525, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425530 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025530, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425535 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025535, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425540 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425540 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025540, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425600 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425600 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025600, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425605. The next entry is 0x00425615, so 0x00425610 is not
            /// registered.
            /// </summary>
            public static readonly ErrorCode Error0x00425605 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025605, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425615 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425615 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025615, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425620 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025620, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425625 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025625, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425630 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425630 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025630, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425635 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025635, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425640 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025640, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425800 with CanRetry false. The entries from 0x00425800 to
            /// 0x00425808 step by 2.
            /// </summary>
            public static readonly ErrorCode Error0x00425800 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025800, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425802 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025802, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425804 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025804, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425806 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025806, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425808. The next entry steps by 8 to 0x00425810.
            /// </summary>
            public static readonly ErrorCode Error0x00425808 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025808, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425810 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425810 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025810, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425815 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025815, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            public static readonly ErrorCode Error0x00425820 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025820, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425825 with CanRetry false.
            /// </summary>
            public static readonly ErrorCode Error0x00425825 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025825, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
            /// <summary>
            /// Registers as 0x00425830, the highest number in XMLUnit_Long.
            /// </summary>
            public static readonly ErrorCode Error0x00425830 = new ErrorCode(ErrorCode.XMLUnit_Long.StartRange + 0x025830, RenlaNix.UserMessageType.Error, true, true, true, false, false, false);
        }

        #endregion XML Unit long codes

		#region Drag & Drop Manager

		/// <summary>
		/// Holds three codes, 0x00500001 to 0x00500003, all at Error level with task bar only and
		/// no popup or log file.
		/// </summary>
		public class DragDropManager
		{
			/// <summary>
			/// 0x00500000 is 5242880, the highest base in this file. It sits above XMLUnit_Long's
			/// top number, 0x00425830.
			/// </summary>
			internal static readonly int StartRange = 0x00500000;

			/// <summary>
			/// Registers as 0x00500001 (5242881) with task bar only.
			/// </summary>
			public static readonly ErrorCode CannotAssociateFillKeyOnItself = new ErrorCode(ErrorCode.DragDropManager.StartRange + 0x0001, RenlaNix.UserMessageType.Error, true, false, false);
			/// <summary>
			/// Registers as 0x00500002 with task bar only.
			/// </summary>
			public static readonly ErrorCode CannotBackupAWholeTrain = new ErrorCode(ErrorCode.DragDropManager.StartRange + 0x0002, RenlaNix.UserMessageType.Error, true, false, false);
			/// <summary>
			/// Registers as 0x00500003, the highest number registered in this file.
			/// </summary>
			public static readonly ErrorCode CannotFillKeyWithTrain = new ErrorCode(ErrorCode.DragDropManager.StartRange + 0x0003, RenlaNix.UserMessageType.Error, true, false, false);
		}
		
		#endregion Drag & Drop Manager

        #endregion ERROR CODES
	}

	#endregion ErrorCode
}
