/*
 * Builds and maintains a two-level check-box tree of ingest channels and handles the form's purge,
 * cancel and save buttons. LoadTree(list, selection) wraps each source controller in a CIngest,
 * records a status entry per source item and turns the pre-selected items into track instances. It
 * then calls LoadTree(), which creates one root node per controller and one child per further
 * source item, restoring check states from those instances. Check changes flow through
 * CheckRelativeNode, which copies states between a root and its analog record-channel children
 * while the AfterCheck handler is detached. Clicking the image after a target or nearline node's
 * text lets the user pick a destination for that item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using IngestEngine;
using IngestObject;
using IpdDataObject;
using LorviDor;
using IpdInterfaces;
using CLog = Log.CLog;
using RecorderControler;
using SourceControler;
using ScreenManager;
using SourceItemType = RenlaNix.CIPRemoteConstants.SourceItemType;
using Mode = RenlaNix.CIPRemoteConstants.Mode;
using OnlineStatus = RenlaNix.CIPRemoteConstants.OnlineStatus;
using DefaultTargetType = RenlaNix.CIPRemoteConstants.DefaultTargetType;

using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;
namespace IngestController
{
    public partial class FrmNewIngest : IpdForm, IKeywordListener
    {
        /// <summary>
        /// Builds the tree from m_ingestList and m_selectedTracks, so it relies on LoadTree(list,
        /// selection) having filled both and having kept each StatusList aligned with
        /// CurrentSourceItems by position. Controllers with no current source items get no node.
        /// The first item of a controller becomes the root node and every later item becomes a
        /// child. Any exception stops the build where it is and is only logged.
        /// </summary>
        private void LoadTree()
        {
            try
            {
                ipdTreeChannel.ImageList = m_imlstTree ;
                // The first root that ends up checked or indeterminate is remembered so it can be
                // selected once all nodes are added.
                focused = false;
                IpdTreeNode nodeToFocus = null;

                // _track is the controller's position in m_ingestList and is compared against the
                // track field of the selected instances.
                for (int _track = 0; _track < m_ingestList.Count; _track++)
                {
                    CIngest _ingest = m_ingestList[_track];

                    if (_ingest.SourceController.CurrentSourceItems != null
                        && _ingest.SourceController.CurrentSourceItems.Count != 0)
                    {
                        SourceCtrlSourceItem _sourceItem = _ingest.SourceController.CurrentSourceItems[0];

                        IpdTreeNode _newNode = new IpdTreeNode();
                        _newNode.ImageIndices = new ImageIndiceList();

                        // The label is the item's default name. When the item's own name differs,
                        // that name is added in brackets, e.g. a default "REC 1" and a name
                        // "Studio" give "REC 1 (Studio)".
                        _newNode.Text = _sourceItem.GetDefaultName().Trim();

                        if (_newNode.Text != _sourceItem.Name.Value.Trim())
                        {
                            _newNode.Text += " (" + _sourceItem.Name.Value.Trim() + ")";
                        }

                        // The tag holds the source item itself. Checkedtrack, CheckRelativeNode
                        // and the click handler cast it back to SourceCtrlSourceItem.
                        _newNode.Tag = _sourceItem;
                        _newNode.RecursiveCheck = false;
                        _newNode.CheckBoxMode = true;

                        // A selected instance whose subTrack is 0 refers to this root item. Only
                        // the first matching instance is applied, so the item is added to
                        // m_selectedSourceItem at most once here.
                        foreach (TleTrackInstance _instance in m_selectedTracks)
                        {
                            TleTrackInstance _tempInstance = _instance;
                            if (_tempInstance.track == _track && _tempInstance.subTrack == 0)
                            {
                                _newNode.CheckState = CheckState.Checked;
                                // Pushes the new checked state onto analog record-channel
                                // children. At this point the root has no children yet, and it has
                                // no parent, so the call changes nothing in the tree.
                                CheckRelativeNode(_newNode);
                                if (m_IsRecording)
                                {
                                    _newNode.Enabled = false;
                                }
                                m_selectedSourceItem.Add(_sourceItem);
                                break;
                            }
                        }

                        // The label is white when GetXTStatus is true for the item's serial number
                        // and light gray otherwise. Child record channels use the same rule.
                        if (_ingest.SourceController.GetXTStatus(_sourceItem.LsmSerialNum.Value))
                        {
                            _newNode.TextColor = Color.White;
                        }
                        else
                        {
                            _newNode.TextColor = Color.LightGray;
                        }

                        // The left image is chosen from two flags, the Ready bit of StatusList[0]
                        // and whether the recorder is open: ready and open gives 1, ready and
                        // closed 0, not ready and open 2, not ready and closed 3.
                        if((_ingest.StatusList[0].Status & SourceItemState.Ready) == SourceItemState.Ready)
                        {
                            if (_ingest.SourceController.IsRecorderOpen(_sourceItem))
                            {
                                _newNode.LeftImageIndices.Add(1);
                            }
                            else
                            {
                                _newNode.LeftImageIndices.Add(0);
                            }
                        }
                        else
                        {
                            if (_ingest.SourceController.IsRecorderOpen(_sourceItem))
                            {
                                _newNode.LeftImageIndices.Add(2);
                            }
                            else
                            {
                                _newNode.LeftImageIndices.Add(3);
                            }
                        }

                        if (_ingest.SourceController.CurrentSourceItems.Count >= 1)
                        {
                            // Children start at position 1, because position 0 is the root item.
                            // The same position indexes StatusList and is matched against each
                            // selected instance's subTrack.
                            for (int _subtrack = 1; _subtrack < _ingest.SourceController.CurrentSourceItems.Count; _subtrack++)
                            {
                                SourceCtrlSourceItem _subItem = _ingest.SourceController.CurrentSourceItems[_subtrack];
                                IpdTreeNode _subNode = new IpdTreeNode();
                                _subNode.ImageIndices = new ImageIndiceList();
                                _subNode.Text = _subItem.GetDefaultName();

                                if (_subNode.Text != _subItem.Name.Value.Trim())
                                {
                                    _subNode.Text += " (" + _subItem.Name.Value.Trim() + ")";
                                }

                                _subNode.Tag = _subItem;
                                _subNode.RecursiveCheck = false;
                                _subNode.CheckBoxMode = true;

                                foreach (TleTrackInstance _instance in m_selectedTracks)
                                {
                                    TleTrackInstance _tempInstance = _instance;
                                    // A checked child whose parent is still unchecked also marks
                                    // the parent. A record-channel child fully checks the parent
                                    // and adds the parent's item to the selection, while any other
                                    // type leaves the parent indeterminate. A parent that is
                                    // already checked or indeterminate keeps its state.
                                    if (_tempInstance.subTrack == _subtrack && _tempInstance.track == _track)
                                    {
                                        _subNode.CheckState = CheckState.Checked;
                                        if (_newNode.CheckState == CheckState.Unchecked)
                                        {
                                            if (_subItem.Type.Value == SourceItemType.RecordChannel)
                                            {
                                                _newNode.CheckState = CheckState.Checked;
                                                m_selectedSourceItem.Add(_sourceItem);
                                            }
                                            else
                                            {
                                                _newNode.CheckState = CheckState.Indeterminate;
                                            }
                                        }
                                        CheckRelativeNode(_subNode);
                                        if (m_IsRecording)
                                        {
                                            _subNode.Enabled = false;
                                        }
                                        m_selectedSourceItem.Add(_subItem);
                                        break;
                                    }
                                }

                                // Record-channel children get the same text colour and four-way
                                // left image as the root, read from StatusList at the child's own
                                // position.
                                if (_subItem.Type.Value == SourceItemType.RecordChannel)
                                {
                                    if (_ingest.SourceController.GetXTStatus(_subItem.LsmSerialNum.Value))
                                    {
                                        _subNode.TextColor = Color.White;
                                    }
                                    else
                                    {
                                        _subNode.TextColor = Color.LightGray;
                                    }

                                    if((_ingest.StatusList[_subtrack].Status & SourceItemState.Ready) == SourceItemState.Ready)
                                    {
                                        if (_ingest.SourceController.IsRecorderOpen(_subItem))
                                        {
                                            _subNode.LeftImageIndices.Add(1);
                                        }
                                        else
                                        {
                                            _subNode.LeftImageIndices.Add(0);
                                        }
                                    }
                                    else
                                    {
                                        if (_ingest.SourceController.IsRecorderOpen(_subItem))
                                        {
                                            _subNode.LeftImageIndices.Add(2);
                                        }
                                        else
                                        {
                                            _subNode.LeftImageIndices.Add(3);
                                        }
                                    }
                                }
                                else if (_subItem.Type.Value == SourceItemType.Target)
                                {
                                    // SourceText keeps the bare label so the click handler can
                                    // rebuild the text after a destination is picked. Right image
                                    // 11 is the marker that handler looks for.
                                    _subNode.SourceText = _subNode.Text;
                                    _subNode.RightImageIndices.Add(11);
                                    // For targets the Enable bit takes priority and gives image 4.
                                    // Otherwise a Watch status gives 7 when Ready or 6 when
                                    // Failure. A status with none of these bits gets no left
                                    // image.
                                    if ((_ingest.StatusList[_subtrack].Status & SourceItemState.Enable) == SourceItemState.Enable)
                                    {
                                        _subNode.LeftImageIndices.Add(4);
                                    }
                                    else if ((_ingest.StatusList[_subtrack].Status & SourceItemState.Watch) == SourceItemState.Watch)
                                    {
                                        if ((_ingest.StatusList[_subtrack].Status & SourceItemState.Ready) ==  SourceItemState.Ready)
                                        {
                                            _subNode.LeftImageIndices.Add(7);
                                        }
                                        else if ((_ingest.StatusList[_subtrack].Status & SourceItemState.Failure) == SourceItemState.Failure)
                                        {
                                            _subNode.LeftImageIndices.Add(6);
                                        }
                                    }
                                }
                                else if (_subItem.Type.Value == SourceItemType.NearLine)
                                {
                                    _subNode.SourceText = _subNode.Text;
                                    // Nearline children show the bare label with the result of
                                    // GetTargetName in brackets. They always get left image 9 and
                                    // the same right image 11 as targets.
                                    _subNode.Text += " (" + GetTargetName(_subItem) + ")";
                                    _subNode.RightImageIndices.Add(11);
                                    _subNode.LeftImageIndices.Add(9);
                                }
                                _newNode.Nodes.Add(_subNode);
                            }
                        }
                        ipdTreeChannel.Nodes.Add(_newNode);
                        // Selection goes to the first root, in m_ingestList order, that is not
                        // unchecked. Later checked roots do not move it, and with no checked root
                        // the selection is set to null.
                        if (!focused)
                        {
                            if (_newNode.CheckState != CheckState.Unchecked)
                            {
                                nodeToFocus = _newNode;
                                focused = true;
                            }
                        }
                    }
                }
                // When the form is opened from a copy or move, the whole tree is disabled, so no
                // check state can be changed by the user.
                if (m_fromCopyMove)
                {
                    ipdTreeChannel.Enabled = false;
                }

                // Scrolling is switched off and back on, with a refresh after each change, once
                // all nodes are in place.
                ipdTreeChannel.Scrollable = false;
                ipdTreeChannel.Refresh();
                ipdTreeChannel.Scrollable = true;
                ipdTreeChannel.Refresh();

                // Any root with at least one checked child is expanded so that the checked child
                // can be seen.
                foreach (TreeNode _node in ipdTreeChannel.Nodes)
                {
                    EnsureChechedIsVisible((IpdTreeNode)_node);
                }

                ipdTreeChannel.SelectedNode = nodeToFocus;
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Charge la liste des chaînes à traiter.
        /// </summary>
        /// <param name="_scList">
        /// La liste des SourceControler qui doivent être ingérés.
        /// </param>
        private void LoadTree(List<CSourceControler> _scList, List<SourceCtrlSourceItem> _selectedSourceItem)
        {
            // Fills m_ingestList and m_selectedTracks, creating them only when null. Calling this
            // again therefore appends to what is already there rather than replacing it. It ends
            // by building the tree.
            try
            {
                if (m_ingestList == null)
                {
                    m_ingestList = new List<CIngest>();
                }
                if (m_selectedTracks == null)
                {
                    m_selectedTracks = new List<TleTrackInstance>();
                }

                int subtrack;
                // track starts at -1 and is shared by all controllers. It goes up by one on each
                // digital record channel, so the first one gives track 0. index restarts at 0 for
                // each controller and goes up on every other item. Example: items [digital record,
                // target, nearline] give (0,0), (0,1) and (0,2).
                int track = -1;
                int index;

                foreach (CSourceControler sc in _scList)
                {
                    CIngest ingest = new CIngest();
                    ingest.SourceController = sc;
                    ingest.StatusList = new List<SourceItemStatus>();
                    subtrack = -1;
                    index = 0;
                    
                foreach (SourceCtrlSourceItem sourceItem in sc.CurrentSourceItems)
                {
                        if (sourceItem.Type.Value == SourceItemType.RecordChannel && sourceItem.Mode.Value == Mode.Digital)
                            track++;
                        else
                            index++;

                        // List.Contains uses the items' own equality. IsSourceItemInList, by
                        // contrast, compares IDs.
                        if (_selectedSourceItem.Contains(sourceItem))
                        {
                            m_selectedTracks.Add(new TleTrackInstance(track, index));
                        }

                        // subtrack counts every item, starting from 0, so StatusList[subtrack]
                        // lines up with CurrentSourceItems[subtrack]. LoadTree() reads StatusList
                        // by that same position.
                        subtrack++;
                        ingest.StatusList.Add(new SourceItemStatus());
                        if (sourceItem.Type.Value == SourceItemType.RecordChannel)
                        {
                            // An armed recorder sets Ready and clears Failure. Any other state
                            // sets Failure and clears Ready. Only Unknown and Idle add a message,
                            // so other non-armed states fail without one.
                            StateRecorder _stateStatus = ingest.SourceController.GetRecorderStatus(sourceItem);
                            if (_stateStatus == StateRecorder.Armed)
                            {
                                ingest.StatusList[subtrack].Status |= SourceItemState.Ready;
                                ingest.StatusList[subtrack].Status &= ~SourceItemState.Failure;
                            }
                            else
                            {
                                ingest.StatusList[subtrack].Status |= SourceItemState.Failure;
                                ingest.StatusList[subtrack].Status &= ~SourceItemState.Ready;
                                switch (_stateStatus)
                                {
                                    case StateRecorder.Unknown:
                                        ingest.StatusList[subtrack].Message.Add("Error on Recorder status");
                                        break;
                                    case StateRecorder.Idle:
                                        ingest.StatusList[subtrack].Message.Add("Recorder is Idle");
                                        break;
                                }
                            }
                        }
                        else if (sourceItem.Type.Value == SourceItemType.NearLine)
                        {
                            // A nearline item is Ready only when Online is True. Targets and other
                            // types keep the status given by a new SourceItemStatus.
                            if (sourceItem.Online.Value == OnlineStatus.True)
                            {
                                ingest.StatusList[subtrack].Status |= SourceItemState.Ready;
                                ingest.StatusList[subtrack].Status &= ~SourceItemState.Failure; 
                            }
                            else
                            {
                                ingest.StatusList[subtrack].Status |= SourceItemState.Failure;
                                ingest.StatusList[subtrack].Status &= ~SourceItemState.Ready; 
                            }
                        }
                    }
                    m_ingestList.Add(ingest);
                }

                LoadTree();
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Expands the node when any direct child is checked. Only one level is examined, and the
        /// node is never collapsed here.
        /// </summary>
        private void EnsureChechedIsVisible(IpdTreeNode _Node)
        {
            try
            {
                foreach (IpdTreeNode _subNode in _Node.Nodes)
                {
                    if (_subNode.CheckState == CheckState.Checked)
                    {
                        _Node.Expand();
                        break;
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Counts a checked root as one, without looking at its children. Under any root that is
        /// not checked, each checked child counts once. Example: a checked root with two checked
        /// children plus an unchecked root with two checked children gives 1 + 2 = 3. An exception
        /// returns the count reached so far.
        /// </summary>
        private int GetCheckedNodesNb()
        {
            int checkedNodeNb = 0;
            try
            {
                foreach (IpdTreeNode trackNode in ipdTreeChannel.Nodes)
                {
                    if (trackNode.CheckState == CheckState.Checked)
                    {
                        checkedNodeNb++;
                    }
                    else
                    {
                        foreach (IpdTreeNode childNode in trackNode.Nodes)
                        {
                            if (childNode.CheckState == CheckState.Checked)
                            {
                                checkedNodeNb++;
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return checkedNodeNb;
        }

        /// <summary>
        /// Sets the node for one track instance to checked or unchecked. The item is looked up as
        /// m_ingestList[track].CurrentSourceItems[subTrack] and is then matched to nodes by ID. A
        /// track or subTrack out of range throws, and the exception is only logged.
        /// </summary>
        public void Checkedtrack(TleTrackInstance _tleTrackInstance, bool _check)
        {
            try
            {
                CheckState boolCheck = CheckState.Checked;
                if (!_check)
                {
                    boolCheck = CheckState.Unchecked;
                }

                SourceCtrlSourceItem _sourceItemRef = m_ingestList[_tleTrackInstance.track].SourceController.CurrentSourceItems[_tleTrackInstance.subTrack];

                foreach (IpdTreeNode _node in ipdTreeChannel.Nodes)
                {
                    SourceCtrlSourceItem _sourceItem = (SourceCtrlSourceItem)_node.Tag;
                    // When a root needs to change and its ID matches, the break leaves the outer
                    // loop. Its children and all later roots are then not visited.
                    if (_node.CheckState != boolCheck)
                    {
                        if (_sourceItem.ID.Value == _sourceItemRef.ID.Value)
                        {
                            if (boolCheck == CheckState.Unchecked)
                            {
                                _node.CheckState = CheckState.Unchecked;
                                _node.Checked = false;
                            }
                            else
                            {
                                _node.CheckState = CheckState.Checked;
                                _node.Checked = true;
                            }
                            break;
                        }
                    }

                    // Only children that are currently checked are examined. For a child, this
                    // call can therefore only turn a checked node unchecked; asking to check it
                    // just sets the states it already has.
                    foreach (IpdTreeNode _subnode in _node.Nodes)
                    {
                        if (_subnode.CheckState == CheckState.Checked)
                        {
                            SourceCtrlSourceItem _subsourceItem = (SourceCtrlSourceItem)_subnode.Tag;
                            if (_subsourceItem.ID.Value == _sourceItemRef.ID.Value)
                            {
                                if (boolCheck == CheckState.Unchecked)
                                {
                                    _subnode.CheckState = CheckState.Unchecked;
                                    _subnode.Checked = false;
                                }
                                else
                                {
                                    _subnode.CheckState = CheckState.Checked;
                                    _subnode.Checked = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Handles a click on a node. A destination dialog opens only when the click lands in the
        /// area just after the node's text and the node carries right image 11. CheckNewSchedule
        /// runs afterwards in every case, even when an exception was logged.
        /// </summary>
        private void ipdTreeChannel_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            IpdTreeNode node = (IpdTreeNode)e.Node; 

            try
            {             
                // Dans le cas ou l'on clique sur un noeud target 
                string _sName;

                int x;
                // Nodes with a positive Bounds.X include that offset minus 20 in the left edge.
                // The right edge is 20 past the end of the area after the text. Example: Indent
                // 19, Bounds.X 40, before-text width 16, text width 80, after-text X 2 and width
                // 16 give x = 137 and x1 = 173.
                if (node.Bounds.X > 0)
                {
                    x = ipdTreeChannel.Indent + node.Bounds.X + node.RectangleBeforeText.Width + node.TextRectangle.Width + node.RectangleAfterText.X - 20;
                }
                else
                {
                    x = ipdTreeChannel.Indent + node.RectangleBeforeText.Width + node.TextRectangle.Width + node.RectangleAfterText.X;
                }
                int x1 = x + node.RectangleAfterText.Width + 20;
                int y1 = node.RectangleAfterText.Y;
                int y2 = y1 + node.RectangleAfterText.Height;
                if (e.X > x && e.X < x1 && e.Y > y1 && e.Y < y2)
                {
                    if (node.RightImageIndices.Contains(11))
                    {
                        FrmStreamTarget _frmTarget = new FrmStreamTarget(false, false, (SourceCtrlSourceItem)node.Tag);
                        ScreenManager.ScreenManager.SetFormLocation(_frmTarget, this);
                        if (_frmTarget.ShowDialog() == DialogResult.OK)
                        {
                            // With no selection (SelectedId -1) the label becomes "Default" and
                            // the item's TargetID and NearlineID stay as they were.
                            _sName = "Default";
                            if (_frmTarget.SelectedId != -1)
                            {
                                //PBI15972 - Sending wrong Target and Nearline name to ND
                                if (_frmTarget.SelectedType == DefaultTargetType.Target)
                                {
                                    // A chosen target stores its ID on the item and resets
                                    // NearlineID. A chosen nearline directory does the reverse, so
                                    // at most one of the two is set by this choice. Both names are
                                    // read with LoadFromDB.
                                    Target _myTarget = new Target();
                                    _myTarget.ID.Value = _frmTarget.SelectedId;
                                    _myTarget.LoadFromDB(false);
                                    _sName = _myTarget.Name.Value;

                                    ((SourceCtrlSourceItem)node.Tag).TargetID.Value = _frmTarget.SelectedId;
                                    ((SourceCtrlSourceItem)node.Tag).NearlineID.Reset();
                                }
                                else if (_frmTarget.SelectedType == DefaultTargetType.Nearline)
                                {
                                    Directory _myDirectory = new Directory();
                                    _myDirectory.ID.Value = _frmTarget.SelectedId;
                                    _myDirectory.LoadFromDB(false);
                                    _sName = _myDirectory.Name.Value;

                                    ((SourceCtrlSourceItem)node.Tag).TargetID.Reset();
                                    ((SourceCtrlSourceItem)node.Tag).NearlineID.Value = _frmTarget.SelectedId;
                                }
                            }
                            // The text is rebuilt from SourceText, so repeated choices replace the
                            // bracketed name instead of adding another.
                            node.Text = node.SourceText + " (" + _sName + ")";
                        }

                        // Both CheckState and Checked are flipped whenever the marker is hit,
                        // whether the dialog returned OK or not.
                        if (node.CheckState == CheckState.Checked) { node.CheckState = CheckState.Unchecked; }
                        else node.CheckState = CheckState.Checked;

                        node.Checked = !node.Checked;
                    }
                }                
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            CheckNewSchedule();            
        }

        /// <summary>
        /// Runs after any check change. It propagates the change to related nodes, re-enables the
        /// ID field and re-checks the schedule. CheckNewSchedule also runs when propagation throws.
        /// </summary>
        private void ipdTreeChannel_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                    IpdTreeNode node = (IpdTreeNode)e.Node;
                    CheckRelativeNode(node); //IPDTV - PBI17200
                    EnableIdField(true); //IPDTV - PBI17200
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            CheckNewSchedule(); //PBI17200
        }

        //REFACTO - FCT003 - Gestion des proprietes de la source connectee
        private void CheckRelativeNode(IpdTreeNode _node)
        {
            // The handler is detached first because setting Checked below on parent or child nodes
            // would fire AfterCheck again and re-enter this method. The finally block attaches it
            // again, so one handler is subscribed afterwards even if an exception occurred.
            try
            {
                ipdTreeChannel.AfterCheck -= ipdTreeChannel_AfterCheck;
                SourceCtrlSourceItem _sourceCtrlSourceItem = (SourceCtrlSourceItem)_node.Tag;
                // Nearline nodes never pass their state to their parent or children. Any other
                // node copies its state to its parent, and then to each child that is an analog
                // record channel, whatever the node's type. A digital record-channel child keeps
                // its own state.
                if (_sourceCtrlSourceItem.Type.Value != SourceItemType.NearLine)
                {
                    if (_node.Parent != null)
                    {
                        IpdTreeNode _parentNode = (IpdTreeNode)_node.Parent;
                        if (_parentNode.CheckState != _node.CheckState)
                        {
                            _parentNode.CheckState = _node.CheckState;
                            _parentNode.Checked = _node.Checked;
                        }
                    }
                    if (_node.Nodes != null && _node.Nodes.Count > 0)
                    {
                        foreach (IpdTreeNode _node1 in _node.Nodes)
                        {
                            SourceCtrlSourceItem _sourceItem = (SourceCtrlSourceItem)_node1.Tag;
                            if (_sourceItem.Type.Value == SourceItemType.RecordChannel && _sourceItem.Mode.Value == Mode.Analog)
                            {
                                if (_node1.CheckState != _node.CheckState)
                                {
                                    _node1.CheckState = _node.CheckState;
                                    _node1.Checked = _node.Checked;
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            finally
            {
                try
                {
                    ipdTreeChannel.AfterCheck += ipdTreeChannel_AfterCheck;
                }
                catch (Exception _e)
                {
                    CLog.Log.AddException(m_LogType, _e);
                }
            }
        }

        /// <summary>
        /// Retourne la liste des jours sélectionnés.
        /// </summary>
        /// <param name="_CheckedListBox">
        /// La CheckListBox qui contient la liste des jours
        /// </param>
        /// <returns>
        /// La liste demandée.
        /// </returns>
        private List<DayOfWeek> GetSelectedDays(CheckedListBox _CheckedListBox)
        {
            // Returns an empty list when the box is null or has no checked items. A failure
            // part-way through returns the days collected before it, and the exception is logged.
            List<DayOfWeek> dayList = new List<DayOfWeek>();

            try
            {
                if (_CheckedListBox != null
                    && _CheckedListBox.CheckedItems != null
                    && _CheckedListBox.CheckedItems.Count != 0)
                {
                    for (int i = 0; i < clbDayRepeat.CheckedItems.Count; i++)
                    {
                        DayOfWeek day = (DayOfWeek)_CheckedListBox.CheckedItems[i];
                        dayList.Add(day);
                    }
                }
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return dayList;
        }

        private void btnPurge_Click(object sender, EventArgs e)
        {
            List<int> _assetIdList = null;

            // In edit mode the purge dialog receives the current block's asset ID. Otherwise it
            // receives a null list.
            if (m_modeEdit)
            {
                _assetIdList = new List<int>();
                _assetIdList.Add(m_block.IngestBlock.AssetItem.Value.ID.Value);
            }
            frmPurgeAsset _frmPurge = new frmPurgeAsset(_assetIdList);
            ScreenManager.ScreenManager.SetFormLocation(_frmPurge, this);
            if (_frmPurge.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog leaves m_withPurge and m_purgeDate as they were. The
                // no-purge choice keeps PurgeDate at DateTime.MinValue and clears m_withPurge.
                m_withPurge = _frmPurge.PurgeDate != DateTime.MinValue;
                m_purgeDate = _frmPurge.PurgeDate;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {            
            // Setting DialogResult and then closing lets the caller's ShowDialog return Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // SaveClip returning null raises no save event, yet the input fields below are
                // cleared anyway. An exception thrown before or during the clearing leaves the
                // remaining fields as they are, and it is only logged.
                NewIngestObject _new =  SaveClip();

                if (_new != null)
                    RaiseSave(_new);

                // The LSM ID box goes back to its blank pattern. The clip name, UMID and VAR ID
                // are emptied, and every one-shot and repeat timecode is set to TimeCode.Empty.
                txtLsmID.Text = "    /  ";
                txtClipName.Text = "";

                txtUmId.Text = "";
                txtVarId.Text = "";

                tcInOneShot.SetValue(TimeCode.Empty);
                tcOutOneShot.SetValue(TimeCode.Empty);
                tcDurationOneShot.SetValue(TimeCode.Empty);
                //PBI15804
                tcInRepeat.SetValue(TimeCode.Empty);
                tcOutRepeat.SetValue(TimeCode.Empty);
                tcDurationRepeat.SetValue(TimeCode.Empty);
                tcIntervalRepeatEvery.SetValue(TimeCode.Empty);
                tcDurationRepeatEvery.SetValue(TimeCode.Empty);
            }
            catch (Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
        }

        /// <summary>
        /// Matches by ID rather than by reference, so a different object with the same ID counts as
        /// present. An empty list returns false. A null list or item throws inside the try, the
        /// exception is logged, and the method returns false.
        /// </summary>
        private bool IsSourceItemInList(SourceCtrlSourceItem _sourceItem, List<SourceCtrlSourceItem> _sourceItemlist)
        {
            bool isInList =false;
            try
            {
                foreach(SourceCtrlSourceItem _item in _sourceItemlist)
                {
                    if(_item.ID.Value == _sourceItem.ID.Value)
                    {
                        isInList = true;
                        break;
                    }
                }
            }
            catch(Exception _e)
            {
                CLog.Log.AddException(m_LogType, _e);
            }
            return isInList;
        }
    }
}
