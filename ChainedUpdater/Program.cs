/*
 * Starts the application in three steps. First, unless this is a first run, a configured
 * UpdateController checks for an update and applies one that is already downloaded. Next, a
 * SharedUpdaterCommunicator reached over a named IPC remoting channel is told that the app is
 * restarting. Last, the main form runs. Failures in the update check and in the remoting call are
 * swallowed, so the form opens either way.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using Kjs.AppLife.Update.Controller;
using CustomUpdater.Communications;
using System.Runtime.Remoting.Activation;

namespace ChainedUpdater {
    static class Program {
        public static Version Version {
            // Reads the entry assembly's version, not this class's assembly. Form1 uses it for its
            // label, and both controllers receive it as their current version.
            get { return Assembly.GetEntryAssembly().GetName().Version; }
        }
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            // The using block disposes the controller before the remoting call and the start of
            // the form.
            using (var uc = new UpdateController()) {
                uc.ApplicationId = new Guid("00000000-0000-0000-0000-000000000000");
                uc.UpdateLocation = "http://updates.example/Updates/ChainedUpdater2/";
                uc.PublicKeyToken = "<RSAKeyValue><Modulus>maJEIh1NTRWAV20kilKnlbjWXunEvmUiSB6h4C3KOJSM3fN2Rp97PBxRjfAZe5EVaGadeIFp0HqenfS9HiwSoBL3N/Eir0Q4N0s3izOkmZu2knlDRweSLRyuGxnvfkFE6lswLVzDR2uaIyxyBliPb7LEDmnlzAVwdjoD8Il6wKs=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
                uc.UseHostAssemblyVersion = false;
                uc.Version = Version;
                if (!uc.IsFirstRun) {
                    try {
                        if (uc.CheckForUpdate())
                            if (uc.CurrentUpdate.IsDownloaded)
                                uc.ApplyUpdate(ApplyUpdateOptions.ShowCloseApplicationOption);
                    } catch (InvalidOperationException) { } catch (DownloadException) { } catch (ValidationException) { }
                }
            }
            try {
                var channelName = "ipc://AppLifeUpdate.ChainedUpdater.DemoApplication.RemotingChannel";
                // Passing a UrlAttribute activates the communicator at the channel URL, so the
                // call below crosses the IPC channel. When nothing listens there, the remoting or
                // invocation exception is ignored.
                var remoter = (SharedUpdaterCommunicator)Activator.CreateInstance(typeof(SharedUpdaterCommunicator), null, new object[] { new UrlAttribute(channelName) });
                remoter.SignalAppRestarting();
            } catch (System.Runtime.Remoting.RemotingException) { } catch (TargetInvocationException) { }

            // Visual styles must be enabled before any control is created, so these calls come
            // before Form1 is constructed.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
