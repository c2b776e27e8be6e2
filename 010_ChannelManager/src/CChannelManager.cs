/*
 * Manages the playout channels of recording and playout machines through a CAVSP command object
 * and a StatusPollingClient. The constructor creates these two objects in that order, and Dispose
 * releases them in reverse. Channel changes, such as roll-group membership and program/preview
 * flags, are sent as IPDirectorZalneVel records. Each record is addressed by a machine ID looked
 * up from a serial number and a one-bit selector built as 1 << (channel number − 1). Read-side
 * helpers query the Storage table through Storage.SelectFromDB or CIpRemoteDb, and most list
 * methods then keep only the machines the current user may view. Most public methods catch and log
 * exceptions under m_LogType and return a default value instead of throwing.
 */
namespace ChannelManager
{
   using System;
   using System.Collections.Generic;
   using System.Data.SqlClient;
   using System.Windows.Forms;
   using TORVOLINMessageBox;

   using TorvoLinReturnCode;
   using TorvoLinReturnCode.General;

   using RenlaNix;
   using IpdDataObject;
   using CLog = Log.CLog;
   using MonitoringManager;
   using StatusPollingII;
   using UserManager;

   /// <summary>
   /// Cette classe permet de gérer les channel des différents Machine (recording and playout)
   /// </summary>
   public partial class CChannelManager : IMonitorable
   {
      #region Event


      /// <summary>
      /// Evénement de changement de feature d'un choix de channel
      /// </summary>
      private event ChannelUpdatedHandler eChannelUpdated;
      /// <summary>
      /// Public face of eChannelUpdated. The add and remove accessors wrap the delegate arithmetic
      /// in try/catch, so a subscription failure is logged under m_LogType rather than thrown back
      /// to the subscriber. Every event in this region repeats this pattern.
      /// </summary>
      public event ChannelUpdatedHandler ChannelUpdated
      {
         add
         {
            try
            {
               // This compares the whole current delegate with the new handler, so the add is
               // skipped only when that handler is the sole subscriber. For example, with handlers
               // A and B already attached, adding A again still succeeds because A+B is not equal
               // to A. With no subscriber yet, null != value and the handler is added.
               if (eChannelUpdated != value)
               {
                  eChannelUpdated += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               // Removing a handler that was never added leaves the delegate unchanged, and
               // removing the last handler sets it back to null.
               eChannelUpdated -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      /// <summary>
      /// Evénement de démarrage/arrêt de l'enregistrement d'une machine
      /// </summary>
      private event RegisterPlayChangedHandler eRegisterPlayChanged;
      /// <summary>
      /// Same guarded add/remove pattern, for the start or stop of a machine's recording.
      /// </summary>
      public event RegisterPlayChangedHandler RegisterPlayChanged
      {
         add
         {
            try
            {
               if (eRegisterPlayChanged != value)
               {
                  eRegisterPlayChanged += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eRegisterPlayChanged -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      /// <summary>
      /// Evénement lors de la gestion d'un VTR
      /// </summary>
      private event VTRUpdatedHandler eVTRUpdated;
      /// <summary>
      /// Same guarded pattern, for VTR handling notifications.
      /// </summary>
      public event VTRUpdatedHandler VTRUpdated
      {
         add
         {
            try
            {
               if (eVTRUpdated != value)
               {
                  eVTRUpdated += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eVTRUpdated -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      /// <summary>
      /// The backing delegate is private, so only this class can raise the event, while outside
      /// code reaches it through the accessors below.
      /// </summary>
      private event MachineNoMoreAvailableHandler eMachineNoMoreAvailable;
      public event MachineNoMoreAvailableHandler MachineNoMoreAvailable
      {
         add
         {
            try
            {
               if (eMachineNoMoreAvailable != value)
               {
                  eMachineNoMoreAvailable += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eMachineNoMoreAvailable -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      private event MachineAvailableHandler eMachineAvailable;
      public event MachineAvailableHandler MachineAvailable
      {
         add
         {
            try
            {
               if (eMachineAvailable != value)
               {
                  eMachineAvailable += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eMachineAvailable -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      /// <summary>
      /// Each of the following Start/Stop managing events for Lsm, CydaRia and Vtr has its own
      /// private delegate, so a handler attached to StartManagingLsm does not receive
      /// StopManagingLsm.
      /// </summary>
      private event StopManagingLsmHandler eStopManagingLsm;
      public event StopManagingLsmHandler StopManagingLsm
      {
         add
         {
            try
            {
               if (eStopManagingLsm != value)
               {
                  eStopManagingLsm += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eStopManagingLsm -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      private event StopManagingCydaRiaHandler eStopManagingCydaRia;
      public event StopManagingCydaRiaHandler StopManagingCydaRia
      {
         add
         {
            try
            {
               if (eStopManagingCydaRia != value)
               {
                  eStopManagingCydaRia += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eStopManagingCydaRia -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      private event StartManagingCydaRiaHandler eStartManagingCydaRia;
      public event StartManagingCydaRiaHandler StartManagingCydaRia
      {
         add
         {
            try
            {
               if (eStartManagingCydaRia != value)
               {
                  eStartManagingCydaRia += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eStartManagingCydaRia -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      private event StartManagingLsmHandler eStartManagingLsm;
      public event StartManagingLsmHandler StartManagingLsm
      {
         add
         {
            try
            {
               if (eStartManagingLsm != value)
               {
                  eStartManagingLsm += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eStartManagingLsm -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      private event StopManagingVtrHandler eStopManagingVtr;
      public event StopManagingVtrHandler StopManagingVtr
      {
         add
         {
            try
            {
               if (eStopManagingVtr != value)
               {
                  eStopManagingVtr += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eStopManagingVtr -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }

      private event StartManagingVtrHandler eStartManagingVtr;
      public event StartManagingVtrHandler StartManagingVtr
      {
         add
         {
            try
            {
               if (eStartManagingVtr != value)
               {
                  eStartManagingVtr += value;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
         remove
         {
            try
            {
               eStartManagingVtr -= value;
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }
      }
      #endregion

      /// <summary>
      /// Log type définit dans le gestionnaire de log pour cette classe
      /// </summary>
      private int m_LogType = 66;

      /// <summary>
      /// AVSP Object
      /// </summary>
      private CAVSP.CAVSP m_AVSP = null;

      /// <summary>
      /// Built in the constructor on top of m_AVSP, and released in Dispose after all its rec and
      /// play channel registrations are dropped. It stays null if the constructor failed before
      /// reaching it.
      /// </summary>
      private StatusPollingClient m_StatusPolling = null;

      /// <summary>
      /// Filled lazily by Instance; s_LockedObject serialises the null check so that concurrent
      /// first callers receive one object.
      /// </summary>
      private static CChannelManager s_ChannelManager = null;
      private static object s_LockedObject = new Object();


      /// <summary>
      /// Constructeur de la classe
      /// </summary>
      public CChannelManager()
      {
         // m_AVSP must exist before the polling client because the client is built on it, and
         // CreateEvent is called only after both have been created. If any step throws, the
         // exception is logged and the remaining fields stay null.
         try
         {
            // Création objet AVSP
            m_AVSP = new CAVSP.CAVSP(new IpdDataObject.Version(1, 1, 1),
               false, 3, new int[] { 1, 4, 6 }
            );
            m_StatusPolling=new StatusPollingClient(m_AVSP, true);
            CreateEvent();
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Creates the instance on the first call while holding s_LockedObject, so two threads racing
      /// on the first access still get the same object.
      /// </summary>
      public static CChannelManager Instance
      {
         get
         {
            lock (s_LockedObject)
            {
               if (s_ChannelManager==null)
               {
                  s_ChannelManager = new CChannelManager();
               }
            }

            return s_ChannelManager;
         }
      }
      /// <summary>
      /// Destructor of Channel Manager Object
      /// </summary>
      /// <param name="_Disposing">Cette variable permet de savoir si la destruction passe par la fonction Dispose</param>
      public void Dispose(bool _Disposing)
      {
         // Tear-down runs in reverse of construction. The event wiring goes first, then every
         // registered rec and play channel is unregistered before the polling client itself is
         // disposed, and the AVSP object is disposed last. If construction left a field null, the
         // resulting NullReferenceException is logged and the later steps are skipped.
         try
         {
            DestroyEvent();

            m_StatusPolling.UnregisterAllRecChannel();
            m_StatusPolling.UnregisterAllPlayChannel();
            m_StatusPolling.Dispose(true);
            m_AVSP.Dispose();
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// This static instance is created at type initialization, separately from the object that
      /// Instance creates lazily. Code using ChannelManager and code using Instance therefore talk
      /// to two different CChannelManager objects, each with its own AVSP and polling client.
      /// </summary>
      public static CChannelManager ChannelManager = new CChannelManager();

      /// <summary>
      /// Permet d'enregistrer en base de données les indexs d'un channel appartenant à un LSM dans un RollGroup
      /// </summary>
      /// <param name="_players"></param>
      /// <param name="_StartIndex"></param>
      public void LinkPlayerAsRollGroup(List<PlayerInfo> _players, int _StartIndex)
      {
         try
         {
            uint machineID;
            ushort selector;
            IPDirectorZalneVel channel;
            uint direcorZalneVelId;
            // Stays -1 when the stored procedure call does not report OK, and the loop below still
            // runs with that value.
            int RollGroup = -1;

            CIpRemoteDb.CIpRemoteDb db = null;
            SqlDataReader reader = null;
            int resultCode = -1;

            try
            {
               // The database object is used only to fetch the next roll-group number. The channel
               // writes go to the machines through m_AVSP, and db is destroyed in the finally
               // block whether or not those writes succeed.
               db = new CIpRemoteDb.CIpRemoteDb("LinkPlayerAsRollGroup", m_LogType);

               //recupérer le numéro du roll group qui sera utilisé
               CIpRemoteDb.ParameterData out_NextValue = new CIpRemoteDb.ParameterData("@NextValue", System.Data.ParameterDirection.ReturnValue, System.Data.SqlDbType.Int);

               // The procedure hands the new roll-group ID back as its return value, which is read
               // from the ReturnValue parameter out_NextValue.
               if (db.ExecuteProcedure(out resultCode, "TorbetorSp_GetNextRollGroupID", out_NextValue) == TorvoLinReturnCode.General.Default.OK)
               {
                  RollGroup = Convert.ToInt32(out_NextValue.Value);
               }

               // Players are numbered in list order starting from _StartIndex; with _StartIndex =
               // 1 and three players, RollPlayerNum becomes 1, 2 and 3. An exception on one player
               // stops the loop, so the later players are not written.
               for (int i = 0; i < _players.Count; i++)
               {
                  //récupération de l'id de la machine à partir du numéro de série
                  machineID = m_AVSP.GetMachineIDFromSerialNumber(_players[i].LsmSerialNum.Value);

                  channel = new IPDirectorZalneVel();
                  channel.RollGroup.Value = (byte)RollGroup;
                  channel.RollPlayerNum.Value = (byte)(i + _StartIndex);
                  // Subtraction binds tighter than shift, so this computes 1 << (Num - 1); channel
                  // 3 gives 4, which is bit 2. Convert.ToUInt16 throws OverflowException for
                  // channel numbers above 16, and also for 0, where the shift count -1 is masked
                  // to 31 and yields a negative int. Either exception is caught and logged.
                  selector = System.Convert.ToUInt16(1 << ((_players[i])).Num.Value - 1);
                  m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineID, 1, selector, channel, out direcorZalneVelId);
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {
               // Cleanup failures are logged on their own, so they do not mask the outcome of the
               // main block.
               try
               {
                  //fermeture de tous les objets : database, queries etc...
                  if (reader != null)
                  {
                     reader.Close();
                     reader = null;
                  }

                  if (db != null)
                  {
                     db.Destroy();
                     db = null;
                  }
               }
               catch (Exception ex)
               {
                  CLog.Log.AddException(m_LogType, ex);
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Permet d'enlever les indexs des différents channels d'un roll groups en base de données
      /// </summary>
      /// <param name="_players"></param>
      public void UnLinkPlayerAsRollGroup(List<PlayerInfo> _players)
      {
         try
         {
            // No database call is made here; each player's channel is cleared directly on its
            // machine. Roll group and player number are set to 255, the element, next-element and
            // playlist numbers to Int32.MaxValue, and the delay and playing mode to zero. The
            // selector uses the same 1 << (Num - 1) mapping as LinkPlayerAsRollGroup, so the same
            // channel bits are targeted.
            for (int i = 0; i < _players.Count; i++)
            {
               uint machineID = m_AVSP.GetMachineIDFromSerialNumber(_players[i].LsmSerialNum.Value);

               IPDirectorZalneVel channel = new IPDirectorZalneVel();
               channel.RollGroup.Value = Convert.ToByte(255);
               channel.RollPlayerNum.Value = Convert.ToByte(255);
               channel.RollElemPlNum.Value = Int32.MaxValue;
               channel.RollIrqDelay.Value = 0;
               channel.RollModeIsPlaying.Value = Convert.ToByte(0);
               channel.RollNextElemPlNum.Value = Int32.MaxValue;
               channel.RollPaylistNum.Value = Int32.MaxValue;
               ushort selector = System.Convert.ToUInt16(1 << (_players[i]).Num.Value - 1);
               uint direcorZalneVelId;
               m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineID, 1, selector, channel, out direcorZalneVelId); 
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
      }

      /// <summary>
      /// Permet de savoir si un roll group est en train de jouer, en fonction des informations recupéré dans le 
      /// LSM
      /// </summary>
      /// <param name="_machineID"></param>
      /// <returns></returns>
      public bool PlayerRollGroupPlaying(int _machineID)
      {
         bool result = false;
         try
         {
            // Reads the latest polled channel states for the machine. Any exception while reading
            // or scanning them makes the method return false.
            IPDirectorZalneVels chanels = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels((uint)_machineID);

            // Scans every entry without stopping at the first match; the result becomes true once
            // any channel reports RollModeIsPlaying == 2 and stays true.
            for (int i = 0; i < chanels.IPDirecorZalneVelList.Length; i++)
            {
               if (chanels.IPDirecorZalneVelList[i].Value.RollModeIsPlaying.Value == 2)
                  result = true;
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         return result;
      }

      public bool SetPgmPreviewOnChannel(int _SerialNum, byte _PgmChannelNum, byte _PrvChannelNum)
      {
         try
         {
            IPDirectorZalneVel channel;
            ushort selector;

            
            uint machineID = m_AVSP.GetMachineIDFromSerialNumber(_SerialNum);
            int nbChannel = GetPlayerNumbers(_SerialNum);
            // Only an adjacent odd/even pair with preview directly after program is accepted. For
            // example, program 3 with preview 4 passes, while 4/5 or 3/5 are rejected without any
            // command being sent. The player count for the serial number must also be non-zero.
            if (_PrvChannelNum % 2 == 0 && _PgmChannelNum % 2 == 1 && ( _PrvChannelNum-_PgmChannelNum)==1 && machineID!=UInt64.MaxValue && nbChannel!=0)
            {
               channel = new IPDirectorZalneVel();
               channel.IsPGM.Value = true;
               channel.IsPRV.Value = false;
               // For program 3 the selector is 1 << 2 = 4, and further down preview 4 gives 1 << 3
               // = 8. The parity check keeps program at 1 or more, and channel numbers above 16
               // make Convert.ToUInt16 throw, which returns false.
               selector = System.Convert.ToUInt16(1 << (_PgmChannelNum) - 1);
               uint direcorZalneVelId;

               // Program is written before preview as two separate commands. If the second one
               // throws, the program flag is already set on the machine and the method returns
               // false.
               m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineID, 1, selector, channel, out direcorZalneVelId);

               channel = new IPDirectorZalneVel();
               channel.IsPGM.Value = false;
               channel.IsPRV.Value = true;
               selector = System.Convert.ToUInt16(1 << (_PrvChannelNum) - 1);

               m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineID, 1, selector, channel, out direcorZalneVelId);

               return true;
            }
            else
            {
               return false;
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
            return false;
         }
      }

      public bool ResetPgmPreviewOnChannel(int _SerialNum, byte[] _ChannelNum)
      {
         try
         {
            IPDirectorZalneVel channel;
            ushort selector;

            // One record with both flags cleared is passed for every listed channel. An empty
            // array sends nothing and still returns true. A channel number of 0 or above 16 throws
            // in Convert.ToUInt16, which leaves the earlier channels already cleared and returns
            // false.
            uint machineID = m_AVSP.GetMachineIDFromSerialNumber(_SerialNum);
            int nbChannel = GetPlayerNumbers(_SerialNum);
            channel = new IPDirectorZalneVel();
            channel.IsPGM.Value = false;
            channel.IsPRV.Value = false;

            for (int i = 0; i < _ChannelNum.Length; i++)
            {
               selector = System.Convert.ToUInt16(1 << (_ChannelNum[i]) - 1);
               uint direcorZalneVelId;

               m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineID, 1, selector, channel, out direcorZalneVelId);
            }

            return true;
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
            return false;
         }
      }

      public bool ResetPgmPreviewOnAllChannel(int _SerialNum,  byte[] _ChannelNum)
      {
         try
         {
            IPDirectorZalneVel channel;
            
            
            ushort selector;
            uint machineID = m_AVSP.GetMachineIDFromSerialNumber(_SerialNum);
            int nbChannel = GetPlayerNumbers(_SerialNum);
            channel = new IPDirectorZalneVel();
            channel.IsPGM.Value = false;
            channel.IsPRV.Value = false;


            Config_AV4 ConfigChannel = new Config_AV4();
            // The full machine ID is used for the lookup, so the state read is that of the same
            // machine whose channels are reset.
            IPDirectorZalneVels currentStateChannel = StatusPollingII.StatusPollingClient.GetIpDirectorZalneVels(machineID);
                     
            // Walks the first nbChannel polled entries and clears only channels currently marked
            // program or preview, so untouched channels get no command. If the polled list holds
            // fewer entries than nbChannel, indexing past its end throws and the method returns
            // false after clearing the earlier channels.
            for (int i = 0; i < nbChannel; i++)
            {

               if (( bool)currentStateChannel.IPDirecorZalneVelList[i].Value.IsPGM || (bool)currentStateChannel.IPDirecorZalneVelList[i].Value.IsPRV)
               {
                  // The loop index is zero-based, so 1 << i addresses the same bit that 1 << (n -
                  // 1) gives for channel number n elsewhere; i = 2 gives 4, which is channel 3.
                  selector = System.Convert.ToUInt16(1 << (i));
                  uint direcorZalneVelId;

                  m_AVSP.MulticamSystemCommand.SetIPDirectorZalneVel(machineID, 1, selector, channel, out direcorZalneVelId);
               }

               ConfigChannel.PlayModule[i].Value.Type.Value = Convert.ToByte(RenlaNix.CIPRemoteConstants.LsmChannelMode.PLAYOUT);
               ConfigChannel.PlayModule[i].Value.AuxTrack.Value = Convert.ToByte(RenlaNix.CIPRemoteConstants.AuxTrackType.Normal);
               ConfigChannel.PlayModule[i].Value.Recorder.Value = (byte)i;
            }

            return true;
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
            return false;
         }
      }

      public List<Storage> getLsmRecords()
      {
         // Passing -1 disables the serial-number filter, so every player storage the user can view
         // is returned.
         return getLsmRecords(-1);
      }

      /// <summary>
      /// Permet de récuperer tous les Storage qui sont des StoragesPlayer d'un LSm
      /// depuis la base de données.
      /// </summary>
      /// <returns></returns>
      public List<Storage> getLsmRecords(int _lsmSerialNum)
      {
         string sSelect = "";

         Storage storage = new Storage();
         List<Storage> lstStorage = new List<Storage>();
         List<Storage> tmpListStorage = null;
         try
         {
            // @1 and @2 are bound to the PLAYER storage type and to state 0, so rows in state 0
            // are excluded.
            sSelect = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 ";
            // The serial number is appended to the SQL text as an integer literal, and only when
            // it is 0 or more.
            if (_lsmSerialNum > -1)
               sSelect += " AND SerialNumber = " + _lsmSerialNum + " ";

            sSelect += " ORDER BY NumUser ASC";

            // The result is null when SelectFromDB does not return OK or throws before this
            // branch, and an empty list when nothing matches. Otherwise it holds only the rows the
            // current user may view. If a rights check throws midway, the rows added so far are
            // returned.
            if (storage.SelectFromDB(sSelect, new object[] { RenlaNix.CIPRemoteConstants.StorageType.PLAYER, (byte)0 },false, out lstStorage) == TorvoLinReturnCode.General.Default.OK)
            {
               tmpListStorage = new List<Storage>();
               foreach (Storage storageRecItem in lstStorage)
               {
                  //if the user have the view right then it is added to the final List
                  if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(storageRecItem.SerialNumber.Value))
                  {
                     tmpListStorage.Add(storageRecItem);                     
                  }
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         return tmpListStorage;
      }

      /// <summary>
      /// Same query as getLsmRecords without the serial filter. Every returned row is copied
      /// without any view-right check, and null is returned on failure.
      /// </summary>
      public List<Storage> getAllLsmRecordsWithoutUserRights()
      {
         string sSelect = "";

         Storage storage = new Storage();
         List<Storage> lstStorage = new List<Storage>();
         List<Storage> tmpListStorage = null;
         try
         {
            sSelect = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 ";
            sSelect += " ORDER BY NumUser ASC";

            if (storage.SelectFromDB(sSelect, new object[] { RenlaNix.CIPRemoteConstants.StorageType.PLAYER, (byte)0 }, false, out lstStorage) == TorvoLinReturnCode.General.Default.OK)
            {
               tmpListStorage = new List<Storage>();
               foreach (Storage storageRecItem in lstStorage)
               {
                  tmpListStorage.Add(storageRecItem);
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         return tmpListStorage;
      }

      public List<Storage> getLsmRecordsOutOfLogicalNetwork()
      {
         string sSelect = "";

         Storage storage = new Storage();
         List<Storage> lstStorage = new List<Storage>();
         List<Storage> tmpListStorage = null;
         try
         {
            // Only rows whose NetworkID is 0 are kept, and these are then filtered by view right
            // as in getLsmRecords.
            sSelect = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 AND NetworkID = 0";

            sSelect += " ORDER BY NumUser ASC";

            if (storage.SelectFromDB(sSelect, new object[] { RenlaNix.CIPRemoteConstants.StorageType.PLAYER, (byte)0 }, false, out lstStorage) == TorvoLinReturnCode.General.Default.OK)
            {
               tmpListStorage = new List<Storage>();
               foreach (Storage storageRecItem in lstStorage)
               {
                  //if the user have the view right then it is added to the final List
                  if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(storageRecItem.SerialNumber.Value))
                  {
                     tmpListStorage.Add(storageRecItem);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         return tmpListStorage;
      }

      /// <summary>
      /// Lists the storage type passed in place of PLAYER, sorted by Name rather than NumUser, with
      /// no view-right check; null is returned on failure.
      /// </summary>
      public List<Storage> getAllCydaRiaStorage()
      {
         string sSelect = "";

         Storage storage = new Storage();
         List<Storage> lstStorage = new List<Storage>();
         List<Storage> tmpListStorage = null;
         try
         {
            sSelect = "SELECT * FROM Storage WHERE Type = @1 AND State != @2 ";

            sSelect += " ORDER BY Name ASC";

            if (storage.SelectFromDB(sSelect, new object[] { RenlaNix.CIPRemoteConstants.StorageType.EVSBOX, (byte)0 }, false, out lstStorage) == TorvoLinReturnCode.General.Default.OK)
            {
               tmpListStorage = new List<Storage>();
               foreach (Storage storageRecItem in lstStorage)
               {
                  tmpListStorage.Add(storageRecItem);
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         return tmpListStorage;
      }

      public List<Storage> getLsmRecordsAndCydaRiaRecordOutOfLogicalNetwork()
      {
         string sSelect = "";

         Storage storage = new Storage();
         List<Storage> lstStorage = new List<Storage>();
         List<Storage> tmpListStorage = null;
         try
         {
            // Both storage types are matched in one query, so the state value moves to @3; the
            // object array supplies @1, @2 and @3 in that order.
            sSelect = "SELECT * FROM Storage WHERE (Type = @1 OR Type = @2) AND State != @3 AND NetworkID = 0";

            sSelect += " ORDER BY NumUser ASC";

            if (storage.SelectFromDB(sSelect, new object[] { RenlaNix.CIPRemoteConstants.StorageType.PLAYER, RenlaNix.CIPRemoteConstants.StorageType.EVSBOX, (byte)0 }, false, out lstStorage) == TorvoLinReturnCode.General.Default.OK)
            {
               tmpListStorage = new List<Storage>();
               foreach (Storage storageRecItem in lstStorage)
               {
                  //if the user have the view right then it is added to the final List
                  if (CUserManager.UserManager.CanViewOnePlayerOrRecorderFromXT(storageRecItem.SerialNumber.Value))
                  {                
                     tmpListStorage.Add(storageRecItem);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }

         return tmpListStorage;
      }

      /// <summary>
      /// Permet d'obtenir le mode du Player dans le fichier de description du Storage
      /// </summary>
      /// <param name="_SerialNum"></param>
      /// <returns></returns>
      public RenlaNix.CIPRemoteConstants.Mode GetStorageMode(int _SerialNum)
      {
         RenlaNix.CIPRemoteConstants.Mode tmpReturn = RenlaNix.CIPRemoteConstants.Mode.Uknown;
         CIpRemoteDb.CIpRemoteDb db = null;
         Object result = null;
         try
         {
            db = new CIpRemoteDb.CIpRemoteDb("GetStorageMode", m_LogType);

            // Unlike the list queries, this one matches only State = 2, so a storage in any other
            // state yields Uknown. The value is converted only when the column comes back as a
            // byte; no row, NULL or any other type leaves the default.
            if (db.Scalar(ref result, "SELECT Mode FROM Storage WHERE SerialNumber=@1 AND State=@2", _SerialNum, (byte)2) == TorvoLinReturnCode.General.Default.OK
               && result != null
               && result != DBNull.Value
               && result is byte)
            {
               tmpReturn = (RenlaNix.CIPRemoteConstants.Mode)result;
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
         finally
         {
            try
            {

               if (db != null)
               {
                  // The database object is destroyed in finally on every path, including after a
                  // failed query.
                  db.Destroy();
                  db = null;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }

         return tmpReturn;
      }

      /// <summary>
      /// Permet de savoir si le Storage n'est accessible que via SDTI
      /// </summary>
      /// <param name="_SerialNum"></param>
      /// <returns></returns>
      public byte GetStorageAccessSDTI(int _SerialNum)
      {
         byte tmpReturn = 0;
         CIpRemoteDb.CIpRemoteDb db = null;
         Object result = null;
         try
         {
            db = new CIpRemoteDb.CIpRemoteDb("GetStorageMode", m_LogType);

            // Reads the flag regardless of State. tmpReturn stays 0 when there is no row, the
            // column is NULL or not a byte, or the query fails.
            if (db.Scalar(ref result, "SELECT AccessOnlyViaSDTI FROM Storage WHERE SerialNumber=@1 ", _SerialNum) == TorvoLinReturnCode.General.Default.OK
               && result != null
               && result != DBNull.Value
               && result is byte)
            {
               tmpReturn = (byte)result;
            }
         }
         catch (Exception ex)
         {
            CLog.Log.AddException(m_LogType, ex);
         }
         finally
         {
            try
            {

               if (db != null)
               {
                  db.Destroy();
                  db = null;
               }
            }
            catch (Exception ex)
            {
               CLog.Log.AddException(m_LogType, ex);
            }
         }

         return tmpReturn;
      }

   }
}
