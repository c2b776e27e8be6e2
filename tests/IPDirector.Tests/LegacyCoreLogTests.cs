using System;
using System.IO;
using Xunit;
using CLog = Log.CLog.Log;

namespace IPDirector.Tests
{
    // 090: the logger queues entries per log type and category and writes them to <Name>_<Category>.log,
    // rolling a file to <Name>_<Category>.1.log at the size limit of its log type.
    public class LegacyCoreLogTests
    {
        private static readonly string LogDirectory = Path.Combine(Path.GetTempPath(), "IPDirectorTests-Log-" + Guid.NewGuid().ToString("N"));

        static LegacyCoreLogTests()
        {
            CLog.Initialize(LogDirectory);
        }

        [Fact]
        public void LogIsWrittenAndRolledAtItsSizeLimit()
        {
            string name = "Rolling" + Guid.NewGuid().ToString("N");
            int logType = CLog.AddCodeDefinedApplication(name);
            CLog.setMaxFileSize(logType, 400);
            CLog.AddLog(logType, "first entry");
            CLog.AddException(logType, new InvalidOperationException("broken"), "while testing");
            CLog.DoWriteLog();

            string logFile = Path.Combine(LogDirectory, name + "_Log.log");
            Assert.Contains("first entry", File.ReadAllText(logFile));
            Assert.Contains("while testing : System.InvalidOperationException: broken", File.ReadAllText(Path.Combine(LogDirectory, name + "_Exception.log")));

            CLog.AddLog(logType, "second entry " + new string('x', 400));
            CLog.DoWriteLog();

            Assert.Contains("first entry", File.ReadAllText(Path.Combine(LogDirectory, name + "_Log.1.log")));
            string current = File.ReadAllText(logFile);
            Assert.Contains("second entry", current);
            Assert.DoesNotContain("first entry", current);
        }

        // 039 behind JallaDex.RsxMgr: a key missing from the loaded strings comes back as the key itself
        // and is reported in the critical log.
        [Fact]
        public void MissingStringFallsBackToItsKeyAndIsLogged()
        {
            JallaDex.JallaDex.RessourceManager = new RessourceManager.RessourceManager();
            try
            {
                Assert.Equal("TEST_MISSING_KEY", JallaDex.JallaDex.RsxMgr.GetString("TEST_MISSING_KEY"));
            }
            finally
            {
                JallaDex.JallaDex.RessourceManager = null;
            }
            CLog.DoWriteLog();
            Assert.Contains("Ressource TEST_MISSING_KEY not found in database", File.ReadAllText(Path.Combine(LogDirectory, "NONE_Critical.log")));
        }
    }
}
