using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IpdDataObject;
using LanlaVo;
using static RenlaNix.CIPRemoteConstants;

namespace IpdDataGridControl
{
    /// <summary>
    /// Delegate se déclenchant lorsqu'il faut récupérer des infos à mettre dans la grille.
    /// </summary>
    /// <param name="_FirstRowDisplayed">Première ligne affichée.</param>
    /// <param name="_NbRowDisplayed">Nombre ligne affichée.</param>
    public delegate void IpdDataGridViewTableEventHandler(Int32 _FirstRowDisplayed, Int32 _NbRowDisplayed);

    /// <summary>
    /// Délégate lançée lorsqu'un filtre est changé pour la grille.
    /// </summary>
    /// <param name="_Column">Le filtre changé.</param>
    public delegate void IpdDataGridViewFilterChangedEventHandler(LanlaVo.Column _Column);

    /// <summary>
    /// Délégué restransmettant l'information d'une colonne qui vient d'être redimensionnée.
    /// </summary>
    /// <param name="_Level">L'index du niveau sur lequel cette colonne a été redimensionné.</param>
    /// <param name="_Name">Le non de la colonne.</param>
    /// <param name="_Width">Nouvelle largeur.</param>
    public delegate void IpdDataGridViewColumnResizeEventHandler(int _Level, string _Name, Int32 _Width);


    /// <summary>
    /// Délégué restransmettant l'information d'une colonne a été bougée.
    /// </summary>
    /// <param name="_Level">L'index du niveau sur lequel cette colonne a été bougée.</param>
    /// <param name="_Name">Le non de la colonne.</param>
    /// <param name="_Position">Nouvelle position.</param>
    public delegate void IpdDataGridViewColumnModeEventHandler(int _Level, string _Name, Int32 _Position);

    /// <summary>
    /// Délégué permettant de gérer le mouse click sur une ligne de dataview.
    /// </summary>
    public delegate void IpdDataGridViewRowClickEventHandler(int _RowID, Keys _Keys, MouseEventArgs e);

    /// <summary>
    /// Délégué restransmettant leis information de KeyPress pour la grille.
    /// </summary>
    /// <param name="_keys">ControlKey, shift...</param>
    /// <param name="_Nb">Nombre de pas SHFT pressés en même temps.</param>
    public delegate void IpdDataGridViewKeyPressEventHandler(KeyEventArgs _Keys, Int32 _Nb);

    /// <summary>
    /// Carries the header level and element type so the menu can target the clicked column in
    /// nested grids.
    /// </summary>
    public delegate void IpdDataGridViewHeaderRightClickEventHandler(MouseEventArgs e, int _Level, GridElementType _Type, LanlaVo.Column _Column);

    /// <summary>
    /// The row id is the only argument.
    /// </summary>
    public delegate void IpdDataGridViewRowExpendEventHandler(int _RowID);

    /// <summary>
    /// Describes the time window (start plus duration) and the filters for which data is requested;
    /// _Async lets the owner choose whether to answer later.
    /// </summary>
    public delegate void IpdDataIngestViewEventHandler(DateTime _Beginning, TimeSpan _Duration, List<SourceItem> _Sources, bool _MySchedule, List<int> _Categories, bool _Async);

    /// <summary>
    /// No arguments: the handler reads the current selection itself.
    /// </summary>
    public delegate void IpdDataGridViewDragDropAskedEventHandler();

    /// <summary>
    /// Level and type identify which nested header was sorted, since names may repeat across
    /// levels.
    /// </summary>
    public delegate void IpdDataGridViewColumnSortEventHandler(int _Level, GridElementType _Type, string _Name, ColumnOrder _Order);

    /// <summary>
    /// Drag over and drop share the same argument type so one handler shape fits both.
    /// </summary>
    public delegate void IpdDataGridViewDragOverEventHandler(DragEventArg _EventArg);

    public delegate void IpdDataGridViewDragDropEventHandler(DragEventArg _EventArg);
}
