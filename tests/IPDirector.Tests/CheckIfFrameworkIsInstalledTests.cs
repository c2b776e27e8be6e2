using System.IO;
using Xunit;

namespace IPDirector.Tests
{
    // 043: Main <version> exits 1 when a framework of at least that version is installed (WMI answered by stubs/Wmi).
    public class CheckIfFrameworkIsInstalledTests
    {
        private static readonly string Exe = Path.Combine(ProgramRunner.RepoBin, "CheckIfFrameworkIsInstalled", "CheckIfFrameworkIsInstalled.exe");

        [Fact]
        public void ExitCodeTellsWhetherTheVersionIsInstalled()
        {
            Assert.Equal(1, ProgramRunner.Run(Exe, "4.0"));
            Assert.Equal(0, ProgramRunner.Run(Exe, "99.0"));
            Assert.Equal(0, ProgramRunner.Run(Exe));
        }
    }
}
