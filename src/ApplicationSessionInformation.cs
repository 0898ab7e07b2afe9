/*
 * Static store of process-wide session state: folder paths, command-line credentials, user and
 * licence details, version, settings, history and a services object. Nearly every member is a
 * plain auto-property with no default, so it stays null, zero or false until startup code assigns
 * it. Store and StorePath are the exceptions and are worked out on first read. Store opens
 * per-user, per-assembly isolated storage once. StorePath builds a folder under local application
 * data from DisplayVersion and creates it when absent.
 */
using AspenAOTServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace IS.Helper
{
    public static class ApplicationSessionInformation
    {
        /// <summary>
        /// Defaults to a "SessionInformation" folder under local application data; the setter can
        /// replace it, and nothing here creates that directory.
        /// </summary>
        private static string _sessionPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SessionInformation");
        public static string SessionPath
        {
            get { return ApplicationSessionInformation._sessionPath; }
            set { ApplicationSessionInformation._sessionPath = value; }
        }

        public static string MainAppPath { get; set; }

        public static string TranslationFilePath { get; set; }

        public static string DBConnectionString { get; set; }

        /// <summary>
        /// Filled on the first read of Store and returned unchanged afterwards.
        /// </summary>
        private static IsolatedStorageFile _Store;

        public static IsolatedStorageFile Store
        {
            get
            {
                if (_Store == null)
                {
                    _Store = IsolatedStorageFile.GetUserStoreForAssembly();
                }
                return _Store;
            }
        }

        /// <summary>
        /// Cached after the first read, so a DisplayVersion assigned later does not change it,
        /// while the existence check below still runs on every read and recreates a deleted folder.
        /// </summary>
        private static string _StorePath;
        public static string StorePath
        {
            get
            {
                if (string.IsNullOrEmpty(_StorePath))
                {
                    // DisplayVersion should be set before the first read because the path is
                    // cached; a null version is concatenated as empty text.
                    _StorePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "SampleCorp\\Process Trainer " + DisplayVersion);
                }
                if (!Directory.Exists(_StorePath))
                {
                    Directory.CreateDirectory(_StorePath);
                }
                return _StorePath;
            }
        }

        public static string StartUpWithFilePath { get; set; }

        public static int StartUpMode { get; set; }

        public static string CommandLineUsername { get; set; }

        public static string CommandLinePassword { get; set; }

        public static string ProjectsPath { get; set; }

        public static string SettingsPath { get; set; }

        public static Settings Settings { get; set; }

        /// <summary>
        /// Null until assigned; HistoryFiles itself does no loading, so its contents come from
        /// whatever Deserialize call fills it.
        /// </summary>
        public static HistoryFiles History { get; set; }

        public static string MachineName { get; set; }

        public static System.Version ApplicationVersion { get; set; }

        public static string DisplayVersion { get; set; }

        public static string CurrentUser { get; set; }

        public static bool IsAdmin { get; set; }

        public static string LicensePath { get; set; }

        public static string LicenseOrganisation { get; set; }

        public static string LicenseExpiry { get; set; }

        /// <summary>
        /// Null until assigned, as is CurrentUser_LicensedModules; nothing here creates the lists.
        /// </summary>
        public static List<Guid> CurrentInstallation_LicensedModules { get; set; }

        public static List<Guid> CurrentUser_LicensedModules { get; set; }

        public static string SessionInformationFolderPath { get; set; }

        public static string LogFileFolderPath { get; set; }

        public static string LogFilePath { get; set; }

        public static string ActionLogsFolderPath { get; set; }

        public static string HistoricalDataFolderPath { get; set; }

        public static string HysysSnapshotsFolderPath { get; set; }

        public static string APDynamicsSnapshotsFolderPath { get; set; }

        public static string HysysDefaultSnapshotsFolderPath { get; set; }

        public static string APDynamicsDefaultSnapshotsFolderPath { get; set; }

        public static string TemporalProjectsFolderPath { get; set; }

        public static bool AnyJobMade { get; set; }

        public static AspenOneServices AspenServices { get; set; }

        /// <summary>
        /// Default Folder for Service.
        /// </summary>
        public static string DefaultFolderForService { get; set; }


        /// <summary>
        /// Snap Shot and Sequenc path for Service.
        /// </summary>
        public static string CaseSnapShotAndSequencPathForService { get; set; }


        /// <summary>
        /// Service Runtime Trace Log folder.
        /// </summary>
        public static string ServiceRuntimeTraceLogFolder { get; set; }

        /// <summary>
        /// Default Case for Service.
        /// </summary>
        public static string DefaultCaseForService { get; set; }
    }
}
