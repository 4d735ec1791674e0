using System;
using System.IO;
using System.Linq;
using LogAPI;
using Xunit;

namespace MellaRex.Tests
{
    public class LogApiTests
    {
        [Fact]
        public void WriteLog_WritesOneFilePerMessageUnderTheDayFolderWithTheTypePrefix()
        {
            string root = TestFiles.NewFolder();
            var logger = new Logger(root);

            string first = logger.WriteLog("first message", Logger.ErrorType.Email);
            string second = logger.WriteLog("second message", Logger.ErrorType.Email);

            Assert.NotEqual(first, second);
            Assert.Equal(Path.Combine(root, DateTime.Now.ToString("yyyy-MM-dd")), Path.GetDirectoryName(first));
            Assert.StartsWith("email-", Path.GetFileName(first));
            Assert.StartsWith("first message", File.ReadAllText(first));
            Assert.StartsWith("second message", File.ReadAllText(second));
        }

        [Fact]
        public void ErrorStore_KeepsErrorsWrittenForTheErrorFormByType()
        {
            var logger = new Logger(TestFiles.NewFolder());
            Logger.ClearErrors();

            logger.WriteLog("fanpage", "page gone", null, false, true);
            logger.WriteLog("no-such-type", "unknown", null, false, true);
            logger.WriteLog("twitter", "not kept", null, false, false);

            Assert.Equal("page gone", Logger.GetErrors(Logger.ErrorType.FanPage).Single().Message);
            Assert.Equal("Fan Page", Logger.GetErrors(Logger.ErrorType.FanPage).Single().Type);
            Assert.Equal("unknown", Logger.GetErrors(Logger.ErrorType.General).Single().Message);
            Assert.Empty(Logger.GetErrors(Logger.ErrorType.Twitter));
            var specific = Logger.GetSpecificErrors(Logger.ErrorType.FanPage);
            Assert.Equal(new[] { Logger.ErrorType.FanPage }, specific.Keys.ToArray());

            Logger.ClearErrors();
            Assert.Empty(Logger.GetErrors());
            Assert.Single(specific[Logger.ErrorType.FanPage]);
        }

        [Fact]
        public void WriteServiceInfo_WritesADataFileUnderTheTypeSubfolder()
        {
            string root = TestFiles.NewFolder();

            new Logger(root).WriteServiceInfo("guest@example.com", Logger.ServiceDataCollected.CollectEmail);

            string file = Directory.GetFiles(root, "data-*", SearchOption.AllDirectories).Single();
            Assert.Contains("CollectEmail", file);
            Assert.Equal("guest@example.com", File.ReadAllLines(file)[0]);
        }
    }
}
