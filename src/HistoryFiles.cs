/*
 * Keeps a most-recently-used list of files, each a path paired with a HistoryType, and saves or
 * loads it as XML. AddFile moves an equal entry to the front, so the list runs from newest to
 * oldest, and Serialize writes it in that order. Deserialize clears the list, then reads either
 * that XML or a plain text file with one path per line, treated as Editor entries. Errors while
 * saving or loading are written through Injection.WriteLine, not thrown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System;
using System.IO;

namespace IS.Helper
{
    public class HistoryObj
    {
        #region Enums
        public enum HistoryType
        {
            Editor,
            Runtime,
            Communication,
            Sequencer,
            OPCServer
        }
        #endregion

        #region Constructors
        public HistoryObj() { }

        public HistoryObj(string filePath, HistoryType historyType)
        {
            this.FilePath = filePath;
            this.Type = historyType;
        }
        #endregion

        #region Properties
        public string FilePath { get; set; }
        public HistoryType Type { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Two object are equal if the have same path and same type.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj is HistoryObj)
            {
                HistoryObj o = obj as HistoryObj;
                // String Equals is ordinal and case-sensitive, so paths differing only in letter
                // case are separate entries.
                return o.FilePath.Equals(this.FilePath) && o.Type.Equals(this.Type);
            }
            else
            {
                // obj is not a HistoryObj here, so reference equality always yields false.
                return base.Equals(obj);
            }
        }

        public override int GetHashCode()
        {
            // Hashes path plus type name, e.g. "C:\plant.hsc" plus "Editor", so entries equal
            // under Equals always get equal hashes.
            return $"{this.FilePath}{this.Type}".GetHashCode();
        }
        #endregion
    }

    public class HistoryFiles
    {
        #region Properties
        private List<HistoryObj> Historys;

        public bool IsAppExit { get; set; }
        #endregion

        #region Constructors
        public HistoryFiles()
        {
            Historys = new List<HistoryObj>();
        }

        ~HistoryFiles()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Example: with [B, A], adding A gives [A, B]; the list has no size limit.
        /// </summary>
        public void AddFile(HistoryObj his)
        {
            if (Historys.Contains(his))
            {
                Historys.Remove(his);
            }
            Historys.Insert(0, his);
        }

        public void RemoveFile(HistoryObj his)
        {
            if (Historys.Contains(his))
            {
                Historys.Remove(his);
            }
        }

        /// <summary>
        /// Returns the live list, so caller changes alter the history. After Deserialize swaps in a
        /// new list from XML, earlier references still point at the old one.
        /// </summary>
        public List<HistoryObj> GetFiles()
        {
            return Historys;
        }

        public void Serialize(string path)
        {
            try
            {
                XElement xml = new XElement("HistoryFiles",
                     from his in Historys
                     select
                     new XElement("HistoryFile",
                         new XElement("FilePath", his.FilePath),
                         new XElement("Type", his.Type)));
                xml.Save(path);
            }
            catch (Exception ex)
            {
                Injection.WriteLine(ex);
            }
        }

        public void Deserialize(string path)
        {
            try
            {
                // Cleared first, so a missing or unreadable file leaves an empty history.
                Historys.Clear();
                if (!System.IO.File.Exists(path))
                {
                    return;
                }

                XElement hisXml = null;

                // We try to load an existing format which probably exists from earlier version
                try
                {
                    hisXml = XElement.Load(path);
                }
                catch (Exception)
                {
                    // However if this fails we read built older format
                    string line = null;
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(path))
                    {
                        int index = 0;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // index++ keeps file order; every line, blank ones included, becomes
                            // an entry with no duplicate check.
                            Historys.Insert(index++, new HistoryObj(line, HistoryObj.HistoryType.Editor));
                        }
                    }
                }

                if (hisXml != null)
                {
                    // A HistoryFile lacking FilePath or Type, or naming an unknown type, throws
                    // here. The catch below then leaves the list empty, as cleared above.
                    Historys = (from his in hisXml.Elements("HistoryFile")                   
                                select new HistoryObj()
                                {
                                    FilePath = his.Element("FilePath").Value,
                                    Type = (HistoryObj.HistoryType)Enum.Parse(typeof(HistoryObj.HistoryType), his.Element("Type").Value)
                                }
                                ).ToList();
                }
            }
            catch (Exception ex)
            {
                Injection.WriteLine(ex);
            }
        }
        #endregion
    }
}
