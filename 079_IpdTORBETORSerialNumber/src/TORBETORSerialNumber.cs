/*
 * Wraps a COM serial-number component. The static constructor runs the executable with /regserver
 * so its COM classes can be created. Each method then creates a fresh COM object, sets the
 * installation tag where needed, reads, writes or prompts for the global serial number, and
 * releases the object in a finally block. Errors are logged rather than thrown, so a serial number
 * of zero is how callers see that no number was obtained.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;


namespace IpdTORBETORSerialNumber
{
	public class TORBETORSerialNumber
	{
		/// <summary>
		/// Log category passed to every log call in this class.
		/// </summary>
		private static int s_LogType = 224;

		/// <summary>
		/// Runs once, before the first instance is created. Registration failures are only logged,
		/// so the COM creations in the methods below may then throw and be caught there.
		/// </summary>
		static TORBETORSerialNumber()
		{
			//-------------------
			// Make sure TORBETORSerialNumber.exe is registered
			//-------------------

			try
			{
				Log.CLog.Log.AddLog( s_LogType , "Start TORBETORSerialNumber.exe /regserver" );
				ProcessStartInfo info = new ProcessStartInfo();
				info.FileName = "TORBETORSerialNumber.exe";
				info.Arguments = "/regserver";
				Process p = Process.Start( info );
				// Blocks until registration finishes, so no later method can create a COM object
				// before its class is registered.
				p.WaitForExit();

				Log.CLog.Log.AddLog( s_LogType , "Stop TORBETORSerialNumber.exe /regserver" );

			}
			catch ( Exception ex )
			{
				Log.CLog.Log.AddException( s_LogType , ex );
			}
		}

		public string GetAllParametters( out uint _SerialNumber )
		{

			//-------------------
			// get the serial number from SNMAnager
			//-------------------

			string l_AllParams = "";
			global::TORBETORSerialNumber.SNManager m_SNManager = null;



			// Assigned before the try so the out value is 0 if anything below throws.
			_SerialNumber = 0;

			try
			{

				m_SNManager = new global::TORBETORSerialNumber.SNManagerClass();
				// The installation tag is set before the manager is queried or written.
				m_SNManager.CurrentInstallation = global::TORBETORSerialNumber.TORBETORSoftware_tag.EVSSW_from_SNMan;

				l_AllParams = m_SNManager.GetAllParameters();
				_SerialNumber = m_SNManager.ExistingGlobalSN;


				Log.CLog.Log.AddLog( s_LogType , "GetAllParameters Result : "  + l_AllParams );
				Log.CLog.Log.AddLog( s_LogType , "GetSNForTORBETORSoftware Result : " + _SerialNumber );
			}
			#region Catch Finally

			catch ( Exception ex )
			{
				// log error
				Log.CLog.Log.AddException( s_LogType , ex );
			}
			finally
			{

				try
				{

					if ( m_SNManager != null )
					{
						// Drops the COM reference deterministically instead of waiting for garbage
						// collection.
						Marshal.ReleaseComObject( m_SNManager );
					}
				}
				catch ( Exception ex )
				{
					// log error
					Log.CLog.Log.AddException( s_LogType , ex );
				}

			}
			#endregion

			return l_AllParams;
		}

		public void SetSerialNumber( uint _SerialNumber)
		{

			//-------------------
			// set a new serial number for soft IPD
			//-------------------

			string l_AllParams = "";
			global::TORBETORSerialNumber.SNManager m_SNManager = null;

			try
			{
				m_SNManager = new global::TORBETORSerialNumber.SNManagerClass();
				m_SNManager.CurrentInstallation = global::TORBETORSerialNumber.TORBETORSoftware_tag.EVSSW_from_SNMan;

				// A return of 1 means success; any other value is logged as a failed write. The
				// method returns nothing, so callers cannot tell success from failure.
				if ( m_SNManager.SetNewGlobalSN( _SerialNumber ) == 1 )
					Log.CLog.Log.AddLog( s_LogType , "SetSerialNumber : " + _SerialNumber );
				else
					Log.CLog.Log.AddError( s_LogType , "SetSerialNumber : " + _SerialNumber + " Error : write in registry failed" );
				
			}
			#region Catch Finally

			catch ( Exception ex )
			{
				// log error
				Log.CLog.Log.AddException( s_LogType , ex );
			}
			finally
			{

				try
				{
					if ( m_SNManager != null )
					{
						Marshal.ReleaseComObject( m_SNManager );
					}
				}
				catch ( Exception ex )
				{
					// log error
					Log.CLog.Log.AddException( s_LogType , ex );
				}

			}
			#endregion

		}

		public bool ShowWizard( Control _ParentControl , string _ForMachine , string _Parametters , out uint _SerialNumber )
		{

			//-------------------
			// Shows the SNWizard Form
			//-------------------

			global::TORBETORSerialNumber.SNWizard	l_SNWizard = null;
			bool						l_Result = false;
			
			_SerialNumber = 0;
			try
			{

				Log.CLog.Log.AddLog( s_LogType , "ShowWizard for " + _ForMachine + " with params : " + _Parametters );

				l_SNWizard = new global::TORBETORSerialNumber.SNWizardClass();

				// An empty string skips parsing and returns false with a serial number of 0. Null
				// is not equal to "", so it is passed on to ParseAllParameters.
				if ( _Parametters != "" )
				{
					if ( l_SNWizard.ParseAllParameters( _Parametters ) == 1 )
					{

						l_SNWizard.WriteToRegistryEnabled = 0;

						// The question is asked only when the parsed parameters already hold a
						// serial number.
						if ( l_SNWizard.ExistingGlobalSN != 0 )
						{	
							//-------------------
							// if a serial number already exist we aks if the editor want to delete it
							//-------------------

							if ( TORVOLINMessageBox.ZensaRo.MessageBox.BeginShow( _ParentControl , _ParentControl , "Serial Number has already been configured. Do you want to reconfigure it ?" , "Serial Number for " +_ForMachine , MessageBoxButtons.YesNo , MessageBoxIcon.Question ) == DialogResult.Yes )
							{
								// Answering Yes clears the existing number before the wizard
								// opens; answering No leaves it in place.
								l_SNWizard.ExistingGlobalSN = 0;
							}

						}

						// show SNWizard Form
						l_SNWizard.ShowWizard();

						// get the serial number from dialog box
						_SerialNumber = l_SNWizard.GblSerialNumber;
					
						// Zero is treated as no number chosen, for example 0 gives false while
						// 12345 gives true.
						if ( _SerialNumber!=0)
						{
							Log.CLog.Log.AddLog( s_LogType , "ShowWizard for " + _ForMachine + "  Returned SN : " + _SerialNumber );
							l_Result = true;
						}
						else
						{
							Log.CLog.Log.AddError( s_LogType , "ShowWizard Returned SN : " + _SerialNumber );
							l_Result = false;
						}
					}
					else
					{
						Log.CLog.Log.AddError( s_LogType , "ShowWizard for " + _ForMachine + "  Parse parameters failed" );
					}
				}
				else
				{
					Log.CLog.Log.AddError( s_LogType , "ShowWizard for " + _ForMachine + "  empty parameters" );
				}



			}
			#region Catch Finally
			
			catch ( Exception ex )
			{
				// log error
				Log.CLog.Log.AddException( s_LogType , ex );
			}
			finally
			{

				try
				{
					if ( l_SNWizard != null )
					{
						Marshal.ReleaseComObject( l_SNWizard );
					}
				}
				catch ( Exception ex )
				{
					// log error
					Log.CLog.Log.AddException( s_LogType , ex );
				}

			}
			#endregion

			// False for empty parameters, a parse failure, a zero serial number or any exception.
			return l_Result;

		}

	}
}
