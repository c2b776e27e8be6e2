/*
 * Defines an abstract user control whose subclasses clear the control and add or remove keywords
 * and keyword tree nodes, and announce those changes. Each notification is a private event exposed
 * through explicit add and remove accessors and raised by an internal Perform method. Every
 * Perform method checks for subscribers, invokes them, and sends any exception a handler throws to
 * the log instead of to the caller. Subclasses or other code in the assembly decide when to raise
 * each event. The base class holds no keyword data itself.
 */
using System;
using System.Windows.Forms;
using IpdDataObject;
using CLog = Log.CLog;

namespace KeywordManager
{
	public abstract class KeywordDataBase : System.Windows.Forms.UserControl
	{
		protected KeywordDataBase()
		{
		}

		#region Abstract Method
		/// <summary>
		/// Subclasses must implement all six methods: keywords are added by id or by tree element,
		/// while tree nodes are added and removed only by id.
		/// </summary>
		public abstract void Clear();
		public abstract void AddKeyword(int _KeywordID);
		public abstract void RemoveKeyword(int _KeywordID);
		public abstract void AddKeyword(KeywordTreeElem _TreeNode);
		public abstract void RemoveKeywordTreeNode(int _TreeNodeID);
		public abstract void AddKeywordTreeNode(int _TreeNodeID);
		#endregion

    #region Event
    /// <summary>
    /// Category number passed with every exception this class logs; all seven Perform methods share
    /// it.
    /// </summary>
    private int m_LogType = 23;

		public delegate void KeywordRemovedHandler(Keyword _Keyword);
    private event KeywordRemovedHandler eKeywordRemoved;
    /// <summary>
    /// The accessors forward to the private event, so outside code can subscribe and unsubscribe,
    /// but only this class can test and invoke the event.
    /// </summary>
    public event KeywordRemovedHandler KeywordRemoved
    {
      add { eKeywordRemoved += value; }
      remove { eKeywordRemoved -= value; }
    }

    /// <summary>
    /// The null test skips the call when nothing is subscribed, so raising the event without
    /// listeners is a no-op.
    /// </summary>
    internal void PerformKeywordRemoved(Keyword _Keyword)
    {
      try
      {
        if (eKeywordRemoved != null)
        {
          // In a multicast call, if one subscriber throws, later subscribers are not called, and
          // the exception is logged rather than rethrown.
          eKeywordRemoved(_Keyword);
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }

		public delegate void KeywordTreeElemRemovedHandler(KeywordTreeElem _KeywordTreeElem);
    private event KeywordTreeElemRemovedHandler eKeywordTreeElemRemoved;
    public event KeywordTreeElemRemovedHandler KeywordTreeElemRemoved
    {
      add { eKeywordTreeElemRemoved += value; }
      remove { eKeywordTreeElemRemoved -= value; }
    }

    /// <summary>
    /// Follows the same pattern as PerformKeywordRemoved but passes the removed tree element.
    /// </summary>
    internal void PerformKeywordTreeElemRemoved(KeywordTreeElem _KeywordTreeElem)
    {
      try
      {
        if (eKeywordTreeElemRemoved != null)
        {
          eKeywordTreeElemRemoved(_KeywordTreeElem);
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }


		public delegate void KeywordAddedHandler(Keyword _Keyword);
    private event KeywordAddedHandler eKeywordAdded;
    public event KeywordAddedHandler KeywordAdded
    {
      add { eKeywordAdded += value; }
      remove { eKeywordAdded -= value; }
    }

    /// <summary>
    /// Raises KeywordAdded with the same null check and logging, so a failing handler never reaches
    /// the code that added the keyword.
    /// </summary>
    internal void PerformKeywordAdded(Keyword _Keyword)
    {
      try
      {
        if (eKeywordAdded != null)
        {
          eKeywordAdded(_Keyword);
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }

		public delegate void KeywordTreeNodeAddedHandler(KeywordTreeElem _TreeNode);

    private event KeywordTreeNodeAddedHandler eKeywordTreeNodeAdded;
    public event KeywordTreeNodeAddedHandler KeywordTreeNodeAdded
    {
      add { eKeywordTreeNodeAdded += value; }
      remove { eKeywordTreeNodeAdded -= value; }
    }

    /// <summary>
    /// Notifies subscribers of a new tree node; errors are caught and logged as above.
    /// </summary>
    internal void PerformKeywordTreeNodeAdded(KeywordTreeElem _TreeNode)
    {
      try
      {
        if (eKeywordTreeNodeAdded != null)
        {
          eKeywordTreeNodeAdded(_TreeNode);
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }

		public delegate void KeywordTreeNodeRemovedHandler(KeywordTreeElem _TreeNode);

    private event KeywordTreeNodeRemovedHandler eKeywordTreeNodeRemoved;
    public event KeywordTreeNodeRemovedHandler KeywordTreeNodeRemoved
    {
      add { eKeywordTreeNodeRemoved += value; }
      remove { eKeywordTreeNodeRemoved -= value; }
    }

    /// <summary>
    /// This event is separate from KeywordTreeElemRemoved, although both carry a KeywordTreeElem;
    /// subscribers to one are not told of the other.
    /// </summary>
    internal void PerformKeywordTreeNodeRemoved(KeywordTreeElem _TreeNode)
    {
      try
      {
        if (eKeywordTreeNodeRemoved != null)
        {
          eKeywordTreeNodeRemoved(_TreeNode);
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }

		public delegate void RecursiveChangedHandler(bool _Recursive);
    private event RecursiveChangedHandler eRecursiveChanged;
    public event RecursiveChangedHandler RecursiveChanged
    {
      add { eRecursiveChanged += value; }
      remove { eRecursiveChanged -= value; }
    }

    /// <summary>
    /// Passes the new recursive flag to subscribers; an exception is logged under the shared
    /// category.
    /// </summary>
    internal void PerformRecursiveChanged(bool _Recursive)
    {
      try
      {
        if (eRecursiveChanged != null)
        {
          eRecursiveChanged(_Recursive);
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }

    public delegate void ListLoadedHandler();
    private event ListLoadedHandler eListLoaded;
    public event ListLoadedHandler ListLoaded
    {
      add { eListLoaded += value; }
      remove { eListLoaded -= value; }
    }

    /// <summary>
    /// Notifies subscribers with no arguments; a throwing handler is logged like in the other
    /// Perform methods.
    /// </summary>
    internal void PerformListLoaded()
    {
      try
      {
        if (eListLoaded != null)
        {
          eListLoaded();
        }
      }
      catch (Exception _Exception)
      {
        CLog.Log.AddException(m_LogType, _Exception);
      }
    }
    #endregion
	}
}
