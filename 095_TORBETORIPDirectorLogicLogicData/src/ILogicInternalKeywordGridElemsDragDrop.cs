/*
 * Captures the keyword grid elements being dragged as a serializable package: the grid's ID plus
 * one per-element drag-drop record built by the internal logic factory. Clone copies the package
 * element by element through ICloneable, and ToString turns the element count into a short label.
 * KeywordGridElemsDragDropStatic hands out the KeywordGridElemsDragDrop type and its full name as
 * the clipboard format. Each method shown logs exceptions under "LogicData" and returns an empty,
 * null or partly built result instead of throwing.
 */
using System;
using System.Collections.Generic;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;

namespace TORBETOR.IPDirector.Logic.LogicData
{
	/// <summary>
	/// Defines the classes that can't be accessed by the outer world
	/// </summary>
    [Serializable]
    internal class KeywordGridElemsDragDrop : ILogicKeywordGridElemsDragDropPrivate
    {
        #region ILogicKeywordGridElemsDragDrop Members
        public ILogicKeywordGridElemDragDrop[] DDKeywordItems { get; set; }
        #endregion
        #region ILogicKeywordGridDragDrop Members
        public int GridId { get; set; }
        #endregion
        private string m_LogType = "LogicData";
        // Constructor
        public KeywordGridElemsDragDrop()
        {
        }
        //Construction with ILogicKeywordGrid
        public KeywordGridElemsDragDrop(ILogicKeywordGrid _grid, ICollection<ILogicKeywordGridElem> _items, bool _FromListView)
        {
            try
            {
                // The grid is cast with as, so a grid that is null or not an
                // ILogicInternalKeywordGrid throws here. The catch logs it, and the object keeps
                // GridId 0 and a null DDKeywordItems.
                GridId = (Int32)(_grid as ILogicInternalKeywordGrid).ID;
                // There is one slot per element, filled in enumeration order. If the factory
                // throws partway, the catch leaves the later slots null, so consumers must allow
                // null entries.
                DDKeywordItems = new ILogicKeywordGridElemDragDrop[_items.Count];
                int i = 0;
                foreach (ILogicKeywordGridElem kwgelem in _items)
                {
                    DDKeywordItems[i] = LogicFactoryInternal.Instance.CreateILogicKeywordGridElemDragDrop("KeywordGridElemsDragDrop", kwgelem as ILogicInternalKeywordGridElem, _FromListView);
                    ++i;
                }
            }
            catch (Exception ex) { InfraStaticPublic.Instance.Log.AddException(m_LogType, ex); }
        }
        // Clone
        public object Clone()
        {
            ILogicKeywordGridElemsDragDropPrivate CloneKeysDD;
            try
            {
                CloneKeysDD = FactoryPrivate.Instance.CreateKeywordGridElemsDragDrop();
                // The copy has the same length and leaves null slots null. A null DDKeywordItems
                // throws on Length, and Clone then returns null.
                CloneKeysDD.DDKeywordItems = new ILogicKeywordGridElemDragDrop[DDKeywordItems.Length];
                for (int i = 0; i < DDKeywordItems.Length; ++i)
                    if (DDKeywordItems[i] != null)
                        CloneKeysDD.DDKeywordItems[i] = ((ICloneable)DDKeywordItems[i]).Clone() as ILogicKeywordGridElemDragDrop;
                CloneKeysDD.GridId = this.GridId;
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                CloneKeysDD = null;
            }
            return CloneKeysDD;
        }

        public override string ToString()
        {
            try
            {
                // For example, 3 elements give "3 items", 1 gives "1 item", and no elements or a
                // null array give an empty string.
                if (DDKeywordItems == null || DDKeywordItems.Length < 1)
                {
                    return string.Empty;
                }
                else if (DDKeywordItems.Length > 1)
                {
                    return DDKeywordItems.Length + " items";
                }
                else
                {
                    return "1 item";
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
                return string.Empty;
            }
        }
    }
    internal class KeywordGridElemsDragDropStatic : ILogicKeywordGridElemsDragDropStatic
    {
		public string GetClipboardFormatName()
		{
			try
			{
				return GetClipboardFormatType().FullName;
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				return string.Empty;
			}
		}
		public Type GetClipboardFormatType() 
		{
			try
			{
				return(typeof(KeywordGridElemsDragDrop));
			}
			catch (Exception ex)
			{
				InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
				return null;
			}		
		}
		private string m_LogType = "LogicData";
    }
}
