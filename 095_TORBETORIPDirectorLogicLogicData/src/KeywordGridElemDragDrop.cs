/*
 * Serializable snapshot of one keyword grid element for drag-and-drop: the keyword's ID as PK, the
 * element's number, tab and colours, and whether the drag began in a list view. It is filled from
 * an internal grid element and copied value by value in Clone.
 */
using System;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System.Drawing;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	/// <summary>
	/// Defines the classes that can't be accessed by the outer world
	/// </summary>
    [Serializable]
    internal class KeywordGridElemDragDrop: ILogicKeywordGridElemDragDropPrivate
    {
        #region ILogicKeywordGridElemDragDrop Member
        public int PK { get; set; }
        public bool FromListView { get; set; }
        public int Num { get; set; }
        public int TabID { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        #endregion
        private string m_LogType = "LogicData";
        // Constructor
        public KeywordGridElemDragDrop()
        {
        }
        //Construction with ILogicKeywordGridElem
        public KeywordGridElemDragDrop(ILogicInternalKeywordGridElem _kwgelem, bool _FromListView)
        {
            // A null element leaves every value at its default (0, false, empty colours). There is
            // no try block, so failures in the casts below reach the caller.
            if (_kwgelem != null)
            {
                PK = (Int32)(_kwgelem.Keyword as ILogicInternalKeyword).ID;
                FromListView = _FromListView;                
                Num = (Int32)_kwgelem.Num;
                TabID = (Int32)_kwgelem.TabID;
                BackColor = _kwgelem.BackColor;
                ForeColor = _kwgelem.ForeColor;
            }
        }
        // Clone
        public object Clone()
        {
            ILogicKeywordGridElemDragDropPrivate CloneKeyDD;
            try
            {
                // Clone gets a fresh instance from the private factory and copies the six values.
                // On any exception it logs and returns null.
                CloneKeyDD = FactoryPrivate.Instance.CreateKeywordGridElemDragDrop();
                CloneKeyDD.PK = this.PK;
                CloneKeyDD.FromListView = this.FromListView;
                CloneKeyDD.Num = this.Num;
                CloneKeyDD.TabID = this.TabID;
                CloneKeyDD.BackColor = this.BackColor;
                CloneKeyDD.ForeColor = this.ForeColor;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                CloneKeyDD = null;
            }
            return CloneKeyDD;
        }
    }
}
