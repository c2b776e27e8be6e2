/*
 * Shows the global command queue's commands in a debug window and keeps the selected row on the
 * command being run. The constructor fills the command list from a snapshot of the queue and
 * subscribes to CommandAdded so that later commands are appended. It then starts a background
 * thread that passes RefreshBindings to StaticMatrixFunction.DoInvoke every REFREH_TIME
 * milliseconds. Closing the form aborts that thread and removes the subscription. The Start and
 * Stop buttons are hidden.
 */
using System;
using RenlaNix;
using LorviDor;
using CLog = Log.CLog;

namespace CommandQueuing
{
    public partial class FormDebugCommandQueue : IpdForm
    {
        private System.Threading.Thread m_RefreshThread;
        /// <summary>
        /// Index where the current command was last found; each refresh scan starts here instead of
        /// at row zero.
        /// </summary>
        private int m_LastCurrentIndex;
        /// <summary>
        /// Milliseconds to sleep between refresh passes.
        /// </summary>
        private int REFREH_TIME = 200;

        private static int m_LogType = 112;

        public FormDebugCommandQueue()
        {
            try
            {
                InitializeComponent();
                btnStart.Visible = false;
                btnStop.Visible = false;

                TorvoLinSystemColors.TorvoLinSystemColor.InitializeColor(this);

                queueBindingSource.DataSource = CommandQueue.GlobalInstance;

                // Enumerating the queue yields a copy taken under its lock, so only commands still
                // waiting are listed, not the one already dequeued and running.
                foreach (Command c in CommandQueue.GlobalInstance)
                {
                    commandBindingSource.Add(c);
                }

                // The queue raises this event on whatever thread called Enqueue, so the handler
                // may run off the UI thread.
                CommandQueue.GlobalInstance.CommandAdded += new CommandQueue.CommandAddedHandler(GlobalInstance_CommandAdded);

                FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormDebugCommandQueue_FormClosed);

                m_RefreshThread = new System.Threading.Thread(DoRefreshBindings);
                m_RefreshThread.Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void FormDebugCommandQueue_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                if (m_RefreshThread != null)
                {
                    // Thread.Abort raises ThreadAbortException inside the refresh loop, which ends
                    // it through that method's catch block.
                    m_RefreshThread.Abort();
                    m_RefreshThread = null;
                }
                // A new delegate for the same method and target compares equal, so this removes
                // the handler added in the constructor.
                CommandQueue.GlobalInstance.CommandAdded -= new CommandQueue.CommandAddedHandler(GlobalInstance_CommandAdded);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        void GlobalInstance_CommandAdded(CommandQueue _Source, Command _command)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke re-runs this handler on the UI thread without blocking the
                    // thread that enqueued the command.
                    BeginInvoke(new CommandQueue.CommandAddedHandler(GlobalInstance_CommandAdded), _Source, _command);
                    return;
                }
                commandBindingSource.Add(_command);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                commandBindingSource.ResetBindings(false);
                queueBindingSource.ResetBindings(false);
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                CommandQueue.GlobalInstance.Start();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            try
            {
                CommandQueue.GlobalInstance.Abort();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void RefreshBindings()
        {
            try
            {
                queueBindingSource.ResetBindings(false);

                bool found = false;
                // Resets every row from the last index up to and including the current command,
                // then stops. Example: with the last index at 3 and the current command at 5, rows
                // 3 to 5 are reset and Position becomes 5. If no row matches, all remaining rows
                // are reset and Position is left unchanged.
                for (int i = m_LastCurrentIndex;
                                       i < commandBindingSource.List.Count && !found;
                                       ++i)
                {
                    if (((Command)commandBindingSource.List[i]) == CommandQueue.GlobalInstance.Current)
                    {
                        found = true;
                        commandBindingSource.Position = i;
                        m_LastCurrentIndex = i;
                    }
                    commandBindingSource.ResetItem(i);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void DoRefreshBindings()
        {
            try
            {
                while (true)
                {
                    StaticMatrixFunction.DoInvoke(new Command.VoidDelegate(RefreshBindings), new object[0]);
                    System.Threading.Thread.Sleep(REFREH_TIME);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }
    }
}
