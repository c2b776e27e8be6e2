using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;

// The test classes run in the order of their names: xunit's own order is a hash that takes in the test assembly's
// path and build, so each clone and each change gave another order, in which a state that one job leaves on the
// shared stand-ins showed only sometimes.
[assembly: Xunit.TestCollectionOrderer("IPDirector.Tests.ClassNameOrderer", "IPDirector.Tests")]

namespace IPDirector.Tests
{
    public sealed class ClassNameOrderer : Xunit.ITestCollectionOrderer
    {
        public System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> testCollections)
        {
            return testCollections.OrderBy(c => c.DisplayName, StringComparer.Ordinal);
        }
    }

    /// <summary>Starts a built program of the repository under Mono, as its README line does.</summary>
    public static class ProgramRunner
    {
        [System.Runtime.InteropServices.DllImport("libX11")]
        private static extern int XUngrabServer(IntPtr _Display);
        [System.Runtime.InteropServices.DllImport("libX11")]
        private static extern int XFlush(IntPtr _Display);

        // Mono's X11 driver grabs the X server around its pointer walk (XplatUIX11.QueryPointer) with no finally, so a
        // walk that does not run to its end leaves the grab, and every other X client of the run then waits (in CI a
        // program's first connection waited until its job's 10 minutes ran out; the grab was the test host's own
        // connection). The test host releases any grab of its connection once a second.
        private static readonly System.Threading.Timer s_GrabRelease;

        static ProgramRunner()
        {
            // the test host's domain has no entry assembly; a program's domain has its program's (or an empty Main's)
            if (Assembly.GetEntryAssembly() == null)
                s_GrabRelease = new System.Threading.Timer(ReleaseServerGrab, null, 1000, 1000);
        }

        private static void ReleaseServerGrab(object _State)
        {
            FieldInfo display = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic);
            IntPtr handle = (IntPtr)display.GetValue(null);
            if (handle != IntPtr.Zero)
            {
                XUngrabServer(handle);
                XFlush(handle);
            }
        }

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

        /// <summary>
        /// Runs a program's Main in an application domain of its own (its configuration file, its statics, itself the
        /// entry assembly), then the driver in that domain while the program runs; returns what the driver keeps under
        /// "result" (AppDomain.SetData). Under Mono, Application.StartupPath (where 047 reads Version.config) is the
        /// folder of the process's first argument in every domain: the domain is made in a process started from the
        /// program's folder (ProgramRunnerHost.exe, written there), which prints the result and ends with the driver
        /// (the program goes on until its process ends). The program runs in its folder, where it writes its logs.
        /// </summary>
        public static object RunInDomain(string exePath, CrossAppDomainDelegate driver)
        {
            string dir = Path.GetDirectoryName(exePath);
            string host = Path.Combine(dir, "ProgramRunnerHost.exe");
            if (!File.Exists(host))
                SaveEntry(dir, "ProgramRunnerHost", typeof(ProgramRunner).GetMethod("Host"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" \"" + exePath + "\" \"" + driver.Method.DeclaringType.AssemblyQualifiedName + "\" " + driver.Method.Name);
            psi.WorkingDirectory = dir;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location);
            for (int attempt = 0; ; attempt++)
                using (Process p = Process.Start(psi))
                {
                    System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync(), error = p.StandardError.ReadToEndAsync();
                    if (!p.WaitForExit(600000)) { p.Kill(); throw new TimeoutException(exePath); }
                    int mark = output.Result.IndexOf(c_Result);
                    if (p.ExitCode != 0 || mark < 0)
                    {
                        if (attempt < 2 && CrashedInMono(output.Result + error.Result)) continue;
                        throw new Exception(output.Result + error.Result);
                    }
                    return output.Result.Substring(mark + c_Result.Length).TrimEnd('\r', '\n');
                }
        }

        private const string c_Result = "ProgramRunner result: ";

        /// <summary>Whether a program's process ended in Mono's native crash report (a fault of the runtime or of its
        /// libgdiplus or pango, seldom, when a program's threads draw one control at once): the job is then run again, up to twice.</summary>
        private static bool CrashedInMono(string _Output)
        {
            return _Output.Contains("Native Crash Reporting");
        }

        /// <summary>ProgramRunnerHost.exe's Main: the program given and the driver named (type, method), as RunInDomain says.</summary>
        public static void Host(string[] args)
        {
            MethodInfo method = Type.GetType(args[1], true).GetMethod(args[2], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location);
            setup.ConfigurationFile = args[0] + ".config";
            AppDomain domain = AppDomain.CreateDomain(Path.GetFileNameWithoutExtension(args[0]), null, setup);
            // the domain's display is opened before the program and the driver use it from their two threads
            domain.DoCallBack(OpenDisplay);
            Thread program = new Thread(delegate () { domain.ExecuteAssembly(args[0]); });
            program.IsBackground = true;
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            domain.DoCallBack((CrossAppDomainDelegate)Delegate.CreateDelegate(typeof(CrossAppDomainDelegate), method));
            Console.WriteLine(c_Result + domain.GetData("result"));
            Console.Out.Flush();
            // not Environment.Exit: Mono's suspends every other thread first, and deadlocks with a thread that is meanwhile
            // waiting to enter a monitor (mono/mono#10318), as the programs' worker threads often are
            _exit(0);
        }

        [System.Runtime.InteropServices.DllImport("libc")]
        private static extern void _exit(int _Status);

        private static void OpenDisplay()
        {
            new Control().Dispose();
        }

        /// <summary>
        /// In a driver: the open window of type T, once its program shows it (null after 2 min). Meanwhile the message
        /// boxes the program shows (037's ZensaRo) are answered OK, as a user does.
        /// </summary>
        public static T WaitForForm<T>() where T : Form
        {
            for (int i = 0; i < 1200; i++)
            {
                try
                {
                    T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.IsHandleCreated);
                    if (form != null) return form;
                    foreach (Form box in Application.OpenForms.OfType<TORVOLINMessageBox.ZensaRo>().Where(f => f.IsHandleCreated).ToArray())
                        box.BeginInvoke(new MethodInvoker(delegate { box.DialogResult = DialogResult.OK; }));
                }
                catch (InvalidOperationException) { }
                Thread.Sleep(100);
            }
            return null;
        }

        /// <summary>
        /// In a driver: the database of the program's settings once its connection is up.
        /// </summary>
        public static CIpRemoteDb.CIpRemoteDb WaitForDatabase()
        {
            CIpRemoteDb.CIpRemoteDb db = new CIpRemoteDb.CIpRemoteDb("ProgramRunner", 0);
            SpinWait.SpinUntil(() => db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED, 30000);
            return db;
        }

        /// <summary>
        /// In a driver: logs the database's administrator in through the login dialog its program shows, once the database
        /// client the dialog checks the login on is connected (the dialog shows before it, and refuses every login until then;
        /// a client of the driver's own is told of the connection before the program's are).
        /// </summary>
        public static void LogInAsAdministrator()
        {
            UserManager.frmLogin login = WaitForForm<UserManager.frmLogin>();
            CIpRemoteDb.CIpRemoteDb db = (CIpRemoteDb.CIpRemoteDb)typeof(UserManager.frmLogin).GetField("m_IpRemoteDb", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(login);
            SpinWait.SpinUntil(() => db.Status == (int)CIpRemoteDb.CIpRemoteDb.EnumStatus.CONNECTED, 30000);
            login.BeginInvoke(new MethodInvoker(delegate
            {
                login.SpecialLogin = "admin";
                login.SpecialPassword = "admin";
                ((Button)login.AcceptButton).PerformClick();
            }));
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
        // has run; with a configuration file, that program's settings.
        public static void RunInProgramDomain(CrossAppDomainDelegate job, string configurationFile = null)
        {
            string dir = Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location);
            string exe = Path.Combine(dir, "SqlServerStandInTestsEntry.exe"), host = Path.Combine(dir, "ProgramDomainHost.exe");
            // jobs that run side by side (two programs at once) write the entries once, and start none before they are whole
            lock (typeof(ProgramRunner))
            {
                if (!File.Exists(exe))
                    SaveEntry(dir, "SqlServerStandInTestsEntry", null);
                if (!File.Exists(host))
                    SaveEntry(dir, "ProgramDomainHost", typeof(ProgramRunner).GetMethod("ProgramDomainHost"));
            }
            // the domain is made in a process of its own, as a program has one: the threads, windows and connections
            // that the program leaves end with it, and do not reach the next job (nor the test host, where their numbers
            // grew over a whole run until Mono failed)
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + host + "\" \"" + (configurationFile ?? AppDomain.CurrentDomain.SetupInformation.ConfigurationFile) + "\" \""
                + job.Method.DeclaringType.AssemblyQualifiedName + "\" " + job.Method.Name);
            psi.WorkingDirectory = Environment.CurrentDirectory;
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            for (int attempt = 0; ; attempt++)
                using (Process p = Process.Start(psi))
                {
                    System.Threading.Tasks.Task<string> output = p.StandardOutput.ReadToEndAsync(), error = p.StandardError.ReadToEndAsync();
                    if (!p.WaitForExit(600000))
                    {
                        // Mono writes its threads' stacks on SIGQUIT: the message shows where the job stood
                        using (Process quit = Process.Start("kill", "-QUIT " + p.Id)) quit.WaitForExit();
                        p.WaitForExit(5000);
                        p.Kill();
                        p.WaitForExit(5000);
                        string stacks = output.Wait(5000) ? output.Result : "";
                        throw new TimeoutException(job.Method.Name + "\n" + (stacks.Length > 20000 ? stacks.Substring(stacks.Length - 20000) : stacks));
                    }
                    if (output.Result.Contains(c_JobDone)) return;
                    string text = output.Result + error.Result;
                    if (attempt < 2 && CrashedInMono(text)) continue;
                    throw new Exception(text.Length > 20000 ? text.Substring(0, 10000) + "\n...\n" + text.Substring(text.Length - 10000) : text);
                }
        }

        /// <summary>ProgramDomainHost.exe's Main: the configuration file and the job named (type, method), as
        /// RunInProgramDomain says. The process ends at once after the job, as a program's process is ended.</summary>
        public static void ProgramDomainHost(string[] args)
        {
            try
            {
                MethodInfo method = Type.GetType(args[1], true).GetMethod(args[2], BindingFlags.Static | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                CrossAppDomainDelegate job = (CrossAppDomainDelegate)(method.IsStatic ? Delegate.CreateDelegate(typeof(CrossAppDomainDelegate), method)
                    : Delegate.CreateDelegate(typeof(CrossAppDomainDelegate), Activator.CreateInstance(method.DeclaringType, true), method));
                string dir = Path.GetDirectoryName(typeof(ProgramRunner).Assembly.Location);
                AppDomainSetup setup = new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = args[0] };
                AppDomain domain = AppDomain.CreateDomain("SqlServerStandInTests", null, setup);
                domain.ExecuteAssembly(Path.Combine(dir, "SqlServerStandInTestsEntry.exe"));
                domain.DoCallBack(new DomainJob { Job = job }.Run);
                Console.WriteLine(c_JobDone);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            Console.Out.Flush();
            Process.GetCurrentProcess().Kill();
        }

        private const string c_JobDone = "ProgramRunner job done";

        /// <summary>Writes dir/name.exe, whose Main calls the static method given with its arguments (none: does nothing).</summary>
        private static void SaveEntry(string dir, string name, MethodInfo call)
        {
            AssemblyBuilder entry = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(name), AssemblyBuilderAccess.Save, dir);
            TypeBuilder type = entry.DefineDynamicModule(name, name + ".exe").DefineType("Entry");
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), new[] { typeof(string[]) });
            ILGenerator il = main.GetILGenerator();
            if (call != null)
            {
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Call, call);
            }
            il.Emit(OpCodes.Ret);
            type.CreateType();
            entry.SetEntryPoint(main);
            entry.Save(name + ".exe");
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
