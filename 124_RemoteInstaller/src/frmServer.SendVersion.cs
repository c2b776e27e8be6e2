/*
 * Builds an install package, pushes it to the selected clients over UDP multicast, then runs up to
 * ten repair rounds that resend the chunks clients report missing, and finally asks any client
 * still lacking it to fall back to unicast. The sender coordinates with clients only through
 * methods and flags on the entries of m_alUCClient, which the methods lock before walking it, and
 * it holds the m_SendingData semaphore while the package file is open. CreateZipFile builds and
 * verifies the archive with PutEntriesRecursively and GetRelativeDirectory, making up to three
 * attempts. The remaining methods act on the clients of one workgroup (auto-install, status
 * checks, start and stop), plus a window-position clamp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TORVOLINMessageBox;
using ICSharpCode.SharpZipLib.Zip;
using RemotingManager;
using IpdDataObject;
using LorviDor;
using RemoteProtocol;
using System.IO;
using UserManager;
using System.Security.Cryptography;
using ScreenManager;
using System.Management;
using System.ServiceProcess;
using RessourceManager;
using CIpRemoteDb;

using Directory = System.IO.Directory;
namespace Remote_Installer
{
    public partial class frmServer : Form
    {
        #region ThreadSendVersionWithMulticast
        /// <summary>
        /// Updates the send-progress status text. Any exception is logged rather than thrown, so a
        /// label failure never interrupts the caller.
        /// </summary>
        private void I_SetLabelSendVersionMsg(string _message)
        {
            try
            {
                if (toolStripStatusLabelSendVersion.Text != _message)
                {
                    this.toolStripStatusLabelSendVersion.Text = _message;
                }
            }
            catch (Exception ex)
            {

                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Takes an object so it can serve as a parameterized thread entry. An argument that is not
        /// a SendVersionParams skips all sending and only runs the cleanup in the outer finally.
        /// The order is fixed: prepare clients, wait for readiness, send every chunk once, collect
        /// loss reports, resend in rounds, then tell the rest to use unicast.
        /// </summary>
        private void DoSendVersionWithMulticast(Object _SendVersionParams)
        {


            int intMaxPackageSize = RemoteProtocol.MulticastPacket.MaxPacketSizeJumbo;
            SendVersionParams SendVersionParams;
            // Reused as the exit flag of all three polling loops below: the readiness wait, the
            // report wait and the resend rounds.
            bool bNeedTosendCompoundPacket = false;
            Socket socket = null;
            List<IPEndPoint> _ListIpDest = new List<IPEndPoint>();
            FileInfo fiFileToSend;
            // Union of chunk IDs reported missing by any selected client in the current resend
            // round; cleared at the start of each round.
            List<int> lstPacketLost = new List<int>();
            // Iteration counter that caps each polling or resend loop at ten passes.
            int intNbCallSetPackage;
            int intNbPackageToSend = 0;
            
            try
            {
                if (_SendVersionParams is SendVersionParams)
                {
                    SendVersionParams = (SendVersionParams)_SendVersionParams;
                    // For a zip send the archive is built now and its path replaces PackagePath,
                    // so everything below works on whatever file PackagePath then names.
                    if (SendVersionParams.SendVersionType == SendVersionTypes.sendZipArchive)
                    {
                        SendVersionParams.PackagePath = CreateZipFile();
                    }
                    fiFileToSend = new FileInfo(SendVersionParams.PackagePath);


                    // Ceiling division gives the chunk count. Example with a chunk size of 4 and a
                    // 10-byte file: 10 / 4 = 2, and the remainder 2 is not zero, so there are 3
                    // chunks; an 8-byte file gives exactly 2. This count is also the last-chunk
                    // test in the resend loop.
                    intNbPackageToSend = (int)(fiFileToSend.Length / MulticastPacket.MaxDataSizeJumbo);
                    if (fiFileToSend.Length % MulticastPacket.MaxDataSizeJumbo != 0)
                    {
                        intNbPackageToSend = intNbPackageToSend + 1;
                    }

                    #region Prepare Every RI To receive Packets
                    Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Prepare Every one for multicast send");
                    int j;
                    // Each selected client is told the install GUID, chunk count, file path and
                    // send type before any data is sent; readiness is then polled below.
                    lock (m_alUCClient)
                    {
                        j = m_alUCClient.Count;
                        for (j = 0; j < m_alUCClient.Count; j++)
                        {
                            if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                            {
                                m_alUCClient[j].PrepareForMulticastPackage(SendVersionParams.InstallGuid, intNbPackageToSend, fiFileToSend.FullName, SendVersionParams.SendVersionType);
                            }
                        }
                    }
                    #endregion

                    #region Wait for otherside to have prepared packets
                    Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Wait for Every one");
                    bNeedTosendCompoundPacket = false;
                    intNbCallSetPackage = 0;
                    // Polls once a second for at most ten seconds. Each pass assumes readiness,
                    // and any selected client whose ReadyForPackageInstall is still false resets
                    // the flag. After ten passes the send goes ahead even if some clients never
                    // became ready.
                    while (!bNeedTosendCompoundPacket && intNbCallSetPackage < 10)
                    {
                        intNbCallSetPackage++;
                        Thread.Sleep(1000);
                        bNeedTosendCompoundPacket = true;
                        lock (m_alUCClient)
                        {
                            for (j = 0; j < m_alUCClient.Count; j++)
                            {
                                if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                                {
                                    if (!m_alUCClient[j].ReadyForPackageInstall)
                                    {
                                        bNeedTosendCompoundPacket = false;
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // A further two-second pause between the readiness check and the first packet.
                    Thread.Sleep(2000);

                    #region Create Socket to send Datas
                    // Picks the local address whose text equals frmStart.IpToUse. If none matches,
                    // _IpAddress stays null and building the bind endpoint below throws, which
                    // ends the send through the outer catch.
                    IPHostEntry IPHost = Dns.GetHostByName(Dns.GetHostName());
                    IPAddress _IpAddress = null;
                    for (int i = 0; i < IPHost.AddressList.Length; i++)
                    {
                        if (IPHost.AddressList[i].ToString() == frmStart.IpToUse)
                        {
                            _IpAddress = IPHost.AddressList[i];
                            break;
                        }
                    }

                    // IPv4 UDP socket. A multicast TTL of 64 lets datagrams cross up to 64 router
                    // hops. Binding to port 0 on the chosen address makes packets leave from that
                    // interface with a system-picked source port.
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 64);
                    socket.Bind(new IPEndPoint(_IpAddress, 0));
                    #endregion

                    #region Prepare Destination IPs
                    // Every packet is sent to each endpoint in this list in turn.
                    _ListIpDest.Clear();
                    if (_IpAddress.GetAddressBytes()[0] == 127 && _IpAddress.GetAddressBytes()[1] == 0 && _IpAddress.GetAddressBytes()[2] == 0 && _IpAddress.GetAddressBytes()[3] == 1 && SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[0]))
                    {                        
                        _ListIpDest.Add(new IPEndPoint(new IPAddress(new byte[] { 127, 0, 0, 1 }), frmStart.NetConfiguration.RemoteInstallerClientInstallPort));
                    }
                    // The multicast group is a destination in every case.
                    _ListIpDest.Add(new IPEndPoint(frmStart.NetConfiguration.RemoteInstallerInstallMulticastAddress, frmStart.NetConfiguration.RemoteInstallerClientInstallPort));
                    // A second loopback case, driven by the IpToUseIsTheLoopBack setting rather
                    // than by the bound address. When both conditions hold, the list holds the
                    // loopback endpoint twice.
                    if (frmStart.IpToUseIsTheLoopBack && SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[0]))
                    {                        
                        _ListIpDest.Add(new IPEndPoint(IPAddress.Loopback, frmStart.NetConfiguration.RemoteInstallerClientInstallPort));
                    }
                    #endregion

                    #region Send Datas To Other's RI
                    Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Begin send File");
                    try
                    {
                        // Blocks until the semaphore is free; the finally below releases it even
                        // when sending throws.
                        m_SendingData.WaitOne(); //lock the semaphore
                        using (FileStream fsFileToSend = System.IO.File.OpenRead(fiFileToSend.FullName))
                        {
                            #region Prepare Packets
                            // First pass: reads the file sequentially and sends each chunk once,
                            // numbering chunks from 0. This makes chunk ID times MaxDataSizeJumbo
                            // the chunk's file offset, which the resend loop relies on.
                            ulong ulSize = (ulong)fsFileToSend.Length;
                            int intReadenSize = 0; // sizeof readen data
                            int r = 0; // sizeof data readden at each operations
                            ushort PacketId = 0; // ID of the compounds packages
                            MulticastPacket packet = null;

                            // The strict less-than keeps the final chunk for the tail block.
                            // Example with chunk size 4 and an 8-byte file: ID 0 goes here (0 + 4
                            // < 8), then 4 + 4 < 8 fails and the tail block sends the last 4 bytes
                            // as ID 1.
                            while (intReadenSize + MulticastPacket.MaxDataSizeJumbo < (int)ulSize)
                            {
                                byte[] bData = new byte[MulticastPacket.MaxDataSizeJumbo];
                                r = fsFileToSend.Read(bData, 0, MulticastPacket.MaxDataSizeJumbo);
                                packet = new MulticastPacket(SendVersionParams.InstallGuid);
                                // Post-increment: the packet takes the current ID and PacketId
                                // moves on. IDs are ushort, so chunk indexes must fit in 16 bits
                                // for the offset arithmetic used in resends to match.
                                packet.PacketID = PacketId++;
                                packet.ByteData = bData;
                                Byte[] buff = packet.ToBytes();
                                for (int i = 0; i < _ListIpDest.Count; i++)
                                {
                                    //Sends the packets buff to the destination address
                                    socket.SendTo(buff, 0, buff.Length, SocketFlags.None, _ListIpDest[i]);
                                }
                                // PacketId has already been incremented, so this pauses 50 ms
                                // after IDs 19, 39, 59 and so on, pacing the burst.
                                if (PacketId % 20 == 0)
                                {
                                    Thread.Sleep(50);
                                }
                                SetLabelSendVersionMsg("Turn 1 : " + packet.PacketID.ToString() + "/" + intNbPackageToSend.ToString());

                                intReadenSize += r;
                            }
                            // Sends the remaining bytes as one chunk, with a buffer sized exactly
                            // to them. With chunk size 4 and a 10-byte file this is 2 bytes as ID
                            // 2. For an empty file neither this block nor the loop sends anything.
                            if ((ulong)intReadenSize < ulSize)
                            {
                                byte[] bData = new byte[(int)(ulSize - (ulong)intReadenSize)];
                                r = fsFileToSend.Read(bData, 0, (int)(ulSize - (ulong)intReadenSize));
                                packet = new MulticastPacket(SendVersionParams.InstallGuid);
                                packet.PacketID = PacketId++;
                                packet.ByteData = bData;
                                Byte[] buff = packet.ToBytes();
                                for (int i = 0; i < _ListIpDest.Count; i++)
                                {
                                    //Sends the packets buff to the destination address
                                    socket.SendTo(buff, 0, buff.Length, SocketFlags.None, _ListIpDest[i]);
                                }
                                intReadenSize += r;
                            }
                            #endregion

                            #region Notify Every RI That I have finished
                            Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Notify EveryOne That I Have Finished");
                            // Tells every selected client the first pass is over and asks it to
                            // report the chunks it lacks.
                            lock (m_alUCClient)
                            {
                                for (j = 0; j < m_alUCClient.Count; j++)
                                {
                                    if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                                    {
                                        m_alUCClient[j].VersionSentDoYouNeedSomePackets();
                                    }
                                }
                            }
                            #endregion

                            #region while Waiting for Everyone
                            Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : waiting everyone published it's missing or currput packets");
                            bNeedTosendCompoundPacket = false;
                            intNbCallSetPackage = 0;
                            // Waits up to ten seconds, polling each second, until every selected
                            // client has NeededPacketSent. It proceeds regardless once the ten
                            // passes run out.
                            while (!bNeedTosendCompoundPacket && intNbCallSetPackage < 10)
                            {
                                intNbCallSetPackage++;
                                Thread.Sleep(1000);
                                bNeedTosendCompoundPacket = true;
                                lock (m_alUCClient)
                                {
                                    for (j = 0; j < m_alUCClient.Count; j++)
                                    {
                                        if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                                        {
                                            if (!m_alUCClient[j].NeededPacketSent)
                                            {
                                                bNeedTosendCompoundPacket = false;
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region Build Packet List to Resend
                            Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Building packet list to resend");
                            // Resend rounds. The flag starts true to enter the loop. A round only
                            // follows if some selected client still lacks the version and allows
                            // multicast, up to ten rounds.
                            bNeedTosendCompoundPacket = true;
                            intNbCallSetPackage = 0;
                            while (intNbCallSetPackage < 10 && bNeedTosendCompoundPacket != false)
                            {
                                #region Resend Packet
                                intNbCallSetPackage++;
                                bNeedTosendCompoundPacket = false;
                                lstPacketLost.Clear();
                                lock (m_alUCClient)
                                {
                                    for (j = 0; j < m_alUCClient.Count; j++)
                                    {
                                        if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                                        {
                                            // Only clients that still lack the version, have
                                            // reported, and listed at least one block contribute.
                                            // Their lists are merged into lstPacketLost and then
                                            // cleared on the client.
                                            if (!m_alUCClient[j].VersionReceived && m_alUCClient[j].WantingForBlock.Count > 0 && m_alUCClient[j].NeededPacketSent)
                                            {
                                                for (int k = 0; k < m_alUCClient[j].WantingForBlock.Count; k++)
                                                {
                                                    int intBlocNumberNeedS = m_alUCClient[j].WantingForBlock[k];
                                                    // Duplicates are dropped, so a chunk missing at
                                                    // several clients is sent once per round.
                                                    if (!lstPacketLost.Contains(intBlocNumberNeedS))
                                                    {
                                                        lstPacketLost.Add(intBlocNumberNeedS);
                                                    }
                                                }
                                                m_alUCClient[j].ClearWaitingForBlockList();
                                            }
                                        }
                                    }
                                }
                                if (lstPacketLost.Count > 0)
                                {
                                    
                                    // Logs the loss ratio; for example 30 missing out of 600
                                    // chunks logs 30/600-> 5%.
                                    Log.CLog.Log.AddLog(m_LogType, string.Format("DoSendVersionWithMulticast : {0}/{1}-> {2}%", lstPacketLost.Count, intNbPackageToSend, (((float)lstPacketLost.Count / (float)intNbPackageToSend) * 100.0f)));
                                    Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Resend Packet with Multicast");
                                    #region Send To Other RI
                                    r = 0;
                                    // Direction alternates by round. Odd rounds, including the
                                    // first, walk lstPacketLost from its last entry down to 0;
                                    // even rounds walk from 0 up. With reports [3, 7, 9], round 1
                                    // sends 9, 7, 3, and round 2 would send the same list as 3, 7,
                                    // 9.
                                    int intPos = (intNbCallSetPackage % 2 == 0 ? 0 : lstPacketLost.Count - 1);
                                    int intIterator = 0;
                                    // Turn 1 on the label is the first full pass, so repair round
                                    // n shows as turn n + 1.
                                    int intTurn = intNbCallSetPackage + 1;
                                    
                                    // The condition matches the direction chosen above. Odd rounds
                                    // stop once intPos falls below 0, even rounds once it reaches
                                    // the list count.
                                    while ((intNbCallSetPackage % 2 != 0 && intPos >= 0) || (intNbCallSetPackage % 2 == 0 && intPos < lstPacketLost.Count))
                                    {
                                        intIterator++;
                                        //Calculation of the offset where to start reading in the file
                                        int intOffset = lstPacketLost[intPos] * MulticastPacket.MaxDataSizeJumbo;
                                        // The last chunk holds only what remains after all full
                                        // chunks. With chunk size 4, a 10-byte file and 3 chunks,
                                        // ID 2 gives 10 - 2 * 4 = 2 bytes; every other ID is a
                                        // full chunk. When the size is an exact multiple, this
                                        // remainder equals the full size.
                                        if (lstPacketLost[intPos] == intNbPackageToSend - 1)
                                        {
                                            r = (int)ulSize - (lstPacketLost[intPos] * MulticastPacket.MaxDataSizeJumbo);
                                        }
                                        else
                                        {
                                            r = MulticastPacket.MaxDataSizeJumbo;
                                        }
                                        //Create a new array for the packets data
                                        byte[] bData = new byte[r];
                                        //Go to the offset in the file and copy the right
                                        //data into the buffer
                                        fsFileToSend.Seek(intOffset, System.IO.SeekOrigin.Begin);
                                        // Reads from the offset computed above. The read count
                                        // replaces r, but the packet carries the whole buffer.
                                        r = fsFileToSend.Read(bData, 0, r);
                                        //Create a new packet and fill it with the data
                                        packet = new MulticastPacket(SendVersionParams.InstallGuid);
                                        // Keeps the original ID so the receiver puts the data in
                                        // the same slot as a first-pass copy.
                                        packet.PacketID = (ushort)lstPacketLost[intPos];
                                        packet.ByteData = bData;
                                        //Turn the packet into a byte array
                                        Byte[] buff = packet.ToBytes();
                                        Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Resend Packet with Multicast ID " + (ushort)lstPacketLost[intPos]);
                                        for (int i = 0; i < _ListIpDest.Count; i++)
                                        {
                                            //Sends the packets buff to the destination address
                                            socket.SendTo(buff, 0, buff.Length, SocketFlags.None, _ListIpDest[i]);
                                        }
                                        // Pacing grows with the round. Rounds 1 to 5 sleep 50 ms
                                        // after every (6 - round)th packet: after every 5th in
                                        // round 1, after every packet in round 5. From round 6 on,
                                        // each packet is followed by sqrt(round) * 200 ms,
                                        // truncated: 489 ms in round 6, 632 ms in round 10.
                                        switch (intNbCallSetPackage)
                                        {
                                            case 0:
                                            case 1:
                                            case 2:
                                            case 3:
                                            case 4:
                                            case 5:
                                                if (intIterator % (6 - intNbCallSetPackage) == 0)
                                                {
                                                    Thread.Sleep(50);
                                                }
                                                break;
                                            default:
                                                Thread.Sleep((int)(Math.Sqrt(intNbCallSetPackage) * 200));
                                                break;
                                        }

                                        SetLabelSendVersionMsg("Turn " + intTurn.ToString() + " : " + intIterator.ToString() + "/" + lstPacketLost.Count.ToString());
                                        
                                        if (intNbCallSetPackage % 2 == 0)
                                        {
                                            intPos++;
                                        }
                                        else
                                        {
                                            intPos--;
                                        }
                                    }
                                    #endregion
                                }

                                // Gives clients two seconds to absorb the round. Then any selected
                                // client that still lacks the version and does not have
                                // MulticastIsNoAllowed set keeps the loop going and is asked again
                                // for its missing chunks.
                                Thread.Sleep(2000);
                                lock (m_alUCClient)
                                {
                                    for (j = 0; j < m_alUCClient.Count; j++)
                                    {
                                        if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                                        {
                                            if (!m_alUCClient[j].VersionReceived && !m_alUCClient[j].MulticastIsNoAllowed)
                                            {
                                                bNeedTosendCompoundPacket = true;
                                                m_alUCClient[j].VersionSentDoYouNeedSomePackets();
                                            }
                                        }
                                    }
                                }

                                // Another five seconds for those reports to arrive before the next
                                // round reads WantingForBlock.
                                if (bNeedTosendCompoundPacket)
                                {
                                    Thread.Sleep(5000);
                                }
                                #endregion
                            }
                            #endregion

                            #region Notify every RI that every packets are sent
                            Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Notify every RI every packets are sent");
                            // After the last round, each selected client still without the version
                            // is told to ask for a unicast transfer.
                            lock (m_alUCClient)
                            {
                                for (j = 0; j < m_alUCClient.Count; j++)
                                {
                                    if (SendVersionParams.MachineToUpgrade.Contains(m_alUCClient[j]))
                                    {
                                        if (!m_alUCClient[j].VersionReceived)
                                        {
                                            m_alUCClient[j].VersionSentAskForUnicastIfNotReceivedProperly();
                                        }
                                    }
                                }
                            }
                            #endregion

                            Log.CLog.Log.AddLog(m_LogType, "DoSendVersionWithMulticast : Done");
                            fsFileToSend.Close();
                        }
                    }
                    finally
                    {
                        //Release the semaphore
                        m_SendingData.Release();
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            finally
            {

                try
                {
                    // Runs on every exit. It clears the progress text and the thread reference,
                    // then shuts down and closes the socket if one was created. Exceptions here,
                    // for example from Shutdown, are logged so cleanup never throws.
                    SetLabelSendVersionMsg("");
                    m_SendVersionWithMulticastThread = null;
                    if (socket != null)
                    {
                        socket.Shutdown(SocketShutdown.Both);
                        socket.Close();
                        socket = null;
                    }
                }
                catch (Exception ex)
                {

                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                
            }
        }

        /// <summary>
        /// Builds the install archive under tmp in the startup folder, named after the product
        /// version, and returns its path. There are up to three attempts: an archive that fails its
        /// integrity test is deleted and rebuilt. Exceptions are logged and whatever path was set
        /// so far is returned, which is empty if the failure came before the name was computed.
        /// </summary>
        private string CreateZipFile()
        {
            ZipFile zFile = null;
            int iTry = 0;
            bool bLoop;
            string strZipPath = "";
            try
            {
                do
                {
                    bLoop = false;
                    // tmp is created on demand. Directories named tmp are also excluded when
                    // zipping.
                    if (!Directory.Exists(Application.StartupPath + "\\tmp"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\tmp");
                    }

                    // Each helper is refreshed under another name. The old copy is deleted first
                    // because File.Copy without overwrite throws when the target exists.
                    // PutEntriesRecursively skips the original names of these three files.
                    if (System.IO.File.Exists(Application.StartupPath + "\\Auto Installer.new"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\Auto Installer.new");
                    }
                    System.IO.File.Copy(
                        Application.StartupPath + "\\Auto Installer.exe", Application.StartupPath + "\\Auto Installer.new");

                    if (System.IO.File.Exists(Application.StartupPath + "\\ICSharpCode.SharpZipLib.new"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\ICSharpCode.SharpZipLib.new");
                    }
                    System.IO.File.Copy(
                        Application.StartupPath + "\\ICSharpCode.SharpZipLib.dll", Application.StartupPath + "\\ICSharpCode.SharpZipLib.new");


                    if (System.IO.File.Exists(Application.StartupPath + "\\Remote Installer.INSTALL.config"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\Remote Installer.INSTALL.config");
                    }
                    System.IO.File.Copy(
                        Application.StartupPath + "\\Remote Installer.exe.config", Application.StartupPath + "\\Remote Installer.INSTALL.config");

                    strZipPath = Application.StartupPath + "\\tmp\\" + Application.ProductVersion.Replace(".*", "") + ".zip";

                    // An archive already present for this version is reused without rebuilding;
                    // only the test below checks it.
                    if (!System.IO.File.Exists(strZipPath))
                    {


                        using (FileStream fileStreamOut = System.IO.File.Create(strZipPath))
                        // Create output Zip streem
                        using (ZipOutputStream zipOStream = new ZipOutputStream(fileStreamOut))
                        {

                        zipOStream.SetLevel(1); // Fastest compression
                        // Each top-level folder gets a directory entry. CleanName turns
                        // backslashes into forward slashes, and the trailing separator marks the
                        // entry as a folder.
                        ZipEntry entry = new ZipEntry(ZipEntry.CleanName("Remote Installer" + "\\"));

                        zipOStream.PutNextEntry(entry);
                        // Root and current folder start out equal, so names inside the archive are
                        // relative to the folder being packed.
                        PutEntriesRecursively(entry.Name, RemoteProtocol.Paths.BaseDir + "\\Remote Installer\\", RemoteProtocol.Paths.BaseDir + "\\Remote Installer\\", zipOStream);

                        entry = new ZipEntry(ZipEntry.CleanName("User Manager" + "\\"));
                            
                        zipOStream.PutNextEntry(entry);
                        PutEntriesRecursively(entry.Name, RemoteProtocol.Paths.BaseDir + "\\User Manager\\", RemoteProtocol.Paths.BaseDir + "\\User Manager\\", zipOStream);

                        zipOStream.Finish();
                        zipOStream.Flush();
                        zipOStream.Close();
                        }
                    }

                    // The config copy is removed once the archive step is over, whether the zip
                    // was built now or reused.
                    System.IO.File.Delete(Application.StartupPath + "\\Remote Installer.INSTALL.config");

                    try
                    {
                        // TestArchive(true) reads every entry and checks its data. A failed test
                        // or a ZipException marks the attempt for retry.
                        zFile = new ZipFile(System.IO.File.OpenRead(Application.StartupPath + "\\tmp\\" + Application.ProductVersion.Replace(".*", "") + ".zip"));
                        if (!zFile.TestArchive(true))
                        {
                            Log.CLog.Log.AddError(m_LogType, "Fichier zip corrompu");
                            bLoop = true;
                        }
                    }
                    catch (ZipException)
                    {
                        bLoop = true;
                    }
                    // Closing is best effort; any error is swallowed so it cannot override the
                    // test result.
                    try
                    {
                        if (zFile != null)
                        {
                            zFile.Close();
                            zFile = null;
                        }
                    }
                    catch { }
                    // A failed archive is deleted so the next attempt rebuilds it rather than
                    // reusing it. After the third failure the loop ends and the path is still
                    // returned, though the file was deleted.
                    if (bLoop)
                    {
                        iTry++;
                        try
                        {
                            System.IO.File.Delete(Application.StartupPath + "\\tmp\\" + Application.ProductVersion.Replace(".*", "") + ".zip");
                        }
                        catch { }
                    }
                } while (bLoop && iTry < 3);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return strZipPath;
        }

        /// <summary>
        /// Writes the files of currentdir into the zip stream, then recurses into each subfolder,
        /// adding a directory entry for it first. Entry names are zipdir plus the item's path
        /// relative to rootdir, so x.dll at the root of the Remote Installer tree becomes Remote
        /// Installer/x.dll.
        /// </summary>
        private void PutEntriesRecursively(string zipdir, string rootdir, string currentdir, ZipOutputStream zipOStream)
        {
            byte[] bData;
            FileStream fileStreamIn;
            DirectoryInfo d = new DirectoryInfo(currentdir);
            FileInfo[] arrFiles = d.GetFiles();
            DirectoryInfo[] arrDirectories = d.GetDirectories();

            foreach (FileInfo fi in arrFiles)
            {
                // The installer, zip library, config and the two named text and log files are left
                // out wherever they occur in the tree.
                if (fi.Name != "ICSharpCode.SharpZipLib.dll" && fi.Name != "Auto Installer.exe" && fi.Name != "Remote Installer.exe.config" && fi.Name != "linkupdown.txt" && fi.Name != "AutoInstall_Error.log")
                {
                    // The whole file is loaded into memory before it is written as one entry.
                    fileStreamIn = System.IO.File.OpenRead(fi.FullName);

                    bData = new byte[fileStreamIn.Length];
                    fileStreamIn.Read(bData, 0, bData.Length);
                    fileStreamIn.Close();

                    ZipEntry entry = new ZipEntry(ZipEntry.CleanName(zipdir + GetRelativeDirectory(rootdir, fi)));

                    zipOStream.PutNextEntry(entry);
                    zipOStream.Write(bData, 0, bData.Length);
                }
            }

            foreach (DirectoryInfo di in arrDirectories)
            {
                // Folders named tmp are skipped at every depth.
                if (di.Name != "tmp")
                {
                    ZipEntry entry = new ZipEntry(ZipEntry.CleanName(zipdir + GetRelativeDirectory(rootdir, di) + "\\"));

                    zipOStream.PutNextEntry(entry);
                    PutEntriesRecursively(entry.Name, rootdir, di.FullName, zipOStream);
                }
            }
        }

        /// <summary>
        /// Returns the part of the full name that follows path, skipping one extra character when
        /// path has no trailing backslash. Example: path C:\R\ with C:\R\a\b.txt gives a\b.txt, and
        /// path C:\R gives the same result. The match is case-sensitive. If path does not occur,
        /// only the item's own name is returned.
        /// </summary>
        private string GetRelativeDirectory(string path, FileSystemInfo fsinfo)
        {
            int index = fsinfo.FullName.IndexOf(path);

            bool bLastCharIsSeparation = path.EndsWith("\\");

            if (index > -1)
            {
                string s = fsinfo.FullName.Substring(index + path.Length + (bLastCharIsSeparation ? 0 : 1));
                return s;
            }


            return fsinfo.Name;
        }
        #endregion

        /// <summary>
        /// Starts a multicast auto-install on every non-local client of the workgroup, unless
        /// m_WorkgroupOp holds true for the lower-cased workgroup name. Workgroup names are
        /// compared in lower case.
        /// </summary>
        void SendRIVersionToWorkGroup(string _Workgroup)
        {
            try
            {
                if ((!m_WorkgroupOp.ContainsKey(_Workgroup.ToLower())) || (!m_WorkgroupOp[_Workgroup.ToLower()]))
                {
                    _Workgroup = _Workgroup.ToLower();
                    int i;
                    lock (m_alUCClient)
                    {
                        for (i = 0; i < m_alUCClient.Count; i++)
                        {
                            // on skip la machine locale car on a tjs la bonne version de l'autoinstaller
                            if ((m_alUCClient[i].WorkGroup.ToLower() == _Workgroup.ToLower())
                                && (m_alUCClient[i].IsLocalMachine == false))
                            {

                                m_alUCClient[i].AutoInstallFromMulticast();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }


        /// <summary>
        /// Keeps the window's top-left corner from going negative by clamping X and Y to 0
        /// independently. Setting Location raises this handler again, but the second time both
        /// coordinates are non-negative, so it only redraws.
        /// </summary>
        private void frmServer_LocationChanged(object sender, EventArgs e)
        {
            try
            {
                if (Location.X < 0 && Location.Y < 0)
                {
                    this.Location = new Point(0, 0);
                }
                else if (Location.X < 0)
                {
                    this.Location = new Point(0, Location.Y);
                }
                else if (Location.Y < 0)
                {
                    this.Location = new Point(Location.X, 0);
                }

                Redraw(true);
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }

        }

        /// <summary>
        /// Shorthand that shows the warning dialog.
        /// </summary>
        bool AreClientStopped(string _WorkGroup)
        {
            return AreClientStopped(_WorkGroup, true);
        }

        /// <summary>
        /// Returns true only when every client of the workgroup has ClientStopped set, and also
        /// when the workgroup has no clients. If some are running and the user agrees,
        /// StopAllApplication is sent to them, but the request does not change this call's result,
        /// which stays false. On an exception the value reached so far is returned.
        /// </summary>
        bool AreClientStopped(string _WorkGroup, bool _ShowWarning)
        {
            
            bool bStopped = true;
            try
            {
                
                int j;
                
                lock (m_alUCClient)
                {
                    for (j = 0; j < m_alUCClient.Count; j++)
                    {
                        if (m_alUCClient[j].WorkGroup.ToLower() == _WorkGroup.ToLower() &&
                            !m_alUCClient[j].ClientStopped)
                        {
                            bStopped = false;
                            break;
                        }
                    }
                }

                if (!bStopped)
                {
                    if (_ShowWarning)
                    {
                        // Yes sends the stop request only to the workgroup's clients still
                        // running; No leaves them as they are.
                        if (TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                            "Some applications are running on the network. To upgrade the version or to configure the database, you must stop them.\r\n\r\nDo you want to do it now ?",
                            "Applications running",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            lock (m_alUCClient)
                            {
                                for (j = 0; j < m_alUCClient.Count; j++)
                                {
                                    if (m_alUCClient[j].WorkGroup.ToLower() == _WorkGroup.ToLower() &&
                                        !m_alUCClient[j].ClientStopped)
                                    {
                                        m_alUCClient[j].StopAllApplication();
                                    }
                                }
                            }
                            
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bStopped;
        }

        /// <summary>
        /// Returns true as soon as one client of the workgroup reports IsIpDirectorRunning. It
        /// returns false when none does, when the workgroup is empty, or when an exception is
        /// logged before a match.
        /// </summary>
        bool IsSomeIPDRunning(string _WorkGroup)
        {
            bool bIsRunning = false;
            try
            {   
                int j;
                lock (m_alUCClient)
                {
                    for (j = 0; j < m_alUCClient.Count; j++)
                    {
                        if (m_alUCClient[j].WorkGroup.ToLower() == _WorkGroup.ToLower() &&
                            m_alUCClient[j].IsIpDirectorRunning)
                        {
                            bIsRunning = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bIsRunning;
        }


        /// <summary>
        /// Same scan as IsSomeIPDRunning, testing IsSynchroDBRunning instead.
        /// </summary>
        bool IsSomeSynchroDBRunning(string _WorkGroup)
        {
            bool bIsRunning = false;
            try
            {
                int j;
                lock (m_alUCClient)
                {
                    for (j = 0; j < m_alUCClient.Count; j++)
                    {
                        if (m_alUCClient[j].WorkGroup.ToLower() == _WorkGroup.ToLower() &&
                            m_alUCClient[j].IsSynchroDBRunning)
                        {
                            bIsRunning = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bIsRunning;
        }

        /// <summary>
        /// Same scan again, testing IsRoutageRunning.
        /// </summary>
        bool IsSomeRoutageRunning(string _WorkGroup)
        {
            bool bIsRunning = false;
            try
            {
                
                int j;
                lock (m_alUCClient)
                {
                    for (j = 0; j < m_alUCClient.Count; j++)
                    {
                        if (m_alUCClient[j].WorkGroup.ToLower() == _WorkGroup.ToLower() &&
                            m_alUCClient[j].IsRoutageRunning)
                        {
                            bIsRunning = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
            return bIsRunning;
        }

        /// <summary>
        /// Stops applications on the workgroup named by the clicked label's string Tag. Holding
        /// Ctrl and Alt while clicking narrows this to IpDirector only. In both cases No is the
        /// default button, and only clients not yet stopped receive a request.
        /// </summary>
        private void lStopAll_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                bool bSoftClose = false;
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control &&
                    (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    bSoftClose = true;
                }

                // Clicks from any sender other than a Label with a string Tag are ignored.
                if (sender is Label && ((Label)sender).Tag != null && ((Label)sender).Tag is string)
                {
                    string strWorkGroup = ((string)((Label)sender).Tag).ToLower();

                    DialogResult dr = DialogResult.Cancel;
                    // The time before and after the dialog is logged, recording how long the
                    // question stayed open.
                    DateTime dtBegin = DateTime.Now;
                    if (!bSoftClose)
                    {
                        dr = TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                            "Are you sure you want to close every Application on the WorkGroup ?",
                            "Close all",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button2);
                    }
                    else
                    {
                        dr = TORVOLINMessageBox.ZensaRo.MessageBox.Show(this,
                            "Are you sure you want to close every IpDirector on the WorkGroup ?",
                            "Close all",
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button2);
                    }
                    Log.CLog.Log.AddLog(m_LogType,
                            "Before answer : " + dtBegin.ToString()
                            + " - After answer : " + DateTime.Now);

                    if (dr == DialogResult.Yes)
                    {
                        #region stop all
                        int j;
                        lock (m_alUCClient)
                        {
                            for (j = 0; j < m_alUCClient.Count; j++)
                            {
                                if (m_alUCClient[j].WorkGroup.ToLower() == strWorkGroup.ToLower() &&
                                    !m_alUCClient[j].ClientStopped)
                                {
                                    if (!bSoftClose)
                                    {
                                        m_alUCClient[j].StopAllApplication();
                                    }
                                    else
                                    {
                                        m_alUCClient[j].StopApplication(RemoteProtocol.IPDirectorInfos.SoftwareType.IpDirector);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }

        /// <summary>
        /// Starts applications on every client of the label's workgroup, whether stopped or not.
        /// Without modifiers the starts are staggered: iSleep is computed before iCpt grows, so the
        /// first client gets 0, the second StartIPDTempo and the third twice that. The second
        /// argument is true only for the first matching client.
        /// </summary>
        private void lStartAll_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                bool bSoftOpen = false;
                // Same Ctrl and Alt test as the stop handler.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control &&
                    (Control.ModifierKeys & Keys.Alt) == Keys.Alt)
                {
                    bSoftOpen = true;
                }

                if (sender is Label && ((Label)sender).Tag != null && ((Label)sender).Tag is string)
                {
                    string strWorkGroup = ((string)((Label)sender).Tag).ToLower();

                    #region start all
                    int j;

                    lock (m_alUCClient)
                    {
                        int iCpt = 0;
                        for (j = 0; j < m_alUCClient.Count; j++)
                        {
                            if (m_alUCClient[j].WorkGroup.ToLower() == strWorkGroup.ToLower())
                            {
                                int iSleep = iCpt * frmStart.StartIPDTempo;
                                iCpt++;
                                if (bSoftOpen)
                                {
                                    // With Ctrl and Alt held, one application of the enum's
                                    // default (zero) SoftwareType is started, and no stagger delay
                                    // is passed.
                                    m_alUCClient[j].StartApplication(default(RemoteProtocol.IPDirectorInfos.SoftwareType), iCpt == 1);

                                }
                                else
                                {
                                    m_alUCClient[j].StartAllApplications(iSleep, iCpt == 1);
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Log.CLog.Log.AddException(m_LogType, ex);
            }
        }
    }

}
