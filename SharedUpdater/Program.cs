using System;
using System.Globalization;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Windows.Forms;
using CustomUpdater.Communications;

namespace SharedUpdater
{
    static class Program
    {
        /// <summary>
        /// The shared updater shows the progress of a whole chain of updates. args[0] is the number of updates.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // args[0] must hold an integer, or int.Parse throws. The invariant culture keeps the
            // parse independent of locale. The form is made before the channel opens, so its
            // handle and handlers exist when the first signal comes.
            SharedUpdaterForm form = new SharedUpdaterForm(int.Parse(args[0], CultureInfo.InvariantCulture));

            // The update UI and the restarted application signal the form, once it is made, through this channel.
            ChannelServices.RegisterChannel(new IpcChannel("AppLifeUpdate.ChainedUpdater.DemoApplication.RemotingChannel"), false);
            // This lets ChainedUpdater create SharedUpdaterCommunicator objects in this process
            // through the channel.
            RemotingConfiguration.RegisterActivatedServiceType(typeof(SharedUpdaterCommunicator));

            Application.Run(form);
        }
    }
}
