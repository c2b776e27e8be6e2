/*
 * Copies bin data into a wsBin_V01, either from a loaded IpdDataObject.Bin or from a SqlDataReader
 * row; LoadFromReader builds a Bin from the row, reuses LoadFromBin for the field copy, then lets
 * a ParentGuid column override the parent ID. Both methods log any exception under m_LogType and
 * return normally, possibly leaving the target partly filled.
 */
using System;
using IPWSInterface.Bin;
using IpdDataObject;
using System.Data.SqlClient;
using RenlaNix;
namespace IPWS
{
    public static class BinExtend_V01
    {
        private static int m_LogType = 166;

        /// <summary>
        /// A null _Bin leaves the target unchanged, and each nullable field is copied only when
        /// set, so earlier values survive.
        /// </summary>
        public static void LoadFromBin(this wsBin_V01 _wsBin_V01, IpdDataObject.Bin _Bin)
        {
            try
            {
                if (_Bin != null)
                {
                    if (!_Bin.Guid.IsNull) { _wsBin_V01.ID = _Bin.Guid.Value; }
                    if (!_Bin.Name.IsNull) { _wsBin_V01.Name = _Bin.Name.Value; }
                    if (!_Bin.Date.IsNull) { _wsBin_V01.Date = _Bin.Date.Value; }
                    // Like the other fields, Type is read only when it is not null, so ParentID
                    // is still set.
                    if (!_Bin.Type.IsNull) { _wsBin_V01.Type = BinCorrespondence.GetCorrespondenceBinType(_Bin.Type.Value); }
                    _wsBin_V01.ParentID = _Bin.GetParentGuid();
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
        public static void LoadFromReader(this wsBin_V01 _wsBin_V01, SqlDataReader _Reader)
        {
            IpdDataObject.Bin _Bin = null;
            int _ParentGuidIndex = int.MinValue;
            try
            {
                if (_wsBin_V01 != null && _Reader != null)
                {
                    _Bin = new IpdDataObject.Bin();
                    ((DataObjectBase)_Bin).SetFieldValue(_Reader, false);
                    _wsBin_V01.LoadFromBin(_Bin);
                    // This runs after LoadFromBin so that a non-null ParentGuid column found at an
                    // index above zero replaces the ParentID taken from GetParentGuid.
                    _ParentGuidIndex = CUtilities.GetIndexColumnName("ParentGuid", _Reader);
                    if (_ParentGuidIndex > 0)
                    {
                        if (!_Reader.IsDBNull(_ParentGuidIndex))
                        {
                            _wsBin_V01.ParentID = _Reader.GetGuid(_ParentGuidIndex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
