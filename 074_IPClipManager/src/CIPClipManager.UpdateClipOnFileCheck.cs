/*
 * Compares a clip read from a file with the stored copy of the same clip and decides which groups
 * of columns need writing back: identifiers, timecodes and metadata. Each field is examined only
 * when the new clip flags it as changed. A null on one side and a value on the other counts as a
 * difference, and two values are compared for equality. Once a group's flag turns true, the later
 * checks feeding that group are skipped. The flags come back through an out ClipMAJOperation, and
 * a short updateClipOnFile overload supplies defaults to the longer one.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using MonitoringManager;
using ErrorManager;
using static RenlaNix.CUtilities;
using CIpRemoteDb;
using IpdConnection;
using IpdDataObject;
using UserManager;
using CIpDbParamManager;
using XFileManager;
using Clip = IpdDataObject.Clip;
using static ZaltaRel.MXFWrapper;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using RenlaNix;
using LicenceMgr;
using IpdUtilities;
using CIpRemoteCom;
using System.ComponentModel;

using BinManager;
using ZaltaRel;
using System.Diagnostics.Contracts;


namespace IPClipManager
{
	public partial class CIPClipManager: IMonitorable
	{
		#region IsClipInDB

		/// <summary>
		/// Fills _ClipMAJOperation with three independent flags (IDMustBeUpdated, TCMustBeUpdated,
		/// MetadataMustBeUpdated) by checking the new clip's fields against _clipInDB in a fixed
		/// order. Returns true when the comparison finished and false when an exception was caught
		/// and logged. Fields whose WasChanged is false are never compared, so a differing value
		/// that is not flagged leaves every flag false.
		/// </summary>
		private bool GetUpdateClipOnFile(IpdDataObject.Clip _newClip, Clip _clipInDB, out ClipMAJOperation _ClipMAJOperation)
		{
			bool bRetVal = true;
			// The out parameter must be assigned before the try block so that it is defined on
			// every path, including when the constructor below throws.
			_ClipMAJOperation = null;

			try
			{
				_ClipMAJOperation = new ClipMAJOperation();
				// The Louth and variant identifiers are compared only when both clips are in the
				// same mode; if the modes differ, only AssetGuid can raise IDMustBeUpdated.
				if (_clipInDB.Mode.Value == _newClip.Mode.Value)
				{
					// Both null means no change, one null means change, and two values are
					// compared. For example, DB null with new "X1" sets the flag, while DB null
					// with new null leaves it false.
					if (_newClip.ClipLouthID.WasChanged)
					{
						if ((_clipInDB.ClipLouthID.IsNull == true && _newClip.ClipLouthID.IsNull == false) ||
							(_clipInDB.ClipLouthID.IsNull == false && _newClip.ClipLouthID.IsNull == true))
						{
							_ClipMAJOperation.IDMustBeUpdated = true;
						}
						else if ((_clipInDB.ClipLouthID.IsNull == false && _newClip.ClipLouthID.IsNull == false))
						{
							// Leading and trailing spaces are ignored, so "AB12 " against "AB12"
							// is not a change, but the comparison is case-sensitive, so "ab12"
							// against "AB12" is.
							_ClipMAJOperation.IDMustBeUpdated = (_clipInDB.ClipLouthID.Value.Trim().Equals(_newClip.ClipLouthID.Value.Trim()) == false);
						}
					}


					// Skipped once the Louth identifier has already required an identifier update,
					// because the flag cannot become more true.
					if (_ClipMAJOperation.IDMustBeUpdated == false && _newClip.VarID.WasChanged)
					{
						if ((_clipInDB.VarID.IsNull == true && _newClip.VarID.IsNull == false) ||
							(_clipInDB.VarID.IsNull == false && _newClip.VarID.IsNull == true))
						{
							_ClipMAJOperation.IDMustBeUpdated = true;
						}
						else if ((_clipInDB.VarID.IsNull == false && _newClip.VarID.IsNull == false))
						{
							_ClipMAJOperation.IDMustBeUpdated = (_clipInDB.VarID.Value.Trim().Equals(_newClip.VarID.Value.Trim()) == false);
						}
					}
				}


				// Sits outside the mode check, so an AssetGuid difference raises IDMustBeUpdated
				// even when the modes differ. GUIDs are compared without trimming.
				if (_ClipMAJOperation.IDMustBeUpdated == false && _newClip.AssetGuid.WasChanged)
				{
					if ((_clipInDB.AssetGuid.IsNull == true && _newClip.AssetGuid.IsNull == false) ||
						(_clipInDB.AssetGuid.IsNull == false && _newClip.AssetGuid.IsNull == true))
					{
						_ClipMAJOperation.IDMustBeUpdated = true;
					}
					else if ((_clipInDB.AssetGuid.IsNull == false && _newClip.AssetGuid.IsNull == false))
					{
						_ClipMAJOperation.IDMustBeUpdated = (_clipInDB.AssetGuid.Value.Equals(_newClip.AssetGuid.Value) == false);
					}
				}


				// The timecode group begins with its own ungated check, so it is evaluated even
				// when an identifier update is already required.
				if (_newClip.TCIn.WasChanged)
				{
					if ((_clipInDB.TCIn.IsNull == true && _newClip.TCIn.IsNull == false) ||
						(_clipInDB.TCIn.IsNull == false && _newClip.TCIn.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCIn.IsNull == false && _newClip.TCIn.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCIn.Value.Equals(_newClip.TCIn.Value) == false);
					}
				}

				// Each following timecode check only runs while no earlier timecode field has
				// differed. The result is the same as testing all of them, just with fewer
				// comparisons.
				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.TCOut.WasChanged)
				{
					if ((_clipInDB.TCOut.IsNull == true && _newClip.TCOut.IsNull == false) ||
						(_clipInDB.TCOut.IsNull == false && _newClip.TCOut.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCOut.IsNull == false && _newClip.TCOut.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCOut.Value.Equals(_newClip.TCOut.Value) == false);
					}
				}

				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.TCDuration.WasChanged)
				{
					if ((_clipInDB.TCDuration.IsNull == true && _newClip.TCDuration.IsNull == false) ||
						(_clipInDB.TCDuration.IsNull == false && _newClip.TCDuration.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCDuration.IsNull == false && _newClip.TCDuration.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCDuration.Value.Equals(_newClip.TCDuration.Value) == false);
					}
				}

				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.TCInTOD.WasChanged)
				{
					if ((_clipInDB.TCInTOD.IsNull == true && _newClip.TCInTOD.IsNull == false) ||
						(_clipInDB.TCInTOD.IsNull == false && _newClip.TCInTOD.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCInTOD.IsNull == false && _newClip.TCInTOD.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCInTOD.Value.Equals(_newClip.TCInTOD.Value) == false);
					}
				}

				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.TCInUSR.WasChanged)
				{
					if ((_clipInDB.TCInUSR.IsNull == true && _newClip.TCInUSR.IsNull == false) ||
						(_clipInDB.TCInUSR.IsNull == false && _newClip.TCInUSR.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCInUSR.IsNull == false && _newClip.TCInUSR.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCInUSR.Value.Equals(_newClip.TCInUSR.Value) == false);
					}
				}

				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.TCOutTOD.WasChanged)
				{
					if ((_clipInDB.TCOutTOD.IsNull == true && _newClip.TCOutTOD.IsNull == false) ||
						(_clipInDB.TCOutTOD.IsNull == false && _newClip.TCOutTOD.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCOutTOD.IsNull == false && _newClip.TCOutTOD.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCOutTOD.Value.Equals(_newClip.TCOutTOD.Value) == false);
					}
				}

				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.TCOutUSR.WasChanged)
				{
					if ((_clipInDB.TCOutUSR.IsNull == true && _newClip.TCOutUSR.IsNull == false) ||
						(_clipInDB.TCOutUSR.IsNull == false && _newClip.TCOutUSR.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.TCOutUSR.IsNull == false && _newClip.TCOutUSR.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.TCOutUSR.Value.Equals(_newClip.TCOutUSR.Value) == false);
					}
				}

				// PrimaryType is part of the timecode group, so a change of type sets
				// TCMustBeUpdated rather than MetadataMustBeUpdated.
				if (_ClipMAJOperation.TCMustBeUpdated == false && _newClip.PrimaryType.WasChanged)
				{
					if ((_clipInDB.PrimaryType.IsNull == true && _newClip.PrimaryType.IsNull == false) ||
						(_clipInDB.PrimaryType.IsNull == false && _newClip.PrimaryType.IsNull == true))
					{
						_ClipMAJOperation.TCMustBeUpdated = true;
					}
					else if ((_clipInDB.PrimaryType.IsNull == false && _newClip.PrimaryType.IsNull == false))
					{
						_ClipMAJOperation.TCMustBeUpdated = (_clipInDB.PrimaryType.Value.Equals(_newClip.PrimaryType.Value) == false);
					}
				}

				// The metadata group starts here and is independent of the identifier and timecode
				// results.
				if (_newClip.InterestLevel.WasChanged)
				{
					if ((_clipInDB.InterestLevel.IsNull == true && _newClip.InterestLevel.IsNull == false) ||
						(_clipInDB.InterestLevel.IsNull == false && _newClip.InterestLevel.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.InterestLevel.IsNull == false && _newClip.InterestLevel.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.InterestLevel.Value.Equals(_newClip.InterestLevel.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.IPClipName.WasChanged)
				{
					if ((_clipInDB.IPClipName.IsNull == true && _newClip.IPClipName.IsNull == false) ||
						(_clipInDB.IPClipName.IsNull == false && _newClip.IPClipName.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.IPClipName.IsNull == false && _newClip.IPClipName.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.IPClipName.Value.Equals(_newClip.IPClipName.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.FillAndKeyType.WasChanged)
				{
					if ((_clipInDB.FillAndKeyType.IsNull == true && _newClip.FillAndKeyType.IsNull == false) ||
						(_clipInDB.FillAndKeyType.IsNull == false && _newClip.FillAndKeyType.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.FillAndKeyType.IsNull == false && _newClip.FillAndKeyType.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.FillAndKeyType.Value.Equals(_newClip.FillAndKeyType.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.FillAndKeyLouthID.WasChanged)
				{
					// For these string fields, blank values on both sides are treated as equal.
					// When the helper reports both values as blank, the null/value comparison
					// below is skipped entirely. For example, "" in the database and "   " in the
					// file leaves the flag false.
					bool onno = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_clipInDB.FillAndKeyLouthID.Value);
					bool onn = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_newClip.FillAndKeyLouthID.Value);
					if (onno == false || onn == false)
					{
						if ((_clipInDB.FillAndKeyLouthID.IsNull == true && _newClip.FillAndKeyLouthID.IsNull == false) ||
							(_clipInDB.FillAndKeyLouthID.IsNull == false && _newClip.FillAndKeyLouthID.IsNull == true))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = true;
						}
						else if ((_clipInDB.FillAndKeyLouthID.IsNull == false && _newClip.FillAndKeyLouthID.IsNull == false))
						{
							// Unlike the identifiers above, this string comparison is not trimmed,
							// so "F1" and "F1 " count as different.
							_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.FillAndKeyLouthID.Value.Equals(_newClip.FillAndKeyLouthID.Value) == false);
						}
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.FillAndKeyGuid.WasChanged)
				{
					if ((_clipInDB.FillAndKeyGuid.IsNull == true && _newClip.FillAndKeyGuid.IsNull == false) ||
						(_clipInDB.FillAndKeyGuid.IsNull == false && _newClip.FillAndKeyGuid.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.FillAndKeyGuid.IsNull == false && _newClip.FillAndKeyGuid.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.FillAndKeyGuid.Value.Equals(_newClip.FillAndKeyGuid.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.GangGuid.WasChanged)
				{
					if ((_clipInDB.GangGuid.IsNull == true && _newClip.GangGuid.IsNull == false) ||
						(_clipInDB.GangGuid.IsNull == false && _newClip.GangGuid.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.GangGuid.IsNull == false && _newClip.GangGuid.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.GangGuid.Value.Equals(_newClip.GangGuid.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.MSListPos.WasChanged)
				{
					if ((_clipInDB.MSListPos.IsNull == true && _newClip.MSListPos.IsNull == false) ||
						(_clipInDB.MSListPos.IsNull == false && _newClip.MSListPos.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.MSListPos.IsNull == false && _newClip.MSListPos.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.MSListPos.Value.Equals(_newClip.MSListPos.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.ThumbnailTCRefPath.WasChanged)
				{
					// Same blank-on-both-sides rule as FillAndKeyLouthID, applied to the thumbnail
					// reference path.
					bool onno = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_clipInDB.ThumbnailTCRefPath.Value);
					bool onn = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_newClip.ThumbnailTCRefPath.Value);
					if (onno == false || onn == false)
					{
						if ((_clipInDB.ThumbnailTCRefPath.IsNull == true && _newClip.ThumbnailTCRefPath.IsNull == false) ||
							(_clipInDB.ThumbnailTCRefPath.IsNull == false && _newClip.ThumbnailTCRefPath.IsNull == true))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = true;
						}
						else if ((_clipInDB.ThumbnailTCRefPath.IsNull == false && _newClip.ThumbnailTCRefPath.IsNull == false))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.ThumbnailTCRefPath.Value.Equals(_newClip.ThumbnailTCRefPath.Value) == false);
						}
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.TapeID.WasChanged)
				{
					// Same blank-on-both-sides rule, applied to the tape identifier.
					bool onno = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_clipInDB.TapeID.Value);
					bool onn = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_newClip.TapeID.Value);
					if (onno == false || onn == false)
					{
						if ((_clipInDB.TapeID.IsNull == true && _newClip.TapeID.IsNull == false) ||
							(_clipInDB.TapeID.IsNull == false && _newClip.TapeID.IsNull == true))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = true;
						}
						else if ((_clipInDB.TapeID.IsNull == false && _newClip.TapeID.IsNull == false))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.TapeID.Value.Equals(_newClip.TapeID.Value) == false);
						}
					}
				}

				// Category uses the plain null/value comparison, without the blank-string rule.
				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.Category.WasChanged && _newClip.Category.WasChanged)
				{
					if ((_clipInDB.Category.IsNull == true && _newClip.Category.IsNull == false) ||
						(_clipInDB.Category.IsNull == false && _newClip.Category.IsNull == true))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.Category.IsNull == false && _newClip.Category.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.Category.Value.Equals(_newClip.Category.Value) == false);
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.Owner.WasChanged)
				{
					// Same blank-on-both-sides rule, applied to the owner.
					bool onno = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_clipInDB.Owner.Value);
					bool onn = RenlaNix.CUtilities.CUtil.StringIsNullOrEmptyOrSpaces(_newClip.Owner.Value);
					if (onno == false || onn == false)
					{
						if ((_clipInDB.Owner.IsNull == true && _newClip.Owner.IsNull == false) ||
							(_clipInDB.Owner.IsNull == false && _newClip.Owner.IsNull == true))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = true;
						}
						else if ((_clipInDB.Owner.IsNull == false && _newClip.Owner.IsNull == false))
						{
							_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.Owner.Value.Equals(_newClip.Owner.Value) == false);
						}
					}
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.Profile.WasChanged)
				{
					// A profile counts as absent when either the profile itself or its ID is null,
					// and profiles are compared only by ID. For example, a DB profile with a null
					// ID against a new profile whose ID is 5 is a change, while two profiles both
					// with ID 5 are equal whatever their other contents.
					if (((_clipInDB.Profile.IsNull == true || _clipInDB.Profile.Value.ID.IsNull == true) && (_newClip.Profile.IsNull == false && _newClip.Profile.Value.ID.IsNull == false)) ||
						(_clipInDB.Profile.IsNull == false && _clipInDB.Profile.Value.ID.IsNull == false && (_newClip.Profile.IsNull == true || _newClip.Profile.Value.ID.IsNull == true)))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = true;
					}
					else if ((_clipInDB.Profile.IsNull == false) && (_clipInDB.Profile.Value.ID.IsNull == false) && (_newClip.Profile.IsNull == false) && (_newClip.Profile.Value.ID.IsNull == false))
					{
						_ClipMAJOperation.MetadataMustBeUpdated = (_clipInDB.Profile.Value.ID.Value.Equals(_newClip.Profile.Value.ID.Value) == false);
					}
				}

				// Metadata held by a controller is not compared field by field. When the new clip
				// reports MetadataWasChanged, an update is required outright.
				if (_ClipMAJOperation.MetadataMustBeUpdated == false && _newClip.MetadataController != null && _newClip.MetadataWasChanged)
				{
					_ClipMAJOperation.MetadataMustBeUpdated = true;
				}

				if (_ClipMAJOperation.MetadataMustBeUpdated == false)
				{
					// Keywords are compared only if at least one keyword slot on the new clip is
					// flagged as changed. The |= accumulation keeps the flag true once any slot
					// sets it.
					bool bKeywordChanged = false;
					for (int i = 0; i < _newClip.Keywords.Length; i++)
					{
						bKeywordChanged |= _newClip.Keywords[i].WasChanged;
					}

					if (bKeywordChanged == true)
					{
						// The loop walks the stored clip's keyword count and indexes the new
						// clip's array with the same index. The new array therefore needs at least
						// as many entries; otherwise the index throws, which lands in the catch
						// and returns false. Extra entries on the new side are not compared.
						for (int i = 0; i < _clipInDB.Keywords.Length; i++)
						{
							if ((_clipInDB.Keywords[i].IsNull == true && _newClip.Keywords[i].IsNull == false) ||
								(_clipInDB.Keywords[i].IsNull == false && _newClip.Keywords[i].IsNull == true))
							{
								_ClipMAJOperation.MetadataMustBeUpdated = true;
								// Setting i to the length ends the loop after the increment,
								// acting as a break once one differing keyword is found.
								i = _clipInDB.Keywords.Length;
							}
							else if ((_clipInDB.Keywords[i].IsNull == false && _newClip.Keywords[i].IsNull == false))
							{
								// Keywords are compared trimmed and case-sensitively, like the
								// identifiers.
								if (_clipInDB.Keywords[i].Value.Trim().Equals(_newClip.Keywords[i].Value.Trim()) == false)
								{
									_ClipMAJOperation.MetadataMustBeUpdated = true;
									i = _clipInDB.Keywords.Length;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// When this path runs after the object was constructed, the caller still receives
				// it with whatever flags had been set before the exception, so callers should
				// check the return value before using it.
				bRetVal = false;
				Log.CLog.Log.AddException(m_LogType, ex);

			}

			return bRetVal;
		}


		/// <summary>
		/// Convenience overload that forwards to the seven-argument updateClipOnFile, passing -1
		/// for both integer arguments and null for the last one, with the caller's ClipMAJOperation
		/// deciding what is written.
		/// </summary>
		private bool updateClipOnFile(IpdDataObject.IPCMAssetItem _IPCMAssetItem, Clip _clipToModify, int _CorrespondingAssetID, ClipMAJOperation _ClipMAJOperation)
		{
			return updateClipOnFile(_IPCMAssetItem, _clipToModify, _CorrespondingAssetID, -1, -1, _ClipMAJOperation, null);
		}
		#endregion
	}
}
