/*
 * Checks ModelManagerServer against a small XML model on disk: reading it, saving edits with
 * backups, and the default model list from the MODEL_LIST environment variable. xUnit builds a new
 * instance per test, so each test gets its own temporary folder and server.
 */
namespace Torretra.MWS.Server.RelationalModel.Tests
{
    using System;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Runs the jobs of ModelManagerServer, each test in a fresh temporary folder.
    /// </summary>
    public class ModelManagerServerTests
    {
        /// <summary>
        /// A separate folder per test keeps the file counts in the backup test exact.
        /// </summary>
        string dir = Directory.CreateTempSubdirectory().FullName;
        ModelManagerServer m = new ModelManagerServer();

        string Load()
        {
            string fn = Path.Combine(dir, "model.xml");
            // Two Item elements give an inferred Item table whose Name column holds a and b.
            File.WriteAllText(fn, "<Models><Item><Name>a</Name></Item><Item><Name>b</Name></Item></Models>");
            m.Initialize(fn);
            return fn;
        }

        [Fact]
        public void InitializeReadsTheFile()
        {
            Load();
            Assert.Equal("b", m.Model.Tables["Item"].Rows[1]["Name"]);
            Assert.Throws<FileNotFoundException>(() => m.Initialize(Path.Combine(dir, "none.xml")));
        }

        [Fact]
        public void SaveWritesTheModelAndKeepsBackups()
        {
            string fn = Load();
            m.Model.Tables[0].Rows[0]["Name"] = "c";
            m.Save();
            m.Save();
            Assert.Contains("<Name>c</Name>", File.ReadAllText(fn));
            // the file and two backups
            string[] files = Directory.GetFiles(dir);
            // Two saves are expected to leave two backup files beside the model, one still holding
            // the original a.
            Assert.Equal(3, files.Length);
            Assert.Contains(files, b => File.ReadAllText(b).Contains("<Name>a</Name>"));
        }

        [Fact]
        public void SaveWithoutTheFileOnlyPublishesTheFailedBackup()
        {
            string fn = Load();
            File.Delete(fn);
            // With the file gone, Save is expected to write the model again and leave no backup.
            m.Save();
            Assert.Contains("<Name>b</Name>", File.ReadAllText(fn));
            Assert.Single(Directory.GetFiles(dir));
        }

        [Fact]
        public void GetDefaultModelListReadsTheSetting()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            // Spaces around the separator are trimmed, so both GUIDs parse.
            Environment.SetEnvironmentVariable("MODEL_LIST", a + " ; " + b);
            Assert.Equal(new Guid[] { a, b }, m.GetDefaultModelList());
            Environment.SetEnvironmentVariable("MODEL_LIST", a + ";x");
            // One entry that is not a GUID fails the whole list.
            Assert.Throws<FormatException>(() => m.GetDefaultModelList());
        }
    }
}
