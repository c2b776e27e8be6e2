using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;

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

        // A program's AppDomain has an entry assembly (049 names its performance counters after it) and its own 049/068
        // statics (settings, pool, status, licence check): each job runs in an AppDomain of its own in which an empty Main
        // has run.
        public static void RunInProgramDomain(CrossAppDomainDelegate job)
        {
            string dir = Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location);
            string exe = Path.Combine(dir, "SqlServerStandInTestsEntry.exe");
            if (!File.Exists(exe))
            {
                AssemblyBuilder entry = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("SqlServerStandInTestsEntry"), AssemblyBuilderAccess.Save, dir);
                TypeBuilder type = entry.DefineDynamicModule("SqlServerStandInTestsEntry", "SqlServerStandInTestsEntry.exe").DefineType("Entry");
                MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
                main.GetILGenerator().Emit(OpCodes.Ret);
                type.CreateType();
                entry.SetEntryPoint(main);
                entry.Save("SqlServerStandInTestsEntry.exe");
            }
            AppDomain domain = AppDomain.CreateDomain("SqlServerStandInTests", null, AppDomain.CurrentDomain.SetupInformation);
            domain.ExecuteAssembly(exe);
            domain.DoCallBack(new DomainJob { Job = job }.Run);
        }

        // xunit's assertion exceptions cannot cross the domain's boundary: their text does.
        [Serializable]
        private class DomainJob
        {
            public CrossAppDomainDelegate Job;

            public void Run()
            {
                try
                {
                    Job();
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.ToString());
                }
            }
        }
    }
}
