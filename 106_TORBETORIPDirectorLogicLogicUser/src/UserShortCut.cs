/*
 * Keeps one user's keyboard shortcuts in memory, per application area, as maps from a Keys value
 * (key code OR'ed with modifier bits) to a command. The constructor picks AZERTY or QWERTY from
 * the current input language and then reloads. A reload builds hard-coded default tables for each
 * area and asks the data-access layer to insert missing defaults. It then overlays the default and
 * user rows read back from the database and mirrors the result into an ILogicUserShortcuts object
 * model. The two GetUserShortcutNoDB overloads answer lookups from memory only, caching the last
 * area's table in m_Shortcuts. Each step catches and logs its own exceptions, so a failure leaves
 * partial state instead of throwing.
 */
namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
	using System;
	using DAStatic = TORBETOR.IPDirector.DataAccess.DAStatic;
	using DAUserManager = TORBETOR.IPDirector.DataAccess.DAUserManager;
	using ILogicApplicationShortcuts = TORBETOR.IPDirector.Logic.LogicData.ILogicApplicationShortcuts;
	using ILogicUserShortcutCommand = TORBETOR.IPDirector.Logic.LogicData.ILogicUserShortcutCommand;
	using ILogicUserShortcuts = TORBETOR.IPDirector.Logic.LogicData.ILogicUserShortcuts;
	using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;
	using LogicFactory = TORBETOR.IPDirector.Logic.LogicFactory;
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for UserShortCut.
	/// </summary>
	internal class UserShortCut : ILogicUserShortCut 
	{
		/// <summary>
		/// Constructor.
		/// Initialize user shortcuts to default values if missing in the Db.
		/// Set the default shortcuts into attribut.
		/// </summary>
		public UserShortCut(int userID)
		{
			// The whole constructor sits in one try block. If anything fails before the
			// dictionaries are created, m_UserShortcuts stays null, and later lookups fault inside
			// their own try blocks and fall back to Keys.None or NotDefined.
			try
			{
                // The input language is read once, here, and is logged by its English culture name
                // so the keyboard choice below can be checked in the log.
                InputLanguage inLang = System.Windows.Forms.InputLanguage.CurrentInputLanguage;
                InfraStaticPublic.Instance.Log.AddLog(m_LogType, String.Format("InputLanguage is {0}", inLang.Culture.EnglishName));

                // Default the keyboard type from the current input language
                if (inLang.Culture.EnglishName.Contains("French"))
                {
                    // The comparison only skips a redundant write; the net effect is that
                    // m_KeyboardType ends up Azerty.
                    if(m_KeyboardType != LogicKeyboardType.Azerty)
                        m_KeyboardType = LogicKeyboardType.Azerty;
                }
                else
                {
                    // Same as above for every non-French language; this overrides nothing, since
                    // the field initializer already holds Qwerty.
                    if (m_KeyboardType != LogicKeyboardType.Qwerty)
                        m_KeyboardType = LogicKeyboardType.Qwerty;
                }
	            

				// The object model is created before the reload because InitLogicUserShortcuts
				// fills it at the end of every reload and skips the copy while it is null.
				m_LogicUserShortcuts = LogicFactory.Instance.CreateILogicUserShortcuts("UserShortCut cstor");
				// The user id must be stored before the reload, because GetCurrentUserShortcuts
				// reads m_CurrentUser to fetch this user's overrides.
				m_CurrentUser=userID;
				// Both maps must exist before the reload: ReloadDBShortcutsFromDBIntoMemory starts
				// by calling Clear on m_UserShortcuts, and the lookups read m_Shortcuts.
				m_UserShortcuts = new Dictionary<LogicShortcutApplicationTarget,Dictionary<int,LogicShortcutCommand>>();
				// An empty working table means a lookup made before any area has been selected
				// finds nothing, instead of failing on a null reference.
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				// This first reload builds the defaults, syncs them with the database, loads the
				// user's keys and fills the object model, all in one pass.
				ReloadDBShortcutsFromDBIntoMemory();
			}
			catch(Exception Err)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
			}
		}

		/// <summary>
		/// GetUserShortcut.
		/// Use to find the shortcut key.
		/// Shortcut object in parameter, the key value is return.
		/// </summary>
		/// <param name="_shortcut"></param>
		/// <param name="_application"></param>
		public Keys GetUserShortcutNoDB(LogicShortcutCommand _shortcut, LogicShortcutApplicationTarget _application)
		{
			// Exceptions from a missing map or a failed lookup are logged and turned into
			// Keys.None, so callers always get a value.
			try
			{	
				// m_Shortcuts caches the table of the last area asked for. It is swapped only when
				// the area changes and the area exists in m_UserShortcuts. If the area is unknown,
				// the previous area's table is searched. If NoTarget is asked for right after a
				// reload, no swap happens, because a reload leaves m_CurrentApplication at
				// NoTarget.
				if (m_CurrentApplication != _application && m_UserShortcuts.ContainsKey(_application))
				{
					m_Shortcuts=m_UserShortcuts[_application];
					m_CurrentApplication=_application;
				}
				// find the key value from the shortcut object
				if(m_Shortcuts.ContainsValue(_shortcut))
				{
					// The inner scan returns on its first match, and ContainsValue has already
					// shown a match exists, so the outer loop never completes more than one pass.
					// When a command is bound to several keys, the first key the enumeration
					// yields wins.
					for(int i=0; i<m_Shortcuts.Count; i++)
					{
						foreach(int key in m_Shortcuts.Keys)
						{
							if(m_Shortcuts[key]==_shortcut)
							{
								// The dictionary key already holds the modifier bits, so the cast
								// restores the full combination. For example, Switcher_GotoDevices
								// is stored under 112 | 0x20000 = 131184 and comes back as Keys.F1
								// | Keys.Control.
								return (Keys) key;
							}
						}
					}
				}
				// A command that is not bound in the selected area yields Keys.None.
				return Keys.None;			// if not found
			}
			catch(Exception Err)
			{
				// The error is logged under the "UserManager" log type and the method reports no
				// key.
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
				return Keys.None;
			}
		}

		/// <summary>
		/// GetUserShortcut.
		/// Use to find the shortcut object value.
		/// Keys in parameter, the shortcut object is returned.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="_application"></param>
		public LogicShortcutCommand GetUserShortcutNoDB(Keys key, LogicShortcutApplicationTarget _application)
		{
			// This is the reverse lookup, from a pressed key combination to a command, answered
			// from memory with no database access.
			try
			{	
				// The same cache swap as the other overload. Both overloads share m_Shortcuts and
				// m_CurrentApplication, so a call to either one changes which table the next call
				// searches.
				if (m_CurrentApplication != _application && m_UserShortcuts.ContainsKey(_application))
				{
					m_Shortcuts=m_UserShortcuts[_application];
					m_CurrentApplication=_application;
				}
				// find the key value from the key string
				if(m_Shortcuts.ContainsKey((int)key))
				{
					return m_Shortcuts[(int) key];
				}
				// Unbound keys return NotDefined instead of throwing.
				return LogicShortcutCommand.NotDefined; // if not found
			}
			catch(Exception Err)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
				// Any failure is logged and also reported as NotDefined, so a caller cannot tell
				// an error from an unbound key.
				return LogicShortcutCommand.NotDefined;
			}
	
		}

		/// <summary>
		/// Store user shortcuts in memory, after: application, key, shortcut.
		/// This function is used to reset the shortcuts after changing the keys.
		/// </summary>
		public void ReloadDBShortcutsFromDBIntoMemory()
		{
			// A failure anywhere in the three steps is logged here. Each step also catches its own
			// errors, so later steps still run after an earlier one fails.
			try
			{
				// The clear is required because InitDefaultShortcutsIntoAndFromDB uses
				// Dictionary.Add for each area. On a second reload, Add would otherwise throw
				// ArgumentException on the first area, Switcher, and abort the default build.
				m_UserShortcuts.Clear();
				// The order list is rebuilt from scratch each time, because the default pass
				// appends one entry per default key.
				m_ShortCutOrder.Clear();
				// The working cursor is reset before the default pass, which then reassigns it
				// area by area.
				m_CurrentApplication=LogicShortcutApplicationTarget.NoTarget;
				// The order matters. Defaults must exist in m_UserShortcuts before
				// GetCurrentUserShortcuts, because that method walks those tables to seed each
				// area, and the object model is copied only from the final merged map.
				InitDefaultShortcutsIntoAndFromDB();
				// This replaces m_UserShortcuts with new dictionaries holding the defaults
				// overlaid by the database values for m_CurrentUser.
				GetCurrentUserShortcuts(m_CurrentUser);
				// This mirrors the merged map into the ILogicUserShortcuts model, one application
				// entry per area.
				InitLogicUserShortcuts();
				// After the merge, m_Shortcuts still points at a default table that is no longer
				// in m_UserShortcuts. Resetting to NoTarget forces the next lookup for any loaded
				// area to swap to the new table.
				m_CurrentApplication=LogicShortcutApplicationTarget.NoTarget;
			}
			catch(Exception Err)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
			}
		}

		/// <summary>
		/// Copies the merged in-memory map into the ILogicUserShortcuts object model, with one
		/// application entry per area and one command entry per key. The container is emptied
		/// first, then entries are appended.
		/// </summary>
		private void InitLogicUserShortcuts()
		{
			try
			{
				// Both checks matter: the UserShortcuts setter can replace the model with null,
				// and a failed constructor can leave m_UserShortcuts null. Either case leaves the
				// model untouched.
				if (m_LogicUserShortcuts!=null && m_UserShortcuts!=null)
				{
					// Emptying first keeps repeated reloads from appending a second copy of every
					// area.
					m_LogicUserShortcuts.Shortcuts.Clear();
					foreach (KeyValuePair<LogicShortcutApplicationTarget,System.Collections.Generic.Dictionary<int,LogicShortcutCommand>> sApp in m_UserShortcuts)
					{
						// One application entry is made per area, including the empty NoTarget
						// area. The entries follow the enumeration order of m_UserShortcuts.
						ILogicApplicationShortcuts logicApplicationShortcuts = LogicFactory.Instance.CreateILogicApplicationShortcuts("InitLogicUserShortcuts");
						logicApplicationShortcuts.Application = sApp.Key;
						foreach (KeyValuePair<int,LogicShortcutCommand> sKey in sApp.Value)
						{
							ILogicUserShortcutCommand logicUserShortcutCommand = LogicFactory.Instance.CreateILogicUserShortcutCommand("InitLogicUserShortcuts");
							logicUserShortcutCommand.Command = sKey.Value;
							// The key is stored as the raw int, so modifier bits stay combined
							// with the key code. For example, CTRL+R is 82 | 0x20000 = 131154.
							logicUserShortcutCommand.Key = sKey.Key;
							logicApplicationShortcuts.Shortcuts.Add(logicUserShortcutCommand);
						}
						// The area entry is added only after all of its commands, so a failure
						// partway through an area leaves that area out of the model.
						m_LogicUserShortcuts.Shortcuts.Add(logicApplicationShortcuts);
					}
				}				
			}
			catch(Exception Err)
			{
				// A factory or model failure stops the copy partway; entries already added remain
				// in the model.
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
			}
		}

		/// <summary>
		/// at first, we initialize all the default shortcuts before to check if at
		/// least one default shortcut is not in the DB.
		/// in the second step:
		/// - if we didnt find the shortcut in the user shortcut.
		/// - then we try to find the shortcut in the default shortcut (on the default user)
		/// - then if we find it, we insert the shortcut in the user shortcut table.
		/// </summary>
		private void InitDefaultShortcutsIntoAndFromDB()
		{
			// nbErr counts default rows that the data-access insert reports as not inserted,
			// across all areas.
			int nbErr=0;
			bool inserted=false;
            // The layout is snapshotted once, so every choice between AZERTY and QWERTY in this
            // pass uses the same value, even if KeyboardType is set meanwhile.
            LogicKeyboardType tempKeyboardType = m_KeyboardType;
            
			try
			{
				#region Default Application Target Switcher
				////////////////////////////////////////////	
				// Application : Switcher					
				m_CurrentApplication=LogicShortcutApplicationTarget.Switcher;
				// m_Shortcuts is reused as a scratch variable. Each area gets a new dictionary
				// because m_UserShortcuts stores the reference, and refilling one instance would
				// alias every area to the same table.
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				
				// Each key is the Keys code OR'ed with modifier flags (Shift 0x10000, Control
				// 0x20000). SHIFT+F1 is 112 | 0x10000 = 65648 and CTRL+F1 is 131184.
				// Dictionary.Add throws on a repeated key, which would abort the rest of the
				// default build into the catch below.
				m_Shortcuts.Add((int)Keys.F1 | (int)Keys.Shift, LogicShortcutCommand.Switcher_Shift_F1);	// SHIFT+F1
				m_Shortcuts.Add((int)Keys.F1 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoDevices);	// CTRL+F1
				m_Shortcuts.Add((int)Keys.F2 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoGridUsers);
				m_Shortcuts.Add((int)Keys.F3 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoProfiles);
				m_Shortcuts.Add((int)Keys.F4 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoSystemMonitor);
				m_Shortcuts.Add((int)Keys.F5 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoInformation);
				m_Shortcuts.Add((int)Keys.F6 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoPreferences);
				m_Shortcuts.Add((int)Keys.F7 | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_F7);
				m_Shortcuts.Add((int)Keys.F8 | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_F8);
				m_Shortcuts.Add((int)Keys.F9 | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_F9);
				m_Shortcuts.Add((int)Keys.F10 | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_F10);
				m_Shortcuts.Add((int)Keys.F12 | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_F12);
				m_Shortcuts.Add((int)Keys.F12 | (int)Keys.Control | (int)Keys.Shift, LogicShortcutCommand.Switcher_CTRL_Shift_F12);	// CTRL+SHIFT+F12
				m_Shortcuts.Add((int)Keys.F2 | (int)Keys.Control | (int)Keys.Shift, LogicShortcutCommand.Switcher_CTRL_Shift_F2);	// CTRL+SHIFT+F2
				m_Shortcuts.Add((int)Keys.Tab | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_Tab);	// CTRL+TAB
				m_Shortcuts.Add((int)Keys.Tab | (int)Keys.Control | (int)Keys.Shift, LogicShortcutCommand.Switcher_CTRL_Shift_Tab);	// CTRL+SHIFT+TAB
				m_Shortcuts.Add((int)Keys.F4 | (int)Keys.Shift, LogicShortcutCommand.Switcher_Shift_F4);	// SHIFT+F4
				// The unmodified F keys are separate entries from the modified ones above, so F1,
				// SHIFT+F1 and CTRL+F1 each reach a different command.
				m_Shortcuts.Add((int)Keys.F1, LogicShortcutCommand.Switcher_F1);	// F keys
				m_Shortcuts.Add((int)Keys.F2, LogicShortcutCommand.Switcher_F2);
				m_Shortcuts.Add((int)Keys.F3, LogicShortcutCommand.Switcher_F3);
				m_Shortcuts.Add((int)Keys.F4, LogicShortcutCommand.Switcher_F4);
				m_Shortcuts.Add((int)Keys.F5, LogicShortcutCommand.Switcher_F5);
				m_Shortcuts.Add((int)Keys.F6, LogicShortcutCommand.Switcher_F6);
				m_Shortcuts.Add((int)Keys.F7, LogicShortcutCommand.Switcher_F7);
				m_Shortcuts.Add((int)Keys.F8, LogicShortcutCommand.Switcher_F8);
				m_Shortcuts.Add((int)Keys.F9, LogicShortcutCommand.Switcher_F9);
				m_Shortcuts.Add((int)Keys.F10, LogicShortcutCommand.Switcher_F10);
				// D1 to D0 are the top-row digit keys, not the numeric keypad. Together with
				// Control they take ten more entries in the Switcher table.
				m_Shortcuts.Add((int)Keys.D1 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoDB);	// CTRL+Number
				m_Shortcuts.Add((int)Keys.D2 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoExplorer);
				m_Shortcuts.Add((int)Keys.D3 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoPreview);
				m_Shortcuts.Add((int)Keys.D4 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoLogging);
				m_Shortcuts.Add((int)Keys.D5 | (int)Keys.Control, LogicShortcutCommand.Switcher_CTRL_D5);
				m_Shortcuts.Add((int)Keys.D6 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoInOut);
				m_Shortcuts.Add((int)Keys.D7 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoEdition);
				m_Shortcuts.Add((int)Keys.D8 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoGridScripts);
				m_Shortcuts.Add((int)Keys.D9 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoTransfersAndJobs);
				m_Shortcuts.Add((int)Keys.D0 | (int)Keys.Control, LogicShortcutCommand.Switcher_GotoGridClips);

				// The Switcher table is stored before the cursor moves on. Once m_Shortcuts is
				// reassigned, this reference is the only handle left on it.
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				
				// App: Global
				m_CurrentApplication=LogicShortcutApplicationTarget.NoTarget;
				// NoTarget gets an empty table so the area exists for lookups. GetDATarget maps it
				// to the DA enum's zero value, and the database pass below still visits it, with a
				// count of 0.
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion

				#region Default QWERTY/AZERTY GUI Constructor
				/////////////////////////////////////////////
				// App: GUI Constructor
				m_CurrentApplication=LogicShortcutApplicationTarget.GuiConstructor;
				// The GUI Constructor defaults are identical for both layouts, so only one table
				// is built, and the pairing pass stores the same key twice.
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();

				// Same QWERTY and AZERTY
				m_Shortcuts.Add((int)(Keys.L | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_L);		// Shift+L
				// Plain letters such as U carry no modifier bits, so they fire on the bare key.
				m_Shortcuts.Add((int)Keys.U, LogicShortcutCommand.GuiConstructor_U);							// U
				m_Shortcuts.Add((int)(Keys.N | Keys.Control), LogicShortcutCommand.GuiConstructor_CTRL_N);		// CTRL+N
				m_Shortcuts.Add((int)(Keys.J | Keys.Control), LogicShortcutCommand.GuiConstructor_CTRL_J);		// CTRL+J
				m_Shortcuts.Add((int)(Keys.K | Keys.Control), LogicShortcutCommand.GuiConstructor_CTRL_K);		// CTRL+K
				m_Shortcuts.Add((int)Keys.D0, LogicShortcutCommand.GuiConstructor_D0);							// Number
				m_Shortcuts.Add((int)Keys.D1, LogicShortcutCommand.GuiConstructor_D1);							// Number
				m_Shortcuts.Add((int)Keys.D2, LogicShortcutCommand.GuiConstructor_D2);							// Number
				m_Shortcuts.Add((int)Keys.D3, LogicShortcutCommand.GuiConstructor_D3);							// Number
				m_Shortcuts.Add((int)(Keys.N | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_N);		// Shift+N
				m_Shortcuts.Add((int)(Keys.M | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_Revert);	// Shift+M
				m_Shortcuts.Add((int)(Keys.I | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_I);		// Shift+I
				m_Shortcuts.Add((int)(Keys.O | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_O);		// Shift+O
				m_Shortcuts.Add((int)(Keys.D1 | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_D1);		// Shift+Number
				m_Shortcuts.Add((int)(Keys.D2 | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_D2);		// Shift+Number
				m_Shortcuts.Add((int)(Keys.D3 | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_D3);		// Shift+Number
				m_Shortcuts.Add((int)(Keys.D4 | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_D4);		// Shift+Number
				m_Shortcuts.Add((int)(Keys.D5 | Keys.Shift), LogicShortcutCommand.GuiConstructor_Shift_D5);		// Shift+Number
				m_Shortcuts.Add((int)Keys.J, LogicShortcutCommand.GuiConstructor_J);							// J = 74
				m_Shortcuts.Add((int)Keys.K, LogicShortcutCommand.GuiConstructor_K);							// K = 75
				m_Shortcuts.Add((int)Keys.N, LogicShortcutCommand.GuiConstructor_N);							// N = 78
				m_Shortcuts.Add((int)Keys.Left, LogicShortcutCommand.GuiConstructor_Left);						// Left
				m_Shortcuts.Add((int)Keys.Right, LogicShortcutCommand.GuiConstructor_Right);					// Right

				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion

				#region Default QWERTY/AZERTY Clips Grid
				///////////////////////////////////////////////
				// App: Clips Grid
				m_CurrentApplication=LogicShortcutApplicationTarget.ClipsGrid;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
			
				// Same QWERTY and AZERTY
				m_Shortcuts.Add((int)(Keys.R | Keys.Shift), LogicShortcutCommand.ClipsGrid_Shift_R);	// Shift+R
				// CTRL+R and SHIFT+R reach different commands here, while the same combinations
				// are used again in History. This is allowed because each area has its own
				// dictionary.
				m_Shortcuts.Add((int)(Keys.R | Keys.Control), LogicShortcutCommand.ClipsGrid_Refresh);	// CTRL+R

				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
				
				#region Default QWERTY/AZERTY Attached Material
				/////////////////////////////////////////////
				// App: Attached Material
				m_CurrentApplication=LogicShortcutApplicationTarget.AttachedMaterial;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
			
				// Same QWERTY and AZERTY
                m_Shortcuts.Add((int)(Keys.G | Keys.Control), LogicShortcutCommand.AttachedMaterial_CTRL_G);		// CTRL+G
                // CTRL+Y is also bound in ScriptsGrid and SearchResults. A lookup is always scoped
                // to one area, so these do not collide.
                m_Shortcuts.Add((int)(Keys.Y | Keys.Control), LogicShortcutCommand.AttachedMaterial_CTRL_Y);		// CTRL+Y
                m_Shortcuts.Add((int)(Keys.M | Keys.Control), LogicShortcutCommand.AttachedMaterial_CTRL_M);		// CTRL+M
                m_Shortcuts.Add((int)(Keys.L | Keys.Control), LogicShortcutCommand.AttachedMaterial_Comp1);			// CTRL+L

				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
                
				#region Default QWERTY/AZERTY Scripts Grid
				//////////////////////////////////////////////
				// App: Scripts grid
				m_CurrentApplication=LogicShortcutApplicationTarget.ScriptsGrid;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				
				// Same QWERTY and AZERTY
				m_Shortcuts.Add((int)(Keys.E | Keys.Shift), LogicShortcutCommand.ScriptsGrid_Shift_E);						// Shift+E
                m_Shortcuts.Add((int)(Keys.F | Keys.Control), LogicShortcutCommand.ScriptsGrid_OpenFind);					// CTRL+F
				m_Shortcuts.Add((int)(Keys.Q | Keys.Control), LogicShortcutCommand.ScriptsGrid_CTRL_Q);						// CTRL+Q
				// Shift is combined in a third bit, so CTRL+F and CTRL+SHIFT+F are two keys:
				// 131142 and 196678.
				m_Shortcuts.Add((int)(Keys.F | Keys.Control | Keys.Shift), LogicShortcutCommand.ScriptsGrid_CTRL_Shift_F);	// CTRL+Shift+F
				m_Shortcuts.Add((int)(Keys.T | Keys.Control | Keys.Shift), LogicShortcutCommand.ScriptsGrid_CTRL_Shift_T);	// CTRL+Shift+T
                m_Shortcuts.Add((int)(Keys.H | Keys.Control), LogicShortcutCommand.ScriptsGrid_Horizontal);					// CTRL+H
				m_Shortcuts.Add((int)(Keys.J | Keys.Control), LogicShortcutCommand.ScriptsGrid_CTRL_J);						// CTRL+J
				m_Shortcuts.Add((int)(Keys.Y | Keys.Control), LogicShortcutCommand.ScriptsGrid_CTRL_Y);						// CTRL+Y
				m_Shortcuts.Add((int)(Keys.E | Keys.Control), LogicShortcutCommand.ScriptsGrid_CTRL_E);						// CTRL+E
				// CTRL+Enter is 13 | 0x20000 = 131085. EditScript and Timeline_Editor reuse the
				// same combination in their own tables.
				m_Shortcuts.Add((int)(Keys.Enter | Keys.Control), LogicShortcutCommand.ScriptsGrid_CTRL_Enter);				// CTRL+Enter
				m_Shortcuts.Add((int)(Keys.W | Keys.Control), LogicShortcutCommand.ScriptsGrid_CTRL_W);						// CTRL+W
				m_Shortcuts.Add((int)(Keys.W | Keys.Shift), LogicShortcutCommand.ScriptsGrid_Shift_W);						// Shift+W
				m_Shortcuts.Add((int)(Keys.W | Keys.Control | Keys.Shift), LogicShortcutCommand.ScriptsGrid_CTRL_Shift_W);	// CTRL+Shift+W
				m_Shortcuts.Add((int)(Keys.P | Keys.Shift), LogicShortcutCommand.ScriptsGrid_Shift_P);						// Shift+P

				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion

				#region Default QWERTY/AZERTY Edit Script
				//////////////////////////////////////////////////////////
				// App: Edit Script
				m_CurrentApplication=LogicShortcutApplicationTarget.EditScript;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
			
				// Same QWERTY and AZERTY
				m_Shortcuts.Add((int)(Keys.Space | Keys.Control), LogicShortcutCommand.EditScript_CTRL_Space);	// CTRL+Space
				// The bare Space key is a separate entry from CTRL+Space above.
				m_Shortcuts.Add((int)Keys.Space, LogicShortcutCommand.EditScript_Space);						// Space
				m_Shortcuts.Add((int)(Keys.Enter | Keys.Shift), LogicShortcutCommand.EditScript_Shift_Enter);	// Shift+Enter
				m_Shortcuts.Add((int)(Keys.Enter | Keys.Control), LogicShortcutCommand.EditScript_CTRL_Enter);	// CTRL+Enter
				m_Shortcuts.Add((int)(Keys.P | Keys.Shift), LogicShortcutCommand.EditScript_Shift_P);			// Shift+P

				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
				
				#region Default QWERTY/AZERTY Search Results
				//////////////////////////////////////////////
				// App: Search Results
				m_CurrentApplication=LogicShortcutApplicationTarget.SearchResults;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
			
				// Same QWERTY and AZERTY
				m_Shortcuts.Add((int)Keys.J, LogicShortcutCommand.SearchResults_J);										// J
				m_Shortcuts.Add((int)Keys.T, LogicShortcutCommand.SearchResults_T);										// T
				m_Shortcuts.Add((int)Keys.K, LogicShortcutCommand.SearchResults_K);										// K
				m_Shortcuts.Add((int)Keys.N, LogicShortcutCommand.SearchResults_N);										// N
				m_Shortcuts.Add((int)Keys.V, LogicShortcutCommand.SearchResults_V);										// V
				m_Shortcuts.Add((int)(Keys.V | Keys.Shift), LogicShortcutCommand.SearchResults_Shift_V);				// Shift+V
				// Keys.Add and Keys.Subtract are the numeric-keypad plus and minus keys, combined
				// here with Control.
				m_Shortcuts.Add((int)(Keys.Add | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_Add);			// CTRL+Add
				m_Shortcuts.Add((int)(Keys.Subtract | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_Subtract);	// CTRL+Subtract
				m_Shortcuts.Add((int)(Keys.C | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_C);				// CTRL+C
				m_Shortcuts.Add((int)(Keys.X | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_X);				// CTRL+X
				m_Shortcuts.Add((int)(Keys.V | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_V);				// CTRL+V
				m_Shortcuts.Add((int)(Keys.Z | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_Z);				// CTRL+Z
				m_Shortcuts.Add((int)(Keys.Y | Keys.Control), LogicShortcutCommand.SearchResults_CTRL_Y);				// CTRL+Y
				m_Shortcuts.Add((int)Keys.Y, LogicShortcutCommand.SearchResults_Y);										// Y
				
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
				
				#region Default QWERTY/AZERTY Audio Player
				//////////////////////////////////////////////
				// App: Audio Player
				m_CurrentApplication=LogicShortcutApplicationTarget.AudioPlayer;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
		
				// Same id QWERTY_and_AZERTY:
				m_Shortcuts.Add((int)(Keys.F | Keys.Control), LogicShortcutCommand.AudioPlayer_CTRL_F);		// CTRL+F
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
				
				#region Default QWERTY/AZERTY Attached Media
				////////////////////////////////////////////////
				// App: Attached Media
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				m_CurrentApplication=LogicShortcutApplicationTarget.AttachedMedia;
			
				// Same id QWERTY_and_AZERTY:
				m_Shortcuts.Add((int)(Keys.S | Keys.Control), LogicShortcutCommand.AttachedMedia_CTRL_S);	// Ctrl + S
				m_Shortcuts.Add((int)(Keys.G | Keys.Control), LogicShortcutCommand.AttachedMedia_CTRL_G);	// Ctrl + G
				m_Shortcuts.Add((int)(Keys.G | Keys.Shift), LogicShortcutCommand.AttachedMedia_Shift_G);	// Shift + G
				m_Shortcuts.Add((int)Keys.G, LogicShortcutCommand.AttachedMedia_G);							// G
				m_Shortcuts.Add((int)Keys.R, LogicShortcutCommand.AttachedMedia_R);							// R
				m_Shortcuts.Add((int)(Keys.P | Keys.Shift), LogicShortcutCommand.AttachedMedia_Shift_P);	// Shift + P
				m_Shortcuts.Add((int)Keys.C, LogicShortcutCommand.AttachedMedia_C);							// C
				m_Shortcuts.Add((int)(Keys.C | Keys.Shift), LogicShortcutCommand.AttachedMedia_Shift_C);	// Shift + C
	
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
				
				#region Default QWERTY/AZERTY Storage Manager
				//////////////////////////////////////////////
				// App: Storage manager
				m_CurrentApplication=LogicShortcutApplicationTarget.StorageManager;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				
				// SHIFT+Escape is 27 | 0x10000 = 65563.
				m_Shortcuts.Add((int)(Keys.Escape | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_Escape);				// shift+escape
				m_Shortcuts.Add((int)(Keys.A | Keys.Control | Keys.Shift), LogicShortcutCommand.StorageManager_CTRL_Shift_A);	// ctrl+shift+a
				m_Shortcuts.Add((int)(Keys.A | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_A);						// shift+a
				m_Shortcuts.Add((int)(Keys.E | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_E);						// shift+e
				m_Shortcuts.Add((int)(Keys.B | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_B);						// shift+b
				m_Shortcuts.Add((int)(Keys.O | Keys.Control | Keys.Shift), LogicShortcutCommand.StorageManager_CTRL_Shift_O);	// ctrl+shift+o
				m_Shortcuts.Add((int)(Keys.C | Keys.Control | Keys.Shift), LogicShortcutCommand.StorageManager_CTRL_Shift_C);	// ctrl+shift+c
				m_Shortcuts.Add((int)(Keys.N | Keys.Control), LogicShortcutCommand.StorageManager_CTRL_N);						// ctrl+n
				m_Shortcuts.Add((int)(Keys.M | Keys.Control), LogicShortcutCommand.StorageManager_CTRL_M);						// ctrl+m
				m_Shortcuts.Add((int)(Keys.D | Keys.Control), LogicShortcutCommand.StorageManager_Sort_Priority);				// ctrl+d
				m_Shortcuts.Add((int)(Keys.I | Keys.Control | Keys.Shift), LogicShortcutCommand.StorageManager_CTRL_Shift_I);	// ctrl+shift+i
				m_Shortcuts.Add((int)(Keys.E | Keys.Control | Keys.Shift), LogicShortcutCommand.StorageManager_CTRL_Shift_E);	// ctrl+shift+e
				m_Shortcuts.Add((int)(Keys.C | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_C);						// shift+c
				m_Shortcuts.Add((int)(Keys.T | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_T);						// shift+t
				m_Shortcuts.Add((int)(Keys.I | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_I);						// shift+i
				m_Shortcuts.Add((int)(Keys.O | Keys.Shift), LogicShortcutCommand.StorageManager_Shift_O);						// shift+o
				m_Shortcuts.Add((int)Keys.R, LogicShortcutCommand.StorageManager_R);											// r
				
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion 
				
				#region Default QWERTY/AZERTY Scheduler Grid
				//////////////////////////////////////////////
				// App: Scheduler grid
				m_CurrentApplication=LogicShortcutApplicationTarget.SchedulerGrid;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();

				// QWERTY and AZERTY same id
				m_Shortcuts.Add((int)Keys.P, LogicShortcutCommand.SchedulerGrid_P);							// P
				m_Shortcuts.Add((int)(Keys.P | Keys.Control), LogicShortcutCommand.SchedulerGrid_CTRL_P);	// Ctrl + P
				// Oemcomma is the OEM comma key code. Its character depends on the active layout,
				// but it is stored unchanged for both layouts in this area.
				m_Shortcuts.Add((int)Keys.Oemcomma, LogicShortcutCommand.SchedulerGrid_Oemcomma);			// Oemcomma
				// Space is bound to SchedulerGrid_BrowseVideo here. It has other meanings in the
				// EditScript and Timeline_Editor tables.
				m_Shortcuts.Add((int)Keys.Space, LogicShortcutCommand.SchedulerGrid_BrowseVideo);			// Space
				m_Shortcuts.Add((int)Keys.F, LogicShortcutCommand.SchedulerGrid_F);							// F
				m_Shortcuts.Add((int)Keys.W, LogicShortcutCommand.SchedulerGrid_W);							// W
				m_Shortcuts.Add((int)Keys.L, LogicShortcutCommand.SchedulerGrid_L);							// L
				m_Shortcuts.Add((int)Keys.X, LogicShortcutCommand.SchedulerGrid_X);							// X
				m_Shortcuts.Add((int)Keys.Q, LogicShortcutCommand.SchedulerGrid_Q);							// Q
				m_Shortcuts.Add((int)(Keys.T | Keys.Control), LogicShortcutCommand.SchedulerGrid_CTRL_T);	// Ctrl + T
				m_Shortcuts.Add((int)Keys.D, LogicShortcutCommand.SchedulerGrid_D);							// D
				m_Shortcuts.Add((int)Keys.I, LogicShortcutCommand.SchedulerGrid_I);							// I
				m_Shortcuts.Add((int)(Keys.I | Keys.Control), LogicShortcutCommand.SchedulerGrid_CTRL_I);	// Ctrl + I
				m_Shortcuts.Add((int)Keys.A, LogicShortcutCommand.SchedulerGrid_A);							// A
				m_Shortcuts.Add((int)Keys.O, LogicShortcutCommand.SchedulerGrid_O);							// O
				m_Shortcuts.Add((int)(Keys.O | Keys.Control), LogicShortcutCommand.SchedulerGrid_CTRL_O);	// Ctrl + O
				m_Shortcuts.Add((int)Keys.E, LogicShortcutCommand.SchedulerGrid_E);							// E
				m_Shortcuts.Add((int)(Keys.F5 | Keys.Shift), LogicShortcutCommand.SchedulerGrid_Shift_F5);	// Shift + F5
				m_Shortcuts.Add((int)(Keys.L | Keys.Control), LogicShortcutCommand.SchedulerGrid_CTRL_L);	// Ctrl + L
				m_Shortcuts.Add((int)Keys.B, LogicShortcutCommand.SchedulerGrid_B);							// B
				m_Shortcuts.Add((int)(Keys.B | Keys.Shift), LogicShortcutCommand.SchedulerGrid_Shift_B);	// Shift + B
				m_Shortcuts.Add((int)(Keys.A | Keys.Shift), LogicShortcutCommand.SchedulerGrid_Shift_A);	// Shift + A
				m_Shortcuts.Add((int)(Keys.X | Keys.Shift), LogicShortcutCommand.SchedulerGrid_Shift_X);	// Shift + X
				m_Shortcuts.Add((int)Keys.S, LogicShortcutCommand.SchedulerGrid_S);							// S
				
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion
				
				#region Default QWERTY/AZERTY History
				//////////////////////////////////////////////
				// App: History
				m_CurrentApplication=LogicShortcutApplicationTarget.History;
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				
				// QWERTY and AZERTY same id
				m_Shortcuts.Add((int)(Keys.G | Keys.Shift), LogicShortcutCommand.History_Shift_G);							// Shift+G
				m_Shortcuts.Add((int)(Keys.G | Keys.Control), LogicShortcutCommand.History_CTRL_G);							// Ctrl+G
				m_Shortcuts.Add((int)(Keys.N | Keys.Control), LogicShortcutCommand.History_CTRL_N);							// Ctrl+N
				m_Shortcuts.Add((int)(Keys.R | Keys.Shift), LogicShortcutCommand.History_Shift_R);							// Shift+R
				m_Shortcuts.Add((int)(Keys.R | Keys.Control), LogicShortcutCommand.History_CTRL_R);							// Ctrl+R
				m_Shortcuts.Add((int)(Keys.C | Keys.Control), LogicShortcutCommand.History_CTRL_C);							// Ctrl+C
				m_Shortcuts.Add((int)(Keys.V | Keys.Control), LogicShortcutCommand.History_CTRL_V);							// Ctrl+V
				m_Shortcuts.Add((int)(Keys.X | Keys.Control), LogicShortcutCommand.History_CTRL_X);							// Ctrl+X
				// CTRL+SHIFT+Enter is 13 | 0x30000 = 196621, distinct from plain Enter and from
				// CTRL+Enter.
				m_Shortcuts.Add((int)(Keys.Enter | Keys.Control | Keys.Shift), LogicShortcutCommand.History_CTRL_Shift_Enter);	// Ctrl+Shift+Enter
				m_Shortcuts.Add((int)Keys.F11, LogicShortcutCommand.History_F11);											// F11
				m_Shortcuts.Add((int)Keys.F12, LogicShortcutCommand.History_F12);											// F12
				m_Shortcuts.Add((int)Keys.Insert, LogicShortcutCommand.History_Insert);										// Insert
				m_Shortcuts.Add((int)Keys.Delete, LogicShortcutCommand.History_Delete);										// Delete
				m_Shortcuts.Add((int)Keys.Tab, LogicShortcutCommand.History_Tab);											// Tab
				
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion

                #region IP_Browse QWERTY_and_AZERTY
				//////////////////////////////////////////////
				// App: IP_Browse
				m_Shortcuts = new Dictionary<int, LogicShortcutCommand>();
				m_CurrentApplication=LogicShortcutApplicationTarget.IP_Browse;
				
				// QWERTY and AZERTY same id
				m_Shortcuts.Add((int)(Keys.I | Keys.Shift), LogicShortcutCommand.IP_Browse_Shift_I);		// Shift+I
				m_Shortcuts.Add((int)(Keys.J | Keys.Control), LogicShortcutCommand.IP_Browse_CTRL_J);		// Ctrl+J
				m_Shortcuts.Add((int)(Keys.K | Keys.Control), LogicShortcutCommand.IP_Browse_CTRL_K);		// Ctrl+K
				m_Shortcuts.Add((int)Keys.N, LogicShortcutCommand.IP_Browse_N);								// N
				m_Shortcuts.Add((int)(Keys.M | Keys.Shift), LogicShortcutCommand.IP_Browse_Shift_M);		// Shift+M
				m_Shortcuts.Add((int)(Keys.N | Keys.Shift), LogicShortcutCommand.IP_Browse_Shift_N);		// Shift+N
				m_Shortcuts.Add((int)(Keys.O | Keys.Shift), LogicShortcutCommand.IP_Browse_Shift_O);		// Shift+O
				m_Shortcuts.Add((int)Keys.S, LogicShortcutCommand.IP_Browse_S);								// S
				m_Shortcuts.Add((int)Keys.X, LogicShortcutCommand.IP_Browse_X);								// X
				// NumPad0 to NumPad3 are keypad codes (96 to 99), distinct from the top-row digits
				// D0 to D3.
				m_Shortcuts.Add((int)Keys.NumPad0, LogicShortcutCommand.IP_Browse_NumPad0);					// NumPad0
				m_Shortcuts.Add((int)Keys.NumPad1, LogicShortcutCommand.IP_Browse_NumPad1);					// NumPad1
				m_Shortcuts.Add((int)Keys.NumPad2, LogicShortcutCommand.IP_Browse_NumPad2);					// NumPad2
				m_Shortcuts.Add((int)Keys.NumPad3, LogicShortcutCommand.IP_Browse_NumPad3);					// NumPad3
				
				m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
				#endregion

				#region Default QWERTY/AZERTY Timeline Editor
				//////////////////////////////////////////////////
				// App: Timeline Editor
				m_CurrentApplication=LogicShortcutApplicationTarget.Timeline_Editor;
				
				// Timeline_Editor has different defaults per layout. Both tables are built, the
				// one for the snapshotted layout is stored under the area, and the other is kept
				// in tlOtherShortcuts to pair each command with its key in the other layout.
				m_Shortcuts=PopulateTLAzertyShortcuts();
				Dictionary<int, LogicShortcutCommand> tlQwertyShortcuts=PopulateTLQwertyShortcuts();
				Dictionary<int, LogicShortcutCommand> tlOtherShortcuts;
				// Only Azerty selects the AZERTY table. Every other value stores the QWERTY table.
				if(tempKeyboardType == LogicKeyboardType.Azerty)
				{	
					// With AZERTY, the stored table is the AZERTY one, and QWERTY serves as the
					// pairing table.
					m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
					tlOtherShortcuts = tlQwertyShortcuts;
				}
				else
				{
					// With QWERTY, the QWERTY table is stored and the AZERTY table, still in
					// m_Shortcuts, becomes the pairing table.
					m_UserShortcuts.Add(m_CurrentApplication, tlQwertyShortcuts);
					tlOtherShortcuts = m_Shortcuts;
				}	
				#endregion

                #region Default QWERTY/AZERTY IpBrowse Plugin
                //////////////////////////////////////////////
                // App: IP_Browse Plugin
                Dictionary<int, LogicShortcutCommand> ipbrowseQwertyShortcuts = PopulateIpBrowseQwertyShortcuts();
                // The same split as Timeline_Editor, for the IP_Browse plugin player commands.
                // m_Shortcuts holds the AZERTY table until it is chosen or kept for pairing.
                m_Shortcuts = PopulateIpBrowseAzertyShortcuts();
                
                // The cursor is set after both tables are built; the Add calls below read it.
                m_CurrentApplication = LogicShortcutApplicationTarget.IPBrowsePlugin;

                Dictionary<int, LogicShortcutCommand> ipbrowseOtherShortcuts;
                // The choice uses the snapshot taken on entry, like the Timeline_Editor choice.
                if (tempKeyboardType == LogicKeyboardType.Azerty)
                {
                    m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
                    ipbrowseOtherShortcuts = ipbrowseQwertyShortcuts;
                }
                else
                {
                    m_UserShortcuts.Add(m_CurrentApplication, ipbrowseQwertyShortcuts);
                    ipbrowseOtherShortcuts = m_Shortcuts;
                }
                #endregion
				
				#region Default QWERTY/AZERTY ClipLogging
				//////////////////////////////////////////////////
				// App: ClipLogging
                m_Shortcuts = PopulateClipLoggingAzertyShortcuts();
                // The table for the other layout is kept aside to look up the second key for
                // each default insert in the generic branch.
                Dictionary<int, LogicShortcutCommand> cliploggingQwertyShortcuts = PopulateClipLoggingQwertyShortcuts();
                Dictionary<int, LogicShortcutCommand> cliploggingOtherShortcuts;
				// ClipLogging is the last area added. After this block, m_Shortcuts still holds
				// the ClipLogging AZERTY table, whichever layout was stored.
				m_CurrentApplication=LogicShortcutApplicationTarget.ClipLogging;
				// The stored ClipLogging table follows the same rule: AZERTY for Azerty, QWERTY
				// for anything else.
				if(tempKeyboardType == LogicKeyboardType.Azerty)
				{	
					m_UserShortcuts.Add(m_CurrentApplication, m_Shortcuts);
					cliploggingOtherShortcuts = cliploggingQwertyShortcuts;
				}
				else
				{
                    m_UserShortcuts.Add(m_CurrentApplication, cliploggingQwertyShortcuts);
                    cliploggingOtherShortcuts = m_Shortcuts;
				}	
				#endregion
                
				// for each application ...
				foreach (KeyValuePair<LogicShortcutApplicationTarget,System.Collections.Generic.Dictionary<int,LogicShortcutCommand>> sApp in m_UserShortcuts)
				{	
					// set the application tag
					DAUserManager.DAShortcutApplicationTarget appTag = GetDATarget(sApp.Key);
					// Rows are written only when CompareNbRowsWithDB returns false for this area's
					// DA tag and its count of default entries. Otherwise the defaults are only
					// recorded in the order list.
					if (!DAStatic.Instance.UserShortCutStatic.CompareNbRowsWithDB(appTag, sApp.Value.Count))
					{
						// Timeline_Editor needs its own branch because each command's key differs
						// between the two tables, so the partner key must be looked up by command.
						if (sApp.Key == LogicShortcutApplicationTarget.Timeline_Editor)
						{
                            // The insert always receives the AZERTY key before the QWERTY key.
                            // With AZERTY, Timeline_Editor_A is stored at A (65), and GetKey finds
                            // Q (81) in the QWERTY table, so the call gets (command, 65, 81). With
                            // QWERTY, the loop walks the QWERTY table: Q (81) pairs with A (65),
                            // and the swapped argument order gives (command, 65, 81) again.
                            if (tempKeyboardType == LogicKeyboardType.Azerty)
							{
								// ... then for each key value ...
								foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
								{
									//defaultUserShortCutOrder
									m_ShortCutOrder.Add(sKey.Value);
									
									// ... insert every default user shortcuts in the table, if not already initialized ...
									inserted=DAStatic.Instance.UserShortCutStatic.InsertDefaultShortcutInDBIfNotExists((int) sKey.Value, sKey.Key,
                                                                 GetKey(tlOtherShortcuts, sKey.Value), appTag);
									// A false return is counted and the loop goes on, so every
									// remaining default is still attempted.
									if(!inserted)
									{
										nbErr++;
									}
								}
							}
							else if (tempKeyboardType == LogicKeyboardType.Qwerty)
							{
								// ... then for each key value ...
								foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
								{
									//defaultUserShortCutOrder
									m_ShortCutOrder.Add(sKey.Value);
									
									// ... insert every default user shortcuts in the table, if not already initialized ...
                                    inserted=DAStatic.Instance.UserShortCutStatic.InsertDefaultShortcutInDBIfNotExists((int) sKey.Value, GetKey(tlOtherShortcuts, sKey.Value),
                                                                    sKey.Key, appTag);
									// This counts failures for the QWERTY-layout Timeline_Editor
									// inserts the same way.
									if(!inserted)
									{
										nbErr++;
									}
								}
							}
						}
                        else if (sApp.Key == LogicShortcutApplicationTarget.IPBrowsePlugin)
                        {
                            if (tempKeyboardType == LogicKeyboardType.Azerty)
                            {
                                // ... then for each key value ...
                                foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
                                {
                                    //defaultUserShortCutOrder
                                    m_ShortCutOrder.Add(sKey.Value);

                                    // ... insert every default user shortcuts in the table, if not already initialized ...
                                    inserted = DAStatic.Instance.UserShortCutStatic.InsertDefaultShortcutInDBIfNotExists((int)sKey.Value, sKey.Key,
                                                                 GetKey(ipbrowseOtherShortcuts, sKey.Value), appTag);
                                    // Failed plugin inserts add to the same counter as all other
                                    // areas.
                                    if (!inserted)
                                    {
                                        nbErr++;
                                    }
                                }
                            }
                            else if (tempKeyboardType == LogicKeyboardType.Qwerty)
                            {
                                // ... then for each key value ...
                                foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
                                {
                                    //defaultUserShortCutOrder
                                    m_ShortCutOrder.Add(sKey.Value);

                                    // ... insert every default user shortcuts in the table, if not already initialized ...
                                    inserted = DAStatic.Instance.UserShortCutStatic.InsertDefaultShortcutInDBIfNotExists((int)sKey.Value, GetKey(ipbrowseOtherShortcuts, sKey.Value),
                                                                    sKey.Key, appTag);
                                    // This counts failures for the QWERTY-layout plugin inserts.
                                    if (!inserted)
                                    {
                                        nbErr++;
                                    }
                                }
                            }
                        }
						else
						{
							// ... then for each key value ...
							foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
							{
								//defaultUserShortCutOrder
								m_ShortCutOrder.Add(sKey.Value);
									
								// ... insert every default user shortcuts in the table, if not already initialized ...
								int otherKey = sKey.Key;
								// For areas whose key is the same in both layouts, otherKey equals
								// the current key. ClipLogging binds one command to both a plain
								// and a CTRL key. The partner found by command alone would lose
								// the modifier, so the current key's modifier bits (Keys.Modifiers
								// mask) are OR'ed back on. With AZERTY, CTRL+Oemcomma (131260)
								// pairs with M (77) as 77 | 0x20000 = 131149, if that is the first
								// Insert entry found.
								if (sApp.Key == LogicShortcutApplicationTarget.ClipLogging)
									otherKey = GetKey(cliploggingOtherShortcuts, sKey.Value) | (sKey.Key & (int)Keys.Modifiers);
								// Both ternaries keep the same order as the Timeline and plugin
								// branches, AZERTY key first and QWERTY key second, whichever
								// layout is active.
								inserted=DAStatic.Instance.UserShortCutStatic.InsertDefaultShortcutInDBIfNotExists((int) sKey.Value, tempKeyboardType == LogicKeyboardType.Qwerty ? otherKey : sKey.Key,
                                                                    tempKeyboardType == LogicKeyboardType.Qwerty ? sKey.Key : otherKey, appTag);
								// A failed generic insert is counted like the others.
								if(!inserted)
								{
									nbErr++;
								}
							}
						}
					}
					else
					{
						// ... then for each key value ...
						foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
						{
							//defaultUserShortCutOrder
							m_ShortCutOrder.Add(sKey.Value);
						}
					}
				}
				
				// The exception is caught by this method's own handler, so a failed insert
				// produces one log entry with the count. m_UserShortcuts and the order list stay
				// fully built, and the reload continues.
				if(nbErr>0)
					throw new ApplicationException("InitDefaultShortcutsInDB failed "+Convert.ToString(nbErr)+" times.");
		
			}
			catch(Exception Err)
			{
				// A throw from any earlier step, such as a duplicate Add, also lands here and
				// leaves only the areas stored so far.
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
			}
		}


        /// <summary>
        /// Builds a new AZERTY Timeline_Editor default table on each call, so callers can store or
        /// pair it without sharing an instance.
        /// </summary>
        private Dictionary<int, LogicShortcutCommand> PopulateTLAzertyShortcuts()
        {
            Dictionary<int, LogicShortcutCommand> tlAzertyShortcuts = new Dictionary<int, LogicShortcutCommand>();	
            tlAzertyShortcuts.Add((int)Keys.A, LogicShortcutCommand.Timeline_Editor_A);				//A			
            tlAzertyShortcuts.Add((int)Keys.B, LogicShortcutCommand.Timeline_Editor_B);				//B	
            tlAzertyShortcuts.Add((int)Keys.D, LogicShortcutCommand.Timeline_Editor_D);				//D	
            tlAzertyShortcuts.Add((int)Keys.E, LogicShortcutCommand.Timeline_Editor_E);				//E
            tlAzertyShortcuts.Add((int)Keys.F, LogicShortcutCommand.Timeline_Editor_F);				//F
            tlAzertyShortcuts.Add((int)Keys.G, LogicShortcutCommand.Timeline_Editor_G);				//G
            tlAzertyShortcuts.Add((int)Keys.H, LogicShortcutCommand.Timeline_Editor_H);				//H
            tlAzertyShortcuts.Add((int)Keys.I, LogicShortcutCommand.Timeline_Editor_I);				//I
            // Shift-modified letters such as SHIFT+E (69 | 0x10000 = 65605) are separate entries
            // from their plain keys.
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.E, LogicShortcutCommand.Timeline_Editor_Shift_E);		//Shift+E
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.I, LogicShortcutCommand.Timeline_Editor_Shift_I);		//Shift+I
            tlAzertyShortcuts.Add((int)Keys.J, LogicShortcutCommand.Timeline_Editor_J);				//J	
            tlAzertyShortcuts.Add((int)Keys.K, LogicShortcutCommand.Timeline_Editor_K);				//K	
            tlAzertyShortcuts.Add((int)Keys.L, LogicShortcutCommand.Timeline_Editor_L);				//L		
            // Oem5 and the other Oem codes are layout-dependent key codes. The QWERTY table below
            // binds some of these commands to different Oem keys.
            tlAzertyShortcuts.Add((int)Keys.Oem5, LogicShortcutCommand.Timeline_Editor_Oem5);			//Oem5
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Oem5, LogicShortcutCommand.Timeline_Editor_CTRL_Oem5); //CTRL+Oem5
            tlAzertyShortcuts.Add((int)Keys.D7, LogicShortcutCommand.Timeline_Editor_D7);			//D7
            tlAzertyShortcuts.Add((int)Keys.O, LogicShortcutCommand.Timeline_Editor_O);				//O	
            tlAzertyShortcuts.Add((int)Keys.P, LogicShortcutCommand.Timeline_Editor_P);				//P				
            tlAzertyShortcuts.Add((int)Keys.Oem6, LogicShortcutCommand.Timeline_Editor_Oem6);			//Oem6
            tlAzertyShortcuts.Add((int)Keys.OemSemicolon, LogicShortcutCommand.Timeline_Editor_OemSemicolon);	//OemSemicolon
            tlAzertyShortcuts.Add((int)Keys.Q, LogicShortcutCommand.Timeline_Editor_Q);				//Q
            tlAzertyShortcuts.Add((int)Keys.R, LogicShortcutCommand.Timeline_Editor_R);				//R				
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.R, LogicShortcutCommand.Timeline_Editor_CTRL_R);		//CTRL+R
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.R, LogicShortcutCommand.Timeline_Editor_Shift_R);		//Shift+R
            tlAzertyShortcuts.Add((int)Keys.S, LogicShortcutCommand.Timeline_Editor_S);				//S
            tlAzertyShortcuts.Add((int)Keys.T, LogicShortcutCommand.Timeline_Editor_T);				//T	
            tlAzertyShortcuts.Add((int)Keys.U, LogicShortcutCommand.Timeline_Editor_U);				//U	
            tlAzertyShortcuts.Add((int)Keys.V, LogicShortcutCommand.Timeline_Editor_V);				//V				
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.V, LogicShortcutCommand.Timeline_Editor_CTRL_V);		//CTRL+V	
            tlAzertyShortcuts.Add((int)Keys.W, LogicShortcutCommand.Timeline_Editor_W);				//W	
            tlAzertyShortcuts.Add((int)Keys.X, LogicShortcutCommand.Timeline_Editor_X);				//X	
            tlAzertyShortcuts.Add((int)Keys.Y, LogicShortcutCommand.Timeline_Editor_Y);				//Y
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Y, LogicShortcutCommand.Timeline_Editor_CTRL_Y);					//CTRL+Y				
            tlAzertyShortcuts.Add((int)Keys.Z, LogicShortcutCommand.Timeline_Editor_Z);				//Z
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Z, LogicShortcutCommand.Timeline_Editor_CTRL_Z);					//CTRL+Z
            tlAzertyShortcuts.Add((int)Keys.Oem7, LogicShortcutCommand.Timeline_Editor_Oem7);					//Oem7
            tlAzertyShortcuts.Add((int)Keys.D1, LogicShortcutCommand.Timeline_Editor_D1);						//D1				
            tlAzertyShortcuts.Add((int)Keys.D2, LogicShortcutCommand.Timeline_Editor_D2);						//D2	
            tlAzertyShortcuts.Add((int)Keys.D3, LogicShortcutCommand.Timeline_Editor_D3);						//D3	
            tlAzertyShortcuts.Add((int)Keys.D4, LogicShortcutCommand.Timeline_Editor_D4);						//D4				
            tlAzertyShortcuts.Add((int)Keys.Right, LogicShortcutCommand.Timeline_Editor_Right);				//Right
            tlAzertyShortcuts.Add((int)Keys.D5, LogicShortcutCommand.Timeline_Editor_D5);						//D5	
            tlAzertyShortcuts.Add((int)Keys.D8, LogicShortcutCommand.Timeline_Editor_D8);						//D8
            tlAzertyShortcuts.Add((int)Keys.D9, LogicShortcutCommand.Timeline_Editor_D9);						//D9				
            tlAzertyShortcuts.Add((int)Keys.D0, LogicShortcutCommand.Timeline_Editor_D0);						//D0	
            tlAzertyShortcuts.Add((int)Keys.Oem4, LogicShortcutCommand.Timeline_Editor_Oem4);					//Oem4	
            tlAzertyShortcuts.Add((int)Keys.OemMinus, LogicShortcutCommand.Timeline_Editor_OemMinus);			//OemMinus
            tlAzertyShortcuts.Add((int)Keys.Delete, LogicShortcutCommand.Timeline_Editor_DeleteKey);			//Delete
            tlAzertyShortcuts.Add((int)Keys.Home, LogicShortcutCommand.Timeline_Editor_Home);					//Home				
            tlAzertyShortcuts.Add((int)Keys.End, LogicShortcutCommand.Timeline_Editor_End);					//End	
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.PageUp, LogicShortcutCommand.Timeline_Editor_CTRL_PageUp);		//CTRL+PageUp
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.PageDown, LogicShortcutCommand.Timeline_Editor_CTRL_PageDown);	//CTRL+PageDown
            tlAzertyShortcuts.Add((int)Keys.D6, LogicShortcutCommand.Timeline_Editor_D6);						//D6
            tlAzertyShortcuts.Add((int)Keys.Back, LogicShortcutCommand.Timeline_Editor_Back);					//Back
            tlAzertyShortcuts.Add((int)Keys.Space, LogicShortcutCommand.Timeline_Editor_Space);				//Space
            tlAzertyShortcuts.Add((int)Keys.Left, LogicShortcutCommand.Timeline_Editor_Left);					//Left
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Left, LogicShortcutCommand.Timeline_Editor_CTRL_Left);		//CTRL+Left
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Right, LogicShortcutCommand.Timeline_Editor_CTRL_Right);		//CTRL+Right
            tlAzertyShortcuts.Add((int)Keys.Oemcomma, LogicShortcutCommand.Timeline_Editor_Oemcomma);			//Oemcomma				
            tlAzertyShortcuts.Add((int)Keys.OemPeriod, LogicShortcutCommand.Timeline_Editor_OemPeriod);			//OemPeriod	
            tlAzertyShortcuts.Add((int)Keys.OemQuestion, LogicShortcutCommand.Timeline_Editor_OemQuestion);		//OemQuestion	
            tlAzertyShortcuts.Add((int)Keys.Oemplus, LogicShortcutCommand.Timeline_Editor_Oemplus);				//Oemplus
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Space, LogicShortcutCommand.Timeline_Editor_CTRL_Space);		//CTRL+Space
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.Space, LogicShortcutCommand.Timeline_Editor_Shift_Space);		//Shift+Space
            // Three modifiers can combine. CTRL+ALT+D1 is 49 | 0x20000 | 0x40000 = 393265 (Alt is
            // 0x40000).
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D1, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D1);		//CTRL+ALT+D1
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D2, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D2);		//CTRL+ALT+D2
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D3, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D3);		//CTRL+ALT+D3
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D4, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D4);		//CTRL+ALT+D4
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D5, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D5);		//CTRL+ALT+D5
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D6, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D6);		//CTRL+ALT+D6
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D7, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D7);		//CTRL+ALT+D7
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D8, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D8);		//CTRL+ALT+D8
            tlAzertyShortcuts.Add((int)Keys.Add, LogicShortcutCommand.Timeline_Editor_Add);					//Add	
            tlAzertyShortcuts.Add((int)Keys.Subtract, LogicShortcutCommand.Timeline_Editor_Subtract);			//Subtract				
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Up, LogicShortcutCommand.Timeline_Editor_CTRL_Up);			//CTRL+Up	
            tlAzertyShortcuts.Add((int)Keys.N, LogicShortcutCommand.Timeline_Editor_N);				//N
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.N, LogicShortcutCommand.Timeline_Editor_CTRL_N);		//CTRL+N
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.D7, LogicShortcutCommand.Timeline_Editor_Shift_D7);		//Shift+D7
            tlAzertyShortcuts.Add((int)Keys.A | (int)Keys.Control, LogicShortcutCommand.Timeline_Editor_CTRL_A);				//CTRL+A	
            tlAzertyShortcuts.Add((int)Keys.A | (int)Keys.Control | (int)Keys.Shift, LogicShortcutCommand.Timeline_Editor_CTRL_Shift_A);	//CTRL+Shift+A
            tlAzertyShortcuts.Add((int)Keys.Up, LogicShortcutCommand.Timeline_Editor_Up);						//Up
            tlAzertyShortcuts.Add((int)Keys.Down, LogicShortcutCommand.Timeline_Editor_Down);					//Down
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.End, LogicShortcutCommand.Timeline_Editor_CTRL_End);		//CTRL+End
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Home, LogicShortcutCommand.Timeline_Editor_CTRL_Home);		//CTRL+Home
            tlAzertyShortcuts.Add((int)Keys.M, LogicShortcutCommand.Timeline_Editor_M);				//M
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Enter, LogicShortcutCommand.Timeline_Editor_CTRL_Enter);		//CTRL+Enter
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.L, LogicShortcutCommand.Timeline_Editor_CTRL_L);		//CTRL+L
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.Q, LogicShortcutCommand.Timeline_Editor_Shift_Q);		//Shift+Q
            tlAzertyShortcuts.Add((int)Keys.Shift | (int)Keys.S, LogicShortcutCommand.Timeline_Editor_Shift_S);		//Shift+S
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Add, LogicShortcutCommand.Timeline_Editor_CTRL_Add);		//CTRL+Add
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.Subtract, LogicShortcutCommand.Timeline_Editor_CTRL_Subtract);	//CTRL+Subtract
            // F13 to F19 and F22 to F24 are valid Keys codes even though most keyboards lack them.
            // They are bound plain and, for F13 to F19, with Control.
            tlAzertyShortcuts.Add((int)Keys.F13, LogicShortcutCommand.Timeline_Editor_F13);					//F13
            tlAzertyShortcuts.Add((int)Keys.F14, LogicShortcutCommand.Timeline_Editor_F14);					//F14
            tlAzertyShortcuts.Add((int)Keys.F15, LogicShortcutCommand.Timeline_Editor_F15);					//F15
            tlAzertyShortcuts.Add((int)Keys.F16, LogicShortcutCommand.Timeline_Editor_F16);					//F16
            tlAzertyShortcuts.Add((int)Keys.F17, LogicShortcutCommand.Timeline_Editor_F17);					//F17
            tlAzertyShortcuts.Add((int)Keys.F18, LogicShortcutCommand.Timeline_Editor_F18);					//F18
            tlAzertyShortcuts.Add((int)Keys.F19, LogicShortcutCommand.Timeline_Editor_F19);					//F19
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F13, LogicShortcutCommand.Timeline_Editor_CTRL_F13);		//CTRL+F13
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F14, LogicShortcutCommand.Timeline_Editor_CTRL_F14);		//CTRL+F14
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F15, LogicShortcutCommand.Timeline_Editor_CTRL_F15);		//CTRL+F15
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F16, LogicShortcutCommand.Timeline_Editor_CTRL_F16);		//CTRL+F16
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F17, LogicShortcutCommand.Timeline_Editor_CTRL_F17);		//CTRL+F17
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F18, LogicShortcutCommand.Timeline_Editor_CTRL_F18);		//CTRL+F18
            tlAzertyShortcuts.Add((int)Keys.Control | (int)Keys.F19, LogicShortcutCommand.Timeline_Editor_CTRL_F19);		//CTRL+F19
            tlAzertyShortcuts.Add((int)Keys.F22, LogicShortcutCommand.Timeline_Editor_F22);					//F22
            tlAzertyShortcuts.Add((int)Keys.F23, LogicShortcutCommand.Timeline_Editor_F23);					//F23
            tlAzertyShortcuts.Add((int)Keys.F24, LogicShortcutCommand.Timeline_Editor_F24);					//F24
            // The table is returned unstored; the caller decides whether it becomes the area's
            // table or the pairing table.
            return tlAzertyShortcuts;
        }

		/// <summary>
		/// Forces the in-memory Timeline_Editor table to the AZERTY defaults. It dropping any user
		/// overrides loaded for that area. The database, the object model and KeyboardType are not
		/// touched.
		/// </summary>
		public void SetTLAzertyShortcuts()
		{
			// The cursor is set to Timeline_Editor so the new table is also the one the next
			// lookup for that area uses without a swap.
			m_CurrentApplication=LogicShortcutApplicationTarget.Timeline_Editor;

			m_Shortcuts = PopulateTLAzertyShortcuts();

            // The indexer throws KeyNotFoundException if Timeline_Editor was never loaded, for
            // example after a failed reload, and this method has no catch. Clearing empties the
            // old dictionary instance itself, so any other holder of that reference sees it empty.
            if (m_UserShortcuts[m_CurrentApplication].Count > 0)
                m_UserShortcuts[m_CurrentApplication].Clear();

			// The new table replaces the old one, and m_Shortcuts points at the same instance,
			// keeping the cache and the map in step.
			m_UserShortcuts[m_CurrentApplication] = m_Shortcuts;
		}

		/// <summary>
		/// Holds the same Timeline_Editor commands as the AZERTY table, but several sit on other
		/// keys. For example, Timeline_Editor_A is on Q and Timeline_Editor_Q on A, W and Z are
		/// exchanged, and some Oem commands move to neighbouring Oem keys.
		/// </summary>
		private Dictionary<int, LogicShortcutCommand> PopulateTLQwertyShortcuts()
        {
            Dictionary<int, LogicShortcutCommand> tlQwertyShortcuts = new Dictionary<int, LogicShortcutCommand>();		
            tlQwertyShortcuts = new Dictionary<int, LogicShortcutCommand>();
            // Timeline_Editor_A is bound to Q (81) here, which is the partner GetKey finds for A
            // (65) during AZERTY pairing.
            tlQwertyShortcuts.Add((int)Keys.Q, LogicShortcutCommand.Timeline_Editor_A);				//Q			
            tlQwertyShortcuts.Add((int)Keys.B, LogicShortcutCommand.Timeline_Editor_B);				//B	
            tlQwertyShortcuts.Add((int)Keys.D, LogicShortcutCommand.Timeline_Editor_D);					//D	
            tlQwertyShortcuts.Add((int)Keys.E, LogicShortcutCommand.Timeline_Editor_E);					//E
            tlQwertyShortcuts.Add((int)Keys.F, LogicShortcutCommand.Timeline_Editor_F);					//F
            tlQwertyShortcuts.Add((int)Keys.G, LogicShortcutCommand.Timeline_Editor_G);					//G
            tlQwertyShortcuts.Add((int)Keys.H, LogicShortcutCommand.Timeline_Editor_H);					//H
            tlQwertyShortcuts.Add((int)Keys.I, LogicShortcutCommand.Timeline_Editor_I);					//I
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.E, LogicShortcutCommand.Timeline_Editor_Shift_E);	//Shift+E
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.I, LogicShortcutCommand.Timeline_Editor_Shift_I);	//Shift+I
            tlQwertyShortcuts.Add((int)Keys.J, LogicShortcutCommand.Timeline_Editor_J);					//J	
            tlQwertyShortcuts.Add((int)Keys.K, LogicShortcutCommand.Timeline_Editor_K);					//K	
            tlQwertyShortcuts.Add((int)Keys.L, LogicShortcutCommand.Timeline_Editor_L);					//L		
            tlQwertyShortcuts.Add((int)Keys.Oem5, LogicShortcutCommand.Timeline_Editor_Oem5);				//Oem5
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Oem5, LogicShortcutCommand.Timeline_Editor_CTRL_Oem5); 	//CTRL+Oem5
            tlQwertyShortcuts.Add((int)Keys.D7, LogicShortcutCommand.Timeline_Editor_D7);				//D7
            tlQwertyShortcuts.Add((int)Keys.O, LogicShortcutCommand.Timeline_Editor_O);				//O	
            tlQwertyShortcuts.Add((int)Keys.P, LogicShortcutCommand.Timeline_Editor_P);					//P				
            // Oem4 carries Timeline_Editor_Oem6 in this layout, so the command name does not match
            // the key it is bound to.
            tlQwertyShortcuts.Add((int)Keys.Oem4, LogicShortcutCommand.Timeline_Editor_Oem6);				//Oem4
            tlQwertyShortcuts.Add((int)Keys.Oem6, LogicShortcutCommand.Timeline_Editor_OemSemicolon);		//Oem6
            tlQwertyShortcuts.Add((int)Keys.A, LogicShortcutCommand.Timeline_Editor_Q);					//A
            tlQwertyShortcuts.Add((int)Keys.R, LogicShortcutCommand.Timeline_Editor_R);					//R				
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.R, LogicShortcutCommand.Timeline_Editor_CTRL_R);		//CTRL+R
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.R, LogicShortcutCommand.Timeline_Editor_Shift_R);		//Shift+R
            tlQwertyShortcuts.Add((int)Keys.S, LogicShortcutCommand.Timeline_Editor_S);					//S
            tlQwertyShortcuts.Add((int)Keys.T, LogicShortcutCommand.Timeline_Editor_T);					//T	
            tlQwertyShortcuts.Add((int)Keys.U, LogicShortcutCommand.Timeline_Editor_U);					//U	
            tlQwertyShortcuts.Add((int)Keys.V, LogicShortcutCommand.Timeline_Editor_V);					//V				
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.V, LogicShortcutCommand.Timeline_Editor_CTRL_V);		//CTRL+V	
            tlQwertyShortcuts.Add((int)Keys.Z, LogicShortcutCommand.Timeline_Editor_W);					//Z	
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Z, LogicShortcutCommand.Timeline_Editor_CTRL_Z);				//CTRL+Z
            tlQwertyShortcuts.Add((int)Keys.X, LogicShortcutCommand.Timeline_Editor_X);					//X	
            tlQwertyShortcuts.Add((int)Keys.Y, LogicShortcutCommand.Timeline_Editor_Y);					//Y
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Y, LogicShortcutCommand.Timeline_Editor_CTRL_Y);				//CTRL+Y				
            tlQwertyShortcuts.Add((int)Keys.W, LogicShortcutCommand.Timeline_Editor_Z);					//W
            tlQwertyShortcuts.Add((int)Keys.Oemtilde, LogicShortcutCommand.Timeline_Editor_Oem7);			//Oemtilde
            tlQwertyShortcuts.Add((int)Keys.D1, LogicShortcutCommand.Timeline_Editor_D1);					//D1				
            tlQwertyShortcuts.Add((int)Keys.D2, LogicShortcutCommand.Timeline_Editor_D2);					//D2	
            tlQwertyShortcuts.Add((int)Keys.D3, LogicShortcutCommand.Timeline_Editor_D3);					//D3	
            tlQwertyShortcuts.Add((int)Keys.D4, LogicShortcutCommand.Timeline_Editor_D4);					//D4				
            tlQwertyShortcuts.Add((int)Keys.Right, LogicShortcutCommand.Timeline_Editor_Right);			//Right
            tlQwertyShortcuts.Add((int)Keys.D5, LogicShortcutCommand.Timeline_Editor_D5);					//D5	
            tlQwertyShortcuts.Add((int)Keys.D8, LogicShortcutCommand.Timeline_Editor_D8);					//D8
            tlQwertyShortcuts.Add((int)Keys.D9, LogicShortcutCommand.Timeline_Editor_D9);					//D9				
            tlQwertyShortcuts.Add((int)Keys.D0, LogicShortcutCommand.Timeline_Editor_D0);					//D0	
            tlQwertyShortcuts.Add((int)Keys.OemMinus, LogicShortcutCommand.Timeline_Editor_Oem4);			//OemMinus
            tlQwertyShortcuts.Add((int)Keys.Oemplus, LogicShortcutCommand.Timeline_Editor_OemMinus);		//Oemplus	
            tlQwertyShortcuts.Add((int)Keys.Delete, LogicShortcutCommand.Timeline_Editor_DeleteKey);		//Delete
            tlQwertyShortcuts.Add((int)Keys.Home, LogicShortcutCommand.Timeline_Editor_Home);				//Home				
            tlQwertyShortcuts.Add((int)Keys.End, LogicShortcutCommand.Timeline_Editor_End);				//End	
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.PageUp, LogicShortcutCommand.Timeline_Editor_CTRL_PageUp);		//CTRL+PageUp
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.PageDown, LogicShortcutCommand.Timeline_Editor_CTRL_PageDown);	//CTRL+PageDown
            tlQwertyShortcuts.Add((int)Keys.D6, LogicShortcutCommand.Timeline_Editor_D6);					//D6
            tlQwertyShortcuts.Add((int)Keys.Back, LogicShortcutCommand.Timeline_Editor_Back);				//Back
            tlQwertyShortcuts.Add((int)Keys.Space, LogicShortcutCommand.Timeline_Editor_Space);			//Space
            tlQwertyShortcuts.Add((int)Keys.Left, LogicShortcutCommand.Timeline_Editor_Left);				//Left
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Left, LogicShortcutCommand.Timeline_Editor_CTRL_Left);		//CTRL+Left
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Right, LogicShortcutCommand.Timeline_Editor_CTRL_Right);	//CTRL+Right
            // M carries Timeline_Editor_Oemcomma, and the punctuation commands each shift one Oem
            // key along: Oemcomma, OemPeriod, OemQuestion.
            tlQwertyShortcuts.Add((int)Keys.M, LogicShortcutCommand.Timeline_Editor_Oemcomma);				//M
            tlQwertyShortcuts.Add((int)Keys.Oemcomma, LogicShortcutCommand.Timeline_Editor_OemPeriod);		//Oemcomma				
            tlQwertyShortcuts.Add((int)Keys.OemPeriod, LogicShortcutCommand.Timeline_Editor_OemQuestion);	//OemPeriod	
            tlQwertyShortcuts.Add((int)Keys.OemQuestion, LogicShortcutCommand.Timeline_Editor_Oemplus);		//OemQuestion	
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Space, LogicShortcutCommand.Timeline_Editor_CTRL_Space);	//CTRL+Space
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.Space, LogicShortcutCommand.Timeline_Editor_Shift_Space);		//Shift+Space
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D1, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D1);	//CTRL+ALT+D1
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D2, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D2);	//CTRL+ALT+D2
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D3, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D3);	//CTRL+ALT+D3
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D4, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D4);	//CTRL+ALT+D4
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D5, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D5);	//CTRL+ALT+D5
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D6, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D6);	//CTRL+ALT+D6
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D7, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D7);	//CTRL+ALT+D7
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Alt | (int)Keys.D8, LogicShortcutCommand.Timeline_Editor_CTRL_ALT_D8);	//CTRL+ALT+D8
            tlQwertyShortcuts.Add((int)Keys.Add, LogicShortcutCommand.Timeline_Editor_Add);				//Add
            tlQwertyShortcuts.Add((int)Keys.Subtract, LogicShortcutCommand.Timeline_Editor_Subtract);		//Subtract				
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Up, LogicShortcutCommand.Timeline_Editor_CTRL_Up);			//CTRL+Up	
            tlQwertyShortcuts.Add((int)Keys.N, LogicShortcutCommand.Timeline_Editor_N);				//N
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.N, LogicShortcutCommand.Timeline_Editor_CTRL_N);		//CTRL+N
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.D7, LogicShortcutCommand.Timeline_Editor_Shift_D7);		//Shift+D7
            tlQwertyShortcuts.Add((int)Keys.A | (int)Keys.Control, LogicShortcutCommand.Timeline_Editor_CTRL_A);			//CTRL+A	
            tlQwertyShortcuts.Add((int)Keys.A | (int)Keys.Control | (int)Keys.Shift, LogicShortcutCommand.Timeline_Editor_CTRL_Shift_A);	//CTRL+Shift+A
            tlQwertyShortcuts.Add((int)Keys.Up, LogicShortcutCommand.Timeline_Editor_Up);					//Up
            tlQwertyShortcuts.Add((int)Keys.Down, LogicShortcutCommand.Timeline_Editor_Down);				//Down
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.End, LogicShortcutCommand.Timeline_Editor_CTRL_End);		//CTRL+End
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Home, LogicShortcutCommand.Timeline_Editor_CTRL_Home);		//CTRL+Home
            // OemSemicolon carries Timeline_Editor_M, completing the shift that moved Oemcomma's
            // command onto M.
            tlQwertyShortcuts.Add((int)Keys.OemSemicolon, LogicShortcutCommand.Timeline_Editor_M);			//OemSemicolon	
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Enter, LogicShortcutCommand.Timeline_Editor_CTRL_Enter);	//CTRL+Enter
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.L, LogicShortcutCommand.Timeline_Editor_CTRL_L);		//CTRL+L
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.A, LogicShortcutCommand.Timeline_Editor_Shift_Q);		//Shift+A
            tlQwertyShortcuts.Add((int)Keys.Shift | (int)Keys.S, LogicShortcutCommand.Timeline_Editor_Shift_S);		//Shift+S
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Add, LogicShortcutCommand.Timeline_Editor_CTRL_Add);		//CTRL+Add
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.Subtract, LogicShortcutCommand.Timeline_Editor_CTRL_Subtract);	//CTRL+Subtract
            tlQwertyShortcuts.Add((int)Keys.F13, LogicShortcutCommand.Timeline_Editor_F13);				//F13
            tlQwertyShortcuts.Add((int)Keys.F14, LogicShortcutCommand.Timeline_Editor_F14);				//F14
            tlQwertyShortcuts.Add((int)Keys.F15, LogicShortcutCommand.Timeline_Editor_F15);				//F15
            tlQwertyShortcuts.Add((int)Keys.F16, LogicShortcutCommand.Timeline_Editor_F16);				//F16
            tlQwertyShortcuts.Add((int)Keys.F17, LogicShortcutCommand.Timeline_Editor_F17);				//F17
            tlQwertyShortcuts.Add((int)Keys.F18, LogicShortcutCommand.Timeline_Editor_F18);				//F18
            tlQwertyShortcuts.Add((int)Keys.F19, LogicShortcutCommand.Timeline_Editor_F19);				//F19
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F13, LogicShortcutCommand.Timeline_Editor_CTRL_F13);	//CTRL+F13
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F14, LogicShortcutCommand.Timeline_Editor_CTRL_F14);	//CTRL+F14
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F15, LogicShortcutCommand.Timeline_Editor_CTRL_F15);	//CTRL+F15
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F16, LogicShortcutCommand.Timeline_Editor_CTRL_F16);	//CTRL+F16
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F17, LogicShortcutCommand.Timeline_Editor_CTRL_F17);	//CTRL+F17
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F18, LogicShortcutCommand.Timeline_Editor_CTRL_F18);	//CTRL+F18
            tlQwertyShortcuts.Add((int)Keys.Control | (int)Keys.F19, LogicShortcutCommand.Timeline_Editor_CTRL_F19);	//CTRL+F19
            tlQwertyShortcuts.Add((int)Keys.F22, LogicShortcutCommand.Timeline_Editor_F22);				//F22
            tlQwertyShortcuts.Add((int)Keys.F23, LogicShortcutCommand.Timeline_Editor_F23);				//F23
            tlQwertyShortcuts.Add((int)Keys.F24, LogicShortcutCommand.Timeline_Editor_F24);				//F24
            return tlQwertyShortcuts;
        }

		/// <summary>
		/// The QWERTY counterpart of SetTLAzertyShortcuts, with the same side effects: it drops
		/// user overrides and throws KeyNotFoundException if the area is missing.
		/// </summary>
		public void SetTLQwertyShortcuts()
		{
			m_CurrentApplication=LogicShortcutApplicationTarget.Timeline_Editor;

			// A new QWERTY table is built here, so the table stored afterwards is never shared
			// with the pairing tables from a reload.
			m_Shortcuts = PopulateTLQwertyShortcuts();

            if (m_UserShortcuts[m_CurrentApplication].Count > 0)
                m_UserShortcuts[m_CurrentApplication].Clear();

			m_UserShortcuts[m_CurrentApplication] = m_Shortcuts;
		}


        /// <summary>
        /// Binds each of the three ClipLogging commands to a plain key and to the same key with
        /// Control. Several keys share one command, which is why the pairing pass re-applies
        /// modifier bits.
        /// </summary>
        private Dictionary<int, LogicShortcutCommand> PopulateClipLoggingAzertyShortcuts()
        {
            Dictionary<int, LogicShortcutCommand> clipLoggingAzertyShortcuts = new Dictionary<int, LogicShortcutCommand>();

            clipLoggingAzertyShortcuts.Add((int)Keys.B, LogicShortcutCommand.Cliplogging_In);				//B			
            clipLoggingAzertyShortcuts.Add((int)Keys.B | (int)Keys.Control, LogicShortcutCommand.Cliplogging_In);				//CTRL+B	
            clipLoggingAzertyShortcuts.Add((int)Keys.N, LogicShortcutCommand.Cliplogging_Out);				//N	
            clipLoggingAzertyShortcuts.Add((int)Keys.N | (int)Keys.Control, LogicShortcutCommand.Cliplogging_Out);				//CTRL+N
            // The AZERTY table uses Oemcomma for Insert, the only binding that differs from the
            // QWERTY table.
            clipLoggingAzertyShortcuts.Add((int)Keys.Oemcomma, LogicShortcutCommand.Cliplogging_Insert);			// Oemcomma
            clipLoggingAzertyShortcuts.Add((int)Keys.Oemcomma | (int)Keys.Control, LogicShortcutCommand.Cliplogging_Insert);			// CTRL+Oemcomma

            return clipLoggingAzertyShortcuts;
        }

        /// <summary>
        /// Mirrors the AZERTY ClipLogging table entry for entry, except that Insert uses M (77) and
        /// CTRL+M (131149).
        /// </summary>
        private Dictionary<int, LogicShortcutCommand> PopulateClipLoggingQwertyShortcuts()
        {
            Dictionary<int, LogicShortcutCommand> clipLoggingQwertyShortcuts = new Dictionary<int, LogicShortcutCommand>();
            //Same as azerty except M
            clipLoggingQwertyShortcuts.Add((int)Keys.B, LogicShortcutCommand.Cliplogging_In);				//B			
            clipLoggingQwertyShortcuts.Add((int)Keys.B | (int)Keys.Control, LogicShortcutCommand.Cliplogging_In);				//CTRL+B	
            clipLoggingQwertyShortcuts.Add((int)Keys.N, LogicShortcutCommand.Cliplogging_Out);				//N	
            clipLoggingQwertyShortcuts.Add((int)Keys.N | (int)Keys.Control, LogicShortcutCommand.Cliplogging_Out);				//CTRL+N
            clipLoggingQwertyShortcuts.Add((int)Keys.M, LogicShortcutCommand.Cliplogging_Insert);			// M
			clipLoggingQwertyShortcuts.Add((int)Keys.M | (int)Keys.Control, LogicShortcutCommand.Cliplogging_Insert);			// CTRL+M
            
            return clipLoggingQwertyShortcuts;
        }


        /// <summary>
        /// Builds the AZERTY player-command defaults for the IP_Browse plugin. LeftIn and
        /// LeftMarkIn are each bound to three keys, the third being a CTRL combination.
        /// </summary>
        private Dictionary<int, LogicShortcutCommand> PopulateIpBrowseAzertyShortcuts()
        {
            Dictionary<int, LogicShortcutCommand> ipBrowseAzertyShortcuts = new Dictionary<int, LogicShortcutCommand>();

			ipBrowseAzertyShortcuts = new Dictionary<int, LogicShortcutCommand>();
			ipBrowseAzertyShortcuts.Add((int)Keys.M, LogicShortcutCommand.PlayerCommand_Play);				//m			
			ipBrowseAzertyShortcuts.Add((int)Keys.D3, LogicShortcutCommand.PlayerCommand_Stop);				//3	
			ipBrowseAzertyShortcuts.Add((int)Keys.D4, LogicShortcutCommand.PlayerCommand_Pause);				//4	
			ipBrowseAzertyShortcuts.Add((int)Keys.V, LogicShortcutCommand.PlayerCommand_LeftPlay);			//v
			ipBrowseAzertyShortcuts.Add((int)Keys.D, LogicShortcutCommand.PlayerCommand_LeftStop);			//d
			ipBrowseAzertyShortcuts.Add((int)Keys.F, LogicShortcutCommand.PlayerCommand_LeftFastPlay);		//f
			ipBrowseAzertyShortcuts.Add((int)Keys.J, LogicShortcutCommand.PlayerCommand_LeftFrwdStep);		//j
			ipBrowseAzertyShortcuts.Add((int)Keys.L, LogicShortcutCommand.PlayerCommand_LeftBackStep);		//l
			ipBrowseAzertyShortcuts.Add((int)Keys.A, LogicShortcutCommand.PlayerCommand_LeftLastBack);		//a
			ipBrowseAzertyShortcuts.Add((int)Keys.Z, LogicShortcutCommand.PlayerCommand_LeftLastFrwd);		//z
			ipBrowseAzertyShortcuts.Add((int)Keys.E, LogicShortcutCommand.PlayerCommand_LeftIn);			//e
			ipBrowseAzertyShortcuts.Add((int)Keys.I, LogicShortcutCommand.PlayerCommand_LeftIn);			//i
			// CTRL+I (73 | 0x20000 = 131145) exists only in this table. During AZERTY pairing it
			// gets the first QWERTY LeftIn key found, without a modifier.
			ipBrowseAzertyShortcuts.Add((int)Keys.I | (int)Keys.Control, LogicShortcutCommand.PlayerCommand_LeftIn);	//i (with ctrl)
			ipBrowseAzertyShortcuts.Add((int)Keys.R, LogicShortcutCommand.PlayerCommand_LeftMarkIn);			//r
			ipBrowseAzertyShortcuts.Add((int)Keys.O, LogicShortcutCommand.PlayerCommand_LeftMarkIn);			//o
			ipBrowseAzertyShortcuts.Add((int)Keys.O | (int)Keys.Control, LogicShortcutCommand.PlayerCommand_LeftMarkIn);	//o (with ctrl)
			ipBrowseAzertyShortcuts.Add((int)Keys.Oem7, LogicShortcutCommand.PlayerCommand_Oem7);			//Oem7
			ipBrowseAzertyShortcuts.Add((int)Keys.K, LogicShortcutCommand.PlayerCommand_K);				//k
			ipBrowseAzertyShortcuts.Add((int)Keys.D5, LogicShortcutCommand.PlayerCommand_D5);				//5
			ipBrowseAzertyShortcuts.Add((int)Keys.Oemtilde, LogicShortcutCommand.PlayerCommand_Oemtilde);	//Oemtilde
			ipBrowseAzertyShortcuts.Add((int)Keys.D1, LogicShortcutCommand.PlayerCommand_D1);				//1
			ipBrowseAzertyShortcuts.Add((int)Keys.D2, LogicShortcutCommand.PlayerCommand_D2);				//2
			ipBrowseAzertyShortcuts.Add((int)Keys.G, LogicShortcutCommand.PlayerCommand_RightPlay);			//g
			ipBrowseAzertyShortcuts.Add((int)Keys.Space, LogicShortcutCommand.PlayerCommand_Space);			//Space
			ipBrowseAzertyShortcuts.Add((int)Keys.Space | (int)Keys.Control, LogicShortcutCommand.PlayerCommand_CTRL_Space);	//Space (with ctrl)
			ipBrowseAzertyShortcuts.Add((int)Keys.F5, LogicShortcutCommand.PlayerCommand_F5);				//F5
			ipBrowseAzertyShortcuts.Add((int)Keys.V | (int)Keys.Control, LogicShortcutCommand.PlayerCommand_CTRL_V);	//v (with ctrl)
			ipBrowseAzertyShortcuts.Add((int)Keys.Escape, LogicShortcutCommand.PlayerCommand_Escape);		//Escape

            return ipBrowseAzertyShortcuts;
        }


        private Dictionary<int, LogicShortcutCommand> PopulateIpBrowseQwertyShortcuts()
        {
            Dictionary<int, LogicShortcutCommand> ipBrowseQwertyShortcuts = new Dictionary<int, LogicShortcutCommand>();

			ipBrowseQwertyShortcuts = new Dictionary<int, LogicShortcutCommand>();
			// OemSemicolon is 186, the partner of AZERTY M (77) for PlayerCommand_Play.
			ipBrowseQwertyShortcuts.Add((int)Keys.OemSemicolon, LogicShortcutCommand.PlayerCommand_Play);			//;			
			ipBrowseQwertyShortcuts.Add((int)Keys.D3, LogicShortcutCommand.PlayerCommand_Stop);				//3	
			ipBrowseQwertyShortcuts.Add((int)Keys.D4, LogicShortcutCommand.PlayerCommand_Pause);				//4	
			ipBrowseQwertyShortcuts.Add((int)Keys.V, LogicShortcutCommand.PlayerCommand_LeftPlay);			//v
			ipBrowseQwertyShortcuts.Add((int)Keys.D, LogicShortcutCommand.PlayerCommand_LeftStop);			//d
			ipBrowseQwertyShortcuts.Add((int)Keys.F, LogicShortcutCommand.PlayerCommand_LeftFastPlay);		//f
			ipBrowseQwertyShortcuts.Add((int)Keys.J, LogicShortcutCommand.PlayerCommand_LeftFrwdStep);		//j
			ipBrowseQwertyShortcuts.Add((int)Keys.L, LogicShortcutCommand.PlayerCommand_LeftBackStep);		//l
			ipBrowseQwertyShortcuts.Add((int)Keys.Q, LogicShortcutCommand.PlayerCommand_LeftLastBack);		//q
			ipBrowseQwertyShortcuts.Add((int)Keys.W, LogicShortcutCommand.PlayerCommand_LeftLastFrwd);		//w
			ipBrowseQwertyShortcuts.Add((int)Keys.E, LogicShortcutCommand.PlayerCommand_LeftIn);			//e
			ipBrowseQwertyShortcuts.Add((int)Keys.I, LogicShortcutCommand.PlayerCommand_LeftIn);			//i
			ipBrowseQwertyShortcuts.Add((int)Keys.R, LogicShortcutCommand.PlayerCommand_LeftMarkIn);			//r
			ipBrowseQwertyShortcuts.Add((int)Keys.O, LogicShortcutCommand.PlayerCommand_LeftMarkIn);			//o
			// Oemtilde carries PlayerCommand_Oem7 here, while AZERTY binds that command to Oem7
			// itself.
			ipBrowseQwertyShortcuts.Add((int)Keys.Oemtilde, LogicShortcutCommand.PlayerCommand_Oem7);		//Oemtilde
			ipBrowseQwertyShortcuts.Add((int)Keys.K, LogicShortcutCommand.PlayerCommand_K);				//k
			ipBrowseQwertyShortcuts.Add((int)Keys.D5, LogicShortcutCommand.PlayerCommand_D5);				//5
			// Oemcomma carries PlayerCommand_Oemtilde, so each layout's key for these two commands
			// is found by command, not by key code.
			ipBrowseQwertyShortcuts.Add((int)Keys.Oemcomma, LogicShortcutCommand.PlayerCommand_Oemtilde);	//Oemcomma
			ipBrowseQwertyShortcuts.Add((int)Keys.D1, LogicShortcutCommand.PlayerCommand_D1);				//1
			ipBrowseQwertyShortcuts.Add((int)Keys.D2, LogicShortcutCommand.PlayerCommand_D2);				//2
			ipBrowseQwertyShortcuts.Add((int)Keys.G, LogicShortcutCommand.PlayerCommand_RightPlay);			//g
			ipBrowseQwertyShortcuts.Add((int)Keys.Space, LogicShortcutCommand.PlayerCommand_Space);			//Space
			ipBrowseQwertyShortcuts.Add((int)Keys.Space | (int)Keys.Control, LogicShortcutCommand.PlayerCommand_CTRL_Space);	//Space (with ctrl)
			ipBrowseQwertyShortcuts.Add((int)Keys.F5, LogicShortcutCommand.PlayerCommand_F5);				//F5
			ipBrowseQwertyShortcuts.Add((int)Keys.V | (int)Keys.Control, LogicShortcutCommand.PlayerCommand_CTRL_V);	//v (with ctrl)
			ipBrowseQwertyShortcuts.Add((int)Keys.Escape, LogicShortcutCommand.PlayerCommand_Escape);		//Escape

            return ipBrowseQwertyShortcuts;
        }

		/// <summary>
		/// GetDATarget.
		/// Translate enum Logic ShortcutApplicationTarget to a Data Access enum DAShortcutApplicationTarget;
		/// </summary>
		/// <param name="_logicTarget">application in ShortcutApplicationTarget</param>
		/// <returns>The DAShortcutApplicationTarget returned value</returns>
		private static DAUserManager.DAShortcutApplicationTarget GetDATarget(LogicShortcutApplicationTarget _logicTarget)
		{
			// Maps each in-memory area to the data-access tag that the database calls use to
			// select rows.
			switch (_logicTarget)
			{
				case LogicShortcutApplicationTarget.ClipsGrid: 
					return DAUserManager.DAShortcutApplicationTarget.ClipsGrid;
				case LogicShortcutApplicationTarget.Switcher: 
					return DAUserManager.DAShortcutApplicationTarget.Switcher;
				case LogicShortcutApplicationTarget.SearchResults: 
					return DAUserManager.DAShortcutApplicationTarget.SearchResults;
				case LogicShortcutApplicationTarget.ScriptsGrid: 
					return DAUserManager.DAShortcutApplicationTarget.ScriptsGrid;
				case LogicShortcutApplicationTarget.History: 
					return DAUserManager.DAShortcutApplicationTarget.History;
                case LogicShortcutApplicationTarget.IPBrowsePlugin:
                    return DAUserManager.DAShortcutApplicationTarget.IPBrowsePlugin;
                case LogicShortcutApplicationTarget.IP_Browse:
					return DAUserManager.DAShortcutApplicationTarget.ScreenView;
				case LogicShortcutApplicationTarget.EditScript: 
					return DAUserManager.DAShortcutApplicationTarget.GridClips;
				case LogicShortcutApplicationTarget.SchedulerGrid: 
					return DAUserManager.DAShortcutApplicationTarget.SchedulerGrid;
				case LogicShortcutApplicationTarget.StorageManager: 
					return DAUserManager.DAShortcutApplicationTarget.StorageManager;
				case LogicShortcutApplicationTarget.Timeline_Editor: 
					return DAUserManager.DAShortcutApplicationTarget.Timeline_Editor;
				case LogicShortcutApplicationTarget.AudioPlayer: 
					return DAUserManager.DAShortcutApplicationTarget.AudioPlayer;
				case LogicShortcutApplicationTarget.AttachedMedia: 
					return DAUserManager.DAShortcutApplicationTarget.AttachedMedia;
				case LogicShortcutApplicationTarget.AttachedMaterial: 
					return DAUserManager.DAShortcutApplicationTarget.AttachedMaterial;
				case LogicShortcutApplicationTarget.GuiConstructor: 
					return DAUserManager.DAShortcutApplicationTarget.PanelEditor;
				case LogicShortcutApplicationTarget.ClipLogging: 
					return DAUserManager.DAShortcutApplicationTarget.ClipLogging;
				// NoTarget and any unlisted area fall through to the DA enum's zero value, so they
				// share that tag in every database call.
				default: 
					return 0; // no default defined
			}
		}
				
		/// <summary>
		/// Return the user shortcuts for a specific user.
		/// </summary>
		/// <param name="_userID">id of the user in the database</param>
		private void GetCurrentUserShortcuts(int _userID)
		{
			// A failure for any area leaves m_UserShortcuts as the default tables, because the
			// merged map is assigned only after every area succeeds.
			try
			{
				// temp dictionnary
				Dictionary<LogicShortcutApplicationTarget, System.Collections.Generic.Dictionary<int, LogicShortcutCommand>> tmpUserShortcuts = new Dictionary<LogicShortcutApplicationTarget, System.Collections.Generic.Dictionary<int,LogicShortcutCommand>>();
				
				// for each application ...
				foreach (KeyValuePair<LogicShortcutApplicationTarget,System.Collections.Generic.Dictionary<int,LogicShortcutCommand>> sApp in m_UserShortcuts)
				{
					// The area is translated once and used for both database reads below.
					DAUserManager.DAShortcutApplicationTarget tmpApp = GetDATarget(sApp.Key);

					// The DA layer works with int keys and int command values, so each area's
					// table is copied into an int-to-int map that the calls update by reference.
					Dictionary<int, int> tmpKeyShortcut = new Dictionary<int,int>();
					
					// ... check if for each default must be get new value from db ...
					foreach (KeyValuePair<int, LogicShortcutCommand> sKey in sApp.Value)
					{
						// The command enum is stored as its int value. Default keys are unique
						// within an area, so this Add cannot collide.
						tmpKeyShortcut.Add(sKey.Key, (int)sKey.Value);
					}

					// The default values from the database are applied first and the user's own
					// rows second, so a user binding wins over a default for the same entry. Both
					// calls read the layout through IsAzerty. The user call takes m_CurrentUser by
					// reference, so it can overwrite the stored user id.
					DAStatic.Instance.UserShortCutStatic.GetDefaultShortcutsForAnAppli(tmpApp, ref tmpKeyShortcut, IsAzerty);
					// now if it exist user defined shortcuts that are not default shortcut
					DAStatic.Instance.UserShortCutStatic.GetUserShortcutsForAnAppli(_userID,tmpApp, ref tmpKeyShortcut, ref m_CurrentUser, IsAzerty);
					
					// A fresh dictionary is built per area, which is why m_Shortcuts no longer
					// points into m_UserShortcuts after a reload.
					Dictionary<int, LogicShortcutCommand> tmpUserApp = new Dictionary<int, LogicShortcutCommand>();
					foreach (KeyValuePair<int, int> sKey in tmpKeyShortcut)
					{
						// The int values coming back from the database are cast to the command
						// enum without a range check, so any integer the database returns becomes
						// a command value.
						tmpUserApp.Add(sKey.Key, (LogicShortcutCommand)sKey.Value);
					}

					tmpUserShortcuts.Add(sApp.Key, tmpUserApp);
				}
				// The swap happens only once, after every area has been merged.
				m_UserShortcuts=tmpUserShortcuts;
			}
			catch(Exception Err)
			{
				// On failure the merged map is dropped, and lookups keep answering from the
				// default tables built earlier in the reload.
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
			}
		}



		/// <summary>
		/// Return the shortcut/application for a user, if not found, return default shortcut/application.
		/// </summary>
		/// <param name="_shortcut">string corresponding to the command in the table</param>
		/// <param name="_key">IN : default key shortcut - OUT : shortcut found for the user</param>
		/// <param name="_application">IN : default application - OUT : application found for the user</param>
		/// <param name="_currentUser">id of the user in the db</param>
		/// <param name="_isAzerty">AZERTY or QWERTY keyboard</param>
		/// <returns>true if the value is found for the user, otherwise the result of the default lookup</returns>
		public bool GetUserKeyAndAppliFromDBOtherwiseDef(LogicShortcutCommand _shortcut, ref Keys _key, ref string _application, int _currentUser, bool _isAzerty)
		{
			// This reads the database directly and does not touch the in-memory maps or the area
			// cache.
			try
			{
				// The caller's key seeds tmpKey, and the data-access call updates it by reference.
				int tmpKey=(int)_key;
				// find the key for the user, if not found, then return the default key for the same shortcut
				if(DAStatic.Instance.UserShortCutStatic.GetUserKeyAndAppliFromDB((int)_shortcut, ref tmpKey, ref _application, _currentUser, _isAzerty))
				{
					// When the user row is found, the key from the database is written back
					// through the ref parameter.
					_key=(Keys)tmpKey;
					return true;
				}
				else
				{
					// When there is no user row, the result comes from the default-row lookup, for
					// the same command and layout flag.
					return DAStatic.Instance.UserShortCutStatic.GetDefKeyAndAppliFromDB((int)_shortcut, ref tmpKey, ref _application, _isAzerty);
				}
			}
			catch(Exception Err)
			{
				// A database failure is logged and reported as false, the same as not found.
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
				return false;
			}
		}
       
		/// <summary>
		/// Returns the key of the first entry the dictionary's enumeration yields for the given
		/// command, or 0 when the command is absent. When a command is bound to several keys, only
		/// one of them is ever returned.
		/// </summary>
		private int GetKey(Dictionary<int, LogicShortcutCommand> _tlShortcuts, LogicShortcutCommand _value)
		{
			try
			{
				// This is a linear scan, so each call costs one pass over the table. The pairing
				// pass calls it once per default key.
				foreach (KeyValuePair<int, LogicShortcutCommand> sKey in _tlShortcuts)
				{
					if (sKey.Value == _value)
					{
						return sKey.Key;
					}
				}
			}
			catch(Exception Err)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType,Err);
			}
			// Zero means no partner key was found, and it is passed on to the database insert
			// unchanged.
			return 0;
		}

		/// <summary>
		/// Setting this does not rebuild anything. The new layout takes effect at the next
		/// ReloadDBShortcutsFromDBIntoMemory, where it chooses the default tables and the database
		/// reads.
		/// </summary>
		public LogicKeyboardType KeyboardType
		{
			get
			{
				return m_KeyboardType;
			}
			set
			{
				// No validation is done here; any enum value is accepted. Only Azerty changes
				// table selection, and IsAzerty is false for everything else.
				m_KeyboardType=value;
			}
		}

		/// <summary>
		/// This defaults to QWERTY. The constructor overwrites it from the input language before
		/// the first reload.
		/// </summary>
		private LogicKeyboardType m_KeyboardType = LogicKeyboardType.Qwerty;
		/// <summary>
		/// Replacing the model means the next reload fills the new object. Assigning null turns the
		/// model copy off, because InitLogicUserShortcuts checks for null.
		/// </summary>
		public ILogicUserShortcuts UserShortcuts
		{
			set
			{
				m_LogicUserShortcuts = value;
			}
			get
			{
				return m_LogicUserShortcuts;
			}
		}

		/// <summary>
		/// Converts the layout to the bool that the DA calls expect: true only for Azerty.
		/// </summary>
		private bool IsAzerty
		{
			get
			{
				return m_KeyboardType==LogicKeyboardType.Azerty;
			}			
		}

		/// <summary>
		/// Lists the commands in the order the defaults were walked, area by area. The list is
		/// rebuilt on every reload.
		/// </summary>
		public List<LogicShortcutCommand> ShortCutOrder
		{
			get
			{
				// The live list is returned, not a copy, so callers see it cleared and refilled by
				// each reload. It holds one command per default key walked, so a command bound to
				// several keys appears several times.
				return m_ShortCutOrder;
			}
		}

		// CLASS MEMBERS
		protected static string		m_LogType = "UserManager";
		/// <summary>
		/// The user whose overrides are loaded. It is passed by reference to the DA user read,
		/// which can change it.
		/// </summary>
		protected int m_CurrentUser;
		/// <summary>
		/// Created with the object, so ReloadDBShortcutsFromDBIntoMemory can clear it even on the
		/// first call from the constructor.
		/// </summary>
		private List<LogicShortcutCommand> m_ShortCutOrder = new List<LogicShortcutCommand>();
		/// <summary>
		/// The model is filled by InitLogicUserShortcuts and exposed through UserShortcuts. It
		/// holds copies of the key and command values, not references to the maps.
		/// </summary>
		private ILogicUserShortcuts m_LogicUserShortcuts;

		// application : commands + keys
		private Dictionary<LogicShortcutApplicationTarget, System.Collections.Generic.Dictionary<int, LogicShortcutCommand>> m_UserShortcuts;
		/// <summary>
		/// This is the lookup cache and also the scratch table used while defaults are built. After
		/// a reload it can point at a table that is no longer stored in m_UserShortcuts.
		/// </summary>
		private Dictionary<int, LogicShortcutCommand> m_Shortcuts; // a reference on an application, no new root variable
		/// <summary>
		/// The area that m_Shortcuts belongs to. The two lookups compare against it to decide
		/// whether to swap tables, and reloads reset it to NoTarget.
		/// </summary>
		private LogicShortcutApplicationTarget m_CurrentApplication;
	}
}
