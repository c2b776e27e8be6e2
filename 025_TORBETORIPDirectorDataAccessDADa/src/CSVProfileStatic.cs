/*
 * Fetches the CSV profiles whose ApplyTo equals the given value, optionally ordered, by running a
 * query through an object borrowed from the factory, and returns an empty list after logging if
 * anything throws.
 */
namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
	using System;
	using System.Collections.Generic;

	using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
	using static RenlaNix.CIPRemoteConstants;

	using TORBETOR.IPDirector.Infrastructure;

	internal class CSVProfileStatic : IDACSVProfileStatic
	{
		protected string m_LogType = "DADataObject";

		public ReturnCodeGeneric<List<IDACSVProfile>> GetAllCSVProfile(CsvProfileApplyToType _applyTo, IDAOrderBy<IDACSVProfile> _order = null)
		{
            ReturnCodeGeneric<List<IDACSVProfile>> _result;
			try
			{
				String _command = "SELECT * FROM CSVProfile WHERE ApplyTo=@1 ";
				if (_order != null)
				{
					// The ORDER BY text follows the WHERE clause; the trailing space in the
					// command keeps them apart.
					_command += _order.GetOrderBy();
				}

                IDAPrivateCSVProfile _theOther = TORBETOR.IPDirector.DataAccess.DAFactory.Instance.CreateIDACSVProfile("GetAllCSVProfile") as IDAPrivateCSVProfile;
				try
				{
					_result = _theOther.SelectFromDB(_command, new Object[] { _applyTo }, false);
				}
				finally
				{
					// Released in finally so the borrowed object goes back even when the query
					// throws.
					TORBETOR.IPDirector.DataAccess.DAFactory.Instance.Destroy(_theOther);
				}
			}
			catch (Exception _ex)
			{
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _ex);
                // Callers get an empty list rather than an exception.
                _result = new ReturnCodeGeneric<List<IDACSVProfile>>(new List<IDACSVProfile>());
			}

			return _result;
		}
	}
}
