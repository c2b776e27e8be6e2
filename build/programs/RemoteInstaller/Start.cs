namespace Remote_Installer
{
    static class Start
    {
        [System.STAThread]
        static void Main(string[] args) { Program.Main(args); }
    }
}
