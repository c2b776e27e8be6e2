/*
 * Maps rows of the UserToken table, each tying a user ID to a Guid token, an expiry date and an IP
 * address, and provides static helpers that create, look up, list and delete tokens. Every helper
 * opens its own CIpRemoteDb, runs SQL and builds UserToken objects with SetFieldValue or by column
 * position. In finally it closes the reader and calls Destroy, and exceptions are caught and
 * logged through CLog rather than thrown. The lookups and lists return only rows whose ExpiryDate
 * is after GETDATE(). GetByToken extends a found token by an hour. GetByToken, GetByTokens and
 * GetNewToken all call DeleteExpiredToken, which purges on about one call in ten.
 */
using System;
using System.Collections.Generic;
using ZaltaRel;
using IpdDataObject;
using CLog = global::Log.CLog;
using XFileManager;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

using CIpRemoteDb;
using TorvoLinReturnCode;
using TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace IpdDataObject {
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
    [Serializable]
	[TableDBName("UserToken")]
	public class UserToken : DataObjectBase, IEquatable<UserToken> {
		///////////// Attributs /////////////////////
		internal override Dictionary<string, DataObjectBaseBinding> PropertiesBinding { get { return s_PropertiesBinding; } set { s_PropertiesBinding = value; } }
		internal override Dictionary<string, DataObjectBaseBinding> DBPropertiesBinding { get { return s_DBPropertiesBinding; } set { s_DBPropertiesBinding = value; } }
		public override string TableName { get { return s_TableName; } set { s_TableName = value; } }

		/// <summary>
		/// GetNewToken leaves ID and ExpiryDate unset before inserting; these are the fields
		/// flagged identity and nullable-or-default respectively.
		/// </summary>
		[FieldDBNameAttribute(true, "ID", true, false, true, false, true)]
		public DataPrimitif<Int32> ID { get { return m_ID; } }
		[FieldDBNameAttribute(true, "UserID", false, false, false, false, true)]
		public DataPrimitif<Int32> UserID { get { return m_UserID; } }
		[FieldDBNameAttribute(true, "Token", false, false, false, false, true)]
		public DataPrimitif<Guid> Token { get { return m_Token; } }
		[FieldDBNameAttribute(true, "ExpiryDate", false, true, false, false, true)]
		public DataPrimitif<DateTime> ExpiryDate { get { return m_ExpiryDate; } }
		[FieldDBNameAttribute(true, "IpAddress", false, false, false, false, true)]
		public DataPrimitif<String> IpAddress { get { return m_IpAddress; } }

		protected DataPrimitif<Int32> m_ID = new DataPrimitif<Int32>();
		protected DataPrimitif<Int32> m_UserID = new DataPrimitif<Int32>();
		protected DataPrimitif<Guid> m_Token = new DataPrimitif<Guid>();
		protected DataPrimitif<DateTime> m_ExpiryDate = new DataPrimitif<DateTime>();
		protected DataPrimitif<String> m_IpAddress = new DataPrimitif<String>();


		public UserToken() : base("UserToken", 0, 0) {
		}

		#region IIPSerialize Member

		public override byte[] ToByte() {
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(params byte[] _ByteData) {
			throw new Exception("The method or operation is not implemented.");
		}

		public override int FromByte(int _StartCounterSource, byte[] _ByteData) {
			throw new Exception("The method or operation is not implemented.");
		}

		#endregion

		#region IEquatable<UserToken> Membres

		/// <summary>
		/// Passes the other token to the inherited Equals as an object, so no UserToken-specific
		/// comparison is added here.
		/// </summary>
		public bool Equals(UserToken other) {
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		/// Retourne un UserToken à partir d'un token
		/// </summary>
		/// <param name="_Token"></param>
		/// <returns></returns>
		public static UserToken GetByToken(Guid _Token) {
			UserToken returnVal = null;
			int nbAffectedLine = Int32.MinValue;
			String sqlSelect = String.Empty;
			CIpRemoteDb.CIpRemoteDb cIPRemote = null;
			SqlDataReader sqlReader = null;
			try {
				// An empty Guid skips the query and yields null, but the expired-token purge below
				// still runs.
				if (_Token != Guid.Empty) {
					sqlSelect = "SELECT * " +
					            "FROM UserToken " +
					            "WHERE Token = @1 AND ExpiryDate > GETDATE();";

					cIPRemote = new CIpRemoteDb.CIpRemoteDb("GetByToken", m_LogType);
					// Only @1, the token, appears in the SQL; the expiry is compared with the
					// server clock through GETDATE().
					TorvoLinCode code = (TorvoLinCode) cIPRemote.Select(ref sqlReader, sqlSelect, _Token, DateTime.Now);
					// The && stops before Read when the code is not OK. Only the first matching
					// row is used, and when no unexpired row exists the result stays null.
					if ((code == (TorvoLinCode) TorvoLinReturnCode.General.Default.OK) && (sqlReader.Read() == true)) {
						returnVal = new UserToken();
						returnVal.SetFieldValue(sqlReader, false);

						// Closed before the UPDATE on the same CIpRemoteDb, and set to null so the
						// finally block skips it.
						if (sqlReader != null) {
							sqlReader.Close();
							sqlReader.Dispose();
							sqlReader = null;
						}

						//On augmente l'ExspiryDate d'une heure pour les requetes suivantes !
						sqlSelect = "UPDATE UserToken SET ExpiryDate = (Dateadd(hour, 1, Getdate())) WHERE Token = @1;";
						// Sets the expiry to one hour after the server's current time, so every
						// successful lookup extends the token's life.
						cIPRemote.Update(out nbAffectedLine, sqlSelect, _Token);
					}
				}

				// Reached after every lookup that did not throw, whether or not a token was found.
				DeleteExpiredToken();
			}
			catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
			finally {
				try {
					if (sqlReader != null) {
						sqlReader.Close();
						sqlReader.Dispose();
						sqlReader = null;
					}
					if (cIPRemote != null) {
						cIPRemote.Destroy();
						cIPRemote = null;
					}
				}
				catch (Exception exFinally) {
					CLog.Log.AddException(m_LogType, exFinally);
				}
			}
			return returnVal;
		}

		/// <summary>
		/// Crée un nouveau token du côté db, s'il crée une erreur, il retourne null !
		/// </summary>
		/// <param name="_UserID"></param>
		/// <returns></returns>
		public static UserToken GetNewToken(int _UserID, String _IpAddress) {
			UserToken returnVal = null;
			try {
				returnVal = new UserToken();
				returnVal.UserID.Value = _UserID;
				// A fresh random Guid, so the token value is not derived from the user or the
				// address.
				returnVal.Token.Value = Guid.NewGuid();
				returnVal.IpAddress.Value = _IpAddress;

				// A false result from the insert discards the object so the caller gets null; the
				// purge below runs in both cases.
				bool dbReturn = returnVal.InsertInDB(false);
				if (dbReturn == false) {
					returnVal = null;
				}
				//On nettoie la base !
				DeleteExpiredToken();
			}
			catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
				returnVal = null;
			}
			return returnVal;
		}

		/// <summary>
		/// Supprime les tokens périmés ainsi que les erreurs des utilisateurs associés (une fois sur 10)
		/// </summary>
		public static void DeleteExpiredToken() {
			Int32 nbAffectedLine = -1;
			String sqlDelete = String.Empty;
			CIpRemoteDb.CIpRemoteDb cIPRemote = null;

			try {
				// pour eviter de faire cela a chaque login, on ne le fait qu'une fois sur 10
				Random rand = new Random();
				// Next(10) returns 0 to 9 evenly, so the purge runs on about one call in ten and
				// the other calls do nothing.
				if (rand.Next(10) == 1) {
					// tout d'abord, on va supprimer les logs d'erreur des utilisateurs du token périmé
					if (UserError.DeleteUserErrorAssociateToExpiredToken() == false) {
						CLog.Log.AddError(m_LogType, "Error During DeleteUserErrorAssociateToExpiredToken !");
					}

					// On supprime les anciens token du coté serveur !
					sqlDelete = "DELETE FROM UserToken WHERE ExpiryDate < GETDATE();";
					cIPRemote = new CIpRemoteDb.CIpRemoteDb("DeleteExpiredToken", m_LogType);
					cIPRemote.Delete(out nbAffectedLine, sqlDelete);
					// Logs how many expired rows were removed.
					global::Log.CLog.Log.AddLog(CLog.LogType.SYSTEM, "Delete expired token : " + nbAffectedLine.ToString());
				}
			}
			catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
			finally {
				try {
					if (cIPRemote != null) {
						cIPRemote.Destroy();
						cIPRemote = null;
					}
				}
				catch (Exception ex) {
					CLog.Log.AddException(m_LogType, ex);
				}
			}
		}

		/// <summary>
		/// Supprime un token uitilisateur
		/// </summary>
		/// <param name="_Token"></param>
		/// <returns></returns>
		public static Boolean DeleteByToken(Guid _Token) {
			Boolean returnValue = false;
			Int32 nbAffectedLine = -1;
			String sqlDelete = String.Empty;
			CIpRemoteDb.CIpRemoteDb cIPRemote = null;
			try {
				// Guid.ToString gives the 36-character hyphenated form, which is compared with the
				// Token column as quoted text.
				sqlDelete = "DELETE FROM UserToken WHERE Token = '" + _Token.ToString() + "' ";

				cIPRemote = new CIpRemoteDb.CIpRemoteDb("My Function Name", m_LogType);
				cIPRemote.Delete(out nbAffectedLine, sqlDelete);
				// True only when at least one row was deleted; an unknown token or any exception
				// gives false.
				if (nbAffectedLine > 0) {
					returnValue = true;
				}
			}
			catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
			finally {
				try {
					if (cIPRemote != null) {
						cIPRemote.Destroy();
						cIPRemote = null;
					}
				}
				catch (Exception ex) {
					CLog.Log.AddException(m_LogType, ex);
				}
			}

			return returnValue;
		}

		/// <summary>
		/// recupère des tokens grace a un tableau de token !
		/// </summary>
		/// <param name="_TokenList"></param>
		/// <returns></returns>
		public static List<UserToken> GetByTokens(List<Guid> _TokenList) {
			String sqlSelect = String.Empty;
			List<UserToken> returnVal = null;
			CIpRemoteDb.CIpRemoteDb cIPRemote = null;
			SqlDataReader sqlReader = null;
			try {
				// A null or empty list skips the query and returns null, whereas a query matching
				// nothing returns an empty list.
				if ((_TokenList != null) && (_TokenList.Count > 0)) {
					sqlSelect = "SELECT * FROM UserToken WHERE ExpiryDate > GETDATE() AND Token IN (";

					for (int i_token = 0; i_token < _TokenList.Count; i_token++) {
						// Each token is quoted and followed by a comma, and TrimEnd then drops the
						// last comma, so two tokens A and B end the text as Token IN ('A','B');
						sqlSelect += "'" + _TokenList[i_token].ToString() + "',";
					}
					sqlSelect = sqlSelect.TrimEnd(',') + ");";

					cIPRemote = new CIpRemoteDb.CIpRemoteDb("GetByToken", m_LogType);
					// A non-OK code leaves the result null.
					if ((TorvoLinCode) cIPRemote.Select(ref sqlReader, sqlSelect) == (TorvoLinCode) TorvoLinReturnCode.General.Default.OK) {
						returnVal = new List<UserToken>();
						while (sqlReader.Read() == true) {
							UserToken utemp = new UserToken();
							utemp.SetFieldValue(sqlReader, false);
							returnVal.Add(utemp);
						}
					}
				}

				DeleteExpiredToken();
			}
			catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
			finally {
				try {
					if (sqlReader != null) {
						sqlReader.Close();
						sqlReader.Dispose();
						sqlReader = null;
					}
					if (cIPRemote != null) {
						cIPRemote.Destroy();
						cIPRemote = null;
					}
				}
				catch (Exception exFinally) {
					CLog.Log.AddException(m_LogType, exFinally);
				}
			}
			return returnVal;
		}


		/// <summary>
		/// Retourne la liste des Login/IP des tokens associé
		/// </summary>
		/// <returns></returns>
		public static List<UserToken> GetAllTokensSpec() {
			String sqlSelect = String.Empty;
			List<UserToken> returnList = null;
			CIpRemoteDb.CIpRemoteDb cIPRemote = null;
			SqlDataReader sqlReader = null;
			try {
				// Joins each unexpired token to its user; the loop reads columns by position: 0
				// Login, 1 IsAdmin, 2 Token, 3 ExpiryDate, 4 IpAddress.
				sqlSelect =
					@"SELECT Users.Login,Users.IsAdmin,UserToken.Token,UserToken.ExpiryDate,UserToken.IpAddress 
                FROM UserToken,Users 
                WHERE UserToken.ExpiryDate > GETDATE() AND UserToken.UserID = Users.ID";

				cIPRemote = new CIpRemoteDb.CIpRemoteDb("GetByToken", m_LogType);
				if ((TorvoLinCode) cIPRemote.Select(ref sqlReader, sqlSelect) == (TorvoLinCode) TorvoLinReturnCode.General.Default.OK) {
					returnList = new List<UserToken>();

					while (sqlReader.Read() == true) {
						UserToken utemp = new UserToken();

						if (!sqlReader.IsDBNull(2))
							utemp.Token.Value = sqlReader.GetGuid(2);
						if (!sqlReader.IsDBNull(3))
							utemp.ExpiryDate.Value = sqlReader.GetDateTime(3);
						if (!sqlReader.IsDBNull(4))
							utemp.IpAddress.Value = sqlReader.GetString(4);
						// In these results UserID holds IsAdmin as 1 or 0, not the user's ID.
						if (!sqlReader.IsDBNull(1))
							utemp.UserID.Value = Convert.ToInt32(sqlReader.GetBoolean(1));
						// Appends '#' and the login to IpAddress, which is why IpAddress is read
						// first; IpAddress then reads as address#login.
						if (!sqlReader.IsDBNull(0))
							utemp.IpAddress.Value = utemp.IpAddress.Value + "#" + sqlReader.GetString(0);

						returnList.Add(utemp);
					}
				}
			}
			catch (Exception ex) {
				CLog.Log.AddException(m_LogType, ex);
			}
			finally {
				try {
					if (sqlReader != null) {
						sqlReader.Close();
						sqlReader.Dispose();
						sqlReader = null;
					}
					if (cIPRemote != null) {
						cIPRemote.Destroy();
						cIPRemote = null;
					}
				}
				catch (Exception exFinally) {
					CLog.Log.AddException(m_LogType, exFinally);
				}
			}
			return returnList;
		}

        /// <summary>
        /// Retourne la liste des Tokens
        /// </summary>
        /// <returns></returns>
        public static List<UserToken> GetAllTokens() {
            String sqlSelect = String.Empty;
            List<UserToken> returnList = null;
            CIpRemoteDb.CIpRemoteDb cIPRemote = null;
            SqlDataReader sqlReader = null;
            try {
                // Unlike GetAllTokensSpec, this fills every column through SetFieldValue; neither
                // listing method calls the expired-token purge.
                sqlSelect =
                    @"SELECT UserToken.* 
                FROM UserToken 
                WHERE UserToken.ExpiryDate > GETDATE()";

                cIPRemote = new CIpRemoteDb.CIpRemoteDb("GetByToken", m_LogType);
                if ((TorvoLinCode) cIPRemote.Select(ref sqlReader, sqlSelect) == (TorvoLinCode) TorvoLinReturnCode.General.Default.OK) {
                    returnList = new List<UserToken>();

                    while (sqlReader.Read() == true) {
                        UserToken utemp = new UserToken();
                        utemp.SetFieldValue(sqlReader, false);
                        returnList.Add(utemp);
                    }
                }
            }
            catch (Exception ex) {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally {
                try {
                    if (sqlReader != null) {
                        sqlReader.Close();
                        sqlReader.Dispose();
                        sqlReader = null;
                    }
                    if (cIPRemote != null) {
                        cIPRemote.Destroy();
                        cIPRemote = null;
                    }
                }
                catch (Exception exFinally) {
                    CLog.Log.AddException(m_LogType, exFinally);
                }
            }
            return returnList;
        }

		/// <summary>
		/// Static, so every UserToken shares one binding set and table name.
		/// </summary>
		private static Dictionary<string, DataObjectBaseBinding> s_PropertiesBinding = null;
		private static Dictionary<string, DataObjectBaseBinding> s_DBPropertiesBinding = null;
		private static string s_TableName = "";
	}
}
