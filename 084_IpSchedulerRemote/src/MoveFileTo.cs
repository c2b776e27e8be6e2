/*
 * Periodically moves files from a source directory to a target directory, first bundling loose
 * files into zip packages. Start reads the job's SOURCE_DIRECTORY and TARGET_DIRECTORY settings
 * from the database and launches Proceed on a named thread. Each pass of Proceed moves zip files
 * already in the source. It then has ZipFiles.DoZipFiles pack the remaining files into archives of
 * up to 1000 files, written beside them, and moves each package to the target. Progress goes into
 * m_Message and each pass ends with UpdateLastExec; permanent jobs then sleep until the next pass,
 * while one-off jobs end after a single pass.
 */
using System;
using System.IO;
using System.Data.SqlClient;
using Log;
using CIpRemoteDb;
using CAVSP;
using TorvoLinReturnCode;
using RenlaNix;
using System.Collections.Generic;
using System.Threading;

namespace IpSchedulerRemote
{
	public class MoveFileTo : CJob
	{
		private string m_SOURCE_DIRECTORY;
		private string m_TARGET_DIRECTORY;
		/// <summary>
		/// Log category passed to every log call in this class.
		/// </summary>
		protected int m_LogType = 149;
		/// <summary>
		/// Only the parent, id, permanence and period are kept; the last two arguments are not
		/// used.
		/// </summary>
		public MoveFileTo(CIpScheduler _parent,int _JobID,bool _IsPermanent,string _PeriodUnit,int _PeriodValue, int _DEPRECATED,CAVSP.CAVSP _AVSP) :
			base(_parent,_JobID,_IsPermanent,_PeriodUnit,_PeriodValue)
		{
		}


		#region Start / Stop 

		public override void Start()
		{
			CIpRemoteDb.CIpRemoteDb _Db=null;
			string _Sql;
			SqlDataReader _resdb=null;

			try 
			{
				_Db = new CIpRemoteDb.CIpRemoteDb("Start", m_LogType);
				// Setup and launch happen only while m_StopThread is true. It is cleared just
				// before the thread starts so that Proceed's loop condition holds.
				if(true==m_StopThread)
				{
					_Sql = "SELECT [Key],[Value] FROM JobCaract, JobTypeCaract WHERE CaractID=ID AND JobID=@1";
				
					if( TorvoLinReturnCode.General.Default.OK==_Db.Select(ref _resdb,_Sql,m_JobID))
					{
						string _CaractName;
					
						// Any other key is ignored; if a key is missing, its directory field stays
						// null.
						while(_resdb.Read())
						{
							_CaractName=_resdb.GetString(0);

							if("TARGET_DIRECTORY"==_CaractName)
							{
								m_TARGET_DIRECTORY	= _resdb.GetString(1);
							}
							else if("SOURCE_DIRECTORY"==_CaractName)
							{
								m_SOURCE_DIRECTORY	= _resdb.GetString(1);
							}
						}
						_resdb.Close(); _resdb=null;
					}
					else
					{
						Log.CLog.Log.AddError(m_LogType,"Error during retreiving the job caract " + _Sql);
					}


					m_StopThread=false;
					// Proceed runs on a thread with a 10240-byte maximum stack size, named after
					// the job id.
					m_Thread=new Thread(new ThreadStart(Proceed),10240);	
					m_Thread.Name="MoveFileTo - ID : "+JobID;
					m_Thread.Start();
				}

			}
			catch (Exception ex)
			{
				//---ERROR---//
				Log.CLog.Log.AddException(m_LogType, ex);
			}
			finally
			{
				try 
				{					
					if(null!=_resdb) {_resdb.Close();_resdb=null;}
					if(null!=_Db) {_Db.Destroy();_Db=null;}
				}
				catch (Exception ex)
				{
					//---ERROR---//
					Log.CLog.Log.AddException(m_LogType, ex);
				}				
			}

		}

		public override void Stop()
		{
			try 
			{
				// Exceptions from the base shutdown are logged rather than propagated to the
				// caller.
				base.Stop();							
			}
			catch (Exception ex)
			{
				Log.CLog.Log.AddException(m_LogType, ex);
			}
		}
		#endregion
		

		/// <summary>
		/// Worker loop. The outcome of each pass shows only through m_Message, the log and the
		/// JobData update, and JobFinished is reported to the parent when the loop exits normally.
		/// An abort caught inside the loop is rethrown by the runtime at the end of that handler,
		/// so it ends the thread without calling JobFinished.
		/// </summary>
		private void Proceed()
		{
            Boolean SourcePathIsPingable = false;
            Boolean TargetPathIsPingable = false;
            Boolean _DirectoryUnavailable;


            try
            {
                Log.CLog.Log.AddLog(m_LogType, "Begin Proceed");
                // Once set, this flag is never cleared. After one pass with an unreachable
                // directory, later passes keep that message instead of writing "UpdateLastExec" or
                // "Sleeping".
                _DirectoryUnavailable = false;
                while (false == m_StopThread)
                {
                    try
                    {
                        DateTime _Begin = DateTime.Now;
                        m_TerminateWithError = false;



                        //check if the source is online
                        SourcePathIsPingable = RenlaNix.CPing.Ping.DirectoryExist(m_SOURCE_DIRECTORY);
                        TargetPathIsPingable = RenlaNix.CPing.Ping.DirectoryExist(m_TARGET_DIRECTORY);
                        // Zips left from an earlier pass are moved first, including packages the
                        // zip step below writes into the source directory. A package whose move
                        // failed is picked up again on the next pass.
                        if (SourcePathIsPingable && TargetPathIsPingable)
                        {

                            //move zip file
                            FileInfo[] _SourceFilesinfo = RenlaNix.BinaryHeap.Sort(m_SOURCE_DIRECTORY, "*.zip");

                            foreach (FileInfo _SourceFilePath in _SourceFilesinfo)
                            {
                                this.MoveFile(_SourceFilePath);
                            }
                        }
                        else
                        {
                            if (!SourcePathIsPingable)
                            {
                                m_Message = "Source Directory not available";
                            }
                            else
                            {
                                m_Message = "Target Directory not available";
                            }
                            _DirectoryUnavailable = true;
                        }

                        // Zipping depends only on the source being reachable. With the target
                        // down, packages are still built when more than 999 files are waiting, and
                        // they stay in the source until a later pass can move them.
                        if (SourcePathIsPingable)
                        {

                            //zip file
                            //on recupere la liste des fichiers dans le repertoire source

                            m_Message = "Getting File List";
                            // Resetting _Begin here makes the sleep computed below count from the
                            // zip step, not from the top of the pass.
                            _Begin = DateTime.Now;
                            m_TerminateWithError = false;

                            DateTime _StartListing = DateTime.Now;
                            FileInfo[] _SourceFilesinfo = RenlaNix.BinaryHeap.Sort(m_SOURCE_DIRECTORY, "*.*");
                            DateTime _EndListing = DateTime.Now;

                            FileInfo _DestFile;
                            int _ReturnIndex = 0;

                            if (_SourceFilesinfo.Length != 0)
                            {
                                Log.CLog.Log.AddLog(m_LogType, "Listing files takes " + (_EndListing - _StartListing).TotalMilliseconds + " Milliseconds");
                            }

                            //tant qu il nous reste des fichiers a traiter

                            int _Index = 0;
                            // DoZipFiles returns the index after the last slot it consumed, so
                            // each call takes the next batch. For example, 2500 loose files give
                            // batches 0–1000, 1000–2000 and 2000–2500. A failed archive test ends
                            // the batching for this pass.
                            while (_Index < _SourceFilesinfo.Length)
                            {
                                //si le repertoire de destination est accessible ou le nbre de fichier est > a 999
                                if (TargetPathIsPingable || _SourceFilesinfo.Length > 999)
                                {
                                    //on zip les fichiers par package de 1000 max
                                    if (ZipFiles.DoZipFiles(_SourceFilesinfo, m_SOURCE_DIRECTORY, out _DestFile, _Index, out _ReturnIndex))
                                    {
                                        _Index = _ReturnIndex;
                                        //si les repertoires sont accessible
                                        if (SourcePathIsPingable && TargetPathIsPingable)
                                        {
                                            //on deplace le package
                                            if (_DestFile != null)
                                            {
                                                this.MoveFile(_DestFile);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }

                        if (!_DirectoryUnavailable)
                        {
                            m_Message = "UpdateLastExec";
                        }
                        // Called on every completed pass, even when a directory was unavailable.
                        UpdateLastExec();

                        DateTime _End = DateTime.Now;
                        if (true == m_IsPermanent)
                        {
                            try
                            {
                                if (!_DirectoryUnavailable)
                                {
                                    m_Message = "Sleeping";
                                }
                                // Time already spent is subtracted from m_SleepTime. For example,
                                // a 40000 ms pass on the 300000 ms default sleeps 260000 ms, and a
                                // pass longer than the period starts the next one at once.
                                int _Diff = (int)(_End - _Begin).TotalMilliseconds;
                                if (m_SleepTime - _Diff > 0)
                                {
                                    Thread.Sleep(m_SleepTime - _Diff);
                                }
                            }
                            catch (ThreadInterruptedException)
                            {
                                // Stop interrupts a sleeping thread, which ends the loop here.
                                break;
                            }
                        }
                        else break;
                    }
                    catch (ThreadAbortException)
                    {
                    }
                    catch (Exception Ex)
                    {
                        //---ERROR---//
                        Log.CLog.Log.AddException(m_LogType, Ex);
                        // After an unexpected error, a permanent job waits a full period before
                        // retrying; a one-off job ends.
                        if (true == m_IsPermanent)
                        {
                            try
                            {
                                Thread.Sleep(m_SleepTime);
                            }
                            catch (ThreadInterruptedException)
                            {
                                break;
                            }
                        }
                        else break;
                    }
                }
                m_Message = "Closing";

                m_parent.JobFinished(m_JobID);

                Log.CLog.Log.AddLog(m_LogType, "End Proceed");
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception Ex)
            {
                //---ERROR---//
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

        /// <summary>
        /// Moves one file into the target under the same name. The target path is plain
        /// concatenation, so m_TARGET_DIRECTORY needs a trailing separator. Errors, such as an
        /// existing file of that name, are logged and the file is left in place.
        /// </summary>
        private void MoveFile(FileInfo _SourceFilePath)
        {
            try
            {
                DateTime _Begin = DateTime.Now;

                string _DestFilePath = this.m_TARGET_DIRECTORY + _SourceFilePath.Name;

                File.Move(_SourceFilePath.FullName, _DestFilePath);

                DateTime _End = DateTime.Now;
                Log.CLog.Log.AddLog(m_LogType, "File.Move takes " + (_End - _Begin).TotalMilliseconds + " Milliseconds");

            }
            catch (Exception Ex)
            {
                //---ERROR---//
                Log.CLog.Log.AddException(m_LogType, Ex);
            }
        }

	}
}
