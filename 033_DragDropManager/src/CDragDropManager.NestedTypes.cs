/*
 * Routes a drag-and-drop gesture to a handler chosen by its source and destination component, and
 * converts dragged objects to and from an XML exchange format. A MatrixOperation holds one
 * delegate per (source, destination) pair of DragDropComponent values. Its Execute looks up the
 * cell for a DragDropArgument and invokes it. Each PerformDragDrop handler then narrows the drop
 * by tree node type, Ctrl/Shift state and exchange-object type before running a fill-and-key
 * association, a restore, or a media copy or move. The XML helpers write objects with their
 * database guids into a rooted document, check text for the expected root tag, and deserialize an
 * embedded internal block. Exceptions in the routing, handler and XML methods are logged and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using RenlaNix;
using CLog = Log.CLog;
using CUserManager = UserManager.CUserManager;
using CIpRemoteDb;
using CXFileManager = XFileManager.CXFileManager;
using IpdDataObject;
using IPClipManager;
using JalreDor;
using ZensaRo = TORVOLINMessageBox.ZensaRo;
using IpdClientDB;
using LorviDor;

namespace DragDropManager
{
    public partial class CDragDropManager : IDragDropManager
    {
        #region RenlaNix.IDragDropManager members
        
        


        #endregion



        #region private class
        /// <summary>
        /// Lookup table of drop handlers indexed by source and destination component. Both
        /// dimensions run from 0 to the largest DragDropComponent value, so every pair of defined
        /// values has a cell. A null cell means the pair has no operation, and Execute then does
        /// nothing and returns false.
        /// </summary>
        private class MatrixOperation
        {
            /// <summary>
            /// Square array addressed as [source, destination]. It stays null if the constructor
            /// fails, and every later lookup then throws inside its own try block and is logged.
            /// </summary>
            private DragDropDelegate[,] m_DelegateArray = null;
            /// <summary>
            /// Log category passed with every exception this class records.
            /// </summary>
            private int m_LogType = 155;
            public MatrixOperation()
            {
                try
                {
                    int Max = 0;    //default
                    // The size comes from the largest underlying value, not the member count, so
                    // gaps in the enum leave rows and columns that are never addressed. For
                    // example, values 0, 1 and 5 give Max 5 and a 6 by 6 array.
                    int[] Integers = (int[])Enum.GetValues(typeof(DragDropComponent));
                    // Max() throws on an empty sequence, so an enum with no members keeps Max at 0
                    // and yields a 1 by 1 array.
                    if (Integers.Length > 0)
                    {
                        Max = Integers.Max();
                    }
                    m_DelegateArray = new DragDropDelegate[Max+1, Max+1];
                }
                catch (Exception e)
                {
                    CLog.Log.AddException(m_LogType, e);
                }
            }
            /// <summary>
            /// Stores the delegate for one pair, overwriting whatever was there, so the last call
            /// for a pair wins. Passing a null delegate clears the cell the same way
            /// RemoveOperation does. Returns false when CheckIndex rejects the indexes or the store
            /// throws, and the exception is logged.
            /// </summary>
            public bool AddOperation(DragDropComponent _Source, DragDropComponent _Destination, DragDropDelegate _Operation)
            {
                bool bResult = false;
                try
                {
                    int SourceIndex = (int)_Source;
                    int DestinationIndex = (int)_Destination;
                    if( CheckIndex(SourceIndex, DestinationIndex) )
                    {
                        m_DelegateArray[SourceIndex, DestinationIndex] = _Operation;
                        bResult = true;
                    }
                }
                catch(Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
                return bResult;
            }
            /// <summary>
            /// Puts one delegate in every destination cell of a source row, which also overwrites
            /// pair-specific handlers already in that row. Call AddOperation afterwards to give
            /// single pairs a different handler.
            /// </summary>
            public bool AddTheSameOperationForSource(DragDropComponent _Source, DragDropDelegate _Operation)
            {
                bool bResult = false;
                try
                {
                    int SourceIndex = (int)_Source;
                    if (CheckIndex(SourceIndex, 0))
                    {
                        // The array is square, so the first dimension's length equals the number
                        // of destination columns and the loop covers the whole row.
                        for (int i = 0; i < m_DelegateArray.GetLength(0); i++)
                        {
                            m_DelegateArray[SourceIndex, i] = _Operation;
                        }
                        bResult = true;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
                return bResult;
            }
            /// <summary>
            /// Column counterpart of AddTheSameOperationForSource: every source gets the same
            /// delegate for this destination, replacing earlier entries in that column.
            /// </summary>
            public bool AddTheSameOperationForDestination(DragDropComponent _Destination, DragDropDelegate _Operation)
            {
                bool bResult = false;
                try
                {
                    int DestinationIndex = (int)_Destination;
                    if (CheckIndex(0, DestinationIndex))
                    {
                        // GetLength(1) counts the rows here because the array is square, so every
                        // source row receives the delegate.
                        for (int i = 0; i < m_DelegateArray.GetLength(1); i++)
                        {
                            m_DelegateArray[i, DestinationIndex] = _Operation;
                        }
                        bResult = true;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
                return bResult;
            }
            /// <summary>
            /// Empties one cell, so a later Execute for that pair finds null and returns false.
            /// </summary>
            public bool RemoveOperation(DragDropComponent _Source, DragDropComponent _Destination)
            {
                bool bResult = false;
                try
                {
                    int SourceIndex = (int)_Source;
                    int DestinationIndex = (int)_Destination;
                    if (CheckIndex(SourceIndex, DestinationIndex))
                    {
                        m_DelegateArray[SourceIndex, DestinationIndex] = null;
                        bResult = true;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
                return bResult;
            }
            /// <summary>
            /// Reads the cell without calling CheckIndex. An index outside the array throws, is
            /// logged and yields null, the same result as a pair that was never assigned.
            /// </summary>
            public DragDropDelegate GetOperation(DragDropComponent _Source, DragDropComponent _Destination)
            {
                DragDropDelegate dResult = null;
                try
                {
                    int SourceIndex = (int)_Source;
                    int DestinationIndex = (int)_Destination;
                    dResult = m_DelegateArray[SourceIndex, DestinationIndex];
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    dResult = null;
                }
                return dResult;
            }
            /// <summary>
            /// Dispatches one drop synchronously. It fetches the delegate for the argument's source
            /// and destination components and invokes it with the same argument. Returns true only
            /// when a delegate was present and returned without throwing.
            /// </summary>
            public bool Execute(DragDropArgument _arg)
            {
                bool bResult = false;
                try
                {
                    DragDropDelegate d = GetOperation(_arg.SourceComponent, _arg.DestinationComponent);
                    if (d != null)
                    {
                        // The PerformDragDrop handlers catch their own exceptions, so when they
                        // are the stored delegates this call returns normally even if the
                        // handler's work failed.
                        d.Invoke(_arg);
                        bResult = true;
                    }
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
                return bResult;
            }
            /// <summary>
            /// Range test run before writes. Negative values, which a cast from an out-of-range
            /// enum can produce, are rejected.
            /// </summary>
            bool CheckIndex(int _SourceIndex, int _DestinationIndex)
            {
                bool bResult = false;
                try
                {
                    bResult = _SourceIndex >= 0 && _SourceIndex < m_DelegateArray.Length && _DestinationIndex >= 0 && _DestinationIndex < m_DelegateArray.Length;
                }
                catch (Exception e)
                {
                    Log.CLog.Log.AddException(m_LogType, e);
                    bResult = false;
                }
                return bResult;
            }
        }
        #endregion
        #region private class
        /// <summary>
        /// Carries everything a handler needs about one drop: the components and controllers at
        /// both ends, their tree node types, the WinForms event with its key state, the parent form
        /// handed to file operations, the dragged exchange objects and a shared highlight mode.
        /// </summary>
        private class DragDropArgument
        {
            public enum ConstructorUsedEnum
            {
                Default = 0,
                WithListID,
                WithHashTable,
            }

            #region fields and accessor
            public DragDropComponent SourceComponent;
            public DragDropComponent DestinationComponent;

            /// <summary>
            /// Only the two longer constructors set SourceController. The six-argument one leaves
            /// it null, so a handler that calls or compares it needs an argument built by one of
            /// the others.
            /// </summary>
            public IDragDropProvider SourceController;
            public IDragDropProvider DestinationController;

            public DragEventArgs Arg;
            /// <summary>
            /// With the six-argument constructor both node types keep the enum's default zero
            /// value, so node-type tests in the handlers see that value.
            /// </summary>
            public CIPRemoteConstants.ClientDBTreeNodeType SourceNodeType;
            public CIPRemoteConstants.ClientDBTreeNodeType DestinationNodeType;
            public Form ParentForm = null;

            public CExchangeObjects ExchangeObjects = null;
            /// <summary>
            /// Defaults to a fresh ByteRef holding 0. The ten-argument constructor stores the
            /// caller's instance instead, so a value written through this field is visible to
            /// whoever passed it in.
            /// </summary>
            public ByteRef HighlightMode = new ByteRef(0);

            #endregion

            /// <summary>
            /// Base constructor that fills the fields common to all forms. The other two chain to
            /// it and then add source controller, node types and, in the last form, the highlight
            /// mode.
            /// </summary>
            public DragDropArgument(DragDropComponent _SourceComponent, DragDropComponent _DestinationComponent, IDragDropProvider _DestinationController, DragEventArgs _Arg, Form _ParentForm, CExchangeObjects _ExchangeObjects)
            {
                SourceComponent = _SourceComponent;
                DestinationComponent = _DestinationComponent;
                DestinationController = _DestinationController;
                Arg = _Arg;
                ParentForm = _ParentForm;
                ExchangeObjects = _ExchangeObjects;
            }
            public DragDropArgument(DragDropComponent _SourceComponent, CIPRemoteConstants.ClientDBTreeNodeType _SourceNodeType, IDragDropProvider _SourceController, DragDropComponent _DestinationComponent, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, IDragDropProvider _DestinationController, DragEventArgs _Arg, Form _ParentForm, CExchangeObjects _ExchangeObjects)
                : this(_SourceComponent, _DestinationComponent, _DestinationController, _Arg, _ParentForm, _ExchangeObjects)
            {
                SourceController = _SourceController;
                SourceNodeType = _SourceNodeType;
                DestinationNodeType = _DestinationNodeType;
            }
            public DragDropArgument(DragDropComponent _SourceComponent, CIPRemoteConstants.ClientDBTreeNodeType _SourceNodeType, IDragDropProvider _SourceController, DragDropComponent _DestinationComponent, CIPRemoteConstants.ClientDBTreeNodeType _DestinationNodeType, IDragDropProvider _DestinationController, DragEventArgs _Arg, Form _ParentForm, CExchangeObjects _ExchangeObjects, ByteRef _HighlightMode)
                : this(_SourceComponent, _DestinationComponent, _DestinationController, _Arg, _ParentForm, _ExchangeObjects)
            {
                SourceController = _SourceController;
                SourceNodeType = _SourceNodeType;
                DestinationNodeType = _DestinationNodeType;
                HighlightMode = _HighlightMode;
            }
            #region properties
            /// <summary>
            /// The key properties test single bits of DragEventArgs.KeyState: 1 left button, 2
            /// right button, 4 Shift and 8 Ctrl. Because each property checks one bit, several can
            /// be true at once. For example, KeyState 13 (1+4+8) makes left button, Shift and Ctrl
            /// all true, which satisfies the Ctrl+Shift tests in the handlers.
            /// </summary>
            public bool IsLeftMouseButtonPressed
            {
                get
                {
                    return (Arg.KeyState & 1) != 0;
                }
            }
            public bool IsRightMouseButtonPressed
            {
                get
                {
                    return (Arg.KeyState & 2) != 0;
                }
            }
            public bool IsShiftKeyPressed
            {
                get
                {
                    return (Arg.KeyState & 4) != 0;
                }
            }
            public bool IsCtrlKeyPressed
            {
                get
                {
                    return (Arg.KeyState & 8) != 0;
                }
            }
            public bool IsCenterMouseButtonPressed
            {
                get
                {
                    // Bit 16 alone marks the middle button.
                    return (Arg.KeyState & 16) != 0;
                }
            }
            public bool IsAltKeyPressed
            {
                get
                {
                    // Bit 32 alone marks the Alt key.
                    return (Arg.KeyState & 32) != 0;
                }
            }
            #endregion
        }
        /// <summary>
        /// Mutable byte held by reference, so every holder of the same instance reads the latest
        /// value. DragDropArgument uses it for HighlightMode.
        /// </summary>
        internal class ByteRef
        {
            public byte Value;
            public ByteRef(byte _Value)
            {
                this.Value = _Value;
            }
        }
        #endregion

        #region private enum
        private enum AssetItemComposition
        {
            None,
            XTOnly,
            FileOnly,
            Mixed
        }

        /// <summary>
        /// In PerformDragDrop_ClientDBMedia_ClientDBMedia only Copy and Move lead to a file
        /// operation. Any other value falls through that switch and the drop has no effect.
        /// </summary>
        private enum CopyMoveAction
        {
            None,
            Copy,
            Move,
            Ask
        }

        #endregion

        /// <summary>
        /// Signature shared by every handler stored in MatrixOperation. A handler returns nothing,
        /// so any result it gives back must go through the argument, such as its HighlightMode.
        /// </summary>
        private delegate void DragDropDelegate(DragDropArgument _arg);

        #region private function
        /// <summary>
        /// An asset-item root dropped on an asset or asset-item nearline root starts a fill-and-key
        /// association, but only while both Ctrl and Shift are held. Any other key state leaves the
        /// drop without effect.
        /// </summary>
        void PerformDragDrop_ClientDBAssetItemRoot_ClientDBNearlineRoot(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsAssetItemRoot(_arg))
                {
                    if (DestIsAssetItemNearlineRoot(_arg) || DestIsAssetNearlineRoot(_arg))
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            PerformFillAndKeyAssociation(_arg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        /// <summary>
        /// Same rule as the nearline-root handler, with an asset or asset-item XT root as the
        /// destination: the association needs Ctrl and Shift together, and otherwise nothing
        /// happens.
        /// </summary>
        void PerformDragDrop_ClientDBAssetItemRoot_ClientDBXTRoot(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsAssetItemRoot(_arg))
                {
                    if (DestIsAssetXTRoot(_arg) || DestIsAssetItemXTRoot(_arg))
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            PerformFillAndKeyAssociation(_arg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }
        void PerformDragDrop_ClientDBAssetRoot_ClientDBAssetRoot(DragDropArgument _arg)
        {
            try
            {
                // The first test checks the source node type, the second the destination node
                // type.
                if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetGroup || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SiteAsset)
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetGroup || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SiteAsset)
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            PerformFillAndKeyAssociation(_arg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Asset group or site asset dropped on a BrowsableNearline or OprNearline node: the
        /// association runs only with Ctrl and Shift both held.
        /// </summary>
        void PerformDragDrop_ClientDBAssetRoot_ClientDBMedia(DragDropArgument _arg)
        {
            try
            {
                if (_arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetGroup || _arg.SourceNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SiteAsset)
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BrowsableNearline || _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.OprNearline)
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed && _arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            PerformFillAndKeyAssociation(_arg);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Media dropped on a BrowseDir, CacheDir, OprOperational or DirOperational node. It
        /// associates with Ctrl+Shift, unless the dragged objects are of type MediaItem, in which
        /// case the drop is ignored whatever keys are held.
        /// </summary>
        void PerformDragDrop_ClientDBMedia_ClientDBNearline(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsMedia(_arg))
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BrowseDir ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.CacheDir ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.OprOperational ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.DirOperational)
                    {
                        // The MediaItem exclusion is tested before the keys, so MediaItem objects
                        // never reach the association here.
                        if (GetExchangeType(_arg.ExchangeObjects) != RenlaNix.ExchangeObjectType.MediaItem)
                        {
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                            {
                                PerformFillAndKeyAssociation(_arg);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same gates as the media-to-nearline handler, with an asset or asset-item nearline root
        /// as the destination.
        /// </summary>
        void PerformDragDrop_ClientDBMedia_ClientDBNearlineRoot(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsMedia(_arg))
                {
                    if (DestIsAssetItemNearlineRoot(_arg) || DestIsAssetNearlineRoot(_arg))
                    {
                        if (GetExchangeType(_arg.ExchangeObjects) != RenlaNix.ExchangeObjectType.MediaItem)
                        {
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                            {
                                PerformFillAndKeyAssociation(_arg);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Unlike the nearline handlers this one has a default action. With Ctrl+Shift it
        /// associates, and with any other key state it restores. MediaItem objects are still
        /// refused before either branch.
        /// </summary>
        void PerformDragDrop_ClientDBMedia_ClientDBXT(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsMedia(_arg))
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.DirBrowseDir ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.DirCacheDir ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.DirClipTemplate ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.SiteXt ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.ClipTemplate ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.PublicClipTemplate)
                    {
                        if (GetExchangeType(_arg.ExchangeObjects) != RenlaNix.ExchangeObjectType.MediaItem)
                        {
                            if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                            {
                                PerformFillAndKeyAssociation(_arg);
                            }
                            else
                            {
                                PerformRestore(_arg);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Same behaviour as the media-to-XT handler, but the destination is an XT root and all
        /// three gates (source, destination, exchange type) are combined in one condition.
        /// </summary>
        void PerformDragDrop_ClientDBMedia_ClientDBXTRoot(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsMedia(_arg) && DestIsXTRoot(_arg) && GetExchangeType(_arg.ExchangeObjects) != RenlaNix.ExchangeObjectType.MediaItem)
                {
                    if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                    {
                        PerformFillAndKeyAssociation(_arg);
                    }
                    else
                    {
                        PerformRestore(_arg);
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }

        /// <summary>
        /// Media dropped on an AssetArchive, BrowsableNearline or OprNearline node. Ctrl+Shift
        /// associates, but only for objects that are not MediaItem. Without both keys, only an
        /// OprNearline destination goes further, copying or moving MediaItem objects into the
        /// destination's nearline directory.
        /// </summary>
        void PerformDragDrop_ClientDBMedia_ClientDBMedia(DragDropArgument _arg)
        {
            try
            {
                if (SourceIsMedia(_arg))
                {
                    if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.AssetArchive ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.BrowsableNearline ||
                        _arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.OprNearline)
                    {
                        if (_arg.IsCtrlKeyPressed && _arg.IsShiftKeyPressed)
                        {
                            if (GetExchangeType(_arg.ExchangeObjects) != RenlaNix.ExchangeObjectType.MediaItem)
                            {
                                PerformFillAndKeyAssociation(_arg);
                            }
                        }
                        else if (_arg.DestinationNodeType == CIPRemoteConstants.ClientDBTreeNodeType.OprNearline)
                        {
                            // A drop back onto the controller it came from is ignored. If
                            // SourceController is null, as with the six-argument constructor, the
                            // call below throws and the drop is only logged.
                            if (_arg.SourceController != _arg.DestinationController)
                            {
                                int oldSourceDirID = _arg.SourceController.GetNearlineDirectoryID();
                                ExchangeObjectType exchangeObjType = GetExchangeType(_arg.ExchangeObjects);
                                int newSourceDirID = _arg.DestinationController.GetNearlineDirectoryID();
                                // The copy/move requires MediaItem objects, the opposite of the
                                // association path. The two nearline directories must also differ,
                                // and the destination must report a directory other than -1. For
                                // example, source 4 and destination 9 proceed, while a destination
                                // of -1 or of 4 does nothing.
                                if (exchangeObjType == ExchangeObjectType.MediaItem && oldSourceDirID != newSourceDirID && newSourceDirID != -1)
                                {
                                    // Collects the primary keys in the order of the dragged
                                    // objects. Objects with keys 12 and 15 become {12, 15}, sent
                                    // in one call together with the destination directory.
                                    List<int> all_ids = new List<int>();
                                    foreach (CExchangeObject obj in _arg.ExchangeObjects)
                                    {
                                        all_ids.Add(obj.PrimaryKey);
                                    }//foreach obj
                                    switch (GetCopyMoveAction(_arg, s_CopyMoveActionAllowed, false))
                                    {
                                        case CopyMoveAction.Copy:
                                            CXFileManager.XFileManager.CopyMediaItem(_arg.ParentForm, newSourceDirID, all_ids.ToArray());
                                            break;
                                        case CopyMoveAction.Move:
                                            CXFileManager.XFileManager.MoveMediaItem(_arg.ParentForm, newSourceDirID, all_ids.ToArray());
                                            break;
                                    }//switch action
                                }//if drag&drop accepted
                            }//if source controller != dest controller
                        }//if DestinationNodeType is operational nearline
                    }
                }
            }
            catch (Exception e)
            {
                CLog.Log.AddException(m_LogType, e);
            }
        }


        #endregion




        #region private function XML
        /// <summary>
        /// Serializes dragged objects into an XML string. The XML_TORBETOR_EDL root holds a general
        /// block (application name and product version, current user's login and guid) and an
        /// external block with one element per object, each carrying a type code and the object's
        /// guid. Any exception is logged and the result stays empty, since res is assigned only
        /// after the whole document is built.
        /// </summary>
        string FromCExchangeObjectsToXml(RenlaNix.CExchangeObjects _ExchangeObject)
        {
            string res = "";
            try
            {
                XmlDocument m_Doc = new XmlDocument();
                XmlElement rootNode = m_Doc.CreateElement(XML_TORBETOR_EDL);
                rootNode.SetAttribute("xmlns:xs", xsi);
                XmlDeclaration declaration = m_Doc.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
                // DocumentElement is still null here because the root is appended only at the end.
                // InsertBefore with a null reference node adds at the end of the child list, so
                // the declaration becomes the first child and the root follows it.
                m_Doc.InsertBefore(declaration, m_Doc.DocumentElement);

                XmlElement general = m_Doc.CreateElement(XML_GENERAL);
                XmlElement application = m_Doc.CreateElement(XML_APPLICATION);
                application.SetAttribute(XML_NAME, "IpDirector");
                application.SetAttribute(XML_VERSION, Application.ProductVersion.ToString());
                XmlElement owner = m_Doc.CreateElement(XML_OWNER);
                owner.SetAttribute(XML_LOGIN, CUserManager.UserManager.UserLogin);
                owner.SetAttribute(XML_GUID, CUserManager.UserManager.UserGuid.ToString());
                general.AppendChild(application);
                general.AppendChild(owner);
                rootNode.AppendChild(general);

                // external and elements are created once and filled in the loop. Together they
                // form the body that FromXmlToCExchangeObjects walks under the root.
                XmlElement external = m_Doc.CreateElement(XML_EXTERNAL);
                XmlElement elements = m_Doc.CreateElement(XML_ELEMENTS);

                // Every object contributes at least one element, because the append after the
                // switch is unconditional. RemoteViewItem, or any type the switch does not list,
                // therefore produces an element with no type or guid.
                foreach (CExchangeObject _obj in _ExchangeObject)
                {
                    XmlElement element = m_Doc.CreateElement(XML_ELEMENT);
                    switch (_obj.Type)
                    {
                        case ExchangeObjectType.Asset:
                            element.SetAttribute(XML_TYPE, XML_TYPE_CLIP);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.AssetItem:
                            element.SetAttribute(XML_TYPE, XML_TYPE_CLIPELEMENT);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.Bin:
                            // Bins and logsheets take one of two type codes each, depending on
                            // whether the object is a directory.
                            if (_obj.BinType == RenlaNix.CIPRemoteConstants.BinType.Directory)
                            {
                                element.SetAttribute(XML_TYPE, XML_TYPE_BINDIR);
                            }
                            else
                            {
                                element.SetAttribute(XML_TYPE, XML_TYPE_BIN);
                            }
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.Log:
                            element.SetAttribute(XML_TYPE, XML_TYPE_LOG);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.Logsheet:
                            if (_obj.LogSheetType == RenlaNix.CIPRemoteConstants.EventType.logsheet_or_directory)
                            {
                                element.SetAttribute(XML_TYPE, XML_TYPE_LS_DIR);
                            }
                            else
                            {
                                element.SetAttribute(XML_TYPE, XML_TYPE_LS);
                            }
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.PlayerItem:
                            element.SetAttribute(XML_TYPE, XML_TYPE_PLAYER);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.PlaylistItem:
                            element.SetAttribute(XML_TYPE, XML_TYPE_PLAYLIST);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.PlaylistElem:
                            // A playlist-element object can carry a list of playlist elements.
                            // Each list entry becomes its own element, whose guid is looked up
                            // from the entry's ID through one helper object reused for every
                            // entry.
                            if (_obj.PlayListItem_item is List<PlaylistCtrlPlaylistElem>)
                            {
                                CExchangeObject obj = new CExchangeObject();
                                obj.Type = ExchangeObjectType.PlaylistElem;
                                List<PlaylistCtrlPlaylistElem> BiglistObj = (List<PlaylistCtrlPlaylistElem>)_obj.PlayListItem_item;

                                // Entries before the last are appended inside the loop. The last
                                // stays in element and is added by the append after the switch.
                                // With three entries, 0 and 1 are appended here and 2 afterwards.
                                // An empty list, or an object without a list, appends the bare
                                // element made before the switch.
                                for (int i = 0; i < BiglistObj.Count; i++)      //new structure for the dragdrop
                                {
                                    element = m_Doc.CreateElement(XML_ELEMENT);
                                    element.SetAttribute(XML_TYPE, XML_TYPE_PLAYLISTELEMENT);
                                    // Only PrimaryKey changes between iterations. GetGuidOfElem
                                    // reads the object during each call, before the next change.
                                    obj.PrimaryKey = BiglistObj[i].ID.Value;
                                    element.SetAttribute(XML_GUID, GetGuidOfElem(obj));
                                    if (i < BiglistObj.Count - 1)
                                    {
                                        elements.AppendChild(element);
                                        // Appending a node that is already a child moves it rather
                                        // than copying it, so external still holds a single
                                        // elements node.
                                        external.AppendChild(elements);
                                    }
                                }
                            }

                            break;
                        // Both source-item kinds share one type code, although GetGuidOfElem finds
                        // their guids by different rules.
                        case ExchangeObjectType.SourceItem:
                        case ExchangeObjectType.XTClipSourcesItem:
                            element.SetAttribute(XML_TYPE, XML_TYPE_SOURCEITEM);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.Timeline:
                            element.SetAttribute(XML_TYPE, XML_TYPE_TIMELINE);
                            element.SetAttribute(XML_GUID, GetGuidOfElem(_obj));
                            break;
                        case ExchangeObjectType.RemoteViewItem:
                            break;
                    }
                    elements.AppendChild(element);
                }
                external.AppendChild(elements);
                rootNode.AppendChild(external);

                m_Doc.AppendChild(rootNode);
                // OuterXml of the document includes the declaration, so the text begins with it
                // and then the root, the layout FromXmlToCExchangeObjects expects.
                res = m_Doc.OuterXml;

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return res;
        }


        /// <summary>
        ///  controller la validit? de la structure XML "_value"
        /// </summary>
        /// <param name="_value"></param>
        /// <returns></returns>
        bool IsIpDradDropStruc(string _value)
        {
            // Starts false, so malformed text and a missing tag both report false.
            bool res = false;

            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external resources such as DTDs
                // referenced by the text.
                doc.XmlResolver = null;
                doc.LoadXml(_value);
                // Matches the tag anywhere in the document, not only at the root. Malformed text
                // throws in LoadXml and is logged. Well-formed text without the tag is logged with
                // its full content and returns false.
                XmlNodeList list = doc.GetElementsByTagName(XML_TORBETOR_EDL);
                if (list != null && list.Count > 0)
                {
                    res = true;
                }
                else
                {
                    CLog.Log.AddLog(m_LogType, "Drag drop structure not supported " + _value);
                }

            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }

            return res;
        }

        //doit retourner guid
        string GetGuidOfElem(CExchangeObject _obj)
        {

            // Resolves the guid text for one object. An object that already carries ElemGuid is
            // answered without touching the database. Otherwise a connection is opened, a query is
            // chosen by object type and run, and the connection is destroyed in finally. When
            // nothing is found or an error occurs, the result is the text of Guid.Empty, so
            // callers always receive a string.
            CIpRemoteDb.CIpRemoteDb cliprem = null;
            Guid guidOfElem = System.Guid.Empty;
            string query = "";
            object elemGuidValue = null;
            try
            {
                if (_obj.ElemGuid == System.Guid.Empty)
                {
                    cliprem = new CIpRemoteDb.CIpRemoteDb("GetGuidOfElem", m_LogType);

                    // Types not listed in this switch, such as RemoteViewItem, leave query empty,
                    // so no lookup runs and the empty guid is returned.
                    switch (_obj.Type)
                    {
                        case ExchangeObjectType.Asset:
                            query = "Select Guid from Asset where ID = @1";
                            break;
                        case ExchangeObjectType.AssetItem:
                            query = "Select Guid from AssetItem where ID = @1";
                            break;
                        case ExchangeObjectType.Bin:
                            query = "Select Guid from Bin where ID = @1";
                            break;
                        case ExchangeObjectType.Log:
                            query = "Select Guid from Log where ID = @1";
                            break;
                        case ExchangeObjectType.Logsheet:
                            query = "Select Guid from Logsheet where ID = @1";
                            break;
                        case ExchangeObjectType.PlayerItem:
                            // A PlayerItem is matched by channel serial number, channel number and
                            // online state rather than by primary key, and this query runs
                            // immediately in this case.
                            query = "Select Guid from PlayerItem where LsmSerialNum = @1 and Num = @2 and Online = @3";
                            // A value is accepted only when the call returns OK and the value is a
                            // non-null, non-DBNull Guid. Anything else leaves guidOfElem empty.
                            if (cliprem.Scalar(ref elemGuidValue, query, _obj.Channel_SerialNumber, _obj.Channel_Num, (byte)CIpChannel.IpChannelState.Online) == TorvoLinReturnCode.General.Default.OK &&
                                elemGuidValue != null && elemGuidValue != DBNull.Value && elemGuidValue is Guid)
                            {
                                guidOfElem = (Guid)elemGuidValue;
                            }
                            break;
                        case ExchangeObjectType.PlaylistItem:
                            query = "Select Guid from PlaylistItem where ID = @1";
                            break;
                        case ExchangeObjectType.PlaylistElem:
                            query = "Select Guid from PlaylistElem where ID = @1";
                            break;
                        case ExchangeObjectType.SourceItem:
                            query = "Select Guid from SourceItem where ID = @1";
                            break;
                        case ExchangeObjectType.XTClipSourcesItem:
                            // XTClipSourcesItem reads the SourceItem table by channel keys plus
                            // the SecondaryLsm type and online state. SourceItem objects read the
                            // same table by primary key, so one table serves two match rules.
                            query = "Select Guid from SourceItem where LsmSerialNum = @1 and Num = @2 and Type = @3 and Online = @4";
                            if (cliprem.Scalar(ref elemGuidValue, query, _obj.Channel_SerialNumber, _obj.Channel_Num, (byte)CIpChannel.IpChannelType.SecondaryLsm, (byte)CIpChannel.IpChannelState.Online) == TorvoLinReturnCode.General.Default.OK &&
                                elemGuidValue != null && elemGuidValue != DBNull.Value && elemGuidValue is Guid)
                            {
                                guidOfElem = (Guid)elemGuidValue;
                            }
                            break;
                        case ExchangeObjectType.Timeline:
                            query = "Select Guid from TimeLine where ID = @1";
                            break;
                    }
                    // PlayerItem and XTClipSourcesItem have already run their own multi-column
                    // lookup. This fallback runs only when no guid was found yet. It is skipped
                    // for those two types and when no query was chosen.
                    if (guidOfElem == Guid.Empty && query != "" && _obj.Type != ExchangeObjectType.PlayerItem && _obj.Type != ExchangeObjectType.XTClipSourcesItem)
                    {
                        // The single parameter is the object's PrimaryKey, bound to @1 in every
                        // ID-based query chosen above.
                        if (cliprem.Scalar(ref elemGuidValue, query, _obj.PrimaryKey) == TorvoLinReturnCode.General.Default.OK &&
                            elemGuidValue != null && elemGuidValue != DBNull.Value && elemGuidValue is Guid)
                        {
                            guidOfElem = (Guid)elemGuidValue;
                        }
                    }
                }
                else
                {
                    // A guid already carried by the object takes priority over the database, even
                    // if the row has changed since.
                    guidOfElem = _obj.ElemGuid;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                // Destroy runs even when the lookup threw. Its own failure is logged so it cannot
                // replace the value being returned.
                try
                {
                    if (cliprem != null)
                    {
                        cliprem.Destroy();
                        cliprem = null;
                    }
                }
                catch (Exception ex)
                {
                    CLog.Log.AddException(m_LogType, ex);
                }
            }

            // Guid.ToString gives the default hyphenated form, which is the value written into the
            // XML guid attributes.
            return guidOfElem.ToString();
        }

        /// <summary>
        /// Loads a drag-and-drop XML string and, for each XML_INTERNAL child of the root element,
        /// deserializes its inner XML as a CExchangeObjects object. Any failure, from parsing to
        /// deserialization, is logged and the method simply returns.
        /// </summary>
        void FromXmlToCExchangeObjects(string _value)
        {

            XmlDocument oDoc = null;
            XmlNode root = null;
            try
            {

                oDoc = new XmlDocument();
                // Clearing the resolver keeps LoadXml from fetching external resources named in
                // the incoming text.
                oDoc.XmlResolver = null;
                oDoc.LoadXml(_value);
                if (oDoc.ChildNodes.Count > 0)
                {

                    // Child 1 is taken as the root, matching the declaration-then-root layout that
                    // FromCExchangeObjectsToXml writes. A document whose only child is the root
                    // element has no child 1, and the resulting exception is only logged.
                    root = oDoc.ChildNodes[1];
                    for (int i = 0; i < root.ChildNodes.Count; i++)
                    {
                        // Only children named XML_INTERNAL are handled. General, external and any
                        // other children are skipped.
                        switch (root.ChildNodes[i].Name)
                        {
                            case XML_INTERNAL:// deserialize object
                                XmlSerializer ser = new XmlSerializer(typeof(CExchangeObjects));
                                UTF8Encoding utf8 = new UTF8Encoding();
                                string xmlInternal = root.ChildNodes[i].InnerXml.ToString();
                                // The inner XML is a fragment, so the UTF-8 declaration is
                                // prepended when that exact text is absent. The bytes passed to
                                // the serializer then start as a complete document.
                                if (!xmlInternal.Contains("<?xml version=\"1.0\" encoding=\"utf-8\"?>"))
                                {
                                    xmlInternal = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + xmlInternal;
                                }
                                // The text is encoded as UTF-8 to match the declaration, and
                                // Deserialize reads from the memory stream built over those bytes.
                                byte[] bytes = utf8.GetBytes(xmlInternal);
                                MemoryStream outStream = new MemoryStream(bytes);
                                XmlTextWriter xmlWriter = new XmlTextWriter(outStream, Encoding.UTF8);
                                ser.Deserialize(outStream);

                                break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
        #endregion


    }
}
