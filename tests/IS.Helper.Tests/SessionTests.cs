/*
 * Checks the session-wide services set up by TestEnvironment.EnsureSession: the store folder, the
 * saved configuration, per-thread client ids on new Log entries, resource lookup by key, and the
 * failure reports of the Windows service helpers.
 */
using System;
using System.IO;
using System.Threading;
using IS.Helper;
using IS.Helper.Localisation;
using Xunit;

namespace IS.Helper.Tests
{
    public class SessionTests
    {
        public SessionTests()
        {
            TestEnvironment.EnsureSession();
        }

        [Fact]
        public void StorePathIsMadeFromTheDisplayVersionAndExists()
        {
            string path = ApplicationSessionInformation.StorePath;
            // The folder name ends with the program name from AOTResource, a space and the
            // DisplayVersion "Tests". The folder exists once StorePath has been read, and Store
            // returns the same object on every read.
            Assert.EndsWith("Process Trainer Tests", path);
            Assert.True(Directory.Exists(path));
            Assert.Same(ApplicationSessionInformation.Store, ApplicationSessionInformation.Store);
        }

        [Fact]
        public void ConfigurationIsSavedAndReloaded()
        {
            ConfigurationData current = ConfigurationData.CurrentConfiguration;
            Assert.Same(current, ConfigurationData.CurrentConfiguration);
            current.Language = ConfigurationData.LanguageSpanish;
            current.ActivateDebugLog = true;
            // Serialize writes config_main.set into the store folder. ReLoadCurrentConfiguration
            // replaces CurrentConfiguration with a new object read from that file.
            current.Serialize();

            ConfigurationData.ReLoadCurrentConfiguration();
            ConfigurationData reloaded = ConfigurationData.CurrentConfiguration;
            Assert.NotSame(current, reloaded);
            Assert.Equal(ConfigurationData.LanguageSpanish, reloaded.Language);
            Assert.True(reloaded.ActivateDebugLog);
            Assert.Equal(new[] { "en", "es" }, reloaded.Languages);
            Assert.True(File.Exists(Path.Combine(ApplicationSessionInformation.StorePath, "config_main.set")));
        }

        [Fact]
        public void EntriesTakeTheClientIdOfTheirThread()
        {
            Guid client = Guid.NewGuid();
            Guid whileConnected = Guid.Empty, afterRemoval = client;
            DateTime connected = DateTime.MinValue;
            // A Log takes its ClientId from the client registered on the thread that creates it,
            // and Guid.Empty once that client is removed. The whole sequence therefore runs on one
            // thread of its own.
            var thread = new Thread(() =>
            {
                AOTClientMananger.AddClient(client);
                whileConnected = new Log().ClientId;
                connected = AOTClientMananger.GetConnectTimeByClinetId(client);
                AOTClientMananger.RemoveClient(client);
                afterRemoval = new Log().ClientId;
            });
            thread.Start();
            thread.Join();

            Assert.Equal(client, whileConnected);
            Assert.Equal(Guid.Empty, afterRemoval);
            Assert.True(connected <= DateTime.Now);
        }

        [Fact]
        public void TranslateReadsTheResourceByKey()
        {
            Assert.Equal("Process Trainer", LanguageDictionary.Translate("PROGRAM_NAME"));
            // An unknown key gives an empty string instead of throwing.
            Assert.Equal(string.Empty, LanguageDictionary.Translate("NO_SUCH_KEY"));
        }

        [Fact]
        public void ServiceToolsReportTheFailureOfAServiceThatIsNotThere()
        {
            // With no such service installed, each helper returns a message other than "Success"
            // rather than throwing.
            Assert.NotEqual("Success", WinServiceTools.StartService("no-such-service", 100));
            Assert.NotEqual("Success", WinServiceTools.StopService("no-such-service", 100));
            Assert.NotEqual("Success", WinServiceTools.RestartService("no-such-service", 100));
        }
    }
}
