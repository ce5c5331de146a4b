/*
 * Serves update files over HTTP from the in-memory Files table, keyed by the request's last URL
 * segment, including a generated Updates.xml manifest. AddUpdate appends an Update element and
 * reserializes the manifest. Serve handles each request on a listener callback, records its name
 * in Requests and calls Served. The lock on Files guards Files, Requests and the Served call,
 * which are shared between the test thread and the callbacks.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace ChainedUpdater.Tests
{
    // Serves the update location that the application names, with the updates that a test lists.
    sealed class UpdateServer : IDisposable
    {
        readonly HttpListener mListener = new HttpListener();
        readonly XElement mManifest = new XElement("Updates");

        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public Action<string> Served = name => { };

        public UpdateServer()
        {
            // Starts as an empty Updates element, so the manifest can be fetched before any update
            // is added.
            Files["Updates.xml"] = Encoding.UTF8.GetBytes(mManifest.ToString());
            mListener.Prefixes.Add("http://updates.example/Updates/ChainedUpdater2/");
            mListener.Start();
            mListener.BeginGetContext(Serve, null);
        }

        // Lists an update in Updates.xml, and serves its package when there is one.
        public void AddUpdate(Version version, string customData, byte[] package)
        {
            // For example, version 2.0.1 names the file 2.0.1.zip.
            string file = version + ".zip";
            lock (Files)
            {
                // With a null package the update is still listed, but requests for its file get
                // 404.
                if (package != null)
                {
                    Files[file] = package;
                }
                // Size falls back to 1 when there is no package.
                mManifest.Add(new XElement("Update", new XAttribute("Version", version), new XAttribute("Posted", "2026-12-01"),
                    new XAttribute("File", file), new XAttribute("Size", package == null ? 1 : package.Length), new XAttribute("CustomData", customData),
                    new XAttribute("UpdateUI", "CustomUpdater.Updater, CustomUpdater"), "Summary of " + version));
                Files["Updates.xml"] = Encoding.UTF8.GetBytes(mManifest.ToString());
            }
        }

        void Serve(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = mListener.EndGetContext(result);
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            // Rearmed before handling so that the next request can be accepted while this one is
            // written.
            mListener.BeginGetContext(Serve, null);

            // A path ending in /2.0.1.zip yields "2.0.1.zip"; the query and earlier segments are
            // ignored.
            string name = context.Request.Url.Segments[context.Request.Url.Segments.Length - 1];
            byte[] body;
            lock (Files)
            {
                Requests.Add(name);
                Files.TryGetValue(name, out body);
                // Runs under the lock, and Monitor is reentrant, so a Served callback may call
                // AddUpdate on this thread.
                Served(name);
            }
            if (body == null)
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            context.Response.Close();
        }

        public void Dispose()
        {
            // After Close the pending EndGetContext throws ObjectDisposedException, which ends the
            // Serve loop.
            mListener.Close();
        }
    }
}
