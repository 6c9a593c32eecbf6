using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TELMEVEL.Tests
{
    /// <summary>
    /// Each test runs on its own copy of the built empty database: Config reads _AppPath when it is
    /// constructed.
    /// </summary>
    public abstract class DatabaseTest
    {
        protected readonly string AppPath;

        protected DatabaseTest()
        {
            AppPath = Path.Combine(Path.GetTempPath(), "telmevel-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(AppPath, "database"));
            string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database", "POSDB.sdf");
            File.Copy(built, Path.Combine(AppPath, "database", "POSDB.sdf"));
            Config._AppPath = AppPath;
            Config._ENTERPRISENO = Config._WAREHOUSENO = Config._NAME = Config._ACCOUNT = "";
        }
    }
}
