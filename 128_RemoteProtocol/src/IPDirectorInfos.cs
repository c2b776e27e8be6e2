/*
 * Keeps a version string and a status for each software type on one machine, along with the
 * machine name, number and IPv4 address, and serializes them as one byte block. Versions and
 * statuses live in parallel arrays indexed by the byte value of SoftwareType. The Set methods fill
 * them, and the Get methods and IsInstalled read them. ToBytes writes one record per enum name and
 * then the machine fields, and FromBytes reads them in the same order, so both peers need the same
 * SoftwareType definition.
 */
using System.Collections;
using System.Net;

namespace RemoteProtocol
{
    public class IPDirectorInfos
    {
        /// <summary>
        /// Values serve as array indexes. Each alias shares the value of the name it points to, and
        /// DriveDetector resumes counting after DBActiveX, so the highest value stays below the
        /// total name count.
        /// </summary>
        public enum SoftwareType : byte
        {
            IPDRouting = 0,
            SynchroDB,
            IPDirector,
            IPScheduler,
            VTREngine,
            RemoteInstaller,
            Cdm2Encoder,

            IpDrive,
            IpAPI,
            EasySetupConfigurator,
            UserManager,
            DBActiveX,
            // Names used by 124_RemoteInstaller (newer protocol): aliases, then the applications it adds.
            IPDRouter = IPDRouting,
            Routing = IPDRouting,
            Routage = IPDRouting,
            ROUTAGE = IPDRouting,
            SynchroDb = SynchroDB,
            SYNCHRODB = SynchroDB,
            IpDirector = IPDirector,
            IPDIRECTOR = IPDirector,
            IpScheduler = IPScheduler,
            IPSCHEDULER = IPScheduler,
            VtrEngine = VTREngine,
            VTRENGINE = VTREngine,
            IPDrive = IpDrive,
            IPApi = IpAPI,
            IpApi = IpAPI,
            IPDAPIService = IpAPI,
            EasySetup = EasySetupConfigurator,
            DriveDetector = DBActiveX + 1,
            IPDServices,
            IPDFace,
            IPDMonitoring,
            IPDrivePannel,
            VTRAS,
            ConfigManager,
            APIProxy,
            ROUTING = IPDRouting, RoutingManager = IPDRouting, SYNCHRO_DB = SynchroDB, SynchroDBManager = SynchroDB, IpdScheduler = IPScheduler, VTRManager = VTREngine, IPDriveDetection = DriveDetector, IPDirectorAPI = IpAPI, // 112's monitoring console
        }

        private string[] m_Version;
        private EnumStatus[] m_Status;
        public string MachineName;
        public ushort MachineNum;
        public IPAddress IP;

        public IPDirectorInfos()
        {
            // Enum.GetNames counts every name, aliases included, so the arrays get one slot per
            // name rather than per distinct value. Slots beyond the highest value are never
            // reached by the accessors, but they are still initialised and sent.
            int nb_type = System.Enum.GetNames(typeof(SoftwareType)).Length;
            m_Version = new string[nb_type];
            m_Status = new EnumStatus[nb_type];
            MachineName = System.Environment.MachineName;
            MachineNum = 0;
            // Copies the bytes of IPAddress.None into a new 4-byte IPv4 instance, which matches
            // the 4 bytes FromBytes reads back.
            IP = new IPAddress(IPAddress.None.GetAddressBytes());

            for (int i = 0; i < nb_type; i++)
            {
                m_Version[i] = "N/A";
                m_Status[i] = EnumStatus.Closed;
            }
        }

        /// <summary>
        /// The byte cast turns the enum into an index, so an alias and its target share one slot:
        /// SetVersion(Routing) writes the same entry as SetVersion(IPDRouting).
        /// </summary>
        public void SetVersion(SoftwareType _type, string _version)
        {
            m_Version[(byte)_type] = _version;
        }

        public string GetVersion(SoftwareType _type)
        {
            return m_Version[(byte)_type];
        }

        public void SetStatus(SoftwareType _type, EnumStatus _status)
        {
            m_Status[(byte)_type] = _status;
        }

        public EnumStatus GetStatus(SoftwareType _type)
        {
            return m_Status[(byte)_type];
        }

        /// <summary>
        /// A slot that was never set still holds "N/A" from the constructor and reports false.
        /// </summary>
        public bool IsInstalled(SoftwareType _type)
        {
            if ((m_Version[(byte)_type] != "N/A") && (m_Version[(byte)_type] != "Not Installed")) return true;
            return false;
        }

        #region Network Functions
        public byte[] ToBytes()
        {
            int i;
            byte[] bytes;
            ushort uwLength;

            int nb_type = System.Enum.GetNames(typeof(SoftwareType)).Length;
            ArrayList tempArray = new ArrayList();
            // Each slot is written as a two-byte big-endian byte length, the UTF-16 version bytes,
            // then one status byte. An "N/A" slot therefore takes 2 + 6 + 1 = 9 bytes.
            for (i = 0; i < nb_type; i++)
            {
                bytes = System.Text.Encoding.Unicode.GetBytes(m_Version[i]);
                uwLength = (ushort)(bytes.Length);
                tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
                tempArray.Add((byte)(uwLength & 0x00FF));
                tempArray.AddRange(bytes);
                tempArray.Add((byte)(m_Status[i]));
            }
            bytes = System.Text.Encoding.Unicode.GetBytes(MachineName);
            uwLength = (ushort)(bytes.Length);
            tempArray.Add((byte)((uwLength & 0xFF00) >> 8));
            tempArray.Add((byte)(uwLength & 0x00FF));
            tempArray.AddRange(bytes);
            // GetAddressBytes gives 4 bytes for an IPv4 address, and FromBytes reads exactly 4.
            tempArray.AddRange(IP.GetAddressBytes());
            tempArray.Add((byte)((MachineNum & 0xFF00) >> 8));
            tempArray.Add((byte)(MachineNum & 0x00FF));

            bytes = new byte[tempArray.Count];
            for (i = 0; i < tempArray.Count; i++)
            {
                bytes[i] = (byte)(tempArray[i]);
            }
            return bytes;
        }

        public void FromBytes(byte[] _data)
        {
            ushort uwLength;
            int uwBeginIndex = 0;
            int nb_type = System.Enum.GetNames(typeof(SoftwareType)).Length;
            byte[] bytes;
            for (int i = 0; i < nb_type; i++)
            {
                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                m_Version[i] = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;
                m_Status[i] = (EnumStatus)(_data[uwBeginIndex++]);
            }
            // Name and IP are read under a catch-all, so a block that ends after the status
            // records still loads. When the data runs out, MachineName becomes null and IP keeps
            // its previous value.
            try
            {
                uwLength = (ushort)(_data[uwBeginIndex++] << 8);
                uwLength = (ushort)(uwLength + _data[uwBeginIndex++]);
                bytes = new byte[uwLength];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, uwLength);
                MachineName = System.Text.Encoding.Unicode.GetString(bytes);
                uwBeginIndex += uwLength;
                bytes = new byte[4];
                System.Array.Copy(_data, uwBeginIndex, bytes, 0, 4);
                IP = new IPAddress(bytes);
                uwBeginIndex += 4;
            }
            catch
            {
                MachineName = null;
            }
            // This read has its own catch, so a block that ends right after the IP yields
            // MachineNum 0.
            try
            {
                MachineNum = (ushort)(_data[uwBeginIndex++] << 8);
                MachineNum = (ushort)(MachineNum + _data[uwBeginIndex++]);
            }
            catch
            {
                MachineNum = 0;
            }
        }
        #endregion
    }
}
