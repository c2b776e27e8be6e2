/*
 * Translates the check names and check types of the check-database feature between the Logic-layer
 * enums and the Controler-layer enums, in both directions. Each method is a plain switch from one
 * member to the member of the same name on the other side. Nothing is kept between calls except
 * the log category. When the input matches no case, the name converters return the zero value of
 * the target enum, while the type converters fall back to IPDServerOffline. Any exception is
 * written to the shared log under that category, and the fallback value is returned to the caller
 * instead.
 */
namespace TORBETOR.IPDirector.Controler.CtrlData
{
    #region Namespace

    using System;
    using TORBETOR.IPDirector.Infrastructure;
    using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

    #endregion

    internal class CheckDBConversionInternalStatic : ICtrlCheckDBConversionInternalStatic
    {
        #region Membres

        /// <summary>
        /// Category passed to the shared log by every catch block in this class.
        /// </summary>
        protected string m_LogType = "CtrlData";

        #endregion

        #region Public Methods

        /// <summary>
        /// Logic-to-Controler direction of the name mapping; for example LogicCheckName.ConvertDB
        /// comes back as CtrlCheckName.ConvertDB.
        /// </summary>
        public TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName ConvertLogicCheckName(TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName _enum)
        {
            // Zero is the result for any value not listed below, such as an integer cast to the
            // enum that matches no case.
            TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName returnedEnum = 0;

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.CheckDB:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.CheckDB;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.CheckDBSchema:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.CheckDBSchema;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.ConvertDB:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.ConvertDB;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.FixMissingData:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.FixMissingData;
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is logged, not rethrown, so the caller still gets returnedEnum as
                // it stood when the exception occurred.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return returnedEnum;
        }
        /// <summary>
        /// Controler-to-Logic direction. It shares its name with the method above and differs only
        /// by parameter type, so a call with a CtrlCheckName picks this overload.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName ConvertLogicCheckName(TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName _enum)
        {
            TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName returnedEnum = 0;

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.CheckDB:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.CheckDB;
                        break;

                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.CheckDBSchema:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.CheckDBSchema;
                        break;

                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.ConvertDB:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.ConvertDB;
                        break;

                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckName.FixMissingData:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckName.FixMissingData;
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return returnedEnum;
        }

        /// <summary>
        /// Logic-to-Controler mapping of the offline check types.
        /// </summary>
        public TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType ConvertLogicCheckType(TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType _enum)
        {
            // Unlike the name converters, an unmatched value here yields IPDServerOffline rather
            // than zero, so the result alone cannot tell an unknown type from a real
            // server-offline check.
            TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDServerOffline;

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType.IPDClientOffline:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDClientOffline;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType.IPDServerOffline:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDServerOffline;
                        break;

                    case TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType.IPDMobileOffline:
                        returnedEnum = TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDMobileOffline;
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return returnedEnum;
        }
        /// <summary>
        /// Reverse of the mapping above, with the same IPDServerOffline fallback; for example
        /// CtrlCheckType.IPDMobileOffline becomes LogicCheckType.IPDMobileOffline.
        /// </summary>
        public TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType ConvertLogicCheckType(TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType _enum)
        {
            TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType returnedEnum = Logic.LogicCheckDB.LogicCheckType.IPDServerOffline;

            try
            {
                switch (_enum)
                {
                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDClientOffline:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType.IPDClientOffline;
                        break;

                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDServerOffline:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType.IPDServerOffline;
                        break;

                    case TORBETOR.IPDirector.Controler.CtrlCheckDB.CtrlCheckType.IPDMobileOffline:
                        returnedEnum = TORBETOR.IPDirector.Logic.LogicCheckDB.LogicCheckType.IPDMobileOffline;
                        break;
                }
            }
            catch (Exception e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, e);
            }

            return returnedEnum;
        }

        #endregion
    }
}
