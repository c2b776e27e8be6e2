/*
 * Translates enum values between the Logic.LogicUserManager layer and the CtrlLogicUserManagerSF
 * layer, in both directions, with one method pair per enum: free-text search behaviour, date
 * format, language, XT structure view and file structure view. Each method first sets a fallback
 * value, then switches on the input member by name and replaces the fallback only when a case
 * matches, so any value without a case comes back as that fallback. An exception raised inside the
 * switch goes to the shared infrastructure log, tagged with the class's m_LogType, and the current
 * result is still returned. The methods keep no state of their own and can be called in any order.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TORBETOR.IPDirector;
using TORBETOR.IPDirector.Infrastructure;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    partial class LogicUserManagerSFEnumConversionInternalStatic : ICtrlLogicUserManagerSFEnumConversionInternalStatic
    {


        #region CtrlGeneralFreetextSearchBehaviour Conversions

        /**
        * Convert logic to ctrl
        * @param  _generalFreetextSearchBehaviour input
        * @return Converted value
        */
        public CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour ConvertLogicGeneralFreetextSearchBehaviour(Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour _generalFreetextSearchBehaviour)
        {
            // Fallback result. An input without a matching case, such as an integer cast to the
            // enum that names neither member, returns FreetextSearchAndFilter.
            CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour ret = CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour.FreetextSearchAndFilter;
            // The try block keeps any exception inside the conversion. If one occurs, the value
            // already held in ret is returned instead of the exception reaching the caller.
            try
            {
                // Mapping goes by member name, not by numeric value, so the two enums need not
                // share underlying numbers. A member added to one enum without a case here
                // silently maps to the fallback.
                switch (_generalFreetextSearchBehaviour)
                {
                    case Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour.FreetextSearchAndFilter :
                        ret = CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour.FreetextSearchAndFilter;
                        break;
                    case Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour.FreetextSearchOrFilter :
                        ret = CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour.FreetextSearchOrFilter;
                        break;
                }
            }
            catch (Exception Ex)
            {
                // Logs through the process-wide infrastructure instance with this class's
                // m_LogType, then falls through to return ret.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            // Returns the mapped member, or the fallback when no case matched or an exception was
            // logged.
            return ret;
        }


        /**
        * Convert ctrl to logic
        * @param  _generalFreetextSearchBehaviour input
        * @return Converted value
        */
        public Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour ConvertCtrlGeneralFreetextSearchBehaviour(CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour _generalFreetextSearchBehaviour)
        {
            // Mirror of the logic-to-ctrl conversion with the same fallback. For both named
            // members, converting one way and back gives the starting value:
            // FreetextSearchOrFilter goes to ctrl FreetextSearchOrFilter and returns as logic
            // FreetextSearchOrFilter.
            Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour ret = Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour.FreetextSearchAndFilter;
            try
            {
                // A ctrl value that names neither member skips both cases and keeps the AndFilter
                // fallback.
                switch (_generalFreetextSearchBehaviour)
                {
                    case CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour.FreetextSearchAndFilter :
                        ret = Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour.FreetextSearchAndFilter;
                        break;
                    case CtrlLogicUserManagerSF.CtrlGeneralFreetextSearchBehaviour.FreetextSearchOrFilter :
                        ret = Logic.LogicUserManager.LogicGeneralFreetextSearchBehaviour.FreetextSearchOrFilter;
                        break;
                }
            }
            catch (Exception Ex)
            {
                // Same logging path as the other conversions. The caller receives whatever ret
                // held at that point, never the exception.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }
        #endregion

        #region CtrlGeneralDateFormat Conversions

        /**
        * Convert logic to ctrl
        * @param  _generalDateFormat input
        * @return Converted value
        */
        public CtrlLogicUserManagerSF.CtrlGeneralDateFormat ConvertLogicGeneralDateFormat(Logic.LogicUserManager.LogicGeneralDateFormat _generalDateFormat)
        {
            // French is both a real mapping target and the fallback, so a caller cannot tell an
            // unmatched logic date format from a genuine French one.
            CtrlLogicUserManagerSF.CtrlGeneralDateFormat ret = CtrlLogicUserManagerSF.CtrlGeneralDateFormat.French;
            try
            {
                // Only French and English have cases. Every other input value leaves ret at
                // French.
                switch (_generalDateFormat)
                {
                    case Logic.LogicUserManager.LogicGeneralDateFormat.French :
                        ret = CtrlLogicUserManagerSF.CtrlGeneralDateFormat.French;
                        break;
                    case Logic.LogicUserManager.LogicGeneralDateFormat.English :
                        ret = CtrlLogicUserManagerSF.CtrlGeneralDateFormat.English;
                        break;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }


        /**
        * Convert ctrl to logic
        * @param  _generalDateFormat input
        * @return Converted value
        */
        public Logic.LogicUserManager.LogicGeneralDateFormat ConvertCtrlGeneralDateFormat(CtrlLogicUserManagerSF.CtrlGeneralDateFormat _generalDateFormat)
        {
            // Uses the same French fallback as the opposite direction, so French and English each
            // survive a round trip through both methods unchanged.
            Logic.LogicUserManager.LogicGeneralDateFormat ret = Logic.LogicUserManager.LogicGeneralDateFormat.French;
            try
            {
                switch (_generalDateFormat)
                {
                    case CtrlLogicUserManagerSF.CtrlGeneralDateFormat.French :
                        ret = Logic.LogicUserManager.LogicGeneralDateFormat.French;
                        break;
                    case CtrlLogicUserManagerSF.CtrlGeneralDateFormat.English :
                        ret = Logic.LogicUserManager.LogicGeneralDateFormat.English;
                        break;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }
        #endregion

        #region CtrlLanguage Conversions

        /**
        * Convert logic to ctrl
        * @param  _language input
        * @return Converted value
        */
        public CtrlLogicUserManagerSF.CtrlLanguage ConvertLogicLanguage(Logic.LogicUserManager.LogicLanguage _language)
        {
            // The language fallback is French, set by this initializer and not by case order,
            // since English is the first case listed below.
            CtrlLogicUserManagerSF.CtrlLanguage ret = CtrlLogicUserManagerSF.CtrlLanguage.French;
            try
            {
                // Five named languages map one-to-one. For example, LogicLanguage.German becomes
                // CtrlLanguage.German, while a cast value matching none of the five stays French.
                switch (_language)
                {
                    case Logic.LogicUserManager.LogicLanguage.English :
                        ret = CtrlLogicUserManagerSF.CtrlLanguage.English;
                        break;
                    case Logic.LogicUserManager.LogicLanguage.French :
                        ret = CtrlLogicUserManagerSF.CtrlLanguage.French;
                        break;
                    case Logic.LogicUserManager.LogicLanguage.German :
                        ret = CtrlLogicUserManagerSF.CtrlLanguage.German;
                        break;
                    case Logic.LogicUserManager.LogicLanguage.Italian :
                        ret = CtrlLogicUserManagerSF.CtrlLanguage.Italian;
                        break;
                    case Logic.LogicUserManager.LogicLanguage.Spanish :
                        ret = CtrlLogicUserManagerSF.CtrlLanguage.Spanish;
                        break;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }


        /**
        * Convert ctrl to logic
        * @param  _language input
        * @return Converted value
        */
        public Logic.LogicUserManager.LogicLanguage ConvertCtrlLanguage(CtrlLogicUserManagerSF.CtrlLanguage _language)
        {
            // Reverse language mapping with the same French fallback, so a ctrl value with no case
            // reaches the logic layer as French.
            Logic.LogicUserManager.LogicLanguage ret = Logic.LogicUserManager.LogicLanguage.French;
            try
            {
                // This case list matches the logic-to-ctrl method member for member. Changing one
                // list without the other breaks the round trip for the affected language, which
                // would then come back as French.
                switch (_language)
                {
                    case CtrlLogicUserManagerSF.CtrlLanguage.English :
                        ret = Logic.LogicUserManager.LogicLanguage.English;
                        break;
                    case CtrlLogicUserManagerSF.CtrlLanguage.French :
                        ret = Logic.LogicUserManager.LogicLanguage.French;
                        break;
                    case CtrlLogicUserManagerSF.CtrlLanguage.German :
                        ret = Logic.LogicUserManager.LogicLanguage.German;
                        break;
                    case CtrlLogicUserManagerSF.CtrlLanguage.Italian :
                        ret = Logic.LogicUserManager.LogicLanguage.Italian;
                        break;
                    case CtrlLogicUserManagerSF.CtrlLanguage.Spanish :
                        ret = Logic.LogicUserManager.LogicLanguage.Spanish;
                        break;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }
        #endregion

        #region CtrlViewXTStructure Conversions

        /**
        * Convert logic to ctrl
        * @param  _ViewXTStructure input
        * @return Converted value
        */
        public CtrlLogicUserManagerSF.CtrlViewXTStructure ConvertLogicViewXTStructure(Logic.LogicUserManager.LogicViewXTStructure _ViewXTStructure)
        {
            // MobileUnitOnly is the fallback here, so an unmatched logic XT structure value is
            // shown to the ctrl layer as MobileUnitOnly.
            CtrlLogicUserManagerSF.CtrlViewXTStructure ret = CtrlLogicUserManagerSF.CtrlViewXTStructure.MobileUnitOnly;
            try
            {
                // Three options map by name: MobileUnitOnly, ProgramsAndMobileUnit and
                // ProgramsOnly. For example, logic ProgramsOnly gives ctrl ProgramsOnly.
                switch (_ViewXTStructure)
                {
                    case Logic.LogicUserManager.LogicViewXTStructure.MobileUnitOnly :
                        ret = CtrlLogicUserManagerSF.CtrlViewXTStructure.MobileUnitOnly;
                        break;
                    case Logic.LogicUserManager.LogicViewXTStructure.ProgramsAndMobileUnit :
                        ret = CtrlLogicUserManagerSF.CtrlViewXTStructure.ProgramsAndMobileUnit;
                        break;
                    case Logic.LogicUserManager.LogicViewXTStructure.ProgramsOnly :
                        ret = CtrlLogicUserManagerSF.CtrlViewXTStructure.ProgramsOnly;
                        break;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }


        /**
        * Convert ctrl to logic
        * @param  _ViewXTStructure input
        * @return Converted value
        */
        public Logic.LogicUserManager.LogicViewXTStructure ConvertCtrlViewXTStructure(CtrlLogicUserManagerSF.CtrlViewXTStructure _ViewXTStructure)
        {
            // Reverse of the XT structure conversion, with the same MobileUnitOnly fallback, so
            // the three named options round-trip unchanged.
            Logic.LogicUserManager.LogicViewXTStructure ret = Logic.LogicUserManager.LogicViewXTStructure.MobileUnitOnly;
            try
            {
                // A ctrl value outside the three cases leaves ret at MobileUnitOnly rather than
                // raising an error.
                switch (_ViewXTStructure)
                {
                    case CtrlLogicUserManagerSF.CtrlViewXTStructure.MobileUnitOnly :
                        ret = Logic.LogicUserManager.LogicViewXTStructure.MobileUnitOnly;
                        break;
                    case CtrlLogicUserManagerSF.CtrlViewXTStructure.ProgramsAndMobileUnit :
                        ret = Logic.LogicUserManager.LogicViewXTStructure.ProgramsAndMobileUnit;
                        break;
                    case CtrlLogicUserManagerSF.CtrlViewXTStructure.ProgramsOnly :
                        ret = Logic.LogicUserManager.LogicViewXTStructure.ProgramsOnly;
                        break;
                }
            }
            catch (Exception Ex)
            {
                // A logged failure here returns MobileUnitOnly unless a case had already assigned
                // ret.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }
        #endregion

        #region CtrlViewFileStructure Conversions

        /**
        * Convert logic to ctrl
        * @param  _ViewFileStructure input
        * @return Converted value
        */
        public CtrlLogicUserManagerSF.CtrlViewFileStructure ConvertLogicViewFileStructure(Logic.LogicUserManager.LogicViewFileStructure _ViewFileStructure)
        {
            // The file structure enums use the same three member names as the XT structure enums,
            // but they are separate types, so they need their own method pair and cannot share the
            // XT conversions.
            CtrlLogicUserManagerSF.CtrlViewFileStructure ret = CtrlLogicUserManagerSF.CtrlViewFileStructure.MobileUnitOnly;
            try
            {
                // Cases and fallback follow the same pattern as the XT structure conversion. Logic
                // ProgramsAndMobileUnit, for instance, becomes ctrl ProgramsAndMobileUnit.
                switch (_ViewFileStructure)
                {
                    case Logic.LogicUserManager.LogicViewFileStructure.MobileUnitOnly :
                        ret = CtrlLogicUserManagerSF.CtrlViewFileStructure.MobileUnitOnly;
                        break;
                    case Logic.LogicUserManager.LogicViewFileStructure.ProgramsAndMobileUnit :
                        ret = CtrlLogicUserManagerSF.CtrlViewFileStructure.ProgramsAndMobileUnit;
                        break;
                    case Logic.LogicUserManager.LogicViewFileStructure.ProgramsOnly :
                        ret = CtrlLogicUserManagerSF.CtrlViewFileStructure.ProgramsOnly;
                        break;
                }
            }
            catch (Exception Ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            return ret;
        }


        /**
        * Convert ctrl to logic
        * @param  _ViewFileStructure input
        * @return Converted value
        */
        public Logic.LogicUserManager.LogicViewFileStructure ConvertCtrlViewFileStructure(CtrlLogicUserManagerSF.CtrlViewFileStructure _ViewFileStructure)
        {
            // Reverse file structure conversion. The fallback is again MobileUnitOnly, matching
            // the logic-to-ctrl direction.
            Logic.LogicUserManager.LogicViewFileStructure ret = Logic.LogicUserManager.LogicViewFileStructure.MobileUnitOnly;
            try
            {
                // Any ctrl file structure value without a case, such as an unnamed integer cast,
                // keeps the fallback.
                switch (_ViewFileStructure)
                {
                    case CtrlLogicUserManagerSF.CtrlViewFileStructure.MobileUnitOnly :
                        ret = Logic.LogicUserManager.LogicViewFileStructure.MobileUnitOnly;
                        break;
                    case CtrlLogicUserManagerSF.CtrlViewFileStructure.ProgramsAndMobileUnit :
                        ret = Logic.LogicUserManager.LogicViewFileStructure.ProgramsAndMobileUnit;
                        break;
                    case CtrlLogicUserManagerSF.CtrlViewFileStructure.ProgramsOnly :
                        ret = Logic.LogicUserManager.LogicViewFileStructure.ProgramsOnly;
                        break;
                }
            }
            catch (Exception Ex)
            {
                // Logging matches every other conversion in this class, using the shared log
                // instance and m_LogType.
                InfraStaticPublic.Instance.Log.AddException(m_LogType, Ex);
            }
            // Returns the logic-layer file structure view, or MobileUnitOnly when nothing matched.
            return ret;
        }
        #endregion

    }
}
