/*---------------------------------------------------------------------------*/
/*
/*	WSInformation static - Manages information for the different WS
/*
/*---------------------------------------------------------------------------*/

using System;
using System.Collections.Generic;

using TORBETOR.IPDirector.Infrastructure;
using IN = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// The static members of the class
    /// </summary>
    internal class WSInformationStatic : IDAWSInformationStatic
    {
        //------------------------------------------------------------
        // 1.0	Variables

        protected string m_LogType = "DADataObject";

        //------------------------------------------------------------
        // 2.0	Constructors

        //------------------------------------------------------------
        // 3.0	Methods by heritage

        //------------------------------------------------------------
        // 4.0	Specific methods

        /// <summary>
        /// Create information in DB if it does not exist or modify the value of it
        /// </summary>
        /// <param name="_Application">Name of the application</param>
        /// <param name="_InfoID">ID of the information</param>
        /// <param name="_Value">Value of the information</param>
        /// <returns>true if Info has been created or modified in DB else false</returns>
        public bool CreateInformation(string _Application, string _InfoID, string _Value)
        {
            // Application and InfoID are trimmed before use, but Value is stored as given. An
            // empty string is accepted as a value, while null is refused.
            bool lb_Return = false;
            WSInformation WSInfo = null;
            List<IDAWSInformation> returnValue = null;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0 &&
                    _InfoID != null && _InfoID.Trim().Length > 0 &&
                    _Value != null)
                {
                    WSInfo = new WSInformation();
                    WSInfo.Application.Value = _Application.Trim();
                    WSInfo.InfoID.Value = _InfoID.Trim();

                    returnValue = WSInfo.SelectFromDB().ReturnValue;

                    // The matched row is taken from the returned list, so its ID and stored value
                    // are what the comparison and the update use.
                    if (returnValue != null && returnValue.Count > 0)
                    {
                        WSInfo = (WSInformation)returnValue[0];
                        // An unchanged value returns true without writing to the DB.
                        if (WSInfo.Value.Value != _Value)
                        {
                            WSInfo.Value.Value = _Value;
                            lb_Return = (WSInfo.UpdateInDB() == IN.ReturnCode.OK);
                        }
                        else
                            // Info already in DB with correct value
                            lb_Return = true;
                    }
                    else
                    {
                        // Info not already in DB => insert new one
                        WSInfo.Value.Value = _Value;
                        lb_Return = (WSInfo.InsertInDB() == IN.ReturnCode.OK);
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lb_Return;
        }

        /// <summary>
        /// Retrieve the value of an information from DB
        /// </summary>
        /// <param name="_Application">Name of the application</param>
        /// <param name="_InfoID">ID of the information</param>
        /// <param name="_Value">To send back the value of the information</param>
        /// <returns>true if Info has been retrieved from DB else false</returns>
        public bool GetInformation(string _Application, string _InfoID, ref string _Value)
        {
            // On failure _Value keeps whatever the caller passed in.
            WSInformation WSInfo = null;
            List<IDAWSInformation> returnValue = null;
            bool lb_Return = false;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0 &&
                    _InfoID != null && _InfoID.Trim().Length > 0)
                {
                    WSInfo = new WSInformation();
                    WSInfo.Application.Value = _Application.Trim();
                    WSInfo.InfoID.Value = _InfoID.Trim();

                    returnValue = WSInfo.SelectFromDB().ReturnValue;

                    // Succeeds only when exactly one row matches; zero or several matches return
                    // false. A null list throws, and that exception is logged.
                    if (returnValue.Count == 1)
                    {
                        _Value = returnValue[0].Value.Value;
                        lb_Return = true;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lb_Return;
        }

        /// <summary>
        /// Check if an information exists in DB
        /// </summary>
        /// <param name="_Application">Name of the application</param>
        /// <param name="_InfoID">ID of the information</param>
        /// <returns>true if the information exists in DB else false</returns>
        public bool Exist(string _Application, string _InfoID)
        {
            // Any number of matching rows counts as existing, unlike GetInformation, which
            // requires exactly one.
            bool lb_Result = false;
            WSInformation WSInfo = null;
            List<IDAWSInformation> returnValue = null;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0 &&
                    _InfoID != null && _InfoID.Trim().Length > 0)
                {
                    WSInfo = new WSInformation();
                    WSInfo.Application.Value = _Application.Trim();
                    WSInfo.InfoID.Value = _InfoID.Trim();

                    returnValue = WSInfo.SelectFromDB().ReturnValue;

                    if (returnValue != null && returnValue.Count > 0)
                    {
                        lb_Result = true;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lb_Result;
        }

        /// <summary>
        /// Delete an information in DB
        /// </summary>
        /// <param name="_Application">Name of the application</param>
        /// <param name="_InfoID">ID of the information</param>
        /// <returns>true if information has been deleted in DB else false</returns>
        public bool DeleteInformation(string _Application, string _InfoID)
        {
            bool lb_Return = false;
            WSInformation WSInfo = null;
            IN.ReturnCodeGeneric<int> lrc_Return = null;

            try
            {
                if (_Application != null && _Application.Trim().Length > 0 &&
                    _InfoID != null && _InfoID.Trim().Length > 0)
                {
                    WSInfo = new WSInformation();
                    WSInfo.Application.Value = _Application.Trim();
                    WSInfo.InfoID.Value = _InfoID.Trim();

                    lrc_Return = WSInfo.DeleteFromDB();
                    // Returns true only when at least one row was removed, so deleting a missing
                    // entry reports false even though the call itself succeeded.
                    if (lrc_Return == IN.ReturnCode.OK && lrc_Return.ReturnValue > 0)
                    {
                        lb_Return = true;
                    }
                    else
                    {
                        lb_Return = false;
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lb_Return;
        }
    }
}
