using System;
using System.IO;
using XLuSharpLibrary.DbAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaroRo.Tests
{
    /// <summary>Each test class gets a new database file, made from the shipped schema.</summary>
    public abstract class TestDb : IDisposable
    {
        protected TestDb()
        {
            DbConfig.DbFile = Path.Combine(Path.GetTempPath(), "quarotest-" + Guid.NewGuid().ToString("N") + ".db");
        }

        public void Dispose()
        {
            DbConfig.DbFile = "";
        }
    }
}
