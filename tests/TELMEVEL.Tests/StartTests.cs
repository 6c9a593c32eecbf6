/*
 * Tests EXPIRYDATECheck, which counts enterprises whose expiry is still to come. An expiry of
 * yesterday gives 0 and one of tomorrow gives 1. A missing database file makes OpenConnection
 * false and the count 0.
 */
using System;
using System.IO;
using Xunit;

namespace TELMEVEL.Tests
{
    public class StartTests : DatabaseTest
    {
        [Fact]
        public void ExpiryCheckCountsOnlyEnterprisesWhoseDateIsToCome()
        {
            Assert.Equal(0, new Config().EXPIRYDATECheck());

            new Config().InsertWebENTERPRISE("E001", "Shop", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
            Assert.Equal(0, new Config().EXPIRYDATECheck());

            new Config().InsertWebENTERPRISE("E002", "Shop", DateTime.Now.AddDays(1).ToString("yyyy-MM-dd"));
            Assert.Equal(1, new Config().EXPIRYDATECheck());
        }

        [Fact]
        public void MissingDatabaseOpensNothingAndCountsNoEnterprise()
        {
            // Config is built after the file is gone. The check then returns 0 rather than
            // throwing.
            File.Delete(Path.Combine(AppPath, "database", "POSDB.sdf"));
            Config config = new Config();
            Assert.False(config.OpenConnection());
            Assert.Equal(0, config.EXPIRYDATECheck());
        }
    }
}
