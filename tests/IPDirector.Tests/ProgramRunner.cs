using System;
using System.Diagnostics;
using System.IO;

namespace IPDirector.Tests
{
    /// <summary>Starts a built program of the repository under Mono, as its README line does.</summary>
    internal static class ProgramRunner
    {
        public static string RepoBin
        {
            get { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location), "..")); }
        }

        public static Process Start(string exePath, string workingDirectory, params string[] args)
        {
            ProcessStartInfo psi = new ProcessStartInfo("mono");
            psi.Arguments = "\"" + exePath + "\"";
            foreach (string a in args) psi.Arguments += " \"" + a + "\"";
            psi.WorkingDirectory = workingDirectory;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            Process p = Process.Start(psi);
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        public static int Run(string exePath, params string[] args)
        {
            using (Process p = Start(exePath, Path.GetDirectoryName(exePath), args))
            {
                if (!p.WaitForExit(60000)) { p.Kill(); throw new TimeoutException(exePath); }
                return p.ExitCode;
            }
        }
    }
}
