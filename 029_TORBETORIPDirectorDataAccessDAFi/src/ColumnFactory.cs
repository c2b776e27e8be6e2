/*
 * Builds grid column objects from saved column records and keeps a shared table of display texts
 * for target-job history transfer types. The constructor rebuilds that table each time an instance
 * is created, reading each text from the resource string manager. GetColumn picks the column by
 * saved type, restores its position (and sort order for information columns), then parses any
 * stored filter XML into fresh filter data on the column. Exceptions in either path are logged
 * under the "DAFilter" category rather than thrown.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.DataAccess.DADataObject;

#endregion

namespace TORBETOR.IPDirector.DataAccess.DAFilter
{
    internal sealed partial class ColumnFactory : IDAColumnFactoryPrivate, IDAColumnFactory
    {
        /// <summary>
        /// Log category used for every exception this part of the class catches.
        /// </summary>
        private string m_LogType = "DAFilter";
        #region Constructors

        public ColumnFactory()
        {
            try
            {
                // A new dictionary is assigned and filled while holding the lock, so readers that
                // take the same lock never see a half-built table.
                lock (s_TargetJobHistoryTransferTypeTextLock)
                {
                    s_TargetJobHistoryTransferTypeText = new Dictionary<CIPRemoteConstants.TargetJobHistoryType, string>();
                    // The dictionary is new, so each key is added once and Add cannot hit a
                    // duplicate; if a resource lookup throws, the later entries are skipped and
                    // the table stays partial, since the exception is only logged.
                    s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.EMPTY, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_EMPTY"));
                    s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.BACKUP, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_BCKP"));				
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.RESTORE, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_RESTORE"));			
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.LORES_CREATION, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_LORES_CREATION"));		
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_TRANSFER, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_TRANSFER"));		
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.SDTI_COPY, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_SDTI_COPY"));			
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.SDTI_MOVE, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_SDTI_MOVE"));			
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.GIGE_COPY, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_GIGE_COPY"));			
					// This enum value is paired with the FILE_IMPORT resource key.
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_TO_ISIS_COPY, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_IMPORT"));			
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.SDTI_TL_COPY, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_SDTI_TL_COPY"));		
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_COPY, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_COPY"));			
					s_TargetJobHistoryTransferTypeText.Add(CIPRemoteConstants.TargetJobHistoryType.FILE_MOVE, InfraStaticPublic.Instance.RessourceStringManagement.GetString("DBCLIENT_TARGETJOB_FILE_MOVE"));			                    
                }
            }
            catch (Exception _cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _cException);
            }
        }
        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns null when the saved type matches neither case, when the lookup yields null, or
        /// when building the column throws. If only the filter XML step fails, the column built
        /// before it is still returned.
        /// </summary>
        public IDAColumn GetColumn(IDAColumnSaved _ColumnSaved)
        {
            IDAColumn _Column = null;
            try
            {
                switch (_ColumnSaved.Type.Value)
                {
                    case CIPRemoteConstants.ColumnSavedType.INFORMATION:
                        // TypeID is cast to DAColumnName to reach the built-in-column overload;
                        // Position and Order are set without a null check, so a null result ends
                        // in the catch and the method returns null.
                        _Column = GetColumn((DAColumnName)_ColumnSaved.TypeID.Value, _ColumnSaved.Level.Value, _ColumnSaved.GridElementType.Value);
                        _Column.Position = _ColumnSaved.Position.Value;
                        _Column.Order = _ColumnSaved.Order.Value;
                        break;
                    case CIPRemoteConstants.ColumnSavedType.USERCOLUMN:
                        // This overload takes the raw ID and may return null, hence the check;
                        // Order is not restored for this saved type.
                        _Column = this.GetColumn(_ColumnSaved.TypeID.Value, _ColumnSaved.Level.Value, _ColumnSaved.GridElementType.Value);
                        if (_Column != null)
                        {
                            _Column.Position = _ColumnSaved.Position.Value;
                        }
                        break;
                }
                // Filter data is restored only when a column exists and the stored text is neither
                // database null nor empty.
                if (_Column != null && !_ColumnSaved.FilterData.IsNull && _ColumnSaved.FilterData.Value != "")
                {
                    XmlDocument _cXmlDocument = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities
                    // referenced by the stored text.
                    _cXmlDocument.XmlResolver = null;
                    _cXmlDocument.LoadXml(_ColumnSaved.FilterData.Value);
                    _Column.FilterData = DAFactory.Instance.CreateFilterIDAFilterData("ColumnFactory");
                    // The document's first child node is handed over as the filter root, and the
                    // flag tells UnSerialize whether the column is a user column.
                    _Column.FilterData.UnSerialize(_cXmlDocument.ChildNodes[0], _Column is IDAUserColumn);
                }
            }
            catch (Exception _cException)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, _cException);
            }
            return _Column;
        }
        #endregion Public Methods
    }
}
