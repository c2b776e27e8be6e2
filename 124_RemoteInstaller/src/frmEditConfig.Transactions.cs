/*
 * Adds WITH (NOLOCK) hints after plain table names in the FROM clauses of a SQL string, and opens,
 * commits and rolls back one transaction on the form's connection. The three transaction methods
 * share m_Connection, m_rTransaction and the m_blnTransactionOpen flag, so only one transaction is
 * open at a time and a begin must come before a commit or rollback. They return TorvoLin codes
 * instead of throwing and log exceptions under m_LogType. The closing handler saves on OK and
 * closes the connection once the form really closes.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using TorvoLinReturnCode;

using Log;
using TorvoLinReturnDefinition = TorvoLinReturnCode.TorvoLinReturnDefinition;

namespace Remote_Installer
{
	public partial class frmEditConfig : System.Windows.Forms.Form{

		/// <summary>
		/// Builds two strings in step: strTrimmedSql, a masked copy used only for searching, and
		/// strClean, the returned text from the original characters. The same characters are added
		/// to both at the same time, so an index found in one is valid in the other. Returns "" if
		/// anything throws.
		/// </summary>
		private string AddNoLock( string _StrSql ){
			try{
				// Ajout des (nolock)
				ArrayList aryPositions = new ArrayList();
				ArrayList aryMidFrom = new ArrayList();
				_StrSql = _StrSql + "  ";
				char[] chKeepAlone;
				string strClean;
				string strTrimmedSql = "";

				chKeepAlone = _StrSql.ToCharArray();
				strClean="";

				// On sauvegarde les chaînes de caractères
				bool blnStrToClean = false;
				int intFirstQuote = -1;
				// On les nettoie
				for( int i=0; i<chKeepAlone.Length; i++)
				{
					// Characters between each pair of quotes become 'x' in the mask only, so
					// keywords and parentheses inside string literals are never matched. A last
					// unpaired quote leaves the rest unmasked.
					if ( chKeepAlone[i] == '\'' ){
						if ( !blnStrToClean ){
							intFirstQuote = i;
							blnStrToClean = true;
						} else {
							for( int j=(intFirstQuote+1); j<i; j++){
								chKeepAlone[j] = 'x';
							}
							blnStrToClean = false;
						}
					}
				}


				// Clean Sql up
				char chLast=' ';
				bool blnFirst = false;
				for( int i=0; i<chKeepAlone.Length; i++ ){
					// On Garde seulement un espace
					if ( !blnFirst || chKeepAlone[i] != chLast || chLast != ' ') {
						// A space is forced before '(' and after ')' so the keyword tests, which
						// all look for " X ", also match next to parentheses. Setting the ')' to '
						// ' in the mask makes a following space collapse.
						if ( chKeepAlone[i] == '(' && chLast != ' ') {
							strTrimmedSql += " ";
							strClean += " ";
						}
						strTrimmedSql += chKeepAlone[i].ToString();
						strClean += _StrSql[i].ToString();
						if ( chKeepAlone[i] > ' ' && !blnFirst ) { blnFirst = true; }
						if ( chKeepAlone[i] == ')' ) {
							strTrimmedSql += " ";
							strClean += " ";
							chKeepAlone[i] = ' ';
						}
					}
					chLast = chKeepAlone[i];
				}

				// Arraylist des endroits où il faut chercher les "From "
				bool blnEnterFrom = false;
				int intCharOf = -1;
				int intLevel = 0;
				// 1er passage pour aller chercher les "FROM"
				for( int i=0; i<strTrimmedSql.Length; i++){
					if ( blnEnterFrom ){
						if ( strTrimmedSql[i] == '('){
							intLevel++;
						} else if ( strTrimmedSql[i] == ')' ) {
							intLevel--;
						}
						if ( i == strTrimmedSql.Length-1 ||
							(i < strTrimmedSql.Length-6 && strTrimmedSql.Substring(i,7).ToUpper() == " WHERE ") ||
							(i < strTrimmedSql.Length-9 && strTrimmedSql.Substring(i, 10).ToUpper() == " ORDER BY ") ||
							(i < strTrimmedSql.Length-7 && strTrimmedSql.Substring(i, 8).ToUpper() == " HAVING ") ||
							(i < strTrimmedSql.Length-9 && strTrimmedSql.Substring(i, 10).ToUpper() == " GROUP BY ") ||
							(i < strTrimmedSql.Length-6 && strTrimmedSql.Substring(i, 7).ToUpper() == " UNION ") ||
							(i < strTrimmedSql.Length-7 && strTrimmedSql.Substring(i, 8).ToUpper() == " OPTION ") ||
							(i < strTrimmedSql.Length-4 && strTrimmedSql.Substring(i, 5).ToUpper() == " FOR ") ||
							(i < strTrimmedSql.Length-8 && strTrimmedSql.Substring(i, 9).ToUpper() == " COMPUTE ") ||
							intLevel == -1 ){
							// At the last character the end moves to Length so the final table
							// name is covered.
							if ( i == strTrimmedSql.Length-1 ) { i++; }
							aryPositions.Add( new int[]{intCharOf+4, i});
							blnEnterFrom = false;
							intLevel = 0;
						}
					}else if( i < strTrimmedSql.Length-3 &&
						strTrimmedSql.Substring(i, 4).ToUpper() == "FROM" &&
						( i == 0 || !( char.IsLetterOrDigit( strTrimmedSql[i-1] ) || strTrimmedSql[i-1] == '_' ) ) &&
						( i+4 >= strTrimmedSql.Length || !( char.IsLetterOrDigit( strTrimmedSql[i+4] ) || strTrimmedSql[i+4] == '_' ) ) ) {
						blnEnterFrom = true;
						intCharOf = i;
					}
				}

				// 2e passage pour aller chercher les "Right JOIN", "JOIN" .. etc..
				intCharOf = -1;
				intLevel = 0;
				// Splits each range into items at top-level commas, ON and join keywords. intTemp
				// is the length of the separator to skip (0 at the range end), and intCharOf is
				// where the current item starts.
				foreach( int[] aryInfo in aryPositions ){
					int intBegin = aryInfo[0];
					int intEnd = aryInfo[1];
					int intTemp = -1;
					intCharOf = intBegin;
					intLevel = 0;
					blnEnterFrom = true;
					bool blnStop = false;
					bool blnKeep = false;
					for( int i=intBegin; i<intEnd; i++ ){
						if ( blnEnterFrom ){
							if ( i == intEnd-1 ) {
								intTemp = 0;
								i++;
								blnKeep = false;
							} else if ( strTrimmedSql[i] == '('){
								intLevel++;
							} else if ( strTrimmedSql[i] == ')' ) {
								intLevel--;
							} else if ( strTrimmedSql[i] == ',' ) {
								// A comma inside parentheses switches on stop mode, so the current
								// item is not recorded.
								if ( intLevel != 0 ){
									blnStop = true;
									blnKeep = true;
								} else {
									intTemp = 1;
									blnKeep = false;
								}
							} else if (	i < intEnd-3 && i < strTrimmedSql.Length-3 &&
								strTrimmedSql.Substring( i, 4).ToUpper() == " ON " ) {
								// blnKeep keeps stop mode on after ON until the next separator, so
								// the join condition is never taken for a table.
								intTemp = 4;
								blnKeep = true;
							} else if (	i < intEnd-11 && i < strTrimmedSql.Length-11 &&
								strTrimmedSql.Substring( i, 12).ToUpper() == " INNER JOIN " ) {
								intTemp = 12;
								blnKeep = false;
							} else if (	i < intEnd-11 && i < strTrimmedSql.Length-11 &&
								strTrimmedSql.Substring( i, 12).ToUpper() == " RIGHT JOIN " ) {
								intTemp = 12;
								blnKeep = false;
							} else if (	i < intEnd-6 && i < strTrimmedSql.Length-6 &&
								strTrimmedSql.Substring( i, 7).ToUpper() == " OUTER " ) {
								intTemp = 7;
								blnKeep = false;
							} else if (	i < intEnd-10 && i < strTrimmedSql.Length-10 &&
								strTrimmedSql.Substring( i, 11).ToUpper() == " FULL JOIN " ) {
								intTemp = 11;
								blnKeep = false;
							} else if (	i < intEnd-5 && i < strTrimmedSql.Length-5 &&
								strTrimmedSql.Substring( i, 6).ToUpper() == " JOIN " ) {
								intTemp = 6;
								blnKeep = false;
							} else if (	i < intEnd-10 && i < strTrimmedSql.Length-10 &&
								strTrimmedSql.Substring( i, 11).ToUpper() == " LEFT JOIN " ) {
								intTemp = 11;
								blnKeep = false;
							}

							// In stop mode a separator is jumped over without recording anything.
							if ( blnStop ){
								if ( intTemp != -1 ){
									i += intTemp-1;
									intTemp = -1;
									blnEnterFrom = false;
								} else {
									intCharOf++;
								}
							} else if ( intTemp != -1 ) {
								// An item is recorded only if no parenthesis remains after
								// trimming blanks and outer parentheses, so derived tables get no
								// hint. The insertion point i is the blank before the separator,
								// which puts the hint after any alias.
								string strTest = strTrimmedSql.Substring( intCharOf, i-intCharOf ).Trim().Trim('(');
								string str2Test = strTest.Trim(')');
								if( str2Test.IndexOf('(') == -1 && str2Test.IndexOf(')') == -1 ){
									aryMidFrom.Add( i );
								}
								i += intTemp-1;
								intTemp = -1;
								blnEnterFrom = false;
							}
							blnStop = blnKeep;
						} else {
							intCharOf = i;
							blnEnterFrom = true;
						}
					}
				}
				// Inserting from the last position back keeps earlier positions valid. Example:
				// "SELECT * FROM t1 INNER JOIN t2 ON t1.id=t2.id WHERE x=1" gets WITH (NOLOCK)
				// after t1 and after t2, and the ON condition is left as it was.
				for( int i=aryMidFrom.Count-1; i>=0; i-- ){
					strClean = strClean.Insert( (int)aryMidFrom[i], " WITH (NOLOCK) ");
				}


				return strClean; // OK
			}catch( Exception e ){
				Log.CLog.Log.AddException( m_LogType, e );
			}
			return "";
		}

		/// <summary>
		/// Returns NOT_OK if a transaction is already open, and NONE_DATABASE_CONNECTED without an
		/// open connection. Commit and rollback use the m_rTransaction set here.
		/// </summary>
		public TorvoLinReturnDefinition.TorvoLinCode FreeBeginTransaction( IsolationLevel rIsolationLevel)
		{
			try{
				if ( SqlConnectionOpened() ){
					if ( !m_blnTransactionOpen ){
						m_rTransaction = m_Connection.BeginTransaction( rIsolationLevel, "Transaction");
						m_blnTransactionOpen = true;
						return TorvoLinReturnCode.General.Default.OK;
					}
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
			}catch( Exception e ){
				Log.CLog.Log.AddException( m_LogType, e );
			}
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}

		public TorvoLinReturnDefinition.TorvoLinCode FreeCommitTransaction()
		{
			try{
				if ( SqlConnectionOpened() ){
					if ( m_blnTransactionOpen ){
						// The flag is cleared after Commit, so if Commit throws, the catch below
						// can still roll the transaction back and free the connection for the next.
						m_rTransaction.Commit();
						m_blnTransactionOpen = false;
						return TorvoLinReturnCode.General.Default.OK;
					}
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
			}catch( Exception e ){
				// After logging, a rollback is tried and NOT_OK is returned.
				Log.CLog.Log.AddException( m_LogType, e );
				FreeRollBackTransaction();
			}
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}

		public TorvoLinReturnDefinition.TorvoLinCode FreeRollBackTransaction()
		{
			try{
				if ( SqlConnectionOpened() ){
					if ( m_blnTransactionOpen ){
						// The flag is cleared before Rollback, so FreeBeginTransaction can start a
						// new transaction even if the rollback throws.
						m_blnTransactionOpen = false;
						m_rTransaction.Rollback();
						return TorvoLinReturnCode.General.Default.OK;
					}
					return TorvoLinReturnCode.General.Default.NOT_OK;
				}
				return TorvoLinReturnCode.IpRemoteDb.Database.NONE_DATABASE_CONNECTED;
			}catch( Exception e ){
				Log.CLog.Log.AddException( m_LogType, e );
			}
			return TorvoLinReturnCode.General.Default.NOT_OK;
		}

		private void frmEditConfig_FormClosing(object sender, FormClosingEventArgs e)
		{
			try{
				// With OK, a false Save cancels the close and keeps the connection open. If Save
				// throws, the error is only logged and this handler does not cancel.
				if ( DialogResult == DialogResult.OK && !Save() ){
					e.Cancel = true;
				}
			}catch( Exception ex ){
				Log.CLog.Log.AddException( m_LogType, ex );
			}finally{
				// The connection is closed and dropped only when the form really closes, whatever
				// its DialogResult.
				if ( !e.Cancel && m_Connection != null ){
					m_Connection.Close();
					m_Connection = null;
				}
			}
		}
	}
}
