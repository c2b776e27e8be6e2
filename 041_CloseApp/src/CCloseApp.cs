/*
 * Closes the first open form whose type name matches one of four names, ignoring case, through its
 * own CloseApp when it has one, otherwise by posting Close to its thread.
 */
using System;
using RemotingManager;
using System.Windows.Forms;

namespace CloseApp
{
	/// <summary>
	/// Summary description for CCloseApp.
	/// </summary>
	internal class CCloseApp : MarshalByRefObject, ICloseApp
	{
		public CCloseApp()
		{
		}
		#region ICloseApp Membres
		private delegate void D_Close();

		public void CloseApp()
		{
			FormCollection frm = Application.OpenForms;
			try
			{
				foreach(Form f in frm)
				{
					// Compares full type names, namespace included, after upper-casing both sides.
					if( f.GetType().ToString().ToUpper() == "IpDirector.FrmIpDirector".ToUpper() || 
						f.GetType().ToString().ToUpper() == "SynchroDB.frmMain".ToUpper() || 
						f.GetType().ToString().ToUpper() == "CIpScheduler.frmMain".ToUpper() || 
						f.GetType().ToString().ToUpper() == "IpdRouting.FormMain".ToUpper())
					{
						if(f is ICloseApp)
						{
							((ICloseApp)f).CloseApp();
							break;
						}
						else
							f.BeginInvoke(new D_Close(f.Close)); 
						// Only the first match is closed.
						break;
					}
				}
			}
			catch
			{
				// Any failure exits the whole application instead.
				Application.Exit();
			}
		}
		#endregion
	}
}
