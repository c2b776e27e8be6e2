/*
 * Answers single lookups against the Profile table by ID or Guid, and each query creates its own
 * IInfraRemoteDb through the factory. That object is destroyed in a finally block whether or not
 * the query succeeded. No state is shared between calls apart from the log category. Errors are
 * logged rather than thrown, and each method instead returns a fallback value: Int32.MinValue,
 * Guid.Empty or null.
 */
using System;
using System.Data.SqlTypes;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraLog;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;
using System.Data.SqlClient;
using System.Xml.Serialization;

using System.Windows.Forms;


namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	internal class ProfileStatic : IDAProfileStatic
	{
		#region Attributes

		protected String m_LogType = "DADataObject";

		#endregion


		#region Static methods

		/// <summary>
		/// Get the ID by the profile guid
		/// </summary>
		/// <param name="_Guid">Guid</param>
		/// <returns>id found</returns>
		public Int32 GetIDByGuid(Guid _Guid)
		{
			Object o = null;
			// Stays Int32.MinValue when the query fails, finds no row, returns NULL or throws;
			// callers can tell this apart from the 0 returned for an empty Guid.
			Int32 myId = Int32.MinValue;
			IInfraRemoteDb db = null;

			try
			{
				if (_Guid != Guid.Empty)
				{
					db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetIDByGuid", m_LogType);
					if (db.Scalar(ref o, "SELECT ID FROM Profile WHERE Guid = @1", _Guid) == ReturnCode.OK)
					{
						if (o != null && o != DBNull.Value)
						{
							myId = Convert.ToInt32(o.ToString());
						}
					}
				}
				else
				{
					// An empty Guid answers 0 without creating a db object or running a query.
					myId = 0;
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
			}
			finally
			{
				try
				{
					if (db != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(db);
						db = null;
					}
				}
				catch (Exception __Exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
				}
			}

			return myId;
		}

		/// <summary>
		/// Get the Guid by the profile id
		/// </summary>
		/// <param name="_ID">id</param>
		/// <returns>Guid found</returns>
		public Guid GetGuidByID(Int32 _ID)
		{
			Object o = null;
			Guid myId = Guid.Empty;
			IInfraRemoteDb db = null;

			try
			{
				// Only positive IDs are queried; a zero or negative ID, like an ID with no row,
				// gives Guid.Empty.
				if (_ID > 0)
				{
					db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("GetGuidByID", m_LogType);
					if (db.Scalar(ref o, "SELECT Guid FROM Profile WHERE ID = @1", _ID) == ReturnCode.OK)
					{
						if (o != null && o != DBNull.Value)
						{
							// The scalar is converted through its string form, which the Guid
							// constructor must be able to parse; a parse failure is caught and
							// logged, and the result stays Guid.Empty.
							myId = new Guid(o.ToString());
						}
					}
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
			}
			finally
			{
				try
				{
					if (db != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(db);
						db = null;
					}
				}
				catch (Exception __Exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
				}
			}

			return myId;
		}

		public IDAProfile LoadByGuid(Guid _ID)
		{
			Profile profile = null;

			String myRequest = String.Empty;

			IInfraRemoteDb db = null;
			SqlDataReader dr = null;
			try
			{
				if (_ID != Guid.Empty)
				{
					myRequest = "SELECT * FROM Profile WHERE Guid = @1;";

					// Load Profile
					db = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("FullLoadByGuid", m_LogType);
					if (db.Select(ref dr, myRequest, _ID) == ReturnCode.OK)
					{
						// Only the first matching row is read; a missing row, an empty Guid or a
						// failed Select all leave the result null.
						if (dr.Read())
						{
							profile = new Profile();
							profile.SetFieldValue(dr, false);
						}
					}
				}
			}
			catch (Exception __Exception)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
			}
			finally
			{
				try
				{
					if (dr != null)
					{
						// The reader is closed first, while the db object that produced it still
						// exists, and only then is that object destroyed.
						dr.Close();
						dr = null;
					}

					if (db != null)
					{
						InfraFactoryDataAccess.Instance.Destroy(db);
						db = null;
					}
				}
				catch (Exception __Exception)
				{
					InfraStaticPublic.Instance.Log.AddException(m_LogType, __Exception);
				}
			}

			return profile;
		}

		#endregion

	}
}
