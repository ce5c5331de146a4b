// Stand-in for AppLife Update's UpdateController (Kjs.AppLife.Update.Controller): reads the update location's
// Updates.xml, downloads update packages and hands a downloaded one to the update engine stand-in
// (UpdateEngine.exe). PublicKeyToken is kept, but no package signature is checked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Kjs.AppLife.Update.Controller
{
    public enum ApplyUpdateOptions { ShowCloseApplicationOption, UpdateBackgroundAppOnly }

    public class DownloadException : Exception
    {
        public DownloadException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ValidationException : Exception
    {
        public ValidationException(string message) : base(message) { }
    }

    public class CheckForUpdateCompletedEventArgs : AsyncCompletedEventArgs
    {
        public CheckForUpdateCompletedEventArgs(Exception error) : base(error, false, null) { }
    }

    public delegate void CheckForUpdateCompletedEventHandler(object sender, CheckForUpdateCompletedEventArgs e);

    public class DownloadUpdateProgressChangedEventArgs : EventArgs
    {
        public DownloadUpdateProgressChangedEventArgs(long downloadedBytes)
        {
            DownloadedBytes = downloadedBytes;
        }

        public long DownloadedBytes { get; }
    }

    public delegate void DownloadUpdateProgressChangedEventHandler(object sender, DownloadUpdateProgressChangedEventArgs e);

    public class UpdateController : Component
    {
        private static readonly Dictionary<Guid, bool> sFirstRuns = new Dictionary<Guid, bool>();
        private List<UpdateInformation> mUpdates;
        private Version mVersion;

        public UpdateController() { }

        public UpdateController(IContainer container)
        {
            container.Add(this);
        }

        public Guid ApplicationId { get; set; }
        public string UpdateLocation { get; set; }
        public string PublicKeyToken { get; set; }
        public bool BypassProxyOnLocal { get; set; }
        public bool UseHostAssemblyVersion { get; set; }
        public UpdateInformation CurrentUpdate { get; set; }

        public Version Version
        {
            get { return UseHostAssemblyVersion ? Assembly.GetEntryAssembly().GetName().Version : mVersion; }
            set { mVersion = value; }
        }

        public event CheckForUpdateCompletedEventHandler CheckForUpdateCompleted;
        public event DownloadUpdateProgressChangedEventHandler DownloadUpdateProgressChanged;
        public event AsyncCompletedEventHandler DownloadUpdateCompleted;

        private string DataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationId.ToString()); }
        }

        // True throughout the first process that asks for this application on this machine.
        public bool IsFirstRun
        {
            get
            {
                lock (sFirstRuns)
                {
                    bool firstRun;
                    if (!sFirstRuns.TryGetValue(ApplicationId, out firstRun))
                    {
                        string record = Path.Combine(DataFolder, "HasRun");
                        firstRun = !File.Exists(record);
                        Directory.CreateDirectory(DataFolder);
                        File.WriteAllText(record, DateTime.Now.ToString("o"));
                        sFirstRuns[ApplicationId] = firstRun;
                    }
                    return firstRun;
                }
            }
        }

        // The updates newer than Version, oldest first; null until a check has read the manifest.
        public List<UpdateInformation> AvailableUpdates
        {
            get { return mUpdates == null ? null : mUpdates.Where(u => u.Version > Version).OrderBy(u => u.Version).ToList(); }
        }

        public bool CheckForUpdate()
        {
            try
            {
                XDocument manifest = XDocument.Parse(CreateClient().DownloadString(GetUri("Updates.xml")));
                string downloadFolder = Path.Combine(DataFolder, "Downloads");
                mUpdates = manifest.Root.Elements("Update").Select(u => new UpdateInformation(u, downloadFolder)).ToList();
            }
            catch (Exception ex) when (ex is WebException || ex is XmlException)
            {
                throw new DownloadException(ex.Message, ex);
            }
            CurrentUpdate = AvailableUpdates.FirstOrDefault();
            return CurrentUpdate != null;
        }

        public void CheckForUpdateAsync()
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(state =>
            {
                Exception error = null;
                try
                {
                    CheckForUpdate();
                }
                catch (DownloadException ex)
                {
                    error = ex;
                }
                operation.PostOperationCompleted(e => CheckForUpdateCompleted?.Invoke(this, (CheckForUpdateCompletedEventArgs)e), new CheckForUpdateCompletedEventArgs(error));
            });
        }

        public void DownloadUpdateAsync()
        {
            UpdateInformation update = CurrentUpdate;
            Directory.CreateDirectory(Path.GetDirectoryName(update.DownloadPath));
            WebClient client = CreateClient();
            client.DownloadProgressChanged += (sender, e) => DownloadUpdateProgressChanged?.Invoke(this, new DownloadUpdateProgressChangedEventArgs(e.BytesReceived));
            client.DownloadFileCompleted += (sender, e) =>
            {
                Exception error = e.Error == null ? null : new DownloadException(e.Error.Message, e.Error);
                if (error == null && !update.IsDownloaded)
                {
                    error = new ValidationException("The downloaded file " + update.FileName + " does not have the size that the update lists.");
                }
                DownloadUpdateCompleted?.Invoke(this, new AsyncCompletedEventArgs(error, false, null));
            };
            client.DownloadFileAsync(GetUri(update.FileName), update.DownloadPath);
        }

        // Starts the update engine on the downloaded current update, then ends this application.
        public void ApplyUpdate(ApplyUpdateOptions options)
        {
            if (CurrentUpdate == null || !CurrentUpdate.IsDownloaded)
            {
                throw new InvalidOperationException("The current update has not been downloaded.");
            }

            // The application's folder is about to be overwritten: the engine runs from a folder of its own.
            string libraryFolder = Path.GetDirectoryName(typeof(UpdateController).Assembly.Location);
            string engineFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(engineFolder);
            foreach (string file in new[] { "UpdateEngine.exe", "Kjs.AppLife.Update.dll" })
            {
                File.Copy(Path.Combine(libraryFolder, file), Path.Combine(engineFolder, file));
            }

            string application = Assembly.GetEntryAssembly().Location;
            Process.Start(Path.Combine(engineFolder, "UpdateEngine.exe"), string.Format("\"{0}\" \"{1}\" \"{2}\" {3} \"{4}\"",
                CurrentUpdate.DownloadPath, Path.GetDirectoryName(application), application, Process.GetCurrentProcess().Id, CurrentUpdate.UpdateUI));
            Environment.Exit(0);
        }

        private Uri GetUri(string fileName)
        {
            return new Uri(new Uri(UpdateLocation), fileName);
        }

        private WebClient CreateClient()
        {
            WebClient client = new WebClient();
            WebProxy proxy = client.Proxy as WebProxy;
            if (proxy != null)
            {
                proxy.BypassProxyOnLocal = BypassProxyOnLocal;
            }
            return client;
        }
    }
}
