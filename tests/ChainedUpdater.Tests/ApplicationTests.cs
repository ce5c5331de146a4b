/*
 * Drives Form1 and its update dialog against a local UpdateServer and checks what the dialog shows
 * and which files the server was asked for, then runs the built application end to end through an
 * update and restart. Each test points XDG_DATA_HOME, which Mono on Linux uses for
 * LocalApplicationData, at a fresh folder, so no HasRun record or download carries over. Parallel
 * runs are off because that variable and the synchronization context are process-wide.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChainedUpdater.Tests
{
    public class ApplicationTests
    {
        static readonly Version Running = Assembly.GetEntryAssembly().GetName().Version;
        readonly string mApplicationData;

        // Each test starts on a machine of its own: its own LocalApplicationData.
        public ApplicationTests()
        {
            string dataHome = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            mApplicationData = Path.Combine(dataHome, "00000000-0000-0000-0000-000000000000");
        }

        static Version Newer(int minor)
        {
            return new Version(Running.Major, Running.Minor + minor, 0, 0);
        }

        internal static Control Find(Control form, string name)
        {
            // Searches all descendants and throws if no control has that name.
            return form.Controls.Find(name, true)[0];
        }

        internal static void PumpUntil(Func<bool> condition)
        {
            // Gives up after 1500 rounds of 20 ms, about 30 seconds, and the assertion after the
            // loop turns a timeout into a failure rather than a hang.
            for (int i = 0; i < 1500 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        // Form1 as Program runs it, with the update dialog that its "Check for updates..." button opens.
        static UpdateForm OpenUpdateForm(Form1 form1)
        {
            // Completions posted through AsyncOperationManager come back to this thread only with
            // this context in place, and they run during Application.DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form1.Show();
            ((Button)Find(form1, "btnCheckForUpdates")).PerformClick();
            // Single fails unless the button made exactly one owned form.
            return (UpdateForm)form1.OwnedForms.Single();
        }

        [Fact]
        public void CheckFindsTheChainUpToStopDownloadsItAndHides()
        {
            using (UpdateServer server = new UpdateServer())
            using (Form1 form1 = new Form1())
            {
                server.AddUpdate(Newer(1), "", new byte[3000]);
                server.AddUpdate(Newer(2), "stop", new byte[2000]);
                server.AddUpdate(Newer(3), "", new byte[1000]);
                UpdateForm form = OpenUpdateForm(form1);

                PumpUntil(() => Find(form, "pnlApplyUpdate").Visible);
                // Newer(2) is added with "stop", and the chain is expected to end there, so
                // Newer(3) is never found.
                Assert.Equal(Newer(2).ToString(), Find(form, "lblLastFoundVersion").Text);
                string nl = Environment.NewLine;
                // Expects the newest found update with its posting date, then each found update's
                // summary, newest first.
                Assert.Equal(string.Format("Update to version {0}, published {1:d}{2}{2}Summary of {0}{2}{2}Summary of {3}", Newer(2), new DateTime(2026, 12, 1), nl, Newer(1)),
                    Find(form, "txtUpdateDetails").Text);
                // The manifest, then the two packages up to the stop, in order; the package of
                // Newer(3) is never requested.
                Assert.Equal(new[] { "Updates.xml", Newer(1) + ".zip", Newer(2) + ".zip" }, server.Requests);

                ((Button)Find(form, "btnClose")).PerformClick();
                // Closing only hides the dialog, and the next click shows the same instance again.
                Assert.False(form.Visible);
                Assert.False(form.IsDisposed);
                ((Button)Find(form1, "btnCheckForUpdates")).PerformClick();
                Assert.Same(form, form1.OwnedForms.Single());
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void CheckWithNoNewerUpdateLetsTheFormClose()
        {
            using (UpdateServer server = new UpdateServer())
            using (Form1 form1 = new Form1())
            {
                // Only updates newer than the running version count, so one equal to it leaves
                // nothing to install.
                server.AddUpdate(Running, "", new byte[10]);
                UpdateForm form = OpenUpdateForm(form1);

                PumpUntil(() => Find(form, "pnlNoUpdate").Visible);
                Assert.Equal("Close", Find(form, "btnClose").Text);
            }
        }

        [Fact]
        public void CheckWithoutManifestShowsTheCheckError()
        {
            using (UpdateServer server = new UpdateServer())
            using (Form1 form1 = new Form1())
            {
                // With no files, the manifest request is expected to fail with a 404 that the
                // check error label repeats.
                server.Files.Clear();
                UpdateForm form = OpenUpdateForm(form1);

                PumpUntil(() => Find(form, "pnlCheckForUpdateError").Visible);
                Assert.Contains("404", Find(form, "lblCheckForUpdateError").Text);
                Assert.False(Find(form, "pnlUpdateFound").Visible);
            }
        }

        [Fact]
        public void DownloadOfMissingPackageShowsTheDownloadError()
        {
            using (UpdateServer server = new UpdateServer())
            using (Form1 form1 = new Form1())
            {
                // Listed without a package, so the download is expected to fail with a 404.
                server.AddUpdate(Newer(1), "", null);
                UpdateForm form = OpenUpdateForm(form1);

                PumpUntil(() => Find(form, "pnlDownloadUpdateError").Visible);
                Assert.Contains("404", Find(form, "lblDownloadUpdateError").Text);
                Assert.False(Find(form, "pnlApplyUpdate").Visible);
            }
        }

        [Fact]
        public void UpdateButtonWithUpdateNotDownloadedAppliesNothing()
        {
            using (UpdateServer server = new UpdateServer())
            using (Form1 form1 = new Form1())
            {
                // The application has run on this machine before.
                Directory.CreateDirectory(mApplicationData);
                // A HasRun record makes this not the first run; the button is then expected to
                // check only, fetching no package and applying nothing.
                File.WriteAllText(Path.Combine(mApplicationData, "HasRun"), "");
                server.AddUpdate(Newer(1), "", new byte[10]);
                form1.Show();

                ((Button)Find(form1, "btnUpdate")).PerformClick();
                Assert.Equal(new[] { "Updates.xml" }, server.Requests);
            }
        }

        [Fact]
        public void StartAppliesTheDownloadedUpdateAndStartsAgain()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            // The update overwrites the application's folder, so the build output is copied to a
            // folder of its own first.
            foreach (string file in Directory.GetFiles(Path.GetDirectoryName(typeof(Form1).Assembly.Location)))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }

            // Not the first run, with version 1.1.0.0 downloaded: a package that adds one file.
            Version update = new Version(1, 1, 0, 0);
            MemoryStream package = new MemoryStream();
            using (ZipArchive zip = new ZipArchive(package, ZipArchiveMode.Create, true))
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry("Installed.txt").Open()))
            {
                writer.Write(update);
            }
            Directory.CreateDirectory(Path.Combine(mApplicationData, "Downloads"));
            File.WriteAllText(Path.Combine(mApplicationData, "HasRun"), "");
            // Placed where the download would go, with the same bytes given to the server below,
            // so the update counts as downloaded without being fetched.
            File.WriteAllBytes(Path.Combine(mApplicationData, "Downloads", update + ".zip"), package.ToArray());

            using (UpdateServer server = new UpdateServer())
            {
                server.AddUpdate(update, "", package.ToArray());
                // The restarted application, still at 1.0.0.0, must find no update.
                server.Served = name => server.Files["Updates.xml"] = Encoding.UTF8.GetBytes("<Updates />");

                // setsid starts the application in a new process group, which the kill in the
                // finally block ends as a whole.
                Process application = Process.Start(new ProcessStartInfo("setsid", "mono ChainedUpdater.exe") { WorkingDirectory = folder, UseShellExecute = false });
                try
                {
                    // The first process is expected to exit after starting the update.
                    Assert.True(application.WaitForExit(60000));
                    // One manifest request per run: one from the first application and one from
                    // the restarted one.
                    PumpUntil(() => { lock (server.Files) return server.Requests.Count == 2; });
                    // The file from the package, copied into the application folder, shows that
                    // the update was installed.
                    Assert.Equal(update.ToString(), File.ReadAllText(Path.Combine(folder, "Installed.txt")));
                }
                finally
                {
                    // The restarted application runs on in the same process group.
                    Process.Start("kill", "-s KILL -- -" + application.Id).WaitForExit();
                }
            }
        }
    }
}
