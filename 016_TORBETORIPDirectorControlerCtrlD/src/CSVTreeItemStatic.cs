/*
 * Creates an empty control-layer CSV item whose concrete kind matches the runtime type of a given
 * logic CSV item. The logic object is only inspected for its type and is never copied into the
 * result. CSVTreeItemFactory hands columns to CSVColumnFactory and creates a plain tree item for
 * anything else, while CSVColumnFactory chooses among the logsheet, batch-info and playlist kinds.
 * Both return null for a null argument, for an unhandled type (which is logged), or after logging
 * an exception.
 */
using System;
using CtrlFactory = TORBETOR.IPDirector.Controler.CtrlFactory;
using TORBETOR.IPDirector.Logic.LogicData;
using InfraStaticPublic = TORBETOR.IPDirector.Infrastructure.InfraStaticPublic;

namespace TORBETOR.IPDirector.Controler.CtrlData
{
    internal class CSVTreeItemStatic : ICtrlCSVTreeItemInternalStatic, ICtrlCSVTreeItemStatic 
    {
        protected string m_LogType = "CtrlData";

        public ICtrlCSVColumn CSVColumnFactory(string _creator, ILogicCSVColumn _ObjectOnWichFromWillBeMadeAfter)
        {
            ICtrlCSVColumn _CtrlCSVColumn = null;
            try
            {
                // A null argument returns null straight away and is not logged.
                if (_ObjectOnWichFromWillBeMadeAfter == null)
                {
                    return null;
                }
                else if (_ObjectOnWichFromWillBeMadeAfter is ILogicCSVLogsheetItem)
                {
                    // The tests run in order and the first match wins. The factory receives the
                    // fixed creator string "CSVColumnFactory" rather than _creator.
                    _CtrlCSVColumn = CtrlFactory.Instance.CreateICtrlCSVLogsheetItem("CSVColumnFactory");
                }
                else if (_ObjectOnWichFromWillBeMadeAfter is ILogicCSVBatchItemInfo)
                {
                    _CtrlCSVColumn = CtrlFactory.Instance.CreateICtrlCSVBatchItemInfo("CSVColumnFactory");
                }
                else if (_ObjectOnWichFromWillBeMadeAfter is ILogicCsvPlaylistItem)
                {
                    _CtrlCSVColumn = CtrlFactory.Instance.CreateICtrlCSVPlaylistItem("CSVColumnFactory");
                }
                else
                {
                    // An unknown column type is logged rather than thrown, so the caller gets null
                    // back.
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new Exception("Type not handled: " + _ObjectOnWichFromWillBeMadeAfter.GetType()));
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _CtrlCSVColumn = null;
            }
            return _CtrlCSVColumn;
        }

        public ICtrlCSVTreeItem CSVTreeItemFactory(string _creator, ILogicCSVTreeItem _ObjectOnWichFromWillBeMadeAfter)
        {
            ICtrlCSVTreeItem _CtrlCSVColumn = null;
            try
            {
                if (_ObjectOnWichFromWillBeMadeAfter == null)
                {
                    return null;
                }
                else if (_ObjectOnWichFromWillBeMadeAfter is ILogicCSVColumn)
                {
                    // The column test must come before the tree-item test. The argument is
                    // statically an ILogicCSVTreeItem, so the later test is true for every
                    // non-null value and would otherwise catch columns as plain tree items.
                    _CtrlCSVColumn = this.CSVColumnFactory(_creator, _ObjectOnWichFromWillBeMadeAfter as ILogicCSVColumn);
                }
                else if (_ObjectOnWichFromWillBeMadeAfter is ILogicCSVTreeItem)
                {
                    // Unlike the column path, this path passes the caller's _creator through to
                    // the factory.
                    _CtrlCSVColumn = CtrlFactory.Instance.CreateICtrlCSVTreeItem(_creator);
                }
                else
                {
                    InfraStaticPublic.Instance.Log.AddException(m_LogType, new Exception("Type not handled: " + _ObjectOnWichFromWillBeMadeAfter.GetType()));
                }

            }
            catch (Exception _e)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _e);
                _CtrlCSVColumn = null;
            }
            return _CtrlCSVColumn;
        }
    }    
}
