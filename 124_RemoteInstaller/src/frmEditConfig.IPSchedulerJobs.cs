/*
 * Loads, edits and saves the scheduler's job list for the configuration form, along with a reset
 * of the Player and Source associations and a few small grid and tab handlers. Job types, type
 * characteristics, jobs, job characteristics and studios are read from SQL tables into shared
 * lists (m_lJobType, m_lJobTypeCaract, m_lJob, m_lJobCaract, m_lEvnetroStudio). Each loader links
 * its rows to objects loaded before it, so the loaders depend on one another's order. The grid
 * edits jobs bound from m_lJob, and every job and characteristic carries an Inserted, Modified,
 * Deleted or Unmodified status that SaveIPScheduler replays as SQL in one transaction. Most
 * methods log exceptions through CLog and swallow them.
 */
namespace Remote_Installer
{
    #region Using directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using System.IO.Ports;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Activation;
    using System.Runtime.Remoting.Contexts;
    using System.Runtime.Remoting.Lifetime;
    using System.Runtime.Remoting.Services;
    using System.Runtime.Serialization.Formatters;
    using System.Security.Permissions;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;

    using RenlaNix;
    using CLog = Log.CLog;
    using RemotingManager;

    using ICSharpCode.SharpZipLib.Zip;
    using LorviDor;

    #endregion

    public partial class frmEditConfig : System.Windows.Forms.Form
    {
        #region Initialization

        #region Load/ResetLoRes

        /// <summary>
        /// Asks for confirmation, then resets the associations through
        /// ResetLoResAssociationToDefault. Answering No leaves everything untouched. On success it
        /// reloads storage, source, player and item lists and rebuilds the two trees; on failure
        /// only an error box is shown and nothing is reloaded.
        /// </summary>
        private void btnLoResMgmtResetToDefault_Click(object sender, EventArgs e)
        {
            try
            {
                if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                            this,
                            "Are you sure you want to reset Player & Source to default?\n" +
                            "All changes this screen will be lost.\n" +
                            "This action is not reversible!",
                            "Error",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The six loads run only when the reset reports success, and the two trees are
                    // rebuilt only after every list has been reloaded.
                    if (ResetLoResAssociationToDefault())
                    {
                        LoadDataNetworkStorage();
                        LoadDataStorage();
                        LoadDataSource();
                        LoadDataPlayer();
                        LoadDataSourceItem();
                        LoadDataPlayerItem();

                        BuildNetworkSDTITree();
                        BuildLoResTree();
                    }
                    else
                    {
                        TORVOLINMessageBox.ZensaRo.MessageBox.Show(
                            this,
                            "An error occured when reseting Source & Player to default.",
                            "Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        #region IPScheduler

        /// <summary>
        /// Builds the seven job grid columns in a fixed order: status, type, period value, period
        /// unit, last execution, next execution and the Edit button. Other handlers address cells
        /// by these positions (1 for type, 5 for next execution, 6 for the button), so reordering
        /// or inserting a column here needs matching changes in RowsAdded, CellClick and
        /// CellValueChanged. It reads m_lJobType as the type column's item list, so job types must
        /// be loaded first.
        /// </summary>
        private void IPSchedulerJobInitializeGrid()
        {
            List<DictionaryEntry> lEntry = null;
            try
            {
                // clear source AND binding
                gridIPSchedulerJob.DataSource = null;

                #region JobStatus Column
                DataGridViewComboBoxColumn colState = new DataGridViewComboBoxColumn();
                colState.HeaderText = "Status";
                // IPSHEDULER_JOB_STRING supplies the bound property names by position: index 0
                // binds this column, index 1 the type column, and so on through index 5 for next
                // execution.
                colState.DataPropertyName = this.IPSHEDULER_JOB_STRING[0];
                colState.ValueType = typeof(Job.JobStatusEnum);
                lEntry = new List<DictionaryEntry>();
                // Each enum member becomes a DictionaryEntry whose Key is its name and whose Value
                // is the member itself. DisplayMember Key shows the name and ValueMember Value
                // stores the enum, which matches the bound property because ValueType is the same
                // enum.
                foreach (Job.JobStatusEnum value in Enum.GetValues(typeof(Job.JobStatusEnum)))
                {
                    lEntry.Add(new DictionaryEntry(value.ToString(), value));
                }
                colState.ValueMember = "Value";
                colState.DisplayMember = "Key";
                colState.DataSource = lEntry;
                colState.Width = 80;
                #endregion

                #region JobType Column
                DataGridViewComboBoxColumn colType = new DataGridViewComboBoxColumn();
                colType.HeaderText = "Name";
                colType.DataPropertyName = this.IPSHEDULER_JOB_STRING[1];
                // The items are the JobType objects of m_lJobType, so a cell can only show a type
                // when the job's Type matches an item of that list, which LoadDataIPSchedulerJob
                // arranges. The column starts read-only; gridIPSchedulerJob_RowsAdded unlocks it
                // for new jobs only.
                colType.ValueType = typeof(JobType);
                colType.ValueMember = "Self";
                colType.DisplayMember = "NameAndDescription";
                colType.DataSource = m_lJobType;
                colType.Width = 253;
                colType.ReadOnly = true;
                #endregion

                #region Period Value
                DataGridViewTextBoxColumn colPeriodValue = new DataGridViewTextBoxColumn();
                colPeriodValue.HeaderText = "Period Value";
                colPeriodValue.DataPropertyName = this.IPSHEDULER_JOB_STRING[2];
                colPeriodValue.Width = 40;
                #endregion

                #region Period Unit
                DataGridViewComboBoxColumn colPeriodUnit = new DataGridViewComboBoxColumn();
                colPeriodUnit.HeaderText = "Unit";
                colPeriodUnit.DataPropertyName = this.IPSHEDULER_JOB_STRING[3];
                // Built the same way as the status column, with one DictionaryEntry per
                // PeriodUnitEnum member.
                colPeriodUnit.ValueType = typeof(Job.PeriodUnitEnum);
                lEntry = new List<DictionaryEntry>();
                foreach (Job.PeriodUnitEnum value in Enum.GetValues(typeof(Job.PeriodUnitEnum)))
                {
                    lEntry.Add(new DictionaryEntry(value.ToString(), value));
                }
                colPeriodUnit.ValueMember = "Value";
                colPeriodUnit.DisplayMember = "Key";
                colPeriodUnit.DataSource = lEntry;
                colPeriodUnit.Width = 75;
                #endregion

                #region Last Execution
                DataGridViewTextBoxColumn colLastExec = new DataGridViewTextBoxColumn();
                colLastExec.HeaderText = "Last Execution";
                colLastExec.DataPropertyName = this.IPSHEDULER_JOB_STRING[4];
                colLastExec.Width = 115;
                // The format puts the day before the month, with a four-digit year and a 24-hour
                // time with seconds. The column is read-only because SaveIPScheduler never writes
                // LastExec back.
                colLastExec.DefaultCellStyle.Format = "dd/MM/yyyy HH:mm:ss";
                colLastExec.ReadOnly = true;
                #endregion

                #region Next Execution
                // A date/time picker column, so next execution can be edited directly in the cell;
                // changes reach gridIPSchedulerJob_CellValueChanged as column 5.
                IpdDataGridViewDateTimePickerColumn colNextExec = new IpdDataGridViewDateTimePickerColumn();
                colNextExec.HeaderText = "Next Execution";
                colNextExec.DataPropertyName = this.IPSHEDULER_JOB_STRING[5];
                colNextExec.Width = 130;
                #endregion

                #region Characteristics
                // This column has no DataPropertyName and is not bound.
                // UseColumnTextForButtonValue shows "Edit" in every row, and
                // gridIPSchedulerJob_CellClick reacts to clicks in column 6.
                DataGridViewButtonColumn colCaract = new DataGridViewButtonColumn();
                colCaract.HeaderText = "Edit Characteristics";
                colCaract.Width = 80;
                colCaract.UseColumnTextForButtonValue = true;
                colCaract.Text = "Edit";
                #endregion

                // Clearing first lets this method run again without duplicating columns.
                gridIPSchedulerJob.Columns.Clear();
                gridIPSchedulerJob.Columns.Add(colState);
                gridIPSchedulerJob.Columns.Add(colType);
                gridIPSchedulerJob.Columns.Add(colPeriodValue);
                gridIPSchedulerJob.Columns.Add(colPeriodUnit);
                gridIPSchedulerJob.Columns.Add(colLastExec);
                gridIPSchedulerJob.Columns.Add(colNextExec);
                gridIPSchedulerJob.Columns.Add(colCaract);

                SetDropDownWidth(colType);

                // Set to false so that binding m_lJob later adds no extra columns for Job's other
                // public properties. Rows are added and removed only through the New and Delete
                // buttons.
                gridIPSchedulerJob.AutoGenerateColumns = false;
                gridIPSchedulerJob.AllowUserToAddRows = false;
                gridIPSchedulerJob.AllowUserToDeleteRows = false;
                gridIPSchedulerJob.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Reads every Job row into a new m_lJob, turns the textual Status and PeriodUnit into
        /// enums, links each job to its loaded JobType, hides deleted jobs and binds the list to
        /// the grid. m_lJobType must already be filled. LoadDataIPSchedulerJobCaract later attaches
        /// characteristics to these jobs by ID, so it must run after this method.
        /// </summary>
        private void LoadDataIPSchedulerJob()
        {
            SqlDataReader reader = null;
            try
            {
                // A new list is built on every call, so a reload drops any unsaved in-memory
                // edits.
                m_lJob = new FilterBindingList<Job>();

                int jobID;
                byte jobTypeID;
                Job.JobStatusEnum jobStatus;
                Job.PeriodUnitEnum jobPeriodUnit;
                int jobPeriodValue;
                DateTime jobLastExec;
                DateTime jobNextExec;
                int jobExecBy;
                bool jobError;

                Job job;

                string sReq = "SELECT ID, TypeID, Status, PeriodUnit, PeriodValue, LastExec, " +
                                    "NextExec, ExecBy, Error FROM Job";

                string strStatus;

                // If the select does not return OK, no rows are read, the grid is bound to an
                // empty list and the Delete button ends up disabled.
                if (FreeSelect(ref reader, sReq) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        jobID = reader.GetInt32(0);
                        jobTypeID = reader.GetByte(1);

                        strStatus = reader.GetString(2);
                        // Enum.IsDefined with a string needs an exact, case-sensitive member name.
                        // Any other text, such as an empty string or a differently cased name,
                        // falls back to INACTIVE instead of throwing in Enum.Parse.
                        if (Enum.IsDefined(typeof(Job.JobStatusEnum), strStatus))
                        {
                            jobStatus = (Job.JobStatusEnum)Enum.Parse(typeof(Job.JobStatusEnum), strStatus);
                        }
                        else
                        {
                            jobStatus = Job.JobStatusEnum.INACTIVE;
                        }

                        strStatus = reader.GetString(3);
                        // The same check applies to the unit. For example, a stored "Hours" is not
                        // a defined member, so it falls back to hour.
                        if (Enum.IsDefined(typeof(Job.PeriodUnitEnum), strStatus))
                        {
                            jobPeriodUnit = (Job.PeriodUnitEnum)Enum.Parse(typeof(Job.PeriodUnitEnum), strStatus);
                        }
                        else
                        {
                            jobPeriodUnit = Job.PeriodUnitEnum.hour;
                        }

                        jobPeriodValue = reader.GetInt32(4);
                        jobLastExec = reader.GetDateTime(5);
                        jobNextExec = reader.GetDateTime(6);
                        jobExecBy = reader.GetInt32(7);
                        jobError = reader.GetBoolean(8);

                        job = new Job(
                            jobID,
                            jobTypeID,
                            jobStatus,
                            jobPeriodUnit,
                            jobPeriodValue,
                            jobLastExec,
                            jobNextExec,
                            jobExecBy,
                            jobError);

                        // Replaces job.Type with the matching object from m_lJobType, so the type
                        // column, whose items come from that list, can display it and the job sees
                        // that type's Caracts. There is no break, so if IDs repeat the last match
                        // wins; with no match the job keeps the Type it was built with.
                        foreach (JobType jobType in m_lJobType)
                        {
                            if (jobType.ID == job.Type.ID)
                            {
                                job.Type = jobType;
                            }
                        }

                        m_lJob.Add(job);
                    }
                    // Closing and nulling the reader here keeps the finally block from closing it
                    // a second time.
                    reader.Close();
                    reader = null;
                }

                // remove the deleted jobs
                m_lJob.Filter(Job.IsNotDeleted);

                // set the source bind AFTER inserting rows
                // bind doesn't work when not
                this.gridIPSchedulerJob.DataSource = m_lJob;

                // Delete button
                if (m_lJob.Count > 0)
                {
                    // Enabled whenever any job is listed; gridIPSchedulerJob_SelectionChanged
                    // later narrows this to exactly one selected row.
                    btnIPSchedulerJobDel.Enabled = true;
                }
                else
                {
                    btnIPSchedulerJobDel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Reads all JobType rows into a new m_lJobType. Jobs, type characteristics and the grid's
        /// type column all look up types in this list, so it must be loaded before them. New jobs
        /// need a type, so the New button is enabled only when at least one type exists.
        /// </summary>
        private void LoadDataIPSchedulerJobType()
        {
            SqlDataReader reader = null;
            try
            {
                // Replacing the list also discards the Caracts that
                // LoadDataIPSchedulerJobTypeCaract added to the old JobType objects, so that
                // loader must run again after this one.
                m_lJobType = new BindingList<JobType>();

                byte jobTypeID;
                string jobTypeName;
                string jobTypeDescription;

                string sReq = "SELECT ID, Name, Description FROM JobType";

                if (FreeSelect(ref reader, sReq) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        jobTypeID = reader.GetByte(0);
                        jobTypeName = reader.GetString(1);
                        jobTypeDescription = reader.GetString(2);

                        // Every JobType gets its own Caracts list, which
                        // LoadDataIPSchedulerJobTypeCaract fills afterward.
                        m_lJobType.Add(new JobType(jobTypeID, jobTypeName, jobTypeDescription));
                    }
                    reader.Close();
                    reader = null;
                }

                if (m_lJobType.Count > 0)
                {
                    btnIPSchedulerJobNew.Enabled = true;
                }
                else
                {
                    btnIPSchedulerJobNew.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Reads the JobCaract rows and links each one to its type characteristic in
        /// m_lJobTypeCaract and to its job in m_lJob. It also keeps a flat list of all of them in
        /// m_lJobCaract for LoadDataIPSchedulerEvnetroStudio. Both m_lJobTypeCaract and m_lJob must
        /// be loaded first.
        /// </summary>
        private void LoadDataIPSchedulerJobCaract()
        {
            SqlDataReader reader = null;
            try
            {
                m_lJobCaract = new FilterBindingList<JobCaract>();

                int jobCaractJobID;
                Int16 jobCaractCaractID;
                string jobCaractValue;

                JobCaract jobCaract;

                string sReq = "SELECT JobID, CaractID, Value FROM JobCaract";

                if (FreeSelect(ref reader, sReq) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        jobCaractJobID = reader.GetInt32(0);
                        jobCaractCaractID = reader.GetInt16(1);
                        jobCaractValue = reader.GetString(2);

                        jobCaract = new JobCaract(jobCaractJobID, jobCaractCaractID, jobCaractValue);

                        // set the caractid for the type & value
                        foreach (JobTypeCaract jobTypeCaract in m_lJobTypeCaract)
                        {
                            // Stops at the first matching characteristic ID; with no match, Caract
                            // stays as the constructor left it.
                            if (jobTypeCaract.ID == jobCaract.Caract.ID)
                            {
                                jobCaract.Caract = jobTypeCaract;
                                break;
                            }
                        }

                        // add the characteristic to the associated job
                        foreach (Job job in m_lJob)
                        {
                            // Attaches the row to the first job with that ID. A row whose JobID
                            // matches no loaded job is still added to m_lJobCaract but belongs to
                            // no job's Caracts.
                            if (job.ID == jobCaract.JobID)
                            {
                                job.Caracts.Add(jobCaract);
                                break;
                            }
                        }

                        // The same object goes into both lists, so a Value replaced later through
                        // m_lJobCaract is also seen through the job's Caracts.
                        m_lJobCaract.Add(jobCaract);
                    }
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Reads the JobTypeCaract rows, giving each job type the characteristics it allows, and
        /// collects them all in m_lJobTypeCaract. Needs m_lJobType loaded and must run before
        /// LoadDataIPSchedulerJobCaract, which matches against this list.
        /// </summary>
        private void LoadDataIPSchedulerJobTypeCaract()
        {
            SqlDataReader reader = null;
            try
            {
                Int16 jobTypeCaractID;
                byte jobTypeCaractJobTypeID;
                string jobTypeCaractKey;
                string jobTypeCaractDefault = "";
                bool jobTypeCaractIsDirectory;
                JobTypeCaract jobTypeCaract;


                m_lJobTypeCaract = new BindingList<JobTypeCaract>();

                string sReq = "SELECT ID, TypeID, [Key], isDirectory, [Default] FROM JobTypeCaract";

                if (FreeSelect(ref reader, sReq) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        jobTypeCaractID = reader.GetInt16(0);
                        jobTypeCaractJobTypeID = reader.GetByte(1);
                        jobTypeCaractKey = reader.GetString(2);
                        jobTypeCaractIsDirectory = reader.GetBoolean(3);
                        // Default is nullable in the table; a NULL becomes an empty string, so
                        // JobTypeCaract never receives a null default.
                        if (!reader.IsDBNull(4))
                        {
                            jobTypeCaractDefault = reader.GetString(4);
                        }
                        else
                        {
                            jobTypeCaractDefault = "";
                        }

                        // The ID is read as a 16-bit value and widened to int for the constructor;
                        // the type ID stays a byte.
                        jobTypeCaract = new JobTypeCaract((int)jobTypeCaractID, jobTypeCaractJobTypeID, jobTypeCaractKey, jobTypeCaractIsDirectory, jobTypeCaractDefault);

                        // add the typecaract to the associated type
                        foreach (JobType jobType in m_lJobType)
                        {
                            // There is no break, so every loaded type with a matching ID gets this
                            // characteristic in its Caracts.
                            if (jobType.ID == jobTypeCaract.Type.ID)
                            {
                                jobType.Caracts.Add(jobTypeCaract);
                            }
                        }

                        m_lJobTypeCaract.Add(jobTypeCaract);
                    }
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Reads the EvnetroStudio rows into m_lEvnetroStudio, a list frmEditJobCaract later
        /// receives as its studio list. In the loaded characteristics, each stored studio ID string
        /// is replaced with the matching studio object. Must run after
        /// LoadDataIPSchedulerJobCaract, whose m_lJobCaract it scans once per studio, so the work
        /// grows as studios times characteristics.
        /// </summary>
        private void LoadDataIPSchedulerEvnetroStudio()
        {
            SqlDataReader reader = null;
            try
            {
                m_lEvnetroStudio = new FilterBindingList<EvnetroStudio>();

                int evnetroStudioID;
                string evnetroStudioName;
                string evnetroStudioDescription;

                EvnetroStudio evnetroStudio;

                string sReq = "SELECT ID, Name, Description FROM EvnetroStudio";

                if (FreeSelect(ref reader, sReq) == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        evnetroStudioID = reader.GetInt32(0);
                        // Name and Description may be NULL and become string.Empty, so
                        // EvnetroStudio never receives null text.
                        if (!reader.IsDBNull(1))
                        {
                            evnetroStudioName = reader.GetString(1);
                        }
                        else
                        {
                            evnetroStudioName = string.Empty;
                        }
                        if (!reader.IsDBNull(2))
                        {
                            evnetroStudioDescription = reader.GetString(2);
                        }
                        else
                        {
                            evnetroStudioDescription = string.Empty;
                        }

                        evnetroStudio = new EvnetroStudio(evnetroStudioID, evnetroStudioName, evnetroStudioDescription);

                        // add the associated evnetrostudioid to the jobcaracts
                        for (int j = 0; j < m_lJobCaract.Count; j++)
                        {
                            // Characteristic ID 57 is the one whose value holds an EvnetroStudio
                            // ID. Only values still in string form are checked, so a value already
                            // swapped for a studio object is not matched again.
                            if (m_lJobCaract[j].Caract.ID == 57 &&
                                m_lJobCaract[j].Value.GetType() == typeof(string))
                            {
                                // The comparison is on text: studio ID 12 matches a stored "12"
                                // but not "012" or " 12", and unmatched values stay strings.
                                if (evnetroStudio.ID.ToString() == (string)m_lJobCaract[j].Value)
                                {
                                    // The stored ID string is replaced by the studio object;
                                    // SaveIPScheduler turns it back into an ID with
                                    // es.ID.ToString(). Every matching characteristic gets the
                                    // same studio object.
                                    m_lJobCaract[j].Value = evnetroStudio;
                                }
                            }
                        }

                        m_lEvnetroStudio.Add(evnetroStudio);
                    }
                    reader.Close();
                    reader = null;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        #endregion

        #region Save

        /// <summary>
        /// Writes the in-memory changes of jobs, their characteristics and linked studios to the
        /// database in one ReadCommitted transaction, driven by each object's status. It returns
        /// true after committing and setting RestartIPScheduler. Any failed statement or exception
        /// rolls the whole transaction back and returns false. Each object is set to Unmodified as
        /// soon as its own statement succeeds.
        /// </summary>
        private bool SaveIPScheduler()
        {
            String sReq = string.Empty;
            int ret;
            EvnetroStudio es;
            string addJobCaractKey;
            bool updateJobKey;

            try
            {
                FreeBeginTransaction(IsolationLevel.ReadCommitted);

                m_lJob.Filter(null); // required to remove the deleted jobs

                // m_lJob.Count is read on every pass because deleted jobs are removed from the
                // list inside the loop.
                for (int i = 0; i < m_lJob.Count; i++)
                {
                    updateJobKey = true;
                    switch (m_lJob[i].Status)
                    {
                        case ObjectStatusInfo.ObjectStatus.Inserted:
                            sReq = "INSERT INTO Job(TypeID,Status,PeriodUnit,PeriodValue,NextExec) " +
                                        "VALUES(@1,@2,@3,@4,@5)";

                            // Status and PeriodUnit are stored as enum names, the same text
                            // LoadDataIPSchedulerJob parses back with Enum.Parse.
                            if (FreeInsert(out ret, sReq,
                                    m_lJob[i].Type.ID,
                                    m_lJob[i].JobStatus.ToString(),
                                    m_lJob[i].PeriodUnit.ToString(),
                                    m_lJob[i].PeriodValue,
                                    m_lJob[i].NextExec) != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Unable to insert Job");
                                return false;
                            }

                            // update ID
                            m_lJob[i].ID = ret;
                            // ret from FreeInsert has just become the job's ID, replacing the -1
                            // of a new job; the characteristic inserts below depend on that ID.
                            // The Unmodified status keeps a second save from inserting the job
                            // again.
                            m_lJob[i].Status = ObjectStatusInfo.ObjectStatus.Unmodified;

                            break;

                        case ObjectStatusInfo.ObjectStatus.Modified:
                            // TypeID is not in the SET list; the type cell is editable only for
                            // new jobs, which go through the insert instead.
                            sReq = "UPDATE Job SET Status=@2, PeriodUnit=@3, PeriodValue=@4, NextExec=@5 WHERE ID=@1";

                            if (FreeUpdate(out ret, sReq,
                                    m_lJob[i].ID,
                                    m_lJob[i].JobStatus.ToString(),
                                    m_lJob[i].PeriodUnit.ToString(),
                                    m_lJob[i].PeriodValue,
                                    m_lJob[i].NextExec) != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Unable to update Job");
                                return false;
                            }

                            m_lJob[i].Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                            break;

                        case ObjectStatusInfo.ObjectStatus.Deleted:

                            // Characteristic rows are deleted first, so no JobCaract row is left
                            // with the JobID of a removed job.
                            sReq = "DELETE JobCaract WHERE JobID=@1";
                            if (FreeDelete(out ret, sReq, m_lJob[i].ID) != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Unable to delete unused Job Caract");
                                return false;
                            }

                            // clear the characteristics
                            m_lJob[i].Caracts.Clear();

                            sReq = "DELETE Job WHERE ID=@1";
                            if (FreeDelete(out ret, sReq, m_lJob[i].ID) != (int)TorvoLinReturnCode.General.Default.OK)
                            {
                                FreeRollBackTransaction();
                                CLog.Log.AddError(m_LogType, "Unable to delete unused Job Caract");
                                return false;
                            }

                            // delete the job
                            m_lJob.RemoveAt(i--);

                            // i was decremented with the removal so the next job is not skipped.
                            // With jobs A, B (deleted), C, removing B at i=1 sets i to 0, and the
                            // loop's increment brings it back to 1, which is now C. The
                            // characteristic pass is skipped because m_lJob[i] now names a
                            // different job.
                            updateJobKey = false;

                            break;
                    }

                    // Also runs for unmodified jobs, since a job whose own row is unchanged can
                    // still have added, changed or removed characteristics.
                    if (updateJobKey)
                    {
                        // Update JobCaractKey
                        for (int j = 0; j < m_lJob[i].Caracts.Count; j++)
                        {
                            switch (m_lJob[i].Caracts[j].Status)
                            {
                                case ObjectStatusInfo.ObjectStatus.Inserted:

                                    // A characteristic value is either a plain string or an
                                    // EvnetroStudio object. A studio is saved first so its ID, new
                                    // or existing, can be written as the JobCaract value.
                                    es = m_lJob[i].Caracts[j].Value as EvnetroStudio;
                                    if (es != null)
                                    {
                                        switch (es.Status)
                                        {
                                            // A new studio is inserted and takes its ID from ret.
                                            // It is then marked Unmodified, so another
                                            // characteristic holding the same object reuses that
                                            // ID instead of inserting the studio twice.
                                            case ObjectStatusInfo.ObjectStatus.Inserted:
                                                sReq = "INSERT INTO EvnetroStudio(Name, Description) VALUES (@1,@2)";

                                                if (FreeInsert(out ret, sReq,
                                                        es.Name,
                                                        es.Description) != (int)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    FreeRollBackTransaction();
                                                    CLog.Log.AddError(m_LogType, "Unable to insert Evnetro Studio");
                                                    return false;
                                                }

                                                es.ID = ret;
                                                es.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                                break;

                                            case ObjectStatusInfo.ObjectStatus.Modified:
                                                sReq = "UPDATE EvnetroStudio SET Name=@2, Description=@3 WHERE ID=@1";

                                                if (FreeUpdate(out ret, sReq,
                                                        es.ID,
                                                        es.Name,
                                                        es.Description) != (int)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    FreeRollBackTransaction();
                                                    CLog.Log.AddError(m_LogType, "Unable to insert Job Caract");
                                                    return false;
                                                }

                                                es.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                                break;

                                            // An Unmodified studio writes nothing and contributes
                                            // only its current ID.
                                            default:
                                                break;
                                        }

                                        addJobCaractKey = es.ID.ToString();
                                    }
                                    else
                                    {
                                        // A value that is neither a studio nor a string makes this
                                        // cast throw; the outer catch turns that into a rollback.
                                        addJobCaractKey = (string)m_lJob[i].Caracts[j].Value;
                                    }

                                    // For a new job, m_lJob[i].ID here is the ID just set by the
                                    // job insert above.
                                    sReq = "INSERT INTO JobCaract(JobID,CaractID,[Value]) VALUES (@1,@2,@3)";

                                    if (FreeInsert(out ret, sReq,
                                            m_lJob[i].ID,
                                            m_lJob[i].Caracts[j].Caract.ID,
                                            addJobCaractKey) != (int)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        FreeRollBackTransaction();
                                        CLog.Log.AddError(m_LogType, "Unable to insert Job Caract");
                                        return false;
                                    }

                                    m_lJob[i].Caracts[j].Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                    break;

                                case ObjectStatusInfo.ObjectStatus.Modified:

                                    es = m_lJob[i].Caracts[j].Value as EvnetroStudio;
                                    if (es != null)
                                    {
                                        // For a modified characteristic only a Modified studio is
                                        // updated; any other studio status falls to default and
                                        // its current ID is written.
                                        switch (es.Status)
                                        {
                                            case ObjectStatusInfo.ObjectStatus.Modified:
                                                sReq = "UPDATE EvnetroStudio SET Name=@2, Description=@3 WHERE ID=@1";

                                                if (FreeUpdate(out ret, sReq,
                                                        es.ID,
                                                        es.Name,
                                                        es.Description) != (int)TorvoLinReturnCode.General.Default.OK)
                                                {
                                                    FreeRollBackTransaction();
                                                    CLog.Log.AddError(m_LogType, "Unable to insert Job Caract");
                                                    return false;
                                                }

                                                es.Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                                break;

                                            default:
                                                break;
                                        }

                                        addJobCaractKey = es.ID.ToString();
                                    }
                                    else
                                    {
                                        addJobCaractKey = (string)m_lJob[i].Caracts[j].Value;
                                    }

                                    // The row is found by the JobID and CaractID pair, and every
                                    // row with that pair gets the new value.
                                    sReq = "UPDATE JobCaract SET Value=@3 WHERE JobID=@1 AND CaractID=@2";

                                    if (FreeUpdate(out ret, sReq,
                                           m_lJob[i].ID,
                                           m_lJob[i].Caracts[j].Caract.ID,
                                           addJobCaractKey) != (int)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        FreeRollBackTransaction();
                                        CLog.Log.AddError(m_LogType, "Unable to insert Job Caract");
                                        return false;
                                    }

                                    m_lJob[i].Caracts[j].Status = ObjectStatusInfo.ObjectStatus.Unmodified;
                                    break;

                                case ObjectStatusInfo.ObjectStatus.Deleted:

                                    // Deletes by the same JobID and CaractID pair as the update
                                    // above.
                                    sReq = "DELETE JobCaract WHERE JobID=@1 AND CaractID=@2";

                                    if (FreeDelete(out ret, sReq,
                                            m_lJob[i].ID,
                                            m_lJob[i].Caracts[j].Caract.ID) != (int)TorvoLinReturnCode.General.Default.OK)
                                    {
                                        FreeRollBackTransaction();
                                        CLog.Log.AddError(m_LogType, "Unable to delete Job Caract");
                                        return false;
                                    }

                                    // remove the caracteristic
                                    m_lJob[i].Caracts.RemoveAt(j--);
                                    // j was decremented with the removal, so the loop's increment
                                    // lands on the characteristic that slid into slot j.
                                    break;
                            }
                        }
                    }
                }

                // The commit comes only after every job and characteristic has been written. The
                // restart flag is set only on this success path, never after a rollback.
                FreeCommitTransaction();

                // flag IPScheduler to restart
                SetParameter("RestartIPScheduler", "true");

                return true;
            }
            catch (Exception ex)
            {
                // Every failure inside the try, including a failed cast, ends here: the
                // transaction is rolled back and the method falls through to return false.
                FreeRollBackTransaction();
                CLog.Log.AddException(m_LogType, ex);
            }

            return false;
        }

        #endregion

        #region Event

        /// <summary>
        /// Logs grid conversion or commit errors with their row and column. Handling DataError
        /// keeps the DataGridView from showing its default error dialog.
        /// </summary>
        private void gridIPSchedulerJob_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                CLog.Log.AddException(
                    m_LogType,
                    e.Exception,
                    string.Format("Row:{0} Col:{1}", e.RowIndex, e.ColumnIndex));
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Adds a job using the first loaded type: ACTIVE, running every 1 minute, with last and
        /// next execution set to the local time and ID and ExecBy set to -1. The Inserted status
        /// makes SaveIPScheduler insert it and lets RowsAdded unlock its type cell. Nothing happens
        /// when no types are loaded.
        /// </summary>
        private void btnIPSchedulerJobNew_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_lJobType.Count > 0)
                {
                    Job job = new Job(-1, m_lJobType[0].ID, Job.JobStatusEnum.ACTIVE, Job.PeriodUnitEnum.minute, 1, DateTime.Now, DateTime.Now, -1, false);
                    job.Type = m_lJobType[0];
                    job.Status = ObjectStatusInfo.ObjectStatus.Inserted;
                    m_lJob.Add(job);
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// An Inserted job has no database row yet, so it is simply removed from the list. A loaded
        /// job stays in the list flagged Deleted, for SaveIPScheduler to delete its characteristic
        /// rows and then its own row. The button is disabled until a single row is selected again.
        /// </summary>
        private void btnIPSchedulerJobDel_Click(object sender, EventArgs e)
        {
            try
            {
                if (gridIPSchedulerJob.SelectedRows.Count == 1)
                {
                    Job m_rowToDelete = gridIPSchedulerJob.SelectedRows[0].DataBoundItem as Job;

                    if (m_rowToDelete != null)
                    {
                        if (m_rowToDelete.Status == ObjectStatusInfo.ObjectStatus.Inserted)
                        {
                            m_lJob.Remove(m_rowToDelete);
                        }
                        else
                        {
                            ((ObjectStatusInfo)gridIPSchedulerJob.SelectedRows[0].DataBoundItem).Status = ObjectStatusInfo.ObjectStatus.Deleted;
                        }

                        // refresh
                        m_lJob.Filter();

                        // update the interface
                        btnIPSchedulerJobDel.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                TORVOLINMessageBox.ZensaRo.MessageBox.Show(this, "Error\n\n" + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new job gets an editable type cell with a drop-down button. A loaded job gets a
        /// read-only type cell drawn without the drop-down, since SaveIPScheduler never updates a
        /// saved job's type.
        /// </summary>
        private void gridIPSchedulerJob_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                Job node = gridIPSchedulerJob.Rows[e.RowIndex].DataBoundItem as Job;
                if (node != null)
                {
                    if (node.Status == ObjectStatusInfo.ObjectStatus.Inserted)
                    {
                        // new item
                        this.gridIPSchedulerJob[1, e.RowIndex].ReadOnly = false;
                        ((DataGridViewComboBoxCell)this.gridIPSchedulerJob[1, e.RowIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                    }
                    else
                    {
                        // old item
                        this.gridIPSchedulerJob[1, e.RowIndex].ReadOnly = true;
                        ((DataGridViewComboBoxCell)this.gridIPSchedulerJob[1, e.RowIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Only column 6, the Edit button, opens the characteristic editor; clicks on the header
        /// row (-1) are ignored. On OK an Unmodified job becomes Modified and an Inserted job keeps
        /// its status; on Cancel the job's characteristic list is reset to the entries it held
        /// before the dialog opened.
        /// </summary>
        private void gridIPSchedulerJob_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                else
                {
                    switch (e.ColumnIndex)
                    {
                        case 6:
                            Job node = this.gridIPSchedulerJob.Rows[e.RowIndex].DataBoundItem as Job;
                            if (node != null)
                            {
                                // store to restore in case of cancel
                                List<JobCaract> tempJobCaract = new List<JobCaract>();
                                tempJobCaract.AddRange(node.Caracts);

                                // show dialog and wait
                                frmEditJobCaract frm = new frmEditJobCaract(m_ReadOnly);
                                frm.JobTypes = m_lJobType;
                                frm.EvnetroStudios = m_lEvnetroStudio;
                                frm.Job = node;
                                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    if (node.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                                    {
                                        node.Status = ObjectStatusInfo.ObjectStatus.Modified;
                                    }
                                }
                                else
                                {
                                    node.Caracts.Clear();
                                    node.Caracts.AddRange(tempJobCaract);
                                }
                                // A form shown with ShowDialog is only hidden when it closes, so
                                // it is disposed here.
                                frm.Dispose();
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Deletion needs exactly one selected row, the same condition btnIPSchedulerJobDel_Click
        /// checks.
        /// </summary>
        private void gridIPSchedulerJob_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (gridIPSchedulerJob.SelectedRows.Count == 1)
                {
                    btnIPSchedulerJobDel.Enabled = true;
                }
                else
                {
                    btnIPSchedulerJobDel.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        private void gridIPSchedulerJob_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Marks a job Modified when an editable cell for status, type, period value, period unit
        /// or next execution changes, then commits the edit to the bound job. Read-only cells
        /// return early, so the type cell of a loaded job and the last execution column never get
        /// this far.
        /// </summary>
        private void gridIPSchedulerJob_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                object currentValue = gridIPSchedulerJob[e.ColumnIndex, e.RowIndex].Value;

                bool modified = false;

                if (gridIPSchedulerJob[e.ColumnIndex, e.RowIndex].ReadOnly)
                {
                    return;
                }

                // Cast the bound item to its type
                Job node = gridIPSchedulerJob.Rows[e.RowIndex].DataBoundItem as Job;
                if (node != null)
                {
                    switch (e.ColumnIndex)
                    {
                        case 0:// JobStatus
                            // When the status is ACTIVE, next execution is reset to the database
                            // server's clock. Writing cell 5 raises this event again for column 5,
                            // which also marks the job modified.
                            if (node.JobStatus == Job.JobStatusEnum.ACTIVE)
                            {
                                // first activation, adjust next exec to current time
                                DateTime dbTime = GetCurrentTimeOnSQLServer();
                                gridIPSchedulerJob[5, e.RowIndex].Value = dbTime.ToString();
                            }
                            modified = true;
                            break;

                        case 1:// JobType
                            modified = true;
                            // Characteristics belong to the previous type, so they are dropped.
                            // Only new jobs reach this case, because the type cell is read-only
                            // for loaded ones, so these characteristics have no database rows yet.
                            node.Caracts.Clear();
                            break;

                        case 2:// PeriodValue
                            modified = true;
                            break;

                        case 3:// PeriodUnit
                            modified = true;
                            break;

                        case 5:// NextExec
                            modified = true;
                            break;
                    }

                    if (modified)
                    {
                        // Inserted jobs keep their status, so SaveIPScheduler still inserts them
                        // instead of updating a row that does not exist.
                        if (node.Status == ObjectStatusInfo.ObjectStatus.Unmodified)
                        {
                            node.Status = ObjectStatusInfo.ObjectStatus.Modified;
                        }

                        // push the new value to the datasource
                        gridIPSchedulerJob.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Returns the SQL server's current time from SELECT GetDate(), taking the last row read.
        /// It falls back to the local DateTime.Now when the select does not return OK or throws.
        /// Using the server's clock puts next execution times on the database server's clock rather
        /// than this machine's.
        /// </summary>
        private DateTime GetCurrentTimeOnSQLServer()
        {
            SqlDataReader reader = null;
            try
            {
                TorvoLinReturnCode.TorvoLinReturnDefinition.TorvoLinCode ret;
                string sReq;
                DateTime sqlTime = new DateTime();

                sReq = "SELECT GetDate()";

                ret = FreeSelect(ref reader, sReq);

                if (ret == (int)TorvoLinReturnCode.General.Default.OK)
                {
                    while (reader.Read())
                    {
                        // GetSqlValue gives a SqlDateTime, which is turned into a DateTime through
                        // its explicit conversion.
                        sqlTime = (DateTime)(SqlDateTime)reader.GetSqlValue(0);
                    }
                    reader.Close();
                    reader = null;
                    return sqlTime;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
            return DateTime.Now;
        }


        #endregion


        #region LoRes

        private void tabControlConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs each time the LoRes profile tab becomes the selected tab: the association
                // list is refreshed and the management tree rebuilt. Selecting any other tab does
                // nothing here.
                if (tabControlConfig.SelectedIndex == tabControlConfig.TabPages.IndexOf(tabPageLoResProfile))
                {
                    this.hiLoAssociation1.RefreshList();
                    this.loResMgmt1.RebuildTree();
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion


        /// <summary>
        /// A newly added LAN range row gets string.Empty in its first two cells wherever they are
        /// null, so those cells hold an empty string instead of null.
        /// </summary>
        private void dgvLanRanges_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (dgvLanRanges[0, e.RowIndex].Value == null)
                {
                    dgvLanRanges[0, e.RowIndex].Value = string.Empty;
                }
                if (dgvLanRanges[1, e.RowIndex].Value == null)
                {
                    dgvLanRanges[1, e.RowIndex].Value = string.Empty;
                }
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

        #endregion

        private void btnClearAccessRightsSelection_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears only the access rights control's selection; nothing is saved or reloaded.
                this.ucAccessRights1.ClearSelection();
            }
            catch (Exception ex)
            {
                CLog.Log.AddException(m_LogType, ex);
            }
        }

    }
}
