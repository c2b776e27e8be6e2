using System;
using TORBETOR.IPDirector.Logic;
using System.Collections.Generic;
using System.Linq;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.DataAccess;
using TORBETOR.IPDirector.DataAccess.DAUserManager;
using TORBETOR.IPDirector.DataAccess.DADataObject;
using System.Diagnostics.CodeAnalysis;
using TORBETOR.IPDirector.Logic.LogicAction;

namespace TORBETOR.IPDirector.Logic.LogicUserManager
{
	/// <summary>Manages the current session and provides some methods to help handling the current user.</summary>
	internal partial class UserManager : MngtActionBase, ILogicUserManagerPrivate
	{
		#region Methods

		/// <summary>
		/// Check if the user can IPublish his clip.
		/// </summary>
		/// <returns><c>true</c> if the user can IPublish his clip, <c>false</c> if not.</returns>
		public bool CanIPublishMyClip()
		{
			try
			{
				// Exceptions are logged and read as a refusal.
				if (IsAdmin) { return true; }
				return Rights.CanDo(DAElements.CONTROL, 32, DARightLevel.All);
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can change his profile.
		/// </summary>
		/// <returns><c>true</c> if the user can change his profile, <c>false</c> if not.</returns>
		public bool CanIChangeProfile()
		{
			if (IsAdmin) { return true; }
			return Rights.CanChangeProfile;
		}

		/// <summary>
		/// Check if the user can manage profile.
		/// </summary>
		/// <returns><c>true</c> if the user can manage profile, <c>false</c> if not.</returns>
		public bool CanIManageProfile()
		{
			if (IsAdmin) { return true; }
			return Rights.CanManageProfile;
		}

		/// <summary>
		/// Check if the user can delete files.
		/// </summary>
		/// <returns><c>true</c> if the user can delete files, <c>false</c> if not.</returns>
		public bool CanIDeleteFile()
		{
			if (IsAdmin) { return true; }
			return Rights.CanDeleteFile;
		}

		/// <summary>
		/// Check if the user can view media management views.
		/// </summary>
		/// <returns><c>true</c> if the user can view media management views, <c>false</c> if not.</returns>
		public bool CanIViewMediaMgmtViews()
		{
			if (IsAdmin) { return true; }
			return Rights.CanViewMediaMgmtViews;
		}

		/// <summary>
		/// Check if the user can create light assets.
		/// </summary>
		/// <returns><c>true</c> if the user can create light assets, <c>false</c> if not.</returns>
		public bool CanCreateLightAsset()
		{

			// Admin status returns false here, unlike the other checks in this class, which return
			// true.
			if (IsAdmin) { return false; }
			return Rights.CanCreateLightAsset;
		}


		/// <summary>
		/// Check if the user can create light assets.
		/// </summary>
		/// <param name="_userId">Id of the Specific user.</param>
		/// <returns><c>true</c> if the user can create light assets, <c>false</c> if not.</returns>
		public bool CanCreateLightAsset(Int32 _userId)
		{
			ILogicUserManagerPrivate userManager = null;
			bool returnValue = false;

			try
			{
				// A separate user manager is authenticated as the given user, so the current
				// session's identity is left untouched. It is always destroyed in finally, and a
				// failure during cleanup is only logged.
				userManager = FactoryPrivate.Instance.CreateUserManager();
				userManager.AuthentifyUserWithID(_userId);

				returnValue = userManager.CanCreateLightAsset();
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				returnValue = false;
			}
			finally
			{
				try
				{
					if (userManager != null)
					{
						FactoryPrivate.Instance.Destroy(userManager);
						userManager = null;
					}
				}
				catch (Exception e)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Check if the user can configure remote manager.
		/// </summary>
		/// <returns><c>true</c> if the user can configure remote manager, <c>false</c> if not.</returns>
		public bool CanIConfigureRemoteManager()
		{
			if (IsAdmin) { return true; }
			return Rights.CanConfigureRemoteManager;
		}

		/// <summary>
		/// Check if the user has the right to do this action.
		/// </summary>
		/// <param name="_elem">Element to check.</param>
		/// <param name="_action">Action to check.</param>
		/// <param name="_level">Level of rights.</param>
		/// <returns><c>true</c> if the user has the right, <c>false</c> if not.</returns>
		public bool HasRight(LogicElements _elem, Byte _action, LogicRightLevel _level)
		{
			// The placeholder values stand only until the conversion runs. If a conversion throws,
			// the result is false.
			DAElements eElement = DAElements.MAX_ELEM;
			DARightLevel eRight = DARightLevel.MAX_LEVELS;
			try
			{
				eElement = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicElements(_elem);
				eRight = LogicStaticInternal.Instance.UserManagerEnumConversionStatic.ConvertLogicRightLevel(_level);
				return Rights.CanDo(eElement, _action, eRight);
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can archive his clip.
		/// </summary>
		/// <returns><c>true</c> if the user can archive his clip, <c>false</c> if not.</returns>
		public bool CanIArchiveMyClip()
		{
			try
			{
				if (IsAdmin) { return true; }
				return Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.All);
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do this action on those assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_AssetIDs">List of assets to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the assets, <c>false</c> if not.</returns>
		public bool CanI(DAASSET _Action, params Int32[] _AssetIDs)
		{
			try
			{
				// An empty asset list returns false. COPY is the one action allowed on lists
				// containing a playlist.
				if (_AssetIDs.Length > 0)
				{
					// Check if there is a playlist asset in the asset list (except for copy action)
					if (_Action != DAASSET.COPY && DAUserManager.IsThereATrainInAsssetList(_AssetIDs))
					{
						return false;
					}
					else
					{
						return CanIbis(_Action, _AssetIDs);
					}
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do this action on those assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_CheckTrain">Check if Playlist.</param>
		/// <param name="_AssetIDs">List of assets to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the assets, <c>false</c> if not.</returns>
		public bool CanI(DAASSET _Action, bool _CheckTrain, params Int32[] _AssetIDs)
		{
			try
			{
				if (_AssetIDs.Length > 0)
				{
					// Check if there is a playlist asset in the asset list (except for copy action)
					if (_CheckTrain && _Action != DAASSET.COPY && DAUserManager.IsThereATrainInAsssetList(_AssetIDs))
					{
						return false;
					}
					else
					{
						return CanIbis(_Action, _AssetIDs);
					}
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do the action on the assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_AssetIDs">List of assets to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the assets, <c>false</c> if not.</returns>
		private bool CanIbis(DAASSET _Action, Int32[] _AssetIDs)
		{
			try
			{
				if (IsAdmin) { return true; }
				if (_Action == DAASSET.DELETE)
				{
					// An empty list, or a first ID of -1, asks whether the user may delete at all,
					// regardless of asset. The callers that check the playlist only pass through
					// non-empty lists.
					if (_AssetIDs.Length == 0 || _AssetIDs[0] == -1)
					{
						return Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.All) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.Mine) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.None);
					}
				}
				if (_Action == DAASSET.DELETE)
				{
					if (Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.All) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.Mine) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.None))
					{
						// Delete on specific assets further requires the COPY check on the same
						// assets, which goes to the database query.
						return CanI(DAASSET.COPY, _AssetIDs);
					}
					else
					{
						return false;
					}
				}
				else
				{
					return DAUserManager.QueryDBCanI(_Action, _AssetIDs);
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do this item action on this assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_AsssetItems">List of asset's items to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the asset items, <c>false</c> if not.</returns>
		public Boolean CanI(DAASSET_ITEM _Action, params IDAAssetItem[] _AsssetItems)
		{
			try
			{
				lock (oLock)
				{
					if (_Action != DAASSET_ITEM.VIEW)
					{
						for (int i = 0; i < _AsssetItems.Length; i++)
						{
							// Si l'assetitem n'est pas sur un ls et est de type clip
							// Alors que l'action n'est pas VIEW
							if (_AsssetItems[i].LsmID.Value == 0 &&
								_AsssetItems[i].Type.Value == CIPRemoteConstants.AssetItemType.eAssetClip)
								return false;
						}
					}

					if (IsAdmin) { return true; }

					Int32[] assetItemIDs = new Int32[_AsssetItems.Length];
					for (int i = 0; i < _AsssetItems.Length; i++)
					{
						assetItemIDs[i] = _AsssetItems[i].ID.Value;
					}
					return CanI(_Action, assetItemIDs);
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do this item action on this assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_AssetItemIDs">List of asset's items to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the asset items, <c>false</c> if not.</returns>
		public Boolean CanI(DAASSET_ITEM _Action, params Int32[] _AssetItemIDs)
		{
			try
			{
				lock (oLock)
				{
					// Playlist items are refused for every action except VIEW, and this check also
					// comes before the admin shortcut.
					if (_Action != DAASSET_ITEM.VIEW &&
						this.DAUserManager.IsThereATrainInAsssetItemList(_AssetItemIDs))
						return false;

					if (IsAdmin) { return true; }

					return ((ILogicUserManagerPrivate)this).CanIbis(_Action, _AssetItemIDs);
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do this item action on this assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_CIDLSMEx">DALightManager object.</param>
		/// <returns><c>true</c> if the user can do the action on the asset item (ls stop), <c>false</c> if not.</returns>
		public Boolean CanI(DAASSET_ITEM _Action, IDAIDLSMEx _CIDLSMEx)
		{
			try
			{
				// STOP_ENCODING and DELETE need a nonzero LsmID. Zero is refused here, before the
				// admin check.
				if (_Action == DAASSET_ITEM.STOP_ENCODING || _Action == DAASSET_ITEM.DELETE)
				{
					if (_CIDLSMEx.LsmID == 0)
					{
						return false;
					}
				}

				lock (oLock)
				{
					return CanI(_Action, _CIDLSMEx.LsmSerialNum.Value, _CIDLSMEx.LsmID.Value, _CIDLSMEx.Camera.Value);
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do the action on the asset item.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_SerialNumber">unsigned int serial number.</param>
		/// <param name="_LsmID">unsigned short lsmID.</param>
		/// <param name="_Camera">Char number of the camera starts to 1 for the first camera.</param>
		/// <returns><c>true</c> if the user can do the action on the asset item, <c>false</c> if not.</returns>
		public Boolean CanI(DAASSET_ITEM _Action, uint _SerialNumber, short _LsmID, char _Camera)
		{
			try
			{

				if (_Action == DAASSET_ITEM.STOP_ENCODING || _Action == DAASSET_ITEM.DELETE)
				{
					if (_LsmID == 0)
						return false;

				}
				if (IsAdmin) { return true; }

				// A nonzero LsmID is resolved to an asset item ID; when the lookup returns -1 the
				// result is false. A zero LsmID only allows VIEW, which is answered by the
				// recorder check; any other action falls through to false.
				if (_LsmID != 0)
				{
					lock (oLock)
					{
						Int32 assetiteminfoid = DAUserManager.GetAssetItemID(_SerialNumber, _LsmID, _Camera);
						if (assetiteminfoid != -1)
							return CanI(_Action, assetiteminfoid);
					}

				}
				else
				{
					// Viewing a recorder
					if (_Action == DAASSET_ITEM.VIEW)
						return CanViewRecorder(_SerialNumber, MulticamUtilities.GetCameraID(_Camera), false);
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Check if the user can do this item action on this assets.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_AssetItemIDs">List of asset's items to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the asset items, <c>false</c> if not.</returns>
		[SuppressMessage(CIPRemoteConstants.CFxCopCategoryAll, CIPRemoteConstants.CFxCopCheckIdAssignNullForReferenceTypes)]
		bool ILogicUserManagerPrivate.CanIbis(DAASSET_ITEM _Action, params Int32[] _AssetItemIDs)
		{
			try
			{
				if (_Action == DAASSET_ITEM.DELETE)
				{
					// When the list is empty, or its first ID is -1, the check is for delete in
					// general: holding the right at any level is enough.
					if (_AssetItemIDs.Length == 0 || _AssetItemIDs[0] == -1)
					{
						return Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.All) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.Mine) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.None);
					}
				}
				if (_Action == DAASSET_ITEM.DELETE)
				{
					if (Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.All) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.Mine) || Rights.CanDo(DAElements.CONTROL, 128, DARightLevel.None))
					{
						// Delete on real items also requires that the user can VIEW every item.
						// The overload called here repeats the playlist check and the admin
						// shortcut.
						return CanI(DAASSET_ITEM.VIEW, _AssetItemIDs);
					}
					else
					{
						return false;
					}
				}

				// Check max clip
				if (_Action == DAASSET_ITEM.COPY ||
					_Action == DAASSET_ITEM.MOVE)
				{
					// A MaxClip of Int32.MaxValue means there is no limit. When the clip count
					// lookup fails, the limit is not enforced.
					if (Rights.MaxClip != Int32.MaxValue)
					{
						ReturnCodeGeneric<int> retCode = this.DAUserManager.GetNbClips();

						if (retCode && retCode.ReturnValue >= Rights.MaxClip)
							return false;
					}
				}

				if (_Action == DAASSET_ITEM.COPY)
				{
					return Rights.CanDo(DAElements.CONTROL, (byte)_Action, DARightLevel.All);
				}
				if (_Action == DAASSET_ITEM.MOVE)
				{
					return Rights.CanDo(DAElements.CONTROL, (byte)_Action, DARightLevel.All);

				}

				// Without a database connection, any action other than DELETE, COPY and MOVE is
				// refused.
				if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.CONNECTED)
				{
					// Check if the user is the owner of the object of if third party are allowed
					bool checkIsOwner;
					// VIEW does not require ownership; other actions ask for the ownership-aware
					// level. MOVE has already returned above, so its branch here is never reached.
					if (_Action == DAASSET_ITEM.VIEW || _Action == DAASSET_ITEM.MOVE)
						checkIsOwner = false;
					else
						checkIsOwner = true;

					DARightLevel rightLevel = DAUserManager.GetAccessType(DAElements.CONTROL, checkIsOwner, _AssetItemIDs);
					return Rights.CanDo(DAElements.CONTROL, (byte)_Action, rightLevel);
				}

			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return false;
		}

		/// <summary>
		/// Get the list of user that are owner of the bin
		/// </summary>
		/// <param name="_binID">List of bin IDs.</param>
		/// <returns>List of the owners' user IDs.</returns>
		private List<Int32> GetBinOwner(List<Int32> _binID)
		{
			List<Int32> users = new List<Int32>();
			try
			{
				ReturnCodeGeneric<Dictionary<Int32, Int32>> retCode = DAStatic.Instance.BinStatic.GetBinOwner(_binID);
				if (retCode != null && retCode &&
					retCode.ReturnValue != null && retCode.ReturnValue.Count > 0)
				{
					// Owner IDs are deduplicated, so two bins owned by the same user count as a
					// single owner.
					foreach (KeyValuePair<Int32, Int32> owner in retCode.ReturnValue)
					{
						if (!users.Contains(owner.Value))
							users.Add(owner.Value);
					}
				}
			}
			catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
			return users;
		}

		/// <summary>
		/// Check if the user can do this action on those bins.
		/// </summary>
		/// <param name="_Action">Action to check.</param>
		/// <param name="_BinIDs">List of bins to check for the action.</param>
		/// <returns><c>true</c> if the user can do the action on the bins, <c>false</c> if not.</returns>
		public bool CanI(DABIN _Action, params Int32[] _BinIDs)
		{
			bool returnValue = false;
			bool isCommonBin = false;
			bool needOwner = false;
			DABIN action = _Action;
			DARightLevel rightLevel = DARightLevel.MAX_LEVELS;
			CIPRemoteConstants.BinType nBinType = CIPRemoteConstants.BinType.ERRORTYPE;

			try
			{
				// When the remote database is not connected, every bin action is refused,
				// including for admins.
				if (DAStatic.Instance.RemoteDB.Status == DAConnectionStatus.CONNECTED)
				{
					if (_BinIDs.Length == 1)
					{
						// A single ID of -1 or 0 denotes the common bin. It skips the type lookup,
						// so nBinType stays ERRORTYPE for the later checks.
						if (_BinIDs[0] == -1 || _BinIDs[0] == 0)
						{
							isCommonBin = true;
						}
					}
					if (!isCommonBin)
					{
						// Only single-bin lookups are cached, keyed by bin ID. A multi-bin query
						// always goes to the database, and its combined type is never stored,
						// because it describes the set rather than any one bin.
						lock (m_BinTypeHistory)
						{
							// Check in history for the first value bin type
							if (_BinIDs.Length == 1 && m_BinTypeHistory.ContainsKey(_BinIDs[0]))
							{
								nBinType = m_BinTypeHistory[_BinIDs[0]];
							}
							else
							{
								List<CIPRemoteConstants.BinType> data = new List<CIPRemoteConstants.BinType>();
								ReturnCodeGeneric<List<CIPRemoteConstants.BinType>> retCode = DAStatic.Instance.BinStatic.GetBinType(_BinIDs.ToList<int>());

								if (retCode != null && retCode &&
									retCode.ReturnValue != null)
									data = retCode.ReturnValue;

								// The reduced bin type follows a fixed priority when several bins
								// are queried together: ERRORTYPE, then TEMPBINNOTSENT,
								// TEMPBINSENT, BINSENT, GARBAGEBIN, FOLDERBIN, COMMONBIN. For
								// example, bins of types FOLDERBIN and TEMPBINSENT are treated as
								// TEMPBINSENT. An empty result leaves nBinType at ERRORTYPE.
								if (data.Count > 0)
								{
									// Get bin type for first type founded depending on bin
									// ERRORTYPE > TEMPBINNOTSENT > TEMPBINSENT > BINSENT > GARBAGEBIN > FOLDERBIN (a bin directory) > COMMONBIN (a bin)
									if (data.Contains(CIPRemoteConstants.BinType.ERRORTYPE))
										nBinType = CIPRemoteConstants.BinType.ERRORTYPE;
									else if (data.Contains(CIPRemoteConstants.BinType.TEMPBINNOTSENT))
										nBinType = CIPRemoteConstants.BinType.TEMPBINNOTSENT;
									else if (data.Contains(CIPRemoteConstants.BinType.TEMPBINSENT))
										nBinType = CIPRemoteConstants.BinType.TEMPBINSENT;
									else if (data.Contains(CIPRemoteConstants.BinType.BINSENT))
										nBinType = CIPRemoteConstants.BinType.BINSENT;
									else if (data.Contains(CIPRemoteConstants.BinType.GARBAGEBIN))
										nBinType = CIPRemoteConstants.BinType.GARBAGEBIN;
									else if (data.Contains(CIPRemoteConstants.BinType.FOLDERBIN))
										nBinType = CIPRemoteConstants.BinType.FOLDERBIN;
									else if (data.Contains(CIPRemoteConstants.BinType.COMMONBIN))
										nBinType = CIPRemoteConstants.BinType.COMMONBIN;

									// Save value for first bin only
									if (_BinIDs.Length == 1)
										m_BinTypeHistory.Add(_BinIDs[0], nBinType);
								}
							}
						}
					}
					switch (_Action)
					{
						case DABIN.EDIT:
							// EDIT is only ever granted on the common bin, common or garbage bins,
							// or temp bins not yet sent. Any other type leaves the result false
							// whatever the rights are.
							if (isCommonBin || (nBinType == CIPRemoteConstants.BinType.COMMONBIN || nBinType == CIPRemoteConstants.BinType.TEMPBINNOTSENT || nBinType == CIPRemoteConstants.BinType.GARBAGEBIN))
							{
								if (IsAdmin)
								{
									returnValue = true;
								}
								else
								{
									returnValue = Rights.CanDo(DAElements.Bin, (Byte)_Action, DARightLevel.All);
								}
							}
							break;

						default:
							switch (_Action)
							{
								case DABIN.REMOVE_CONTENT:
								case DABIN.ADD_CLIP:
									needOwner = false;
									break;

								default:
									needOwner = true;
									break;
							}

							// From here on the rights check uses the remapped action, so ADD_CLIP
							// is checked as REMOVE_CONTENT, ADD_CLIP_TO_PLAYLIST as RENAME, and so
							// on. The switch on bin type below also matches the remapped action,
							// not _Action.
							if (_Action == DABIN.ADD_CLIP) action = DABIN.REMOVE_CONTENT;
							else if (_Action == DABIN.ADD_CLIP_TO_PLAYLIST) action = DABIN.RENAME;
							else if (_Action == DABIN.ADD_PLAYLIST) action = DABIN.ADD_PLAYLIST_COMPONENT;
							else if (_Action == DABIN.ADD_PLAYLIST_TO_PLAYLIST) action = DABIN.REMOVE_BIN;

							if (IsAdmin)
							{
								returnValue = true;
							}
							else
							{
								// Bins other than folder and common bins take the All level
								// directly. Only folder and common bins get an ownership-dependent
								// level from the database.
								if (nBinType != CIPRemoteConstants.BinType.FOLDERBIN && nBinType != CIPRemoteConstants.BinType.COMMONBIN)
									rightLevel = DARightLevel.All;
								else
								{
									// Try to get result in memory
									IntBool item;
									bool res;
									lock (m_BinRightLevelHistoryLock)
									{
										// The cache key pairs the first bin ID with needOwner, and
										// each value of needOwner has its own dictionary. A cached
										// level is used only when exactly one bin was passed.
										item = new IntBool(_BinIDs[0], needOwner);
										if (needOwner)
											res = m_BinRightLevelHistoryWithControl.TryGetValue(item, out rightLevel);
										else
											res = m_BinRightLevelHistoryWithoutControl.TryGetValue(item, out rightLevel);

										if (_BinIDs.Length != 1 || !res)
										{
											if (action == DABIN.ADD_PLAYLIST_TO_PLAYLIST ||
												action == DABIN.ADD_CLIP_TO_PLAYLIST ||
												action == DABIN.ADD_PLAYLIST ||
												action == DABIN.ADD_CLIP)
											{
												rightLevel = DAUserManager.GetAccessType(DAElements.TRAIN, needOwner, _BinIDs);
											}
											else
											{
												rightLevel = DAUserManager.GetAccessType(DAElements.Bin, needOwner, _BinIDs);
											}

											// The level is cached only for a single bin and an
											// authenticated user, so a level computed without a
											// user is never reused. Add throws on a duplicate key;
											// the TryGetValue miss above keeps that from happening
											// for the single-bin case.
											if (_BinIDs.Length == 1 && this.DAUserManager.IsUserAuthentified)
											{
												if (needOwner)
													m_BinRightLevelHistoryWithControl.Add(item, rightLevel);
												else
													m_BinRightLevelHistoryWithoutControl.Add(item, rightLevel);
											}
										}
									}
								}
								returnValue = Rights.CanDo(DAElements.Bin, (byte)action, rightLevel);
							}
							// The bin-type rules can only narrow a granted result: they use &=, or
							// set it to false, and never set it to true.
							if (returnValue)
							{
								switch (nBinType)
								{
									case CIPRemoteConstants.BinType.ERRORTYPE:
										// For an unresolved bin type, only REMOVE_CONTENT can
										// pass, and only for an admin or a holder of the All
										// level.
										returnValue &= action == DABIN.REMOVE_CONTENT;

										returnValue &= IsAdmin || Rights.CanDo(DAElements.Bin, (byte)action, DARightLevel.All);

										break;

									case CIPRemoteConstants.BinType.TEMPBINNOTSENT:
									case CIPRemoteConstants.BinType.TEMPBINSENT:
										switch (action)
										{
											case DABIN.RENAME:
												// Renaming a temp bin is always refused, including
												// for admins.
												returnValue &= false;
												break;

											case DABIN.ADD_PLAYLIST_COMPONENT:
											case DABIN.REMOVE_BIN:
												List<int> owners = GetBinOwner(_BinIDs.ToList<int>());

												// When the set of owners is not exactly one user,
												// including when the owner lookup failed and
												// returned an empty list, the action is refused even
												// for an admin.
												if (owners != null && owners.Count == 1)
												{
													returnValue &= IsAdmin ||
																   (Rights.CanDo(DAElements.Bin, (byte)action, DARightLevel.All) && owners[0] == UserID);
												}
												else
													returnValue = false;

												break;

											case DABIN.REMOVE_CONTENT:
												returnValue &= IsAdmin || Rights.CanDo(DAElements.Bin, (byte)action, DARightLevel.All);
												break;

											default:
												break;
										}
										break;

									case CIPRemoteConstants.BinType.GARBAGEBIN:
									case CIPRemoteConstants.BinType.BINSENT:
										switch (action)
										{
											case DABIN.REMOVE_CONTENT:
												returnValue &= IsAdmin || Rights.CanDo(DAElements.Bin, (byte)action, DARightLevel.All);
												break;

											case DABIN.ADD_PLAYLIST_COMPONENT:
											case DABIN.RENAME:
											case DABIN.REMOVE_BIN:
												List<int> owners = GetBinOwner(_BinIDs.ToList<int>());
												if (owners != null && owners.Count == 1)
												{
													returnValue &= IsAdmin ||
																   (Rights.CanDo(DAElements.Bin, (byte)action, DARightLevel.All) && owners[0] == UserID);
												}
												else
													returnValue = false;

												break;
											default:
												break;
										}
										break;
								}
							}

							break;
					}
				}
			}
			catch (Exception e)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
				returnValue = false;
			}
			return returnValue;
		}

        /// <summary>
        /// Check if the user can so some actions on an ABRoll.
        /// </summary>
        /// <param name="_Action">Action to check.</param>
        /// <param name="_ABRollIDs">List of Asset ids to check.</param>
        /// <returns><c>true</c> if the user can do thes actions on the ABrolls, <c>false</c> if not.</returns>
        public bool CanI(DAABROLL _Action, params Int32[] _ABRollIDs)
        {
            try
            {
                if (IsAdmin) { return true; }
                // Actions other than READ and DELETE_ESSENCE are refused for non-admins.
                switch (_Action)
                {
                    case DAABROLL.READ:
                        return Rights.CanDo(DAElements.FILEMANAGEMENT, (byte)_Action, DARightLevel.All);
                    case DAABROLL.DELETE_ESSENCE:
                        return Rights.CanDo(DAElements.FILEMANAGEMENT, (byte)_Action, DARightLevel.All);
                }
            }
            catch (Exception e) { InfraStaticPublic.Instance.Log.AddException(m_LogType, e); }
            return false;
        }
        #endregion
    }
}
