/*
 * Declares paired conversions between logic-layer filter enums and their controller-layer
 * counterparts, so filter settings can cross between the two layers. Each enum kind gets one
 * method each way: a Ctrl-prefixed method takes the logic enum and returns the controller enum,
 * and a Logic-prefixed method takes the controller enum and returns the logic one. One extra
 * method breaks the pattern by turning a logic filter type into a controller element type rather
 * than a controller filter type.
 */
using System;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal interface ICtrlFilterEnumConversionStatic
    {
        /// <summary>
        /// Grid container type pair; the Ctrl method goes from logic to controller and the Logic
        /// method from controller to logic, the naming every pair below follows.
        /// </summary>
        CtrlFilter.CtrlGridContainerType     ConvertCtrlGridContainerType(TORBETOR.IPDirector.Logic.LogicFilter.LogicGridContainerType _enum);
        Logic.LogicFilter.LogicGridContainerType ConvertLogicGridContainerType(CtrlFilter.CtrlGridContainerType _enum);

        // SENDTO Status Type
        CtrlFilter.CtrlSendToStatus ConvertCtrlSendToStatus(TORBETOR.IPDirector.Logic.LogicFilter.LogicSendToStatus _enum);
        Logic.LogicFilter.LogicSendToStatus ConvertLogicSendToStatus(CtrlFilter.CtrlSendToStatus _enum);

        // ELEMS Type
        CtrlFilter.CtrlElementType ConvertCtrlElementType(TORBETOR.IPDirector.Logic.LogicFilter.LogicElementType _enum);
        Logic.LogicFilter.LogicElementType ConvertLogicElementType(CtrlFilter.CtrlElementType _enum);

        // ColumnName
        CtrlFilter.CtrlColumnName ConvertCtrlColumnName(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnName _enum);
        Logic.LogicFilter.LogicColumnName ConvertLogicColumnName(CtrlFilter.CtrlColumnName _enum);

        /// <summary>
        /// Unlike the pairs, this one crosses kinds: a logic filter type yields a controller
        /// element type, and no reverse method is declared; ConvertCtrlFilterType gives the
        /// controller filter type instead.
        /// </summary>
        CtrlFilter.CtrlElementType ConvertLogicElementTypeInCtrlFilterType(TORBETOR.IPDirector.Logic.LogicFilter.LogicFilterType _enum);
        
        //Column Origin
        CtrlFilter.CtrlColumnOrigin ConvertCtrlColumnOrigin(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnOrigin _enum);
        Logic.LogicFilter.LogicColumnOrigin ConvertLogicColumnOrigin(CtrlFilter.CtrlColumnOrigin _enum);

        CtrlFilter.CtrlColumnType ConvertCtrlColumnType(TORBETOR.IPDirector.Logic.LogicFilter.LogicColumnType _enum);
        Logic.LogicFilter.LogicColumnType ConvertLogicColumnType(CtrlFilter.CtrlColumnType _enum);

        CtrlFilter.CtrlTokenOperator ConvertCtrlTokenOperator(TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator _enum);
        TORBETOR.IPDirector.Logic.LogicFilter.LogicTokenOperator ConvertLogicTokenOperator(CtrlFilter.CtrlTokenOperator _enum);

        CtrlFilter.CtrlDetectFormatType ConvertCtrlDetectFormatType(TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType _enum);
        TORBETOR.IPDirector.Logic.LogicFilter.LogicDetectFormatType ConvertLogicDetectFormatType(CtrlFilter.CtrlDetectFormatType _enum);

        //ItemResume
        CtrlFilter.CtrlAssetItemResumeStatus ConvertCtrlAssetItemResumeStatus(TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus _enum);
        TORBETOR.IPDirector.Logic.LogicFilter.LogicAssetItemResumeStatus ConvertLogicAssetItemResumeStatus(CtrlFilter.CtrlAssetItemResumeStatus _enum);

        //String Option
        CtrlFilter.CtrlStringOption ConvertCtrlStringOption(TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption _enum);
        TORBETOR.IPDirector.Logic.LogicFilter.LogicStringOption ConvertLogicStringOption(CtrlFilter.CtrlStringOption _enum);

        /// <summary>
        /// Insert mode pair; like the others it lives in the CtrlFilter and LogicFilter namespaces.
        /// </summary>
        CtrlFilter.CtrlInsertMode ConvertCtrlInsertMode(TORBETOR.IPDirector.Logic.LogicFilter.LogicInsertMode _enum);
        TORBETOR.IPDirector.Logic.LogicFilter.LogicInsertMode ConvertLogicInsertMode(CtrlFilter.CtrlInsertMode _enum);

        //FilterType
        CtrlFilter.CtrlFilterType ConvertCtrlFilterType(TORBETOR.IPDirector.Logic.LogicFilter.LogicFilterType _enum);
        /// <summary>
        /// Here filter type keeps its own kind in both directions, in contrast to
        /// ConvertLogicElementTypeInCtrlFilterType, which returns an element type.
        /// </summary>
        TORBETOR.IPDirector.Logic.LogicFilter.LogicFilterType ConvertLogicFilterType(CtrlFilter.CtrlFilterType _enum);

        //DataGridDisplayMode
        CtrlFilter.CtrlDataGridDisplayMode ConvertCtrlDataGridDisplayMode(TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode _enum);
        TORBETOR.IPDirector.Logic.LogicFilter.LogicDataGridDisplayMode ConvertLogicDataGridDisplayMode(CtrlFilter.CtrlDataGridDisplayMode _enum);
    }
}
