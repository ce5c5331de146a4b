// Stand-in for AppLife Update's UpdateInformation (Kjs.AppLife.Update): one update listed in the update
// location's Updates.xml, with only the members this project calls.
using System;
using System.IO;
using System.Xml.Linq;

namespace Kjs.AppLife.Update
{
    public class UpdateInformation
    {
        internal UpdateInformation(XElement update, string downloadFolder)
        {
            Version = new Version((string)update.Attribute("Version"));
            PostedDate = (DateTime)update.Attribute("Posted");
            FileName = (string)update.Attribute("File");
            FileSize = (long)update.Attribute("Size");
            CustomData = (string)update.Attribute("CustomData");
            UpdateUI = (string)update.Attribute("UpdateUI");
            HistoricalSummary = update.Value;
            DownloadPath = Path.Combine(downloadFolder, FileName);
        }

        public Version Version { get; }
        public DateTime PostedDate { get; }
        public long FileSize { get; }
        public string CustomData { get; }
        public string HistoricalSummary { get; }

        internal string FileName { get; }
        internal string UpdateUI { get; }
        internal string DownloadPath { get; }

        public bool IsDownloaded
        {
            get
            {
                FileInfo package = new FileInfo(DownloadPath);
                return package.Exists && package.Length == FileSize;
            }
        }
    }
}
