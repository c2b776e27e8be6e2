/*
 * Holds ManagedDataIndexElement entries and finds grid elements among them by type, level and id
 * with linear scans that return positions rather than elements. Only entries that are
 * ManagedDataIndexGridElement can match. Dispose only empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Remoting;
using RenlaNix;
using CLog = Log.CLog;

namespace IpdDataGridControl
{
    public class ManagedDataIndexList : List<ManagedDataIndexElement>, IDisposable
    {
        /// <summary>
        /// Log category passed with every exception this list logs.
        /// </summary>
        protected int s_LogType = 93;

        public ManagedDataIndexList()
            : base()
        {
        }

        /// <summary>
        /// Returns the position of the first matching grid element, or -1 when none matches or the
        /// scan throws.
        /// </summary>
        public int Find(CIPRemoteConstants.GridElementType _Type, int _Level, int _Id)
        {
            int _Index = -1;
            try
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i] is ManagedDataIndexGridElement &&
                        this[i].Type == _Type &&
                        ((ManagedDataIndexGridElement)this[i]).Level == _Level &&
                        ((ManagedDataIndexGridElement)this[i]).ID == _Id)
                    {
                        _Index = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                _Index = -1;
            }

            return _Index;
        }
        /// <summary>
        /// Returns the positions of all matches in ascending order: an empty list when nothing
        /// matches and null only when the scan throws, so callers need to tell the two apart.
        /// </summary>
        public List<int> FindAll(CIPRemoteConstants.GridElementType _Type, int _Level, int _Id)
        {
            List<int> _RetList = null;
            try
            {
                _RetList = new List<int>();
                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i] is ManagedDataIndexGridElement &&
                        this[i].Type == _Type &&
                        ((ManagedDataIndexGridElement)this[i]).Level == _Level &&
                        this[i].ID == _Id)
                    {
                        _RetList.Add(i);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
                _RetList = null;
            }

            return _RetList;
        }

        public void Dispose()
        {
            try
            {
                // Only removes the entries; the elements themselves are not disposed here.
                this.Clear();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(s_LogType, ex);
            }
        }
    }
}
