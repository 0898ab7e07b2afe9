/*
 * Holds the application's user settings and stores them as XML in config_main.set under
 * ApplicationSessionInformation.StorePath. A shared instance is read from that file on first
 * access to CurrentConfiguration and kept until ReLoadCurrentConfiguration reads it again. Each
 * property setter ignores a value equal to the current one and otherwise raises OnChange from Base
 * with the property's name. Serialize writes the instance back, and Deserialize falls back to a
 * default instance when the file is absent.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace IS.Helper
{
    public class ConfigurationData : Base
    {
        /// <summary>
        /// Fixed once by the static constructor, so every read and write of the settings uses the
        /// same file.
        /// </summary>
        private static string _SettingsPath;

        public const string LanguageEnglish = "en";
        public const string LanguageSpanish = "es";

        /// <summary>
        /// Null until the first CurrentConfiguration read or reload. There is no lock around the
        /// load.
        /// </summary>
        private static ConfigurationData _CurrentConfiguration;
        private bool _ActivateDebugLog;
        private bool _ActivateVerboseLog;
        private bool _AlwaysDeleteSessionData;
        private string _BackgroundImage;
        private string _Language;
        private IList<string> _Languages;
        private string _HysysSnapshotsFolderPath;
        private string _APDynamicsSnapshotsFolderPath;

        static ConfigurationData()
        {
            // The static constructor runs before the class is first used, so
            // ApplicationSessionInformation.StorePath must be usable by then.
            _SettingsPath = Path.Combine(ApplicationSessionInformation.StorePath, "config_main.set");
        }

        /// <summary>
        /// XmlSerializer also calls this constructor before it applies stored values, so a setting
        /// missing from the file keeps the default set here.
        /// </summary>
        public ConfigurationData()
        {
            ActivateDebugLog = false;
            ActivateVerboseLog = false;
            Languages = new List<string>() { LanguageEnglish, LanguageSpanish };
            Language = LanguageEnglish;
            HysysSnapshotsFolderPath = ApplicationSessionInformation.HysysDefaultSnapshotsFolderPath;
            APDynamicsSnapshotsFolderPath = ApplicationSessionInformation.APDynamicsDefaultSnapshotsFolderPath;
        }

        public static ConfigurationData CurrentConfiguration
        {
            get
            {
                // The first read loads from disk. Later reads return the same cached object until
                // ReLoadCurrentConfiguration replaces it.
                if (_CurrentConfiguration == null)
                {
                    _CurrentConfiguration = Deserialize();
                }
                return _CurrentConfiguration;
            }
        }

        /// <summary>
        /// Like every setter here, this one returns early on an equal value, so no change
        /// notification is raised for a no-op assignment.
        /// </summary>
        public bool ActivateDebugLog
        {
            get { return _ActivateDebugLog; }
            set { if (_ActivateDebugLog == value) return; _ActivateDebugLog = value; OnChange(nameof(ActivateDebugLog)); }
        }
        public bool ActivateVerboseLog
        {
            get { return _ActivateVerboseLog; }
            set { if (_ActivateVerboseLog == value) return; _ActivateVerboseLog = value; OnChange(nameof(ActivateVerboseLog)); }
        }
        public bool AlwaysDeleteSessionData
        {
            get { return _AlwaysDeleteSessionData; }
            set { if (_AlwaysDeleteSessionData == value) return; _AlwaysDeleteSessionData = value; OnChange(nameof(AlwaysDeleteSessionData)); }
        }
        public string BackgroundImage
        {
            get { return _BackgroundImage; }
            set { if (_BackgroundImage == value) return; _BackgroundImage = value; OnChange(nameof(BackgroundImage)); }
        }
        public string Language
        {
            get { return _Language; }
            set
            {
                if (_Language == value) return;
                _Language = value;
                OnChange(nameof(Language));
            }
        }
        /// <summary>
        /// The list is never written to the file. After loading, it holds whatever the constructor
        /// set, here English and Spanish.
        /// </summary>
        [XmlIgnore()]
        public IList<string> Languages
        {
            get { return _Languages; }
            set
            {
                if (_Languages == value) return;
                _Languages = value;
                OnChange(nameof(Languages));
            }
        }
        public string HysysSnapshotsFolderPath
        {
            get { return _HysysSnapshotsFolderPath; }
            set { if (_HysysSnapshotsFolderPath == value) return; _HysysSnapshotsFolderPath = value; OnChange(nameof(HysysSnapshotsFolderPath)); }
        }
        public string APDynamicsSnapshotsFolderPath
        {
            get { return _APDynamicsSnapshotsFolderPath; }
            set { if (_APDynamicsSnapshotsFolderPath == value) return; _APDynamicsSnapshotsFolderPath = value; OnChange(nameof(APDynamicsSnapshotsFolderPath)); }
        }

        public void Serialize()
        {
            // StreamWriter creates or overwrites the settings file; the folder under StorePath has
            // to exist already.
            using (StreamWriter wr = new StreamWriter(_SettingsPath))
            {
                XmlSerializer s = new XmlSerializer(typeof(ConfigurationData));
                s.Serialize(wr, this);
            }
        }
        public static ConfigurationData Deserialize()
        {
            // With no file yet, defaults are returned and nothing is written until Serialize is
            // called.
            if(!File.Exists(_SettingsPath))
                return new ConfigurationData();
            using (StreamReader st = new StreamReader(_SettingsPath))
            {
                XmlSerializer s = new XmlSerializer(typeof(ConfigurationData));
                // XmlSerializer throws InvalidOperationException if the file's XML does not match
                // this type.
                return (ConfigurationData) s.Deserialize(st);
            }
        }
        public static void ReLoadCurrentConfiguration()
        {
            // Code that kept a reference to the previous instance keeps the old values; only
            // CurrentConfiguration sees the new object.
            _CurrentConfiguration = Deserialize();
        }
    }
}
