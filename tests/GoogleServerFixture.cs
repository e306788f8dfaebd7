using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using GoogleStandIn;
using TORTEZA.Writer.IMailboxWriter;
using Xunit;

// Forms, the one Google stand-in and the key file are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The Google stand-in, serving the root that App.config names, with a fresh data folder.
    /// </summary>
    public class GoogleServerFixture : IDisposable
    {
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "google-stand-in-" + Guid.NewGuid().ToString("N"));
        private readonly GoogleServer m_objServer;

        public GoogleServerFixture()
        {
            m_objServer = new GoogleServer(ConfigurationManager.AppSettings["GoogleApiUri"], DataFolder);
            m_objServer.Start();
        }

        public string UserFolder(string p_strUser)
        {
            return Path.Combine(DataFolder, p_strUser);
        }

        /// <summary>
        /// Loads the writer the way a host does and signs it in for the user.
        /// </summary>
        public static IMailboxWriter CreateWriter(string p_strUser)
        {
            Assembly objWriterDll = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SysGappWriter.dll"));
            IMailboxWriterFactory objFactory = (IMailboxWriterFactory)objWriterDll.CreateInstance("SysGappWriter.GappsFactory");
            return objFactory.CreateInstance(new CreateMailboxWriterParams { tempPath = Path.GetTempPath(), userInfo = new[] { "admin@example.com", p_strUser } });
        }

        public void Dispose()
        {
            m_objServer.Stop();
            if (Directory.Exists(DataFolder))
                Directory.Delete(DataFolder, true);
        }
    }

    [CollectionDefinition("Google")]
    public class GoogleCollection : ICollectionFixture<GoogleServerFixture>
    {
    }
}
