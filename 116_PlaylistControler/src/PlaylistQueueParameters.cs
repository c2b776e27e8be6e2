using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PlaylistControler
{
    /// <summary>
    /// An operation sent to the XT for which no ACK/NACK has come back yet, kept under its ticket.
    /// </summary>
    public class OperationDataInProgress
    {
        public string Description { get; private set; }
        public string ExtraInformation { get; private set; }
        public string ExtraInformation2 { get; private set; }
        public bool IsUndoRedoCommand { get; private set; }
        public Guid GuidValue { get; private set; }
        public DateTime InsertTime { get; private set; }

        public OperationDataInProgress(string _Description, string _ExtraInformation, string _ExtraInformation2, bool _IsUndoRedoCommand)
        {
            Description = _Description;
            ExtraInformation = _ExtraInformation;
            ExtraInformation2 = _ExtraInformation2;
            IsUndoRedoCommand = _IsUndoRedoCommand;
            GuidValue = Guid.NewGuid();
            InsertTime = DateTime.Now;
        }
    }

    public partial class PlaylistXT
    {
        /// <summary>A train element whose times changed, waiting for the train update thread.</summary>
        private class UpdateTrainThreadParameters
        {
            public IpdDataObject.PlaylistCtrlPlaylistElem m_Elem;
            public int m_ElemID;
            public bool m_Online;
            public int m_PlaylistID;
            public int m_LsmSerialNum;
        }
    }

    public partial class CPlaylistControler
    {
        /// <summary>
        /// A drop that came in while another one was running, replayed later by the append thread.
        /// </summary>
        private class AppendElementParameters
        {
            public RenlaNix.CExchangeObjects m_ddObjects;
            public DataGridView.HitTestInfo m_hitest;
            public bool m_recuePlaylist;
            public bool m_toAppendZone;
            public int m_InsertInPlaylistID;
            public Guid m_operationGroupGuid;
            public ApplyAll m_applyAll;

            public AppendElementParameters(RenlaNix.CExchangeObjects _ddObjects, DataGridView.HitTestInfo _hitest, bool _recuePlaylist, bool _toAppendZone, int _InsertInPlaylistID, Guid _operationGroupGuid, ApplyAll _applyAll)
            {
                m_ddObjects = _ddObjects;
                m_hitest = _hitest;
                m_recuePlaylist = _recuePlaylist;
                m_toAppendZone = _toAppendZone;
                m_InsertInPlaylistID = _InsertInPlaylistID;
                m_operationGroupGuid = _operationGroupGuid;
                m_applyAll = _applyAll;
            }
        }

        /// <summary>A browse step asked by the RemoteB (previous or next), waiting for the browse thread.</summary>
        private class BrowseParameters
        {
            public bool m_BrowseActif;
            public int m_Step;
            public bool m_Previous;

            public BrowseParameters(bool _BrowseActif, int _Step, bool _Previous)
            {
                m_BrowseActif = _BrowseActif;
                m_Step = _Step;
                m_Previous = _Previous;
            }
        }

        /// <summary>
        /// A playlist position to check on the view, given by element guid or, when the guid is empty, by IPD position.
        /// </summary>
        private class CheckPositionParameters
        {
            public Guid m_ElemGuid;
            public int m_IpdPosition;
            public int m_PlaylistID;

            public CheckPositionParameters(Guid _ElemGuid, int _IpdPosition, int _PlaylistID)
            {
                m_ElemGuid = _ElemGuid;
                m_IpdPosition = _IpdPosition;
                m_PlaylistID = _PlaylistID;
            }
        }
    }
}
