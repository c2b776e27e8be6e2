// The version the agents report and the server compares (three parts, as frmServer and ucClient read it; agents
// before 05.50 get the framework check through psexec and the fixed 05.50.00 package).
[assembly: System.Reflection.AssemblyInformationalVersion("05.50.00")]

namespace Remote_Installer
{
    static class Start
    {
        [System.STAThread]
        static void Main(string[] args) { Program.Main(args); }
    }
}
