/*---------------------------------------------------------------------------*/
/*
/*	WSCounter static - Counter for different WS
/*
/*---------------------------------------------------------------------------*/

using System;

using TORBETOR.IPDirector.Infrastructure;
using IN = TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.DataAccess.DADataObject
{
    /// <summary>
    /// Summary description for WSCounterStatic.
    /// </summary>
    internal class WSCounterStatic : IDAWSCounterStatic
    {
        //------------------------------------------------------------
        // 1.0	Variables

        protected string m_LogType = "DADataObject" ;

        //------------------------------------------------------------
        // 2.0	Constructors

        //------------------------------------------------------------
        // 3.0	Methods by heritage

        //------------------------------------------------------------
        // 4.0	Specific methods

        /// <summary>
        /// Create a counter
        /// </summary>
        /// <param name="_name">Name of the count</param>
        /// <param name="_startValue">Start value of the count</param>
        /// <param name="_length">Lenght in DB</param>
        /// <returns>true if success, false otherwise</returns>
        public bool CreateCounter(string _name, int _startValue, int _length)
        {
            // Every failure path returns false: bad arguments, a failed DB call, or an exception,
            // which is logged and never rethrown.
            bool lb_Result = false;
            WSCounter Cpt = null;

            // The start value must fit the length, so 123 is refused for length 2 but accepted for
            // length 3, and a negative start value is always refused.
            try
            {
                // The <Name> is mandatory
                if (_name != null && _name.Trim().Length > 0 &&
                    _length > 0 && _startValue >= 0 &&
                    _startValue.ToString().Length <= _length)
                {
                    Cpt = new WSCounter();
                    Cpt.Name.Value = _name.Trim();

                    if (Cpt.LoadFromDB() == IN.ReturnCode.OK)
                    {
                        // An existing counter is only reset when its length differs; with the same
                        // length it keeps its current value and the given start value is ignored.
                        if (Cpt.Length.Value != _length)
                        {
                            Cpt.Value.Value = _startValue;
                            Cpt.Length.Value = _length;
                            lb_Result = (Cpt.UpdateInDB() == IN.ReturnCode.OK);
                        }
                        else
                        {
                            lb_Result = true;
                        }
                    }
                    else
                    {
                        // LoadFromDB did not return OK, so the counter is taken as new and
                        // inserted with the given start value and length.
                        Cpt.Value.Value = _startValue;
                        Cpt.Length.Value = _length;
                        lb_Result = (Cpt.InsertInDB() == IN.ReturnCode.OK);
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
        /// Retrieve next value of the counter from DB
        /// </summary>
        /// <param name="_name">Name of the count</param>
        /// <returns>Next value of the counter or string.empty if problem</returns>
        public string GetNextCounterValue(string _name)
        {
            // Returns the current value padded to Length digits and stores value + 1. With Length
            // 3 and value 7 the caller gets "007" and the DB then holds 8.
            WSCounter Cpt = null;
            string ls_Value = string.Empty;
            string ls_LengthStr = string.Empty;

            try
            {
                // The <Name> is mandatory
                if (_name != null && _name.Trim().Length > 0)
                {
                    Cpt = new WSCounter();
                    Cpt.Name.Value = _name.Trim();

                    // We have to re-read the DB in order to check the value has not being updated while we were checking the COunter
                    if (Cpt.LoadFromDB() == IN.ReturnCode.OK)
                    {
                        // Compute the number of "0" to put in the string
                        for (int i = 0; i < Cpt.Length.Value; ++i)
                        {
                            // Builds a custom format of Length zeros, for example "000" for length
                            // 3, so ToString pads with leading zeros.
                            ls_LengthStr += "0";
                        }

                        // Retrieve the value to return
                        ls_Value = Cpt.Value.Value.ToString(ls_LengthStr);

                        // Compute the new value in the DB
                        Cpt.Value.Value += 1;
                        // Wraps to 0 once the next value needs more digits than Length. With
                        // length 3, 999 is handed out and the DB then holds 0.
                        if (Cpt.Value.Value.ToString().Length > Cpt.Length.Value)
                        {
                            Cpt.Value.Value = 0;
                        }

                        // Write counter in DB
                        if (Cpt.UpdateInDB() != IN.ReturnCode.OK)
                        {
                            // If write in DB failed, we return empty
                            ls_Value = string.Empty;
                        } // Write in DB of the new value
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            // Empty when the name is blank, the counter is not found, the update fails, or an
            // exception was thrown.
            return ls_Value;
        }
        /// <summary>
        /// Reset the counter
        /// </summary>
        /// <param name="_name">Name of the count</param>
        /// <param name="_startValue">Start value of the count</param>
        /// <returns>true if success, false otherwise</returns>
        public bool ResetCounter(string _name, int _startValue)
        {
            // Unlike CreateCounter, the start value is not checked against Length, so a value
            // longer than the padding can be stored.
            bool lb_Result = false;
            WSCounter Cpt = null;

            try
            {
                // The <Name> is mandatory
                if (_name != null && _name.Trim().Length > 0 && _startValue >= 0)
                {
                    Cpt = new WSCounter();
                    Cpt.Name.Value = _name.Trim();

                    // Even when the load fails, UpdateInDB is still called, and the result depends
                    // on what that update reports for a missing row.
                    if (Cpt.LoadFromDB() == IN.ReturnCode.OK)
                    {
                        // Reset it
                        Cpt.Value.Value = _startValue;
                    }

                    // Update in db
                    lb_Result = (Cpt.UpdateInDB() == IN.ReturnCode.OK);
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lb_Result;
        }

        /// <summary>
        /// Change the length of the value in DB or in the counter
        /// </summary>
        /// <remarks>Also update the counter in DB if found</remarks>
        /// <param name="_name">Name of the count</param>
        /// <param name="_length">Length of the value in DB</param>
        /// <returns>true if success, false otherwise</returns>
        public bool ChangeCounterLength(string _name, int _length)
        {
            // Returns false when the counter does not exist; this method never creates one.
            bool lb_Result = false;
            WSCounter Cpt = null;

            try
            {
                // The <Name> is mandatory
                if (_name != null && _name.Trim().Length > 0 && _length > 0)
                {
                    Cpt = new WSCounter();
                    Cpt.Name.Value = _name.Trim();

                    if (Cpt.LoadFromDB() == IN.ReturnCode.OK)
                    {
                        if (Cpt.Length.Value != _length)
                        {
                            Cpt.Length.Value = _length;
                            // A current value with more digits than the new length is reset to 0.
                            // For example, 1234 with new length 3 becomes 0, while 12 is kept.
                            if (Cpt.Value.Value.ToString().Length > Cpt.Length.Value)
                            {
                                Cpt.Value.Value = 0;
                            }

                            lb_Result = (Cpt.UpdateInDB() == IN.ReturnCode.OK);
                        }
                        else
                        {
                            lb_Result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return lb_Result;
        }
    }
}
