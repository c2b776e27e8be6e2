/*
 * Runs queries over many XMLUnitSerialNum rows at once. One finds rows whose server-side status
 * timestamp is missing, stale or too far in the future; it uses a temporary data object from the
 * private factory only to run SelectFromDB. The other writes many rows' XFileLastStatusUpdate in
 * batched UPDATE statements over its own remote database connection. Each method releases the
 * object or connection it created in a finally block and logs exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure.InfraRemoteDB;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    // NOT SERIALIZABLE CLASS
    internal class XMLUnitSerialNumberStatic : IDAXMLUnitSerialNumberStatic
    {
        #region variables

        protected string m_LogType = "DADataObject";
        #endregion


        public ReturnCodeGeneric<List<IDAXMLUnitSerialNumber>> GetXmlUnitSerialNumbersToSetOffline(int _timeout)
        {
            string _request = string.Empty;
            ReturnCodeGeneric<List<IDAXMLUnitSerialNumber>> _ret = new ReturnCodeGeneric<List<IDAXMLUnitSerialNumber>>(ReturnCode.NOT_OK, null);
            IDAPrivateXMLUnitSerialNumber _privateXMLUnitSerialNumber = null;

            try
            {
                //------- Get Xml Unit Serial Numbers -------
                if (_timeout > 0)
                {
                    // With a 300-second timeout, a row stamped 400 seconds ago (DateDiff 400) is
                    // selected, one stamped 120 seconds ahead of the server clock (DateDiff -120,
                    // below -60) is selected, and one stamped 30 seconds ahead is not.
                    _request = "SELECT * FROM XMLUnitSerialNum WHERE XFileDBLastStatusUpdate IS NULL OR DateDiff(second, XFileDBLastStatusUpdate, GetDate()) > @1 OR DateDiff(second, XFileDBLastStatusUpdate, GetDate()) < -60";
                }
                else
                {
                    // A timeout of zero or less returns every row; the parameter array still
                    // carries the timeout even though this query has no placeholder.
                    _request = "SELECT * FROM XMLUnitSerialNum";
                }

                _privateXMLUnitSerialNumber = FactoryPrivate.Instance.CreateXMLUnitSerialNumber();
                _ret = _privateXMLUnitSerialNumber.SelectFromDB(_request, new object[] { _timeout }, false);
            }
            catch (Exception e)
            {
                // If the failure came before SelectFromDB returned, _ret is still the initial
                // NOT_OK with a null list.
                _ret.ReturnCode = ReturnCode.NOT_OK;
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_privateXMLUnitSerialNumber != null)
                    {
                        FactoryPrivate.Instance.Destroy(_privateXMLUnitSerialNumber);
                        _privateXMLUnitSerialNumber = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }

            return _ret;
        }


        public ReturnCode UpdateXMLUnitSerialNumbersXFileLastStatusUpdate(List<IDAXMLUnitSerialNumber> _XMLUnitSerialNumbers)
        {
            string _request = string.Empty;
            IInfraRemoteDb _dbRemote = null;
            ReturnCode _ret = ReturnCode.NOT_OK;
            List<object> _parameters = new List<object>();

            try
            {
                _dbRemote = InfraFactoryDataAccess.Instance.CreateIInfraRemoteDb("UpdateXMLUnitSerialNumbersXFileLastStatusUpdate", m_LogType);
                if (_dbRemote.Status == InfraEnumStatus.CONNECTED)
                {
                    // The caller's list is consumed: each pass removes the rows it sent, so on
                    // normal completion the list is empty. An empty list skips the loop and the
                    // method returns NOT_OK.
                    while (_XMLUnitSerialNumbers.Count > 0)
                    {
                        int _i = 0;
                        int _posParameters = 1;
                        _request = "";
                        _parameters.Clear();

                        // max 50 updates at a time
                        for (_i = 0; (_i < _XMLUnitSerialNumbers.Count && _i < 50); _i++)
                        {
                            // Numbering runs on across the batch: statement k (counting from 0)
                            // uses @3k+1 for the new value, @3k+2 for XMLUnitID and @3k+3 for
                            // LSMSerialNum, and the three Add calls below follow that order.
                            _request = _request + "UPDATE XMLUnitSerialNum SET XFileLastStatusUpdate=@" + (_posParameters++)
                                     + ", XFileDBLastStatusUpdate=GetDate() WHERE XMLUnitID=@" + (_posParameters++)
                                     + " AND LSMSerialNum=@" + (_posParameters++) + ";";
                            _parameters.Add(_XMLUnitSerialNumbers[_i].XFileLastStatusUpdate.ValueObject);
                            _parameters.Add(_XMLUnitSerialNumbers[_i].XMLUnitID.ValueObject);
                            _parameters.Add(_XMLUnitSerialNumbers[_i].LSMSerialNum.ValueObject);
                        }
                        // Each pass overwrites _ret, so the returned code reflects only the last
                        // batch; for example, 120 rows go as batches of 50, 50 and 20, and only
                        // the third result is returned.
                        _ret = _dbRemote.Update(_request, _parameters.ToArray());

                        // remove the elements just updated
                        _XMLUnitSerialNumbers.RemoveRange(0, _i);
                    }
                }
            }
            catch (Exception e)
            {
                // After an exception, the list keeps the batch that was being sent and everything
                // after it.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }
            finally
            {
                try
                {
                    if (_dbRemote != null)
                    {
                        ((FactoryBase)InfraFactoryDataAccess.Instance).Destroy(_dbRemote);
                        _dbRemote = null;
                    }
                }
                catch (Exception e)
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
                }
            }
            return _ret;
        }
    }
}
