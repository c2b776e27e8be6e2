/*
 * Receives one file sent by multicast UDP in numbered packets, writes it to a temporary zip, then
 * installs it as a package or hands it to a separate installer process. The packet that starts the
 * transfer supplies the install GUID, the packet count, a path and the send type. The method
 * reports progress and the outcome through EnQueueCommand packets. It keeps m_Mode, the reception
 * flags, the per-packet status array and the last-packet timestamp up to date while it runs.
 * Whatever the outcome, it restores the Connected mode and clears the thread reference when it
 * ends.
 */
using System;
using System.IO;
using System.Threading;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Net;
using RemoteProtocol;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using Log.CLog;
using System.Diagnostics;
using RenlaNix;
using ErrorManager;

namespace Remote_Installer
{
    partial class Client
    {
        void DoReceiveFileWithMultcast(object _arg)
        {
            // Stamped before anything else and again on each datagram, so the time since the last
            // packet is measured from the start of the method.
            m_LastMulticastReceivedPackage = DateTime.Now;
            m_VerifyReception = false;


            Packet P;
            Byte[] InstallGuid = new Byte[0];
            Int32 NbPacketToReceived = 0;
            Int32 NbPacketReceived = 0;
            System.Net.EndPoint CurrentEndPoint;
            Socket sckt = null;
            // Each receive buffer is sized for the largest jumbo packet, so one datagram always
            // fits in bMeta.
            Int32 MaximumPacketSize = RemoteProtocol.MulticastPacket.MaxPacketSizeJumbo;
            this.m_LastSendVersionType = RemoteProtocol.SendVersionTypes.Package;

            this.m_Mode = enumModeClient.Downloading;

            string FileName = string.Empty;
            string FileNameOnly = "";
            string strTmpDownloadStep = "";
            DateTime waitTimeout = DateTime.Now;
            bool autoInstallerStarted = false;

            try
            {
                // An argument that is not a Packet skips the whole transfer, and only the finally
                // block runs.
                if (_arg is Packet)
                {
                    P = (Packet)_arg;
                    InstallGuid = (byte[])P.Arg1;
                    NbPacketToReceived = (Int32)P.Arg2;
                    FileName = (string)P.Arg3;
                    // Arg3 is split here: FileNameOnly keeps the file name for the temporary copy,
                    // and FileName is replaced by its directory, which is later passed to
                    // InstallOtherPackages.
                    System.IO.FileInfo myFI = new System.IO.FileInfo(FileName);
                    FileNameOnly = myFI.Name;
                    FileName = myFI.DirectoryName;
                    this.m_LastSendVersionType = (RemoteProtocol.SendVersionTypes)P.Arg4;

                    Log.CLog.Log.AddLog(this.m_LogType, string.Format("DoReceiveFileWithMultcast : start (installGuid:{0} - nbPacketToReceived:{1} - FileName:{2} - sendVersionType:{3} setupsFolder:{4}", InstallGuid, NbPacketToReceived, FileNameOnly, this.m_LastSendVersionType, FileName));

                    sckt = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    sckt.ReceiveTimeout = 100;
                    sckt.Blocking = true;

                    // IpToUse is read as dotted IPv4 text, one byte per part; byte.Parse throws on
                    // a part above 255, and the outer catch then asks for a resend.
                    string[] IpTab = frmStart.IpToUse.Split('.');
                    byte[] ipArr = new byte[4];
                    if (frmStart.IpToUseIsTheLoopBack)
                    {
                        ipArr[0] = (byte)127;
                        ipArr[1] = (byte)0;
                        ipArr[2] = (byte)0;
                        ipArr[3] = (byte)1;
                    }
                    else
                    {
                        ipArr[0] = byte.Parse(IpTab[0]);
                        ipArr[1] = byte.Parse(IpTab[1]);
                        ipArr[2] = byte.Parse(IpTab[2]);
                        ipArr[3] = byte.Parse(IpTab[3]);
                    }
                    // The socket is bound to the local interface address and the client install
                    // port, and only after that is it joined to the configured multicast group.
                    IPEndPoint ipepServer = new IPEndPoint(new IPAddress(ipArr), frmStart.NetConfiguration.RemoteInstallerClientInstallPort);

                    CurrentEndPoint = ipepServer;
                    sckt.Bind(CurrentEndPoint);
                    sckt.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(frmStart.NetConfiguration.RemoteInstallerInstallMulticastAddress));
                    // A blocking receive waits at most 15 seconds; the inner loop below also
                    // enforces its own 30-second limit.
                    sckt.ReceiveTimeout = 15000;

                    // One status slot for each expected packet, indexed by PacketID; the debug
                    // form, when open, shows this array.
                    this.m_MulticastPacketReceiveStatus = new MulticastPacket.MulticastPacketReceiveStatus[NbPacketToReceived];
                    if (this.m_frmDebugReceivePackage != null)
                        this.m_frmDebugReceivePackage.UpdateStatus(this.m_MulticastPacketReceiveStatus);

                    this.m_LastMulticastReceivedPackage = DateTime.Now;
                    // Both flags are set before OkForSendVersion is queued, so the first datagram
                    // that arrives switches the progress text from waiting to ready.
                    m_VerifyReceptionWait = true;
                    m_VerifyReception = true;
                    if (this.m_LastSendVersionType == SendVersionTypes.Package)
                    {
                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Waiting to receive package", (UInt64)0, (UInt64)NbPacketToReceived));
                        strTmpDownloadStep = "Step 0/" + this.InstallNumberOfStep + "\r\nWaiting for Package";
                    }
                    else
                    {
                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Waiting to receive version", (UInt64)0, (UInt64)NbPacketToReceived));
                        strTmpDownloadStep = "Waiting for latest\r\nRemote Installer Version";
                    }
                    EnQueueCommand(new Packet(Protocol.Reply.Action.OkForSendVersion));

                    Log.CLog.Log.AddLog(this.m_LogType, "DoReceiveFileWithMultcast : OkForSendVersion will receive packets very soon!");

                    // Any stale copy of the same file in the tmp folder is removed first, and the
                    // folder is created when it is missing.
                    if (Directory.Exists(Application.StartupPath + "\\tmp"))
                    {
                        if (File.Exists(Application.StartupPath + @"\tmp\" + FileNameOnly))
                            File.Delete(Application.StartupPath + @"\tmp\" + FileNameOnly);
                    }
                    else
                        Directory.CreateDirectory(Application.StartupPath + "\\tmp");

                    FileInfo myTempFile = new FileInfo(Application.StartupPath + @"\tmp\" + FileNameOnly);
                    using (FileStream fs = new FileStream(myTempFile.FullName, FileMode.Create, FileAccess.Write))
                    {
                        try
                        {
                            Int32 nbRead = 0;
                            sckt.ReceiveBufferSize = 10 * MaximumPacketSize;
                            Byte[] bMeta = new Byte[MaximumPacketSize];
                            bool existPacketNeedToBeResent = true;

                            // The loop runs until as many same-install packets as announced have
                            // been counted and no slot is left unreceived. For example, with 4
                            // packets where packet 2 fails its check, the count reaches 4 but slot
                            // 2 still holds CRC, so the loop keeps going until a valid packet 2
                            // arrives.
                            while (NbPacketReceived < NbPacketToReceived || existPacketNeedToBeResent)
                            {
                                waitTimeout = DateTime.Now;

                                do
                                {
                                    try
                                    {
                                        nbRead = 0;
                                        // nbRead is reset before each call, so a receive that
                                        // throws leaves it at 0 and the do-while waits again.
                                        nbRead = sckt.Receive(bMeta, 0, MulticastPacket.MaxPacketSizeJumbo, SocketFlags.None);
                                    }
                                    catch (SocketException se)
                                    { 
                                        // Socket error code 10060 is swallowed, and every other
                                        // socket error is rethrown to the outer handler.
                                        if(se.ErrorCode != 10060)
                                            throw se;
                                    }

                                    //timeout 30s
                                    if ((DateTime.Now - waitTimeout).TotalSeconds > 30)
                                       throw new System.ApplicationException("Mutlicast Received TimeOut");

                                } while (nbRead == 0);
                                this.m_LastMulticastReceivedPackage = DateTime.Now;

                                // Runs once, on the first datagram of the transfer, to move the
                                // progress text from the waiting step to the downloading step.
                                if (this.m_VerifyReceptionWait)
                                {
                                    m_VerifyReception = true;
                                    m_VerifyReceptionWait = false;


                                    if (this.m_LastSendVersionType == SendVersionTypes.Package)
                                    {
                                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Ready to receive package", (UInt64)0, (UInt64)NbPacketToReceived));
                                        strTmpDownloadStep = "Step 1/" + this.InstallNumberOfStep + "\r\nDownloading Package";
                                    }
                                    else
                                    {
                                        EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, "Ready to receive version", (UInt64)0, (UInt64)NbPacketToReceived));
                                        strTmpDownloadStep = "Downloading latest\r\nRemote Installer Version";
                                    }
                                }


                                MulticastPacket ASG = new MulticastPacket();
                                ASG.FromBytes(bMeta);

                                // Datagrams from another install's transfer are dropped without
                                // being counted and without changing the resend flag.
                                if (ASG.IsFromSameInstall(InstallGuid))
                                {
                                    // The count also includes packets that fail validation and
                                    // repeated packets, which is why the status array is checked
                                    // again once the count is reached.
                                    NbPacketReceived++;
                                    if (ASG.IsValid)
                                    {
                                        if (ASG.PacketID < this.m_MulticastPacketReceiveStatus.Length)
                                        {
                                            // Each packet's data goes at PacketID ×
                                            // MaxDataSizeJumbo. For example, packet 3 starts at 3
                                            // × MaxDataSizeJumbo, so packets can arrive in any
                                            // order. A seek is needed only when the stream is not
                                            // already at that offset.
                                            if (fs.Position != (ASG.PacketID * MulticastPacket.MaxDataSizeJumbo))
                                                fs.Seek((Int64)(ASG.PacketID * MulticastPacket.MaxDataSizeJumbo), SeekOrigin.Begin);

                                            fs.Write(ASG.ByteData, 0, ASG.ByteData.Length);

                                            this.m_MulticastPacketReceiveStatus[ASG.PacketID] = MulticastPacket.MulticastPacketReceiveStatus.Received;
                                            Log.CLog.Log.AddLog(87, "Received Packet " + ASG.PacketID + " --- Put it " + ASG.ByteData.Length + " bytes at pos " + (ASG.PacketID * MulticastPacket.MaxDataSizeJumbo));
                                            EnQueueCommand(new Packet(Protocol.Reply.Info.RunningOp, strTmpDownloadStep, (UInt64)NbPacketReceived, (UInt64)NbPacketToReceived));
                                        }
                                    }
                                    else if (ASG.PacketID < this.m_MulticastPacketReceiveStatus.Length)
                                        this.m_MulticastPacketReceiveStatus[ASG.PacketID] = MulticastPacket.MulticastPacketReceiveStatus.CRC;
    

                                    if (this.m_frmDebugReceivePackage != null)
                                        this.m_frmDebugReceivePackage.UpdateStatus(this.m_MulticastPacketReceiveStatus);

                                    // Cleared on every same-install packet and set again only
                                    // after the count is reached and a slot is found that is not
                                    // Received.
                                    existPacketNeedToBeResent = false;
                                    if (NbPacketReceived >= NbPacketToReceived)
                                    {
                                        for (int index = 0; index < this.m_MulticastPacketReceiveStatus.Length; index++)
                                        {
                                            if (this.m_MulticastPacketReceiveStatus[index] != MulticastPacket.MulticastPacketReceiveStatus.Received)
                                            {
                                                existPacketNeedToBeResent = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // The socket is closed and nulled here on a normal finish, so the
                            // outer finally does not close it a second time.
                            if (sckt != null)
                            {
                                sckt.Shutdown(SocketShutdown.Both);
                                sckt.Close();
                                sckt = null;
                            }
                        }
                        finally
                        {
                            try
                            {
                                // Flush and close errors are only logged, so a failure here does
                                // not hide an exception from the receive loop.
                                fs.Flush();
                                fs.Close();
                            }
                            catch (System.Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }
                        }

                    }

                    Log.CLog.Log.AddLog(this.m_LogType, "DoReceiveFileWithMultcast : VersionReceived");
                    // VersionReceived is queued once reception ends, before the archive is
                    // checked.
                    EnQueueCommand(new Packet(Protocol.Notify.Info.VersionReceived));
                    m_VerifyReception = false;
                    m_VerifyReceptionWait = false;

                    //check if the zip file are correct
                    bool isCorruptedFile = false;
                    ICSharpCode.SharpZipLib.Zip.ZipFile zipCorrupted = null;
                    try
                    {
                        // The whole archive is tested, including entry data. A failed test and a
                        // ZipException both mark the file corrupted, and the zip is closed in both
                        // cases.
                        zipCorrupted = new ICSharpCode.SharpZipLib.Zip.ZipFile(File.OpenRead(Application.StartupPath + @"\tmp\" + FileNameOnly));
                        if (!zipCorrupted.TestArchive(true))
                        {
                            Log.CLog.Log.AddError(this.m_LogType, "Fichier zip corrompu");
                            isCorruptedFile = true;
                        }
                    }
                    catch (ICSharpCode.SharpZipLib.Zip.ZipException)
                    {
                        Log.CLog.Log.AddError(this.m_LogType, "Fichier zip corrompu");
                        isCorruptedFile = true;
                    }
                    finally
                    {
                        if (zipCorrupted != null)
                            zipCorrupted.Close();
                    }


                    if (this.m_LastSendVersionType == SendVersionTypes.Package)
                    {
                        if (!isCorruptedFile)
                        {
                            Log.CLog.Log.AddLog(this.m_LogType, "DoReceiveFileWithMultcast : ImportAndActivateVersion");
                            // The package is imported from the temporary zip first; only after
                            // that is the tmp folder removed and the other packages in the source
                            // directory installed.
                            ImportAndActivateVersion(RemoteProtocol.Paths.BaseDir.FullName, Application.StartupPath + @"\tmp\" + FileNameOnly, true);

                            //delete temporary files
                            try
                            {
                                System.IO.Directory.Delete(Application.StartupPath + @"\tmp\", true);
                            }
                            catch (System.Exception ex)
                            {
                                Log.CLog.Log.AddException(m_LogType, ex);
                            }

                            InstallOtherPackages(FileName);
                        }
                        else
                        {
                            Log.CLog.Log.AddError(this.m_LogType, "Fichier zip corrompu > ResendVersion");
                            // A corrupted package asks the sender for the whole transfer again.
                            EnQueueCommand(new Packet(Protocol.Reply.Action.ResendVersion));
                        }
                    }
                    else
                    {
                        Log.CLog.Log.AddLog(this.m_LogType, "DoReceiveFileWithMultcast : Start autoInstaller");
                        ProcessStartInfo si = new ProcessStartInfo();
                        string basedir = RemoteProtocol.Paths.BaseDir.FullName;
                        // The trailing backslash is removed because a backslash just before the
                        // closing quote would be read as an escaped quote when the installer
                        // parses its arguments.
                        if (basedir.EndsWith("\\"))
                            basedir = basedir.Substring(0, basedir.Length - 1);
                        si.FileName = "Auto Installer";
                        si.Arguments = "\"" + basedir + "\" \"" + (Application.StartupPath + @"\tmp\" + FileNameOnly) + "\"";

                        if (!isCorruptedFile)
                        {
                            // The started installer reads the zip in tmp, so autoInstallerStarted
                            // keeps the finally block from deleting that folder. The start form is
                            // then closed on its own UI thread through BeginInvoke.
                            Process.Start(si);
                            autoInstallerStarted = true;
                            frmStart.Instance.BeginInvoke(new RenlaNix.CCShowDelegate.DelegateDo(frmStart.Instance.Close));
                        }
                        else
                        {
                            Log.CLog.Log.AddError(this.m_LogType, "Fichier zip corrompu > ResendRIVersion");
                            EnQueueCommand(new Packet(Protocol.Reply.Action.ResendRIVersion));
                        }
                    }

                    // StopRunningOp is queued on every path that reaches the end of the try block,
                    // including the corrupted-file paths.
                    EnQueueCommand(new Packet(Protocol.Reply.Info.StopRunningOp));
                }
            }
            catch (ThreadAbortException)
            {
                Log.CLog.Log.AddLog(this.m_LogType, "DoReceiveFileWithMultcast : aborded");
            }
            catch (System.Exception ex)
            {
                Log.CLog.Log.AddException(this.m_LogType, ex);
                // Any other failure, such as a timeout, a bad address or a write error, is logged
                // and followed by a request to resend.
                EnQueueCommand(new Packet(Protocol.Reply.Action.ResendVersion));
            }
            finally
            {
                // Runs on every exit. It clears the reception flags, puts the client back in
                // Connected mode, closes a socket left open by an exception, and deletes tmp
                // unless the installer was started.
                m_VerifyReception = false;
                m_VerifyReceptionWait = false;
                this.m_Mode = enumModeClient.Connected;
                try
                {
                    if (sckt != null)
                    {
                        sckt.Shutdown(SocketShutdown.Both);
                        sckt.Close();
                    }
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                try
                {
                    //delete temporary files
                    if (!autoInstallerStarted)
                        System.IO.Directory.Delete(Application.StartupPath + @"\tmp\", true);
                }
                catch (System.Exception ex)
                {
                    Log.CLog.Log.AddException(m_LogType, ex);
                }
                this.m_ThreadReceiveVersionMulticast = null;
            }
        }
    }
}
