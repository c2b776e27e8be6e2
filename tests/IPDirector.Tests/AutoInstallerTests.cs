using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Xml;
using Xunit;

namespace IPDirector.Tests
{
    // 003: "Auto Installer.exe" <dest> <zip> unpacks the update over the installation (the parent of its own folder),
    // merges the Remote Installer config and restarts the Remote Installer, by name as the shell does (stubs/ShellStart).
    public class AutoInstallerTests
    {
        [Fact]
        public void UpdateZipIsUnpackedConfigMergedAndInstallerRestarted()
        {
            string root = Path.Combine(Path.GetTempPath(), "autoinstaller-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(root, "install");
            string bin = Path.Combine(install, "bin");
            Directory.CreateDirectory(bin);
            foreach (string program in new[] { "RemoteInstaller", "AutoInstaller" })
                foreach (string f in Directory.GetFiles(Path.Combine(ProgramRunner.RepoBin, program)))
                    File.Copy(f, Path.Combine(bin, Path.GetFileName(f)), true);

            string zip = Path.Combine(root, "update.zip");
            using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                Write(z, "readme.txt", "new version");
                z.CreateEntry("sub/");
                Write(z, "sub/file.txt", "in a folder");
                Write(z, "App.exe.config", "kept from the installation");
                Write(z, "Paths.ini", "kept from the installation");
            }
            // sections of a type that loads, so that the restarted Remote Installer can read the merged config and runs on
            string type = "System.Configuration.IgnoreSection, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";
            File.WriteAllText(Path.Combine(bin, "Remote Installer.INSTALL.config"),
                "<configuration><configSections><section name=\"A\" type=\"" + type + "\"/><section name=\"B\" type=\"" + type + "\"/></configSections>" +
                "<appSettings><add key=\"k1\" value=\"new\"/><add key=\"k2\" value=\"v2\"/></appSettings><B><x a=\"1\"/></B></configuration>");
            File.WriteAllText(Path.Combine(bin, "Remote Installer.exe.config"),
                "<configuration><configSections><section name=\"A\" type=\"" + type + "\"/></configSections>" +
                "<appSettings><add key=\"k1\" value=\"old\"/></appSettings></configuration>");

            // this installation's folder, which the restarted Remote Installer runs in
            string mark = Path.GetFileName(root) + ".mark";
            File.WriteAllText(Path.Combine(bin, mark), "");

            using (Process p = ProgramRunner.Start(Path.Combine(bin, "Auto Installer.exe"), bin, "ignored", zip))
            {
                Process restarted = null;
                for (int i = 0; i < 600 && (restarted = RemoteInstallerIn(mark)) == null; i++) Thread.Sleep(100);
                if (!p.WaitForExit(10000)) p.Kill();
                Assert.True(restarted != null, "Remote Installer was not restarted");
                restarted.Kill();
            }

            Assert.Equal("new version", File.ReadAllText(Path.Combine(install, "readme.txt")));
            Assert.Equal("in a folder", File.ReadAllText(Path.Combine(install, "sub", "file.txt")));
            Assert.False(File.Exists(Path.Combine(install, "App.exe.config")));
            Assert.False(File.Exists(Path.Combine(install, "Paths.ini")));

            XmlDocument merged = new XmlDocument();
            merged.Load(Path.Combine(bin, "Remote Installer.exe.config"));
            Assert.NotNull(merged.SelectSingleNode("/configuration/configSections/section[@name='B']"));
            Assert.Equal("old", merged.SelectSingleNode("/configuration/appSettings/add[@key='k1']/@value").Value);
            Assert.Equal("v2", merged.SelectSingleNode("/configuration/appSettings/add[@key='k2']/@value").Value);
            Assert.NotNull(merged.SelectSingleNode("/configuration/B/x[@a='1']"));
            Directory.Delete(root, true);
        }

        // a zip written as a stream (sizes in data descriptors after each file) and without folder entries, as many
        // zip tools write it: its files are installed too, in the folders their names give
        [Fact]
        public void StreamedZipWithoutFolderEntriesIsUnpacked()
        {
            string root = Path.Combine(Path.GetTempPath(), "autoinstaller-" + Guid.NewGuid().ToString("N"));
            string install = Path.Combine(root, "install");
            string bin = Path.Combine(install, "bin");
            Directory.CreateDirectory(bin);
            // the Auto Installer alone: the Remote Installer it starts is absent, so its launcher ends at once
            foreach (string f in Directory.GetFiles(Path.Combine(ProgramRunner.RepoBin, "AutoInstaller")))
                File.Copy(f, Path.Combine(bin, Path.GetFileName(f)), true);

            string zip = Path.Combine(root, "update.zip");
            UnseekableStream stream = new UnseekableStream();
            using (ZipArchive z = new ZipArchive(stream, ZipArchiveMode.Create))
                Write(z, "deep/er/file.txt", "streamed");
            File.WriteAllBytes(zip, stream.ToArray());

            using (Process p = ProgramRunner.Start(Path.Combine(bin, "Auto Installer.exe"), bin, "ignored", zip))
                if (!p.WaitForExit(60000)) p.Kill();

            Assert.Equal("streamed", File.ReadAllText(Path.Combine(install, "deep", "er", "file.txt")));
            Directory.Delete(root, true);
        }

        private class UnseekableStream : MemoryStream
        {
            public override bool CanSeek { get { return false; } }
        }

        /// <summary>The running "Remote Installer.exe" whose current folder holds the file <paramref name="mark"/>.</summary>
        private static Process RemoteInstallerIn(string mark)
        {
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                int pid;
                try
                {
                    if (int.TryParse(Path.GetFileName(proc), out pid) && File.Exists(Path.Combine(proc, "cwd", mark))
                        && File.ReadAllText(Path.Combine(proc, "cmdline")).Contains("Remote Installer.exe"))
                        return Process.GetProcessById(pid);
                }
                catch (Exception) { }
            }
            return null;
        }

        private static void Write(ZipArchive z, string name, string text)
        {
            using (StreamWriter w = new StreamWriter(z.CreateEntry(name).Open())) w.Write(text);
        }
    }
}
