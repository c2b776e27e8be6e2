/*
 * Checks the user/profile form before saving. For new or edited users it requires a non-empty
 * password that matches its confirmation and a non-empty login; for other actions it requires a
 * profile name. It then counts other Users rows that already use that login or name. It returns a
 * localized message on the first failure, an empty string when all checks pass, and "Error" on an
 * exception.
 */
using System;

using System.Text;
using System.Windows.Forms;
using RenlaNix;
using UserManager;
using System.Data;
using System.Data.OleDb;
using IpdDataObject;
using CIpRemoteDb;//accès à la base de données
using LorviDor;
using CLog = Log.CLog;

namespace IP_Director_User_Manager
{
	public partial class ucUserInfo : System.Windows.Forms.UserControl
	{
		
		
		
        #region Member functions
		
		
		
		
		/// <summary>
		/// verify data
		/// </summary>		
		public string VerifyData(ref bool userAlreadyExists)
		{
			try
			{
				object err = null;
				string strQuery;
				userAlreadyExists = false;
				
				
				if(m_Action == Operation.NewUser || m_Action == Operation.EditUser)
				{
					if( tbPass.Text.Trim().Length == 0 ) 
					{
						userAlreadyExists = true;
						return JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_MUSTENTERPW");
					}
					if( tbPass.Text != tbPassConf.Text ) 
					{
						userAlreadyExists = true;
						return JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_PWNOTEQUAL");
					}
					
					if( tbLogin.Text.Trim().Length == 0 ) 
					{
						userAlreadyExists = true;
						return JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_CHOOSELOGIN");
					}
				}
				else
				{				
					// Unlike the user checks, an empty profile name leaves userAlreadyExists
					// false.
					if( tbProfileName.Text.Trim().Length == 0 ) 
					{
						return JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_DEFINEPROFILENAME");
					}
				}
				// Starts at 1, so the name counts as taken if the database status is not 1, the
				// query fails, or the result is not an int.
				int count=1;
				if (m_Action == Operation.NewUser || m_Action == Operation.EditUser)
				{
					//vérifier si l'utilisateur existe déjà
					if( m_IpRemoteDb.Status == 1 )
					{
						// Excludes the record being edited (ID!=@2). A login clashes with Type 1
						// rows by Login and with Type 2 or 0 rows by Name.
						strQuery = "SELECT count(0) FROM Users WHERE ((Login=@1 AND Type=1" +
                                ") OR (Name=@1 AND (Type=2 OR Type=0" +
                                "))) AND ID!=@2";

						if(m_IpRemoteDb.Scalar(ref err, strQuery, tbLogin.Text.Trim(), m_CurrentUser.ID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							try
							{
								// The scalar result comes back through err; if the cast fails,
								// count stays 1.
								count = (int)err;
							}
							catch{}
							
						}
						
					}
					if(count != 0)
					{
						userAlreadyExists = true;
						// %1 in the message becomes the trimmed login.
						return JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_USERINFO_MSGALREADYEXIST").Replace("%1", tbLogin.Text.Trim());
					}
				}
				else
				{
					if( m_IpRemoteDb.Status == 1 )
					{
						// A profile name is checked against both Login and Name of rows of any
						// Type.
						strQuery = "SELECT count(ID) from Users WHERE (Login = @1 OR Name = @1) AND ID!=@2";
						if(m_IpRemoteDb.Scalar(ref err, strQuery, tbProfileName.Text.Trim(), m_CurrentUser.ID) == (TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode)TorvoLinReturnCode.General.Default.OK)
						{
							try
							{
								count = (int)err;
							}
							catch{}
							
						}
						
					}
					if(count != 0)
					{
						userAlreadyExists = true;
						return JallaDex.JallaDex.RsxMgr.GetString("IPDUSERMANAGER_NAME_MSGALREADYEXIST").Replace("%1", tbProfileName.Text.Trim());
					}
			
				}
				return "";

			}
			catch(Exception ex)
			{
				// The caller gets "Error", and userAlreadyExists keeps whatever value it had
				// before the throw.
				CLog.Log.AddException(m_LogType, ex);
				return "Error";
			}
		}


		#endregion

		
		
	}
}
