using System;
using System.IO;
using System.Threading;

namespace ThirdPartyMetadataManager
{
	public class CLocker:IDisposable
	{
		public const int	Timeout		= 30000;
		private static int	m_LogType	= 205;

		public enum LockError
		{
			Success,
			FailedToGetMutex,
			DeleteMutexFailed,
			Unknown
		}

		public enum MutexOwnershipPolicy
		{
			ForceDeletion,
			LeaveIndefinitely,
			LeaveAfterTimeout
		}

        public bool Locked
        {
        get{return m_Locked;}
        set{m_Locked=value;}
        }

		private string					m_LockID;
		private string					m_Filename;
		private string					m_FilenameMutex;
		private bool					m_Locked;
		private MutexOwnershipPolicy	m_mutexDeletionPolicy;
		private int						m_lockIntervalMs;
		private int						m_nbAttemptsBeforeLockGiveUp;

		public CLocker(string _filenameToLock)
			:this(_filenameToLock, MutexOwnershipPolicy.ForceDeletion)
		{
		}

		public CLocker(string _filenameToLock, MutexOwnershipPolicy _mutexDeletionPolicy)
			:this(_filenameToLock, _mutexDeletionPolicy, 1000)
		{
		}
	
		public CLocker(string _filenameToLock, MutexOwnershipPolicy _mutexDeletionPolicy, int _timeoutMs)
			:this(_filenameToLock, _mutexDeletionPolicy, _timeoutMs, "defaultID")
		{
		}
	
		public CLocker(string _filenameToLock, MutexOwnershipPolicy _mutexDeletionPolicy, int _timeoutMs, string _lockID)
		{
			try
			{
				m_LockID					= _lockID;
				m_Filename					= _filenameToLock;
				m_FilenameMutex				= GetLockedFilename(_filenameToLock);
				m_Locked					= false;
				m_mutexDeletionPolicy		= _mutexDeletionPolicy;
				m_lockIntervalMs			= 100;
				// Attempts run about every 100 ms, so the timeout becomes an attempt count, e.g.
				// 1000 ms / 100 = 10 attempts; a timeout under 100 gives 0, so the first failure
				// already counts as timed out.
				m_nbAttemptsBeforeLockGiveUp= _timeoutMs / m_lockIntervalMs;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		/// <summary>
		/// Releases a lock left held when the instance is collected without Dispose; timing depends
		/// on garbage collection.
		/// </summary>
		~CLocker()
		{
			if(m_Locked)
			{
				Unlock();
			}
		}

		public LockError Lock()
		{
			LockError	Err			= LockError.Unknown;
			DateTime	PrevFileTime= DateTime.MinValue;
			int			Attempts	= 0;
			FileStream	Output;
			string		Version;

			Version = string.Empty;

			try
			{
				if(!m_Locked)
				{
					while(true)
					{
						try
						{
							// CreateNew fails if the file exists, so creating the companion file
							// is the atomic test-and-set that grants the lock to one thread or
							// machine.
							Output = File.Open(m_FilenameMutex, FileMode.CreateNew, FileAccess.Write, FileShare.None);

							// Only the file's existence holds the lock, so the handle is closed at
							// once; holding it open would block the owner's own Unlock delete.
							Output.Close();

							//	LockedMutex created. We now have the Lock
							m_Locked = true;
							Err = LockError.Success;
							break;
						}
						catch(UnauthorizedAccessException e)
						{
							// Access-denied errors are not contention, so they leave the retry
							// loop and reach the outer catch, which returns Unknown.
							throw e;
						}
						catch(IOException e)
						{
							//	Lockedmutex file has not been created by us...

							if(e!=null)		//	Only count IOExceptions as file already present errors
							{
								//	IOException -> File has already been created by another thread

								if(Attempts>=m_nbAttemptsBeforeLockGiveUp)
								{
									//	Timeout period has ocured. Our instance has failed to gain lock
									//	for the time frame set in m_nbAttemptsBeforeLockGiveUp

									//	This is my politic when machine locks up. Probability to have 2 machines attempt
									//	to delete mutex at same time are low but it may represent a race condition whereby
									//	machine A deletes my LockedMutex and re-creates its own and machine B deletes it.
									//	Probability is low so for now, I just handle case where I can

									if(m_mutexDeletionPolicy!=MutexOwnershipPolicy.LeaveAfterTimeout)
									{
										DateTime	PresentFileTime;

										//	Before deleting mutex, ensure it has not
										//	changed since last time we've checked.
										//	If it's undchanged, it probably a lock-up
										//	case where owner is not available to unlock
										//	its LockedMutex

										PresentFileTime=File.GetLastWriteTime(m_FilenameMutex);

										// PrevFileTime starts at MinValue, so the first timeout
										// normally only records the lock file's last write time and
										// restarts the count; deletion needs a second full timeout
										// with that time unchanged, roughly twice the timeout in
										// all.
										if(DateTime.Compare(PrevFileTime, PresentFileTime)==0)
										{
											//	Age of LockedMutex file is unchanged -> Assume we're in deadlock situation
											//	and delete it

											if(m_mutexDeletionPolicy!=MutexOwnershipPolicy.LeaveIndefinitely)
											{
												//	Deletion of file where MutexOwnershipPolicy!=LeaveIndefinitely

												try
												{
													File.Delete(m_FilenameMutex);

													// Once a stale lock file is removed, the count
													// restarts so the next CreateNew attempts get the
													// full timeout again.
													Attempts = 0;

													//	Power user feature; Please keep or else we will never be able to debug
													Log.CLog.Log.AddError(m_LogType, string.Format("LOCKID{0}] Failed to get mutex after [{1}] attempts! Politic is [ForceDeletion].  Mutex was deleted !)!",
																							       m_LockID,
																							       m_nbAttemptsBeforeLockGiveUp));
												}
												catch(Exception ex)
												{
													//	Power user feature; Please keep or else we will never be able to debug
													Log.CLog.Log.AddError(m_LogType, string.Format("LOCKID[{0}] Failed to get mutex after [{1}] attempts! Politic is [ForceDeletion] but Failed to deleted mutex ! Error [{2}]",
																							       m_LockID,
																							       m_nbAttemptsBeforeLockGiveUp,
																							       ex.Message));
													Err = LockError.FailedToGetMutex;
													break;
												}
											}
											else
											{
												//	Power user feature; Please keep or else we will never be able to debug
												Log.CLog.Log.AddError(m_LogType, string.Format("LOCKID[{0}] Failed to get mutex after [{1}] attempts! Politic is [LeaveIndefinitely].!)!",
																					       m_LockID,
																					       m_nbAttemptsBeforeLockGiveUp));
												// Under LeaveIndefinitely a lock file that stays
												// unchanged for two timeouts ends the wait without
												// deleting it.
												return LockError.FailedToGetMutex;
											}
										}
										else
										{
											//	File is under some activity -> Assume we're not in deadlock situation but that someone else is
											//	handling it.
											//	Save Present File time as PrevFileTime and
											//	Reset number of attemps to gain lock so we can restart loop so timeout
											//	may occur next loop

											PrevFileTime	= PresentFileTime;
											// A changed last write time means another owner took the
											// lock meanwhile, so waiting starts over instead of
											// deleting a live lock.
											Attempts		= 0;
										}
									}
									else
									{
										// End waiting
										Err = LockError.FailedToGetMutex;
										// LeaveAfterTimeout gives up after a single timeout
										// without checking or deleting the lock file.
										break;
									}
								}
							}
						}
						catch(Exception e)
						{
							//	Lockedmutex file has not been created by us...
							Log.CLog.Log.AddException(m_LogType, e);

							if(Attempts>=m_nbAttemptsBeforeLockGiveUp)
							{
								Err = LockError.FailedToGetMutex;
								break;
							}
						}

						// Reached after any failed attempt, including unexpected exceptions that
						// are only logged, so those also count toward the timeout.
						Attempts++;
						Thread.Sleep(m_lockIntervalMs);
					}
				}
				else
				{
					// Calling Lock again on an instance that already holds the lock succeeds
					// without touching the file.
					Err = LockError.Success;
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
				Err = LockError.Unknown;
			}

			return Err;
		}

		public LockError Unlock()
		{
			LockError	Err = LockError.Unknown;

			try
			{
				if(m_Locked)
				{
					// Deletion is retried for up to about one second because another process may
					// briefly have the lock file open.
					for(int i=0; i<10; i++)
					{
						//	Try to delete LockedFile 10 times
						//	with a 100ms delay in betweens

						try
						{
							File.Delete(m_FilenameMutex);

							Err = LockError.Success;
							m_Locked = false;
							break;
						}
						catch(IOException e)
						{
							Log.CLog.Log.AddException(m_LogType, e);
						}
						catch(Exception e)
						{
							Log.CLog.Log.AddException(m_LogType, e);
							Err = LockError.DeleteMutexFailed;
							break;
						}

						Thread.Sleep(100);
					}
					
					if(m_Locked)
					{
						// All ten tries hit IOException, so the lock is still held and the file
						// remains.
						Err = LockError.DeleteMutexFailed;
					}
				}
				else
				{
					// Unlocking an instance that holds no lock succeeds and touches no file.
					Err = LockError.Success;
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}

			return Err;
		}

		public static DateTime GetFileCreationTime(string	_filename)
		{
			DateTime	Result = DateTime.MinValue;

			try
			{
				// A missing file gives no exception here; FileInfo reports a fixed default
				// creation time rather than MinValue.
				FileInfo	LockingFileInfo = new FileInfo(_filename);

				Result = LockingFileInfo.CreationTime;
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}

			return Result;
		}

		public static string GetLockedFilename(string _filename)
		{
			string	Result	= string.Empty;

			try
			{
				Result = _filename+".mutex";
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}

			return Result;
		}

		#region IDisposable Members

		public void Dispose()
		{
			try
			{
				if(m_Locked)
				{
					Unlock();
				}
			}
			catch(Exception e)
			{
				Log.CLog.Log.AddException(m_LogType, e);
			}
		}

		#endregion
	}
}
