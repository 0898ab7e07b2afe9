/*
 * Persists user settings, currently only Username, as XML through XmlSerializer. Serialize
 * overwrites the file at the given path and lets IO and serialization errors propagate.
 * Deserialize returns a fresh default Settings instead of throwing when the file is missing or
 * cannot be read or parsed.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace IS.Helper
{
    public class Settings
    {
        public string Username { get; set; }

        public void Serialize(string path)
        {
            using (StreamWriter streamWriter = new StreamWriter(path))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
                xmlSerializer.Serialize(streamWriter, this);
            }
        }

        public static Settings Deserialize(string path)
        {
            if (!File.Exists(path))
            {
                return new Settings();
            }
            else
            {
                try
                {
                    using (StreamReader streamReader = new StreamReader(path))
                    {
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
                        return (Settings)xmlSerializer.Deserialize(streamReader);
                    }
                }
                catch (Exception)
                {
                    // Any failure, malformed XML included, yields defaults with Username unset and
                    // no error reported.
                    return new Settings();
                }
            }

        }
    }
}
