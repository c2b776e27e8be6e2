/*
 * Reconciles the pending metadata operations of one media item, setting those recorded on the
 * database side against those read from the XML side, and reduces them to one summary per asset
 * item. Solve groups both dictionaries' entries by asset item Guid and filters them into ID,
 * timecode and metadata subsets. Each DB/XML pair goes to a two-dimensional table of handler
 * delegates indexed by the two operation types. Each handler picks an existing operation or builds
 * a new one, and SetOperation merges that pick into the asset item's OperationResume by type
 * priority. Solve then marks the chosen and ReadXML operations as validated and rejects everything
 * still in Received status, writing those status changes to the database only in Edit managing
 * mode. The constructor fills the table once, and Instance creates one shared object on first
 * access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RenlaNix;
using CLog = Log.CLog;
using IpdDataObject;

namespace ThirdPartyMetadataManager
{
    /// <summary>
    /// Owns the filled handler table in m_MatrixOperation and runs the reconciliation against it.
    /// The table is built by the constructor, so it is ready before any Solve call on the same
    /// object.
    /// </summary>
    public class MediaItemOperationMatrix
    {
        #region Private Delegates

        /// <summary>
        /// Signature of a handler for one matrix cell. It reads both operations from the argument,
        /// stores its pick in ResultingOperation and returns true when it resolved the pair. False
        /// makes CompareOperation log the pair as not handled. The argument is passed by ref,
        /// though the handlers here only assign its ResultingOperation field.
        /// </summary>
        private delegate bool MediaItemOperationDelegate(ref MediaItemOperationArgument _arg);

        #endregion

        #region Private class MediaItemOperationArgument

        /// <summary>
        /// Carries one DB/XML operation pair into a handler and carries the handler's pick back out
        /// through ResultingOperation.
        /// </summary>
        private class MediaItemOperationArgument
        {
            #region Attributs

            /// <summary>
            /// DB-side operation of the pair. When a pass has no DB entry, CompareOperation passes
            /// a new, empty MediaItemHistory instead of null, so handlers can read Operation.Value
            /// on both sides without a null check.
            /// </summary>
            public MediaItemHistory OperationInDB;
            /// <summary>
            /// XML-side operation of the pair, with the same empty-placeholder rule as the DB side.
            /// </summary>
            public MediaItemHistory OperationInXML;
            /// <summary>
            /// Guid of the asset item being reconciled. It is copied into any operation a handler
            /// builds, and the XTHi handlers use it to look the asset item up.
            /// </summary>
            public Guid AssetItemGuid;
            /// <summary>
            /// Handler output. It stays null when the handler picks nothing, and SetOperation
            /// treats null as no change to the resume.
            /// </summary>
            public MediaItemHistory ResultingOperation;
            /// <summary>
            /// Supplies the ID and XMLRevision stamped on operations that handlers build.
            /// </summary>
            public MediaItem MediaItem;

            #endregion

            #region Ctor

            public MediaItemOperationArgument(MediaItemHistory _operationInDB, MediaItemHistory _operationInXML, Guid _assetItemGuid, MediaItem _mediaItem)
            {
                OperationInDB = _operationInDB;
                OperationInXML = _operationInXML;
                AssetItemGuid = _assetItemGuid;
                MediaItem = _mediaItem;
                // Starts null, so a handler that returns without assigning leaves no result
                // behind.
                ResultingOperation = null;
            }

            #endregion
        }
        #endregion

        #region private class MatrixOperation

        /// <summary>
        /// Square table of handlers indexed by [DB operation type, XML operation type] as integers.
        /// Its add, remove and lookup helpers log exceptions and report failure by return value
        /// instead of throwing.
        /// </summary>
        private class MatrixOperation
        {
            /// <summary>
            /// Rows are the DB-side type and columns the XML-side type. A null cell means the pair
            /// has no handler.
            /// </summary>
            private MediaItemOperationDelegate[,] m_DelegateArray;
            /// <summary>
            /// Log category passed to every CLog call in this nested class.
            /// </summary>
            private int m_LogType = 176;

            /// <summary>
            /// Sizes the table from the enum's highest value, so every defined operation type can
            /// be used directly as an index.
            /// </summary>
            public MatrixOperation()
            {
                try
                {

                    int maximumOpTypeValue = 0;
                    List<int> opTypeValueToTest = new List<int>();
                    // Each boxed enum value is converted to byte here, which requires the enum's
                    // underlying type to be byte. Any exception is logged by the catch and leaves
                    // m_DelegateArray null. After that, every registration and lookup fails inside
                    // its own catch.
                    foreach (byte b in Enum.GetValues(typeof(CIPRemoteConstants.XmlUpdateOperationType)))
                    {
                        opTypeValueToTest.Add(b);
                    }
                    // Enum.GetValues returns the values sorted by unsigned magnitude, so the last
                    // entry is the highest. An enum with no members leaves the maximum at 0 and
                    // gives a 1 by 1 table.
                    if (opTypeValueToTest.Count > 0)
                    {
                        maximumOpTypeValue = opTypeValueToTest[opTypeValueToTest.Count - 1];
                    }
                    // Example: if the highest value is 12, the table is 13 by 13 and indices 0
                    // through 12 are valid in each dimension.
                    m_DelegateArray = new MediaItemOperationDelegate[maximumOpTypeValue + 1, maximumOpTypeValue + 1];
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            /// <summary>
            /// Stores a handler in the cell for the pair, replacing any earlier one. It returns
            /// false when the index check fails or the write throws, and in both cases the cell is
            /// left as it was.
            /// </summary>
            public bool AddOperation(CIPRemoteConstants.XmlUpdateOperationType _OpInDB, CIPRemoteConstants.XmlUpdateOperationType _OpInXML, MediaItemOperationDelegate _Operation)
            {
                bool isSuccessfull = false;

                try
                {
                    // The enum values are used directly as array indices, which is why the
                    // constructor sizes the table by the highest value.
                    int isrc = (int)_OpInDB;
                    int idst = (int)_OpInXML;
                    if (CheckIndex(isrc, idst))
                    {
                        m_DelegateArray[isrc, idst] = _Operation;
                        isSuccessfull = true;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    isSuccessfull = false;
                }

                return isSuccessfull;
            }

            /// <summary>
            /// Clears a cell so the pair becomes unhandled, with the same index check and failure
            /// behaviour as AddOperation.
            /// </summary>
            public bool RemoveOperation(CIPRemoteConstants.XmlUpdateOperationType _OpInDB, CIPRemoteConstants.XmlUpdateOperationType _OpInXML)
            {
                bool isSuccessfull = false;

                try
                {
                    int isrc = (int)_OpInDB;
                    int idst = (int)_OpInXML;
                    if (CheckIndex(isrc, idst))
                    {
                        m_DelegateArray[isrc, idst] = null;
                        isSuccessfull = true;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    isSuccessfull = false;
                }

                return isSuccessfull;
            }

            /// <summary>
            /// Returns the handler in the cell, or null when the cell is empty. There is no
            /// CheckIndex call here, so an out-of-range type or a table that was never built
            /// throws, and the catch turns that into null.
            /// </summary>
            public MediaItemOperationDelegate GetOperation(CIPRemoteConstants.XmlUpdateOperationType _OpInDB, CIPRemoteConstants.XmlUpdateOperationType _OpInXML)
            {
                MediaItemOperationDelegate operation = null;

                try
                {
                    int isrc = (int)_OpInDB;
                    int idst = (int)_OpInXML;

                    // Cells never registered are null in a freshly created array, so an
                    // unregistered pair comes back as null without throwing.
                    operation = m_DelegateArray[isrc, idst];
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    operation = null;
                }

                return operation;
            }


            /// <summary>
            /// Looks up the handler for the argument's two operation types and runs it. It returns
            /// false when the cell is empty, when the handler reports false, or when anything
            /// throws, so callers cannot tell these three cases apart.
            /// </summary>
            public bool Execute(ref MediaItemOperationArgument _arg)
            {
                bool isSuccessfull = false;

                try
                {
                    // Reads .Value of both Operation wrappers, so both operations must be
                    // non-null. CompareOperation ensures this by substituting an empty
                    // MediaItemHistory for a missing side.
                    MediaItemOperationDelegate opDelegate = GetOperation(_arg.OperationInDB.Operation.Value, _arg.OperationInXML.Operation.Value);
                    if (opDelegate != null)
                    {
                        // The handler receives this same argument object, so the caller sees the
                        // ResultingOperation it set after the call returns.
                        isSuccessfull = opDelegate(ref _arg);
                    }

                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    isSuccessfull = false;
                }

                return isSuccessfull;
            }
            #region Private methods

            /// <summary>
            /// Guards AddOperation and RemoveOperation. A null table makes the Length read throw,
            /// and the catch then returns false.
            /// </summary>
            private bool CheckIndex(int _SourceIndex, int _DestinationIndex)
            {
                bool indexIsOk = false;

                try
                {
                    indexIsOk = (_SourceIndex >= 0) && (_SourceIndex < m_DelegateArray.Length) &&
                                    (_DestinationIndex >= 0) && (_DestinationIndex < m_DelegateArray.Length);
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                    indexIsOk = false;
                }

                return indexIsOk;
            }

            #endregion
        }
        #endregion

        #region Attributs

        /// <summary>
        /// Handler table filled by InitializeDelegateArray. Every Solve pass reads it through
        /// CompareOperation.
        /// </summary>
        MatrixOperation m_MatrixOperation;
        /// <summary>
        /// Log category used by every CLog call in the outer class.
        /// </summary>
        private static int m_LogType = 176;
        /// <summary>
        /// Backing field for Instance, left null until the first access.
        /// </summary>
        private static MediaItemOperationMatrix s_Instance = null;
        #endregion

        #region Properties

        /// <summary>
        /// Creates the shared object on first access and returns that same object afterwards. The
        /// constructor stays public, so instances built separately each get their own table.
        /// </summary>
        public static MediaItemOperationMatrix Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new MediaItemOperationMatrix();
                }
                return s_Instance;
            }
        }
        #endregion

        #region Ctor

        /// <summary>
        /// Builds the handler table. A failure is logged instead of thrown, so the object still
        /// exists even when some cells could not be registered.
        /// </summary>
        public MediaItemOperationMatrix()
        {

            try
            {
                InitializeDelegateArray();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Fills the table cell by cell: the first argument is the DB-side type (row), the second
        /// the XML-side type (column), the third the handler. Any pair not listed stays null, and
        /// CompareOperation logs it as not handled. A pair mapped to OperationUndefined counts as
        /// handled but produces no result. AddOperation's return value is not checked here.
        /// </summary>
        private void InitializeDelegateArray()
        {
            try
            {
                m_MatrixOperation = new MatrixOperation();
                #region Undefined op
                // Undefined row: the DB side carries no relevant type, for example when
                // CompareOperation's empty placeholder stands in for it, so the XML-side operation
                // decides. ID and TC updates go through the XTHi handlers, which consult the asset
                // item record before choosing a direction.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationUndefined);

                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationAddClipInDB);
                // Example: an XML-side UpdateTCInDB with no DB-side counterpart lands in this
                // cell. The XTHi handler may return it as is, or build an UpdateTCInXML operation
                // marked "from Conflict", depending on the asset item's hi-res clip.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationUpdateTCInDBWithTestForXTHi);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationUpdateIDInDBWithTestForXTHi);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationUpdateMetadataInDB);
                // An XML-only RemoveClipInDB goes through the master check in
                // OperationRemoveClipInDB, which can turn it into a recreate on the XML side.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationRemoveClipInDB);
                #endregion

                #region WriteXML
                // A DB-side WriteXML wins against every XML-side type listed in this block,
                // because OperationWriteXML checks the DB side first and its type matches.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationWriteXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationWriteXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationWriteXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationWriteXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationWriteXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationWriteXML);
                #endregion

                #region AddClipInDB
                // A DB-side AddClipInDB is registered only against the same type on the XML side.
                // Any other XML-side type leaves the pair unhandled.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationAddClipInDB);
                #endregion

                #region AddClipInXML
                //AddClipXML versus...
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationAddClipInXML);
            
                // A DB-side AddClipInXML against an XML-side add or update resolves to no result,
                // so these pairs leave the resume unchanged.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationUndefined);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationUndefined);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationUndefined);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationUndefined);

                // Against an XML-side RemoveClipInDB, OperationAddClipInXML finds the DB-side
                // AddClipInXML first and keeps it.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationAddClipInXML);
                #endregion

                #region UpdateTCInDB
                // Same-type TC updates from both sides go through the XTHi check, which may still
                // pick the XML direction.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationUpdateTCInDBWithTestForXTHi);
                #endregion

                #region UpdateTCInXML
                //UpdateTCXML versus...
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationUpdateTCInXML);
                
                // UpdateTCInXML row: an XML-side add is ignored, and each XML-side update maps to
                // the XML-direction handler of its own kind. The cell with UpdateIDInDB, for
                // example, yields a newly built UpdateIDInXML, not a TC result.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationUndefined);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationUpdateTCInXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationUpdateIDInXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationUpdateMetadataInXML);

                // Against an XML-side RemoveClipInDB, the result is an XML-direction add.
                // OperationAddClipInXML finds no AddClipInXML on either side here and builds a new
                // one.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationAddClipInXML);
                #endregion

                #region UpdateIDInDB
                //UpdateIDDB versus

                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationUpdateIDInDBWithTestForXTHi);
                #endregion

                #region UpdateIDInXML
                //UpdateIDXML versus...
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationUpdateIDInXML);

                // Mirrors the UpdateTCInXML row: an XML-side add is ignored and updates map to the
                // XML-direction handler of the same kind. In the UpdateIDInDB column the DB-side
                // operation itself is returned.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationUndefined);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationUpdateTCInXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationUpdateIDInXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationUpdateMetadataInXML);

                // Same recreate-in-XML outcome as in the TC row.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationAddClipInXML);
                #endregion

                #region UpdateMetadataInDB
                // Same-type metadata updates use the plain handler, which keeps the DB-side
                // operation. There is no asset item check for metadata.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationUpdateMetadataInDB);

                #endregion

                #region UpdateMetadataInXML
                //UpdateMetadataXML versus...
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationUpdateMetadataInXML);

                // Same pattern as the ID and TC XML-direction rows.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationUndefined);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationUpdateTCInXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationUpdateIDInXML);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationUpdateMetadataInXML);

                // Same recreate-in-XML outcome as the other XML-direction rows.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationAddClipInXML);
                #endregion

                #region RemoveClipInDB
                //RemoveClipDB versus...
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationRemoveClipInDB);
                #endregion

                #region RemoveClipInXML
                // RemoveClipInXML row: against the Undefined column the DB-side removal is
                // returned as is.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined, OperationRemoveClipInXML);

                // Against an XML-side add or update, the result is an AddClipInDB. It is the
                // XML-side operation itself in this first cell, and a newly built one in the
                // update cells, since neither side there carries that type.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB, OperationAddClipInDB);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB, OperationAddClipInDB);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB, OperationAddClipInDB);
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB, OperationAddClipInDB);

                // A removal on both sides cancels out: the pair counts as handled with no result.
                m_MatrixOperation.AddOperation(CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML, CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB, OperationUndefined);
                #endregion
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);            
            }
        }

        /// <summary>
        /// Reconciles one media item's operations and returns one OperationResume per asset item
        /// Guid, or a single entry for a global WriteXML. It returns true when every step ran. On
        /// an exception it returns false, and _resumeList keeps the entries added so far. Either
        /// dictionary may be null. In any managing mode other than Edit, status changes are made
        /// only on the in-memory objects.
        /// </summary>
        public bool Solve(MediaItem _mediaItem,
                        Dictionary<Guid, List<MediaItemHistory>> _opsInDB,
                        Dictionary<Guid, List<MediaItemHistory>> _opsInXML,
                        CIPRemoteConstants.NearlineManagingMode _managingMode,
                        out List<OperationResume> _resumeList)
        {
            bool isSuccessful = false;
            // Assigned before the try, so the out parameter is set even if the list allocation
            // throws.
            _resumeList = null;

            OperationResume op;
            bool opWriteXMLGlobalFound = false;
            try
            {
                _resumeList = new List<OperationResume>();
                CLog.Log.AddLog(m_LogType, "--- Begin Solve ---");

                #region Détection d'une opération Globale (paquet de file)

                // Global WriteXML detection searches only the DB dictionary. The first WriteXML
                // whose own AssetItemGuid is empty, under any key, becomes the only resume entry
                // and skips the per-asset reconciliation entirely.
                if (_opsInDB != null && _opsInDB.Count > 0)
                {
                    foreach (Guid guid in _opsInDB.Keys)
                    {
                        foreach (MediaItemHistory globalOp in _opsInDB[guid])
                        {
                            if (globalOp.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML &&
                                globalOp.AssetItemGuid.Value == Guid.Empty)
                            {
                                op = new OperationResume();
                                // SetOperation puts this operation into all three slots. The
                                // entry's AssetItemGuid stays Guid.Empty.
                                SetOperation(op, globalOp);
                                _resumeList.Add(op);
                                opWriteXMLGlobalFound = true;
                                CLog.Log.AddLog(m_LogType, "Found a Global WriteXML operation");
                                // This break leaves only the inner loop; the flag check below ends
                                // the outer one.
                                break;
                            }
                        }
                        if (opWriteXMLGlobalFound)
                        {
                            break;
                        }
                    }
                }
                #endregion

                if (opWriteXMLGlobalFound == false)
                {
                    // Union of the asset item Guids from both sides, DB keys first, without
                    // duplicates. The Guid.Empty key is left out because its entries are treated
                    // separately, such as the ReadXML operations handled further down.
                    List<Guid> guidList = new List<Guid>();

                    if (_opsInDB != null)
                    {
                        foreach (Guid guid in _opsInDB.Keys)
                        {
                            if (guid != Guid.Empty)
                            {
                                guidList.Add(guid);
                            }
                        }
                    }

                    if (_opsInXML != null)
                    {
                        foreach (Guid guid in _opsInXML.Keys)
                        {
                            if (guid != Guid.Empty)
                            {
                                // Keeps a Guid present on both sides only once, so it gets a
                                // single resume.
                                if (!guidList.Contains(guid))
                                {
                                    guidList.Add(guid);
                                }
                            }
                        }
                    }

                    foreach (Guid guid in guidList)
                    {
                        // A Guid may be present on one side only. The missing side then gives an
                        // empty list, and CompareOperation uses a placeholder for it.
                        bool hasObjectDB = (_opsInDB != null && _opsInDB.ContainsKey(guid));
                        bool hasObjectXML = (_opsInXML != null && _opsInXML.ContainsKey(guid));
                        CLog.Log.AddLog(m_LogType, string.Format("Treating guid: {0} (in XML:{1} in DB:{2}", guid, hasObjectXML, hasObjectDB));


                        // One resume per Guid collects the results of all three passes below.
                        // Later passes can overwrite slots filled by earlier ones, subject to
                        // SetOperation's priorities.
                        op = new OperationResume();
                        op.AssetItemGuid = guid;

                        List<MediaItemHistory> listDB = new List<MediaItemHistory>();
                        List<MediaItemHistory> listXML = new List<MediaItemHistory>();


                        #region Generate list of the 2 lists for AddClip/UpdateTC/UPdateID/UpdateMetadata

                        if (hasObjectDB)
                        {
                            foreach (MediaItemHistory op2 in _opsInDB[guid])
                            {
                                // ID pass: keeps adds, removes, ID updates and WriteXML from the
                                // DB side. Adds and removes also enter the TC and metadata passes,
                                // so they are compared up to three times, and each accepted result
                                // rewrites all three slots.
                                if (op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML)

                                {
                                    listDB.Add(op2);
                                }

                            }
                        }

                        if (hasObjectXML)
                        {
                            foreach (MediaItemHistory op2 in _opsInXML[guid])
                            {
                                // The XML side uses the same filter as the DB side in this pass.
                                if (op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML)
                                {
                                    listXML.Add(op2);
                                }
                            }
                        }

                        // Pairs are compared in list order, so when several results compete for a
                        // slot, the last one SetOperation accepts wins.
                        CompareOperation(_mediaItem, listDB, listXML, ref op);
                        #endregion 

                        #region Generate list of the 2 lists for AddClip/UpdateTC

                        // TC pass: new lists, so ID updates from the previous pass are not
                        // compared again here.
                        listDB = new List<MediaItemHistory>();
                        listXML = new List<MediaItemHistory>();

                        if (hasObjectDB)
                        {
                            foreach (MediaItemHistory op2 in _opsInDB[guid])
                            {
                                // Unlike the ID pass, the DB-side filter here does not keep
                                // WriteXML, while the XML-side filter below does.
                                if (op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML)
                                {
                                    listDB.Add(op2);
                                }

                            }
                        }

                        if (hasObjectXML)
                        {
                            foreach (MediaItemHistory op2 in _opsInXML[guid])
                            {
                                if (op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML)
                                {
                                    listXML.Add(op2);
                                }
                            }
                        }

                        // TC results go through SetOperation's TC slot rules. A growing
                        // UpdateTCInDB result also sets NeedBreakAsset.
                        CompareOperation(_mediaItem, listDB, listXML, ref op);
                        #endregion 

                        #region Generate list of the 2 lists for AddClip/UpdateMetadataInDB

                        // Metadata pass: the same structure as the TC pass, using the metadata
                        // update types.
                        listDB = new List<MediaItemHistory>();
                        listXML = new List<MediaItemHistory>();

                        if (hasObjectDB)
                        {
                            foreach (MediaItemHistory op2 in _opsInDB[guid])
                            {
                                if (op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML)
                                {
                                    listDB.Add(op2);
                                }

                            }
                        }

                        if (hasObjectXML)
                        {
                            foreach (MediaItemHistory op2 in _opsInXML[guid])
                            {
                                if (op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB ||
                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML ||

                                    op2.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML)
                                {
                                    listXML.Add(op2);
                                }
                            }
                        }
                        CompareOperation(_mediaItem, listDB, listXML, ref op);
                        #endregion

                        // Added after all three passes, so each entry in the list is complete for
                        // its Guid.
                        _resumeList.Add(op);
                    }
                }

                #region Treat global operation

                #region Search if there are Conflict operation, to set them later to ValidateChanges


                // Conflict check: looks for the "from Conflict" marker that the XTHi handlers put
                // into Username.Value on operations they build. When any chosen operation's
                // Username compares equal to it, the ReadXML operations below are flagged as
                // conflicting.
                bool hasConflictOperation = false;
                foreach (OperationResume res in _resumeList)
                {
                    if (res.OperationObjForID != null || res.OperationObjForTC != null || res.OperationObjForMetadata != null)
                    {
                        if ((res.OperationObjForID != null && res.OperationObjForID.Username == "from Conflict") ||
                            (res.OperationObjForTC != null && res.OperationObjForTC.Username == "from Conflict") ||
                            (res.OperationObjForMetadata != null && res.OperationObjForMetadata.Username == "from Conflict"))
                        {
                            hasConflictOperation = true;
                            break;
                        }
                    }
                }
                #endregion

                MediaItemHistory mih = null;
                // ReadXML operations stored under the Guid.Empty key on the DB side are validated
                // whatever the per-asset outcome. They are the only entries of that key handled
                // here; any other type under it reaches the rejection step if still Received.
                if (_opsInDB != null && _opsInDB.ContainsKey(Guid.Empty))
                {
                    for (int nb = 0; nb < _opsInDB[Guid.Empty].Count; nb++)
                    {
                        mih = _opsInDB[Guid.Empty][nb];
                        if (mih.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationReadXML)
                        {
                            // The status is set before the Edit check, so in other modes the
                            // change stays on the object only.
                            mih.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges;
                            if (hasConflictOperation)
                            {
                                mih.Conflict.Value = true;
                            }

                            if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                            {
                                CLog.Log.AddLog(m_LogType, "Updating ReadXML operation to Validated");
                                // A null ID means the row does not exist yet, so it is inserted;
                                // otherwise SaveIntoDB writes it. The XML-side block below follows
                                // the same rule.
                                if (mih.ID.IsNull)
                                {
                                    mih.InsertInDB(true);
                                }
                                else
                                {
                                    mih.SaveIntoDB(true);
                                }
                            }
                        }
                    }
                }

                // Same handling for ReadXML entries that came from the XML side.
                if (_opsInXML != null && _opsInXML.ContainsKey(Guid.Empty))
                {
                    for (int nb = 0; nb < _opsInXML[Guid.Empty].Count; nb++)
                    {
                        mih = _opsInXML[Guid.Empty][nb];
                        if (mih.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationReadXML)
                        {
                            mih.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges;
                            if (hasConflictOperation)
                            {
                                mih.Conflict.Value = true;
                            }

                            if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                            {
                                CLog.Log.AddLog(m_LogType, "Updating ReadXML operation to Validated");
                                if (mih.ID.IsNull)
                                {
                                    mih.InsertInDB(true);
                                }
                                else
                                {
                                    mih.SaveIntoDB(true);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Update operation db in ValidatedChanged

                // Validation step. It must run before the rejection step, because the chosen
                // operations are often still in Received status and would otherwise be rejected
                // with the rest.
                foreach (OperationResume rop in _resumeList)
                {
                    CLog.Log.AddLog(m_LogType, string.Format("Resume OpID:{0} OpTC:{1} OpMetadata:{2}", rop.OperationForID, rop.OperationForTC, rop.OperationForMetadata));
                    CLog.Log.AddLog(m_LogType, string.Format("Resume OpIDobj:{0} OpTCobj:{1} OpMetadataobj:{2}",
                        rop.OperationObjForID != null ? rop.OperationObjForID.Operation.Value.ToString() : "null",
                        rop.OperationObjForTC != null ? rop.OperationObjForTC.Operation.Value.ToString() : "null",
                        rop.OperationObjForMetadata != null ? rop.OperationObjForMetadata.Operation.Value.ToString() : "null"));

                    if (rop.OperationObjForID != null || rop.OperationObjForTC != null || rop.OperationObjForMetadata != null)
                    {

                        // Operations built by the handlers also start in Received status with a
                        // null ID, so in Edit mode this step is what inserts them into the
                        // database.
                        if (rop.OperationObjForID != null && rop.OperationObjForID.Status.Value != CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("Updating operation ID to Validated Guid:{0} Type:{1}", rop.AssetItemGuid, rop.OperationForID));
                            rop.OperationObjForID.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges;
                            if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                            {
                                if (rop.OperationObjForID.ID.IsNull)
                                {
                                    rop.OperationObjForID.InsertInDB(true);
                                }
                                else
                                {
                                    rop.OperationObjForID.UpdateInDB(true);
                                }
                            }
                        }
                        // When one object fills several slots, as adds, removes and WriteXML do,
                        // the first slot has already set its status to ValidateChanges. These
                        // later checks therefore skip it, and it is saved only once.
                        if (rop.OperationObjForTC != null && rop.OperationObjForTC.Status.Value != CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("Updating operation TC to Validated Guid:{0} Type:{1}", rop.AssetItemGuid, rop.OperationForTC));
                            rop.OperationObjForTC.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges;
                            if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                            {
                                if (rop.OperationObjForTC.ID.IsNull)
                                {
                                    rop.OperationObjForTC.InsertInDB(true);
                                }
                                else
                                {
                                    rop.OperationObjForTC.UpdateInDB(true);
                                }
                            }
                        }
                        // Same rule for the metadata slot.
                        if (rop.OperationObjForMetadata != null && rop.OperationObjForMetadata.Status.Value != CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("Updating operation Metadata to Validated Guid:{0} Type:{1}", rop.AssetItemGuid, rop.OperationForMetadata));
                            rop.OperationObjForMetadata.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusValidateChanges;
                            if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                            {
                                if (rop.OperationObjForMetadata.ID.IsNull)
                                {
                                    rop.OperationObjForMetadata.InsertInDB(true);
                                }
                                else
                                {
                                    rop.OperationObjForMetadata.UpdateInDB(true);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region Reject operations still in received status

                // Rejection step: every operation in either dictionary still in Received status,
                // under any Guid including Guid.Empty, is rejected. Handler-built operations that
                // were not chosen are in neither dictionary and are simply dropped.
                if (_opsInDB != null)
                {
                    foreach (Guid guid in _opsInDB.Keys)
                    {
                        foreach (MediaItemHistory mihh in _opsInDB[guid])
                        {
                            if (mihh.Status.Value == CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived)
                            {
                                CLog.Log.AddLog(m_LogType, string.Format("Updating operation to Rejected Guid:{0} Type:{1}", guid, mihh.Operation.Value));
                                mihh.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusRejected;
                                if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                                {
                                    if (mihh.ID.IsNull)
                                    {
                                        mihh.InsertInDB(true);
                                    }
                                    else
                                    {
                                        mihh.UpdateInDB(true);
                                    }
                                }
                            }
                        }
                    }
                }

                // Same rejection for the XML side.
                if (_opsInXML != null)
                {
                    foreach (Guid guid in _opsInXML.Keys)
                    {
                        foreach (MediaItemHistory mihh in _opsInXML[guid])
                        {
                            if (mihh.Status.Value == CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived)
                            {
                                CLog.Log.AddLog(m_LogType, string.Format("Updating operation to Rejected Guid:{0} Type:{1}", guid, mihh.Operation.Value));
                                mihh.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusRejected;
                                if (_managingMode == CIPRemoteConstants.NearlineManagingMode.Edit)
                                {
                                    if (mihh.ID.IsNull)
                                    {
                                        mihh.InsertInDB(true);
                                    }
                                    else
                                    {
                                        mihh.UpdateInDB(true);
                                    }
                                }
                            }
                        }
                    }
                }

                #endregion

                CLog.Log.AddLog(m_LogType, "--- End Solve ---");

                // Reached only when no exception interrupted the steps above.
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }
        /// <summary>
        /// Runs every DB/XML pair of one pass through the matrix and merges each accepted result
        /// into _resume. With both lists non-empty it takes the full cross product, so 2 DB entries
        /// and 3 XML entries give 6 Execute calls, DB entry outermost. With one side empty, each
        /// entry is paired with a new, empty MediaItemHistory on the other side. With both empty
        /// nothing happens. It returns false only when an exception escapes, and Solve does not
        /// check the value.
        /// </summary>
        bool CompareOperation(MediaItem _mediaItem, List<MediaItemHistory> _subOperationListDB, List<MediaItemHistory> _subOperationListXML, ref OperationResume _resume)
        {
            bool isSuccessful = true;

            try
            {
                if (_subOperationListDB != null && _subOperationListDB.Count > 0 && _subOperationListXML != null && _subOperationListXML.Count > 0)
                {

                    foreach (MediaItemHistory opDB in _subOperationListDB)
                    {
                        foreach (MediaItemHistory opXML in _subOperationListXML)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("Treating opDB:{0} (growing:{2}) against opXML:{1} (growing:{3}) ", opDB.Operation.Value, opXML.Operation.Value, opDB.WasGrowing.Value, opXML.WasGrowing.Value));
                            // Example: a DB entry UpdateIDInXML against an XML entry UpdateIDInDB
                            // selects the OperationUpdateIDInXML handler. That handler returns the
                            // DB entry because its type matches first, and SetOperation then puts
                            // it into the ID slot.
                            MediaItemOperationArgument arg = new MediaItemOperationArgument(opDB, opXML, _resume.AssetItemGuid, _mediaItem);
                            bool executeResult = m_MatrixOperation.Execute(ref arg);

                            if (executeResult)
                            {
                                CLog.Log.AddLog(m_LogType, string.Format("Resulting operation:{0}", arg.ResultingOperation != null ? arg.ResultingOperation.Operation.Value.ToString() : "null"));
                                // A handler that reports success may still leave
                                // ResultingOperation null; SetOperation then only logs.
                                SetOperation(_resume, arg.ResultingOperation);
                            }
                            else
                            {
                                // Unregistered pairs and handlers returning false both end up
                                // here. One example is an XTHi handler whose asset item lookup did
                                // not return exactly one row.
                                CLog.Log.AddLog(m_LogType, "This case is not handled");
                            }
                        }
                    }

                }
                else if (_subOperationListDB != null && _subOperationListDB.Count > 0)
                {
                    foreach (MediaItemHistory opDB in _subOperationListDB)
                    {
                        CLog.Log.AddLog(m_LogType, string.Format("Treating opDB:{0} (growing:{1}) against null", opDB.Operation.Value, opDB.WasGrowing.Value));
                        // The new, empty MediaItemHistory stands for the missing XML side, and
                        // whatever type it reports picks the matrix column.
                        MediaItemOperationArgument arg = new MediaItemOperationArgument(opDB, new MediaItemHistory(), _resume.AssetItemGuid, _mediaItem);
                        bool executeResult = m_MatrixOperation.Execute(ref arg);

                        if (executeResult)
                        {
                            CLog.Log.AddLog(m_LogType, string.Format("Resulting operation:{0}", arg.ResultingOperation != null ? arg.ResultingOperation.Operation.Value.ToString() : "null"));
                            SetOperation(_resume, arg.ResultingOperation);
                        }
                        else
                        {
                            CLog.Log.AddLog(m_LogType, "This case is not handled");
                        }
                    }
                }
                else if (_subOperationListXML != null && _subOperationListXML.Count > 0)
                {

                    foreach (MediaItemHistory opXML in _subOperationListXML)
                    {
                        CLog.Log.AddLog(m_LogType, string.Format("Treating null against opXML:{0} (growing:{1})", opXML.Operation.Value, opXML.WasGrowing.Value));
                        // Mirror case for XML-only entries. Here a null result is skipped before
                        // SetOperation, so nothing is logged for it.
                        MediaItemOperationArgument arg = new MediaItemOperationArgument(new MediaItemHistory(), opXML, _resume.AssetItemGuid, _mediaItem);
                        bool executeResult = m_MatrixOperation.Execute(ref arg);

                        if (executeResult)
                        {
                            if (arg.ResultingOperation != null)
                            {
                                CLog.Log.AddLog(m_LogType, string.Format("Resulting operation:{0}", arg.ResultingOperation != null ? arg.ResultingOperation.Operation.Value.ToString() : "null"));
                                SetOperation(_resume, arg.ResultingOperation);
                            }
                        }
                        else
                        {
                            CLog.Log.AddLog(m_LogType, "This case is not handled");
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                isSuccessful = false;

                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }
        /// <summary>
        /// Sets _status on the first entry of _operationList whose type is among _ops and writes it
        /// with UpdateInDB(false), then stops, so later matches keep their status. A null or empty
        /// _ops changes nothing; a null list throws inside the try and is logged.
        /// </summary>
        bool SetOperationStatus(List<MediaItemHistory> _operationList,
            CIPRemoteConstants.XmlUpdateOperationStatus _status,
            params CIPRemoteConstants.XmlUpdateOperationType[] _ops)
        {
            bool isSuccessful = false;

            try
            {
                if (_ops != null && _ops.Length > 0)
                {
                    foreach (MediaItemHistory mih in _operationList)
                    {
                        if (_ops.Contains(mih.Operation.Value))
                        {
                            mih.Status.Value = _status;
                            mih.UpdateInDB(false);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }
        /// <summary>
        /// Merges one picked operation into a resume using per-slot priorities. Adds, removes and
        /// WriteXML overwrite all three slots unconditionally, so among them the last one applied
        /// wins. A DB-direction update replaces its slot only when the slot holds neither an add, a
        /// remove, nor the XML-direction update of the same kind. An XML-direction update is
        /// blocked only by an add or a remove. Returns true for any non-null operation with a type
        /// set, even when the slot rules change nothing.
        /// </summary>
        bool SetOperation(OperationResume _resume, MediaItemHistory _newOperation)
        {
            bool isSuccessful = false;

            try
            {
                if (_newOperation != null && !_newOperation.Operation.IsNull)
                {
                    // Only ever raises the flag; a later operation cannot clear it.
                    if(_newOperation.AssetItemGuidIsNew.Value)
                    {
                        _resume.AssetItemGuidIsNew = true;
                    }
                    // The identifiers are copied before the switch, so they are taken over even
                    // from an operation the slot rules below refuse. An empty string never erases
                    // an earlier value.
                    if (!string.IsNullOrEmpty(_newOperation.AssetItemVarID))
                    {
                        _resume.AssetItemVarID = _newOperation.AssetItemVarID;
                    }
                    if (!string.IsNullOrEmpty(_newOperation.AssetItemUmID))
                    {
                        _resume.AssetItemUmID = _newOperation.AssetItemUmID;
                    }

                    switch (_newOperation.Operation.Value)
                    {
                        // Example: a resume holding UpdateIDInXML in its ID slot ends up with this
                        // WriteXML object in all three slots after this case.
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML:
                            _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML;
                            _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML;
                            _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML;

                            _resume.OperationObjForID = _newOperation;
                            _resume.OperationObjForTC = _newOperation;
                            _resume.OperationObjForMetadata = _newOperation;

                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB:
                            _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB;
                            _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB;
                            _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB;

                            _resume.OperationObjForID = _newOperation;
                            _resume.OperationObjForTC = _newOperation;
                            _resume.OperationObjForMetadata = _newOperation;

                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML:
                            _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML;
                            _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML;
                            _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML;

                            _resume.OperationObjForID = _newOperation;
                            _resume.OperationObjForTC = _newOperation;
                            _resume.OperationObjForMetadata = _newOperation;
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB:
                            _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB;
                            _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB;
                            _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB;

                            _resume.OperationObjForID = _newOperation;
                            _resume.OperationObjForTC = _newOperation;
                            _resume.OperationObjForMetadata = _newOperation;
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML:
                            _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML;
                            _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML;
                            _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML;

                            _resume.OperationObjForID = _newOperation;
                            _resume.OperationObjForTC = _newOperation;
                            _resume.OperationObjForMetadata = _newOperation;
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB:
                            // Worked order: starting from Undefined, UpdateIDInDB is taken; a
                            // following UpdateIDInXML replaces it; a further UpdateIDInDB is then
                            // refused. A slot holding WriteXML does not block this case.
                            if (_resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB &&
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML &&
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB &&
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML &&
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML)
                            {
                                _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB;

                                _resume.OperationObjForID = _newOperation;
                            }
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML:
                            // Only adds and removes block this case, so an earlier UpdateIDInDB is
                            // replaced.
                            if (_resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB && 
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML &&
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB &&
                                _resume.OperationForID != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML)
                            {
                                _resume.OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML;

                                _resume.OperationObjForID = _newOperation;
                            }
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB:
                            if (_resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML)
                            {
                                _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB;

                                _resume.OperationObjForTC = _newOperation;

                                // A growing DB-direction TC update marks the resume with
                                // NeedBreakAsset. Nothing in this method resets it.
                                if (_newOperation.WasGrowing.Value == true)
                                {
                                    _resume.NeedBreakAsset = true;
                                }
                            }
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML:
                            // The same XML-over-DB rule as for IDs, applied to the TC slot.
                            if (_resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB &&
                                _resume.OperationForTC != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML)
                            {
                                _resume.OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML;

                                _resume.OperationObjForTC = _newOperation;
                            }
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB:
                            // The same rules, applied to the metadata slot.
                            if (_resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML)
                            {
                                _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB;

                                _resume.OperationObjForMetadata = _newOperation;
                            }
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML:
                            if (_resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB &&
                                _resume.OperationForMetadata != CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML)
                            {
                                _resume.OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML;

                                _resume.OperationObjForMetadata = _newOperation;
                            }
                            break;
                        // These types leave the slots unchanged apart from the identifier copies
                        // above, yet they still count as success.
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined:
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationReadXML:
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationOKMessage:
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationErrorMessage:
                            break;
                        case CIPRemoteConstants.XmlUpdateOperationType.OperationMXFRelinking:
                            break;
                        default:
                            break;

                    }
                    isSuccessful = true;
                }

                // Logged even for a null operation, after the slot rules have run.
                CLog.Log.AddLog(m_LogType, string.Format("SetOperation op:{0} --> OpID:{1} OpTC:{2} OpMetadata:{3}",
                    _newOperation != null ? _newOperation.Operation.Value.ToString() : "null",
                    _resume.OperationForID, _resume.OperationForTC, _resume.OperationForMetadata));

            }
            catch (Exception ex)
            {
                isSuccessful = false;
                CLog.Log.AddException(m_LogType, ex);
            }

            return isSuccessful;
        }
        #region OperationDelegates

        /// <summary>
        /// Common shape of the plain handlers below. Take the DB-side operation when its type is
        /// the target, otherwise the XML-side one, otherwise build a new operation of the target
        /// type in Received status. A built operation gets ModifiedInRevision = XMLRevision - 1
        /// (for example 4 when the media item is at revision 5) and Username "N.A.". The handler
        /// returns false only when an exception is thrown, for example when MediaItem is null in
        /// the build branch.
        /// </summary>
        private bool OperationWriteXML(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    // The new operation is tied to the pair's media item and asset item and has no
                    // ID yet, so Solve inserts it if it is chosen in Edit mode.
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationWriteXML;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type AddClipInDB. It also serves the add and update cells of the RemoveClipInXML
        /// row, where it builds a new AddClipInDB unless the XML side already is one.
        /// </summary>
        private bool OperationAddClipInDB(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInDB;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type AddClipInXML. In the AddClipInXML row it keeps the DB-side operation. In the
        /// other XML-direction rows' RemoveClipInDB column neither side has this type, so it builds
        /// a new one.
        /// </summary>
        private bool OperationAddClipInXML(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type UpdateIDInDB, with the same shape as the other plain handlers.
        /// </summary>
        private bool OperationUpdateIDInDB(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Picks the direction of an ID update from the asset item record. Without an asset item
        /// Guid, or when the lookup does not return exactly one row, it returns false and the pair
        /// is logged as not handled. For an asset item in Destination mode the XML direction is
        /// chosen, unless the XML-side update says its new IDs equal the hi-res clip's and the
        /// asset has no valid hi-res clip. Any other mode always keeps the DB direction.
        /// </summary>
        private bool OperationUpdateIDInDBWithTestForXTHi(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            AssetItem assetItem = null;
            bool foundAssetItem = false;
            bool newIDAreTheSameAsHiResClip = false;
            try
            {
                if (_arg.AssetItemGuid != Guid.Empty)
                {
                    assetItem = new AssetItem();
                    assetItem.Guid.Value = _arg.AssetItemGuid;
                    // The probe carries only the Guid. Anything other than exactly one returned
                    // row counts as not found.
                    List<AssetItem> assetItemList = assetItem.SelectFromDB<AssetItem>(false);
                    if (assetItemList != null && assetItemList.Count == 1)
                    {
                        assetItem = assetItemList[0];
                        foundAssetItem = true;
                    }
                    else
                    {
                        assetItem = null;
                    }
                }

                if (foundAssetItem)
                {
                    if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                    {
                        // The flag is read only from an XML-side UpdateIDInDB; the DB-side
                        // operation never sets it.
                        newIDAreTheSameAsHiResClip |= _arg.OperationInXML.NewIDAreTheSameAsHiResClip.Value;
                    }

                    if (assetItem.Mode.Value == CIPRemoteConstants.Mode.Destination)
                    {

                        // The hi-res clip query runs only when the flag is true, because of
                        // short-circuit evaluation. Examples: flag false gives the XML direction
                        // without a query; flag true with a valid hi-res clip also gives it; flag
                        // true without one falls to the DB direction below.
                        if (newIDAreTheSameAsHiResClip == false || Asset.DoesMyAssetContainsValidHiResClip(assetItem.AssetID.Value) == true)
                        {
                            if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML)
                            {
                                // using OperationInDB
                                _arg.ResultingOperation = _arg.OperationInDB;
                            }
                            else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML)
                            {
                                // using OperationInXML
                                _arg.ResultingOperation = _arg.OperationInXML;
                            }
                            else
                            {
                                // I ll create a new operation (generated by CI)

                                MediaItemHistory op = new MediaItemHistory();
                                // A conflict-built operation uses the current XMLRevision, not
                                // XMLRevision - 1, and carries the "from Conflict" marker that
                                // Solve searches for. Example: the cell [Undefined, UpdateIDInDB]
                                // for a Destination asset item with the flag false has no
                                // XML-direction operation on either side, so this branch runs.
                                op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                                op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML;
                                op.AssetItemGuid.Value = _arg.AssetItemGuid;
                                op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                                op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value;
                                op.Username.Value = "from Conflict";
                                _arg.ResultingOperation = op;
                            }
                        }
                        else
                        {
                            if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                            {
                                // using OperationInDB
                                _arg.ResultingOperation = _arg.OperationInDB;
                            }
                            else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                            {
                                // using OperationInXML
                                _arg.ResultingOperation = _arg.OperationInXML;
                            }
                            else
                            {
                                // I ll create a new operation (generated by CI)

                                MediaItemHistory op = new MediaItemHistory();
                                op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                                op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB;
                                op.AssetItemGuid.Value = _arg.AssetItemGuid;
                                op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                                op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                                op.Username.Value = "N.A.";

                                _arg.ResultingOperation = op;
                            }
                        }
                    }
                    else
                    {
                        // Asset items not in Destination mode keep the DB direction
                        // unconditionally.
                        if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                        {
                            // using OperationInDB
                            _arg.ResultingOperation = _arg.OperationInDB;
                        }
                        else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB)
                        {
                            // using OperationInXML
                            _arg.ResultingOperation = _arg.OperationInXML;
                        }
                        else
                        {
                            // I ll create a new operation (generated by CI)

                            MediaItemHistory op = new MediaItemHistory();
                            op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                            op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInDB;
                            op.AssetItemGuid.Value = _arg.AssetItemGuid;
                            op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                            op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                            op.Username.Value = "N.A.";

                            _arg.ResultingOperation = op;
                        }
                    }
                
                    // Success is reported only when the asset item was found, whichever direction
                    // was chosen.
                    isSuccessful = true;
                }
                else
                {
                    isSuccessful = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccessful = false;
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type UpdateIDInXML. In the UpdateIDInXML row it returns the DB-side operation. In
        /// the TC and metadata XML-direction rows neither side has this type, so it builds a new
        /// one.
        /// </summary>
        private bool OperationUpdateIDInXML(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type UpdateTCInDB, with the same shape as the plain handlers.
        /// </summary>
        private bool OperationUpdateTCInDB(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Picks the direction of a TC update. A DB-direction TC update marked as growing is taken
        /// at once, DB side first, with no asset item lookup. Otherwise the asset item must be
        /// found by Guid, as in the ID variant, or the handler returns false. The XML direction is
        /// then chosen only when the asset has a valid hi-res clip and the XML-side update does not
        /// say its new TCs equal the clip's. Unlike the ID variant, the asset item's Mode is not
        /// consulted.
        /// </summary>
        private bool OperationUpdateTCInDBWithTestForXTHi(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            bool foundAssetItem = false;
            bool hiResClipFound = false;
            bool newTCAreTheSameAsHiResClip = false;
            AssetItem assetItem = null;
            try
            {
                // Example: a DB-side UpdateTCInDB with WasGrowing true is returned here, and
                // SetOperation then raises NeedBreakAsset.
                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB &&
                    _arg.OperationInDB.WasGrowing.Value == true)
                {
                    _arg.ResultingOperation = _arg.OperationInDB;
                    isSuccessful = true;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB &&
                    _arg.OperationInXML.WasGrowing.Value == true)
                {
                    _arg.ResultingOperation = _arg.OperationInXML;
                    isSuccessful = true;
                }
                else
                {
                    // As in the ID variant, the flag comes only from an XML-side UpdateTCInDB.
                    if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB)
                    {
                        newTCAreTheSameAsHiResClip |= _arg.OperationInXML.NewTCAreTheSameAsHiResClip.Value;
                    }
                    if (_arg.AssetItemGuid != Guid.Empty)
                    {
                        assetItem = new AssetItem();
                        assetItem.Guid.Value = _arg.AssetItemGuid;
                        List<AssetItem> assetItemList = assetItem.SelectFromDB<AssetItem>(false);
                        // Same exactly-one-row rule as in the ID variant.
                        if (assetItemList != null && assetItemList.Count == 1)
                        {
                            assetItem = assetItemList[0];
                            foundAssetItem = true;
                        }
                        else
                        {
                            assetItem = null;
                        }
                    }

                    if (foundAssetItem)
                    {
                        // Here the hi-res query always runs once the asset item is found.
                        // Examples: clip present and flag false gives the XML direction; clip
                        // present and flag true, or no clip, gives the DB direction.
                        hiResClipFound = Asset.DoesMyAssetContainsValidHiResClip(assetItem.AssetID.Value);
                        if (hiResClipFound && !newTCAreTheSameAsHiResClip)
                        {
                            if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML)
                            {
                                // using OperationInDB
                                _arg.ResultingOperation = _arg.OperationInDB;
                            }
                            else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML)
                            {
                                // using OperationInXML
                                _arg.ResultingOperation = _arg.OperationInXML;
                            }
                            else
                            {
                                // I ll create a new operation (generated by CI)

                                MediaItemHistory op = new MediaItemHistory();
                                // Built like the ID variant's conflict operation, with the current
                                // XMLRevision and the "from Conflict" marker.
                                op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                                op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML;
                                op.AssetItemGuid.Value = _arg.AssetItemGuid;
                                op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                                op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value;
                                op.Username.Value = "from Conflict";
                                _arg.ResultingOperation = op;
                            }
                        }
                        else
                        {
                            if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB)
                            {
                                // using OperationInDB
                                _arg.ResultingOperation = _arg.OperationInDB;
                            }
                            else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB)
                            {
                                // using OperationInXML
                                _arg.ResultingOperation = _arg.OperationInXML;
                            }
                            else
                            {
                                // I ll create a new operation (generated by CI)

                                MediaItemHistory op = new MediaItemHistory();
                                op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                                op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInDB;
                                op.AssetItemGuid.Value = _arg.AssetItemGuid;
                                op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                                op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                                op.Username.Value = "N.A.";

                                _arg.ResultingOperation = op;
                            }
                        }
                        // Success is reported whichever direction was chosen, as long as the asset
                        // item was found.
                        isSuccessful = true;
                    }
                    else
                    {
                        isSuccessful = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
                isSuccessful = false;
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type UpdateTCInXML. It serves the TC column of each XML-direction row and the
        /// Undefined column of its own row.
        /// </summary>
        private bool OperationUpdateTCInXML(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type UpdateMetadataInDB. It is used for the Undefined row and for the same-type
        /// DB/XML pair, with no asset item check.
        /// </summary>
        private bool OperationUpdateMetadataInDB(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInDB;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type UpdateMetadataInXML. It serves the metadata column of each XML-direction row
        /// and the Undefined column of its own row.
        /// </summary>
        private bool OperationUpdateMetadataInXML(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Resolves a DB-direction clip removal and treats removals of a master separately. A
        /// non-master RemoveClipInDB is taken as is, DB side first. A master removal is not
        /// returned: the handler keeps an XML-direction add or update found on either side, or else
        /// builds an AddClipInXML so the clip is recreated on the XML side. When neither side is a
        /// RemoveClipInDB, a new one is built.
        /// </summary>
        private bool OperationRemoveClipInDB(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {
                // IsMaster decides between taking the removal and the recreate path; the first two
                // branches only accept non-master removals.
                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB && _arg.OperationInDB.IsMaster == false)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB && _arg.OperationInXML.IsMaster == false)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else if ((_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB && _arg.OperationInDB.IsMaster == true) ||
                    (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB && _arg.OperationInXML.IsMaster == true))
                {
                    // Example: both sides RemoveClipInDB with IsMaster true, as in the diagonal
                    // cell, match none of these types and lead to the built AddClipInXML.
                    if ( _arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||
                        _arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML ||
                        _arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML ||
                        _arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML)
                    {
                        _arg.ResultingOperation = _arg.OperationInDB;
                    }
                    else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML ||
                        _arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateIDInXML ||
                        _arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateTCInXML ||
                        _arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationUpdateMetadataInXML)
                    {
                        _arg.ResultingOperation = _arg.OperationInXML;
                    }
                    else
                    {
                        MediaItemHistory op = new MediaItemHistory();
                        op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                        op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationAddClipInXML;
                        op.AssetItemGuid.Value = _arg.AssetItemGuid;
                        op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                        op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                        // Username carries an explanatory text here instead of "N.A.". It is not
                        // the conflict marker, so it does not flag the ReadXML operations.
                        op.Username.Value = "MasterAssetItem deleted in XML will be recreated";

                        _arg.ResultingOperation = op;

                    }
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInDB;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Target type RemoveClipInXML. It is registered only for the Undefined column of the
        /// RemoveClipInXML row, where the DB-side operation is returned.
        /// </summary>
        private bool OperationRemoveClipInXML(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {


                if (_arg.OperationInDB.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML)
                {
                    // using OperationInDB
                    _arg.ResultingOperation = _arg.OperationInDB;
                }
                else if (_arg.OperationInXML.Operation.Value == CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML)
                {
                    // using OperationInXML
                    _arg.ResultingOperation = _arg.OperationInXML;
                }
                else
                {
                    // I ll create a new operation (generated by CI)

                    MediaItemHistory op = new MediaItemHistory();
                    op.MediaItemID.Value = _arg.MediaItem.ID.Value;
                    op.Operation.Value = CIPRemoteConstants.XmlUpdateOperationType.OperationRemoveClipInXML;
                    op.AssetItemGuid.Value = _arg.AssetItemGuid;
                    op.Status.Value = CIPRemoteConstants.XmlUpdateOperationStatus.OperationStatusReceived;
                    op.ModifiedInRevision.Value = _arg.MediaItem.XMLRevision.Value - 1;
                    op.Username.Value = "N.A.";

                    _arg.ResultingOperation = op;
                }
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }

        /// <summary>
        /// Handles a pair by choosing nothing. It reports success with a null result, so
        /// CompareOperation does not log the pair as unhandled and SetOperation leaves the resume
        /// as it was.
        /// </summary>
        private bool OperationUndefined(ref MediaItemOperationArgument _arg)
        {
            bool isSuccessful = false;

            try
            {
                _arg.ResultingOperation = null;
                isSuccessful = true;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            return isSuccessful;
        }


        #endregion

        #endregion

        #region public class OperationResume

        /// <summary>
        /// Reconciliation outcome for one asset item. For each of the ID, TC and metadata aspects
        /// it records the chosen operation type and the MediaItemHistory object that carries it,
        /// plus identifiers and flags gathered by SetOperation. Solve returns one per asset item
        /// Guid, or a single one for a global WriteXML.
        /// </summary>
        public class OperationResume
        {
            #region Attributs
            /// <summary>
            /// A single shared instance in the default state produced by the constructor.
            /// </summary>
            public static readonly OperationResume EmptyResume = new OperationResume();

            /// <summary>
            /// Guid.Empty for the global WriteXML entry; otherwise the asset item Guid the entry
            /// was built for.
            /// </summary>
            Guid m_AssetItemGuid;
            /// <summary>
            /// Raised by SetOperation when any accepted operation reports a new asset item Guid,
            /// and never lowered afterwards.
            /// </summary>
            bool m_AssetItemGuidIsNew;
            /// <summary>
            /// Left null by the constructor. SetOperation only overwrites it, and the UmID below,
            /// with non-empty strings.
            /// </summary>
            string m_AssetItemVarID;
            string m_AssetItemUmID;
            /// <summary>
            /// Type chosen for each aspect, OperationUndefined until SetOperation accepts something
            /// for that slot.
            /// </summary>
            CIPRemoteConstants.XmlUpdateOperationType m_OperationForID;
            CIPRemoteConstants.XmlUpdateOperationType m_OperationForTC;
            CIPRemoteConstants.XmlUpdateOperationType m_OperationForMetadata;

            /// <summary>
            /// Operation objects behind the three types. Several slots may reference the same
            /// object, and Solve changes these objects' status in place.
            /// </summary>
            MediaItemHistory m_OperationObjForID;
            MediaItemHistory m_OperationObjForTC;
            MediaItemHistory m_OperationObjForMetadata;

            /// <summary>
            /// Raised when a growing DB-direction TC update wins the TC slot.
            /// </summary>
            bool m_NeedBreakAsset;

            #endregion

            #region Properties
            public Guid AssetItemGuid
            {
                get { return m_AssetItemGuid; }
                set { m_AssetItemGuid = value; }
            }
            public bool AssetItemGuidIsNew
            {
                get { return m_AssetItemGuidIsNew; }
                set { m_AssetItemGuidIsNew = value; }
            }
            public string AssetItemVarID
            {
                get { return m_AssetItemVarID; }
                set { m_AssetItemVarID = value; }
            }
            public string AssetItemUmID
            {
                get { return m_AssetItemUmID; }
                set { m_AssetItemUmID = value; }
            }
            public CIPRemoteConstants.XmlUpdateOperationType OperationForID
            {
                get { return m_OperationForID; }
                set { m_OperationForID = value; }
            }
            public CIPRemoteConstants.XmlUpdateOperationType OperationForTC
            {
                get { return m_OperationForTC; }
                set { m_OperationForTC = value; }
            }
            public CIPRemoteConstants.XmlUpdateOperationType OperationForMetadata
            {
                get { return m_OperationForMetadata; }
                set { m_OperationForMetadata = value; }
            }
            public MediaItemHistory OperationObjForID
            {
                get { return m_OperationObjForID; }
                set { m_OperationObjForID = value; }
            }
            public MediaItemHistory OperationObjForTC
            {
                get { return m_OperationObjForTC; }
                set { m_OperationObjForTC = value; }
            }
            public MediaItemHistory OperationObjForMetadata
            {
                get { return m_OperationObjForMetadata; }
                set { m_OperationObjForMetadata = value; }
            }

            public bool NeedBreakAsset
            {
                get { return m_NeedBreakAsset; }
                set { m_NeedBreakAsset = value; }
            }
            #endregion

            #region Ctor
            /// <summary>
            /// Every slot starts as Undefined with no object, which is the state SetOperation's
            /// priority checks compare against.
            /// </summary>
            public OperationResume()
            {
                m_AssetItemGuid = Guid.Empty;
                m_AssetItemGuidIsNew = false;
                m_OperationForID = CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined;
                m_OperationForTC = CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined;
                m_OperationForMetadata = CIPRemoteConstants.XmlUpdateOperationType.OperationUndefined;
                m_OperationObjForID = null;
                m_OperationObjForTC = null;
                m_OperationObjForMetadata = null;
                m_NeedBreakAsset = false;
            }
            #endregion
        }
        #endregion
    }
}
