/*
 * Holds the routing state behind the audio matrix control. Matrix has one byte per output: 0 means
 * muted and n means routed from source n, counting from 1. CheckedState is an output-major list of
 * Output × Source check states that mirrors Matrix. Init must run after Output, Source and a
 * Matrix of length Output are set; it creates the labels and states and fills them. After that,
 * replacing Matrix refreshes the states. A user toggle edits Matrix in place, unchecks the other
 * sources of that output and raises eMatrixUpdated.
 */
using System.Collections.Generic;
using TORBETOR.IPDirector.GraphicsLayer.GfxWPFLib;
using TORBETOR.IPDirector.Infrastructure;
using TORBETOR.IPDirector.Infrastructure.InfraLibrary;
using System;

namespace TORBETOR.IPDirector.GraphicsLayer.GfxWPFControls
{
    /// <summary>
    /// View Model For a simple Swap
    /// </summary>
    class WPFAudioMatrixVM : GfxViewModelBase
    {
        public int Output { get; set; }
        public int Source { get; set; }

        public int Offset { get; set; }

        private IList<byte> m_Matrix;
        public IList<byte> Matrix
        {
            get
            {
                return m_Matrix;
            }
            set
            {
                // Reference comparison, so assigning the same list again does not refresh the
                // states. Before Init, CheckedState is empty and the refresh does nothing.
                if (m_Matrix != value)
                {
                    m_Matrix = value;
                    RefreshStates();
                }
            }
        }

        public ObservableCollection<string> OutputLabels { get; private set; }

        public ObservableCollection<SwapCheckInfo> CheckedState { get; private set; }

        private IPEvent<WPFAudioMatrixVM, bool> m_MatrixUpdated = new IPEvent<WPFAudioMatrixVM, bool>(false);
        public event IPEvent<WPFAudioMatrixVM, bool>.IPEventEventHandler eMatrixUpdated
        {
            add { m_MatrixUpdated.eEvent += value; }
            remove { m_MatrixUpdated.eEvent -= value; }
        }
        private string m_LogType = "GfxWPFControls";
        /// <summary>
        /// Default Constructor
        /// </summary>
        public WPFAudioMatrixVM()
        {
            try
            {
                OutputLabels = new ObservableCollection<string>();
                CheckedState = new ObservableCollection<SwapCheckInfo>();
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds Output labels and Output × Source check states, each watched by
        /// checkInfo_eCheckChanged. For example, with 2 outputs and 4 sources, it creates 8 states.
        /// </summary>
        public void Init()
        {
            if (Matrix != null && Matrix.Count == Output)
            {
                for (int i = 0; i < Output; i++)
                {
                    OutputLabels.Add("");
                }
                for (int i = 0; i < Output * Source; i++)
                {
                    SwapCheckInfo checkInfo = new SwapCheckInfo();
                    checkInfo.eCheckChanged += checkInfo_eCheckChanged;
                    CheckedState.Add(checkInfo);
                }
                RefreshStates();
            }
        }

        /// <summary>
        /// Brings the check states and labels in line with Matrix, one output at a time.
        /// </summary>
        private void RefreshStates()
        {
            try
            {
                if (CheckedState.Count > 0)
                {
                    for (int i = 0; i < Matrix.Count; i++)
                    {
                        if (Matrix[i] != 0)
                        {
                            // A value of n checks cell i × Source + n − 1. For example, with
                            // Source 4 and Matrix[2] = 3, that is cell 10. The resulting change
                            // event unchecks the output's other cells.
                            CheckedState[i * Source + Matrix[i] - 1].IsChecked = true;
                        }
                        else
                        {
                            // Muted outputs clear every cell of their row directly.
                            for (int j = 0; j < Source; j++)
                            {
                                CheckedState[i * Source + j].IsChecked = false;
                            }
                        }
                        if (Matrix[i] > 0)
                        {
                            OutputLabels[i] = "A" + Matrix[i] + " -> A" + (i + Offset + 1);
                        }
                        else
                        {
                            OutputLabels[i] = "Mute -> A" + (i + Offset + 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
        /// <summary>
        /// Override for managed and unmanaged code clean up
        /// </summary>
        protected override void Dispose(bool _explicit)
        {

        }

        /// <summary>
        /// Runs for every change of a check state, including changes made by RefreshStates and by
        /// the unchecking loop below. Each run ends by raising eMatrixUpdated.
        /// </summary>
        void checkInfo_eCheckChanged(SwapCheckInfo _sender, bool _data)
        {
            try
            {
                int index = CheckedState.IndexOf(_sender);
                // Splits the list index back into output and source. For example, index 10 with
                // Source 4 gives output 2 and source 2, stored as 3 in Matrix.
                int output = (index / Source);
                byte source = (byte)(index % Source);
                if (CheckedState[index].IsChecked == true)
                {
                    Matrix[output] = (byte)(source + 1);
                    OutputLabels[output] = "A" + Matrix[output] + " -> A" + (output + Offset + 1);
                    // Unchecking the other cells of this output re-enters this handler for each of
                    // them. Those calls find that the route has changed and leave Matrix alone.
                    for (int j = output * Source; j < output * Source + Source; j++)
                    {
                        if (j != index)
                        {
                            if (CheckedState[j].IsChecked == true)
                            {
                                CheckedState[j].IsChecked = false;
                            }
                        }
                    }
                }
                else
                {
                    // Clearing a box mutes the output only if that box was its current route.
                    // Otherwise the matrix is unchanged.
                    if (Matrix[output] == source + 1)
                    {
                        Matrix[output] = 0;
                        OutputLabels[output] = "Mute -> A" + (output + Offset + 1);
                    }
                }
                m_MatrixUpdated.RaiseEvent(this, true);
            }
            catch (Exception ex)
            {
                InfraStaticPublic.Instance.Log.AddException(m_LogType, ex);
            }
        }
    }
}
