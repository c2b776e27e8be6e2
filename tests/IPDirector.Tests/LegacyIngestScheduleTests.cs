using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using IngestController;
using IngestEngine;
using IngestObject;
using IpdDataObject;
using SourceControler;
using Xunit;
using TimeCode = TORBETOR.IPDirector.Infrastructure.InfraLibrary.TimeCode;

namespace IPDirector.Tests
{
    /// <summary>Ingest scheduling (071/072, job J25): the sources the scheduler screen's tracks are made of.</summary>
    public class LegacyIngestScheduleTests
    {
        // J25/J06: the scheduler's tracks are the ingest sources (134, as its model reads them) within the rights of the
        // user that the IngestEngine window logs in: the administrator sees the database's MPEG encoder in live mode.
        [Fact]
        public void IngestSources_OfTheLoggedInUser_AreTheLiveEncoders()
        {
            ProgramRunner.RunInProgramDomain(IngestSourcesJob);
        }

        private static void IngestSourcesJob()
        {
            LegacyDatabaseJobsTests.OpenDatabase();
            UserManager.CUserManager.UserManager.Init(true);
            Assert.True(UserManager.CUserManager.UserManager.AuthentifyUser("admin", "admin"), "login");
            CSourceControler sources = new CSourceControler(null, false);
            try
            {
                Assert.Equal(new[] { "ENC1 IN1" }, sources.getAllIngestSources().Select(s => s.Name.Value).ToArray());
            }
            finally
            {
                sources.Dispose();
            }
        }
    }
}
