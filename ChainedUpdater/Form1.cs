/*
 * A Windows form that shows the running version and offers two ways to update. The update button
 * builds an UpdateController with the same location, key and version settings that Program.Main
 * uses, checks for an update, and applies one only if it is already downloaded. The check button
 * opens a single reusable UpdateForm owned by this form.
 */
using System;
using System.Windows.Forms;
using Kjs.AppLife.Update.Controller;

namespace ChainedUpdater
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            // The label shows the entry assembly's version, the same value later handed to the
            // controller as its current version.
            lblVersion.Text = Program.Version.ToString();
        }
        UpdateController updateController;
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            updateController = new UpdateController();
            updateController.ApplicationId = new Guid("00000000-0000-0000-0000-000000000000");
            updateController.UpdateLocation = "http://updates.example/Updates/ChainedUpdater2/";
            updateController.PublicKeyToken = "<RSAKeyValue><Modulus>maJEIh1NTRWAV20kilKnlbjWXunEvmUiSB6h4C3KOJSM3fN2Rp97PBxRjfAZe5EVaGadeIFp0HqenfS9HiwSoBL3N/Eir0Q4N0s3izOkmZu2knlDRweSLRyuGxnvfkFE6lswLVzDR2uaIyxyBliPb7LEDmnlzAVwdjoD8Il6wKs=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            updateController.UseHostAssemblyVersion = false;
            updateController.Version = Program.Version;
            // On a first run the click returns before any update check is made.
            if (updateController.IsFirstRun)
                return;
            try
            {
                // An update is applied only when one is found and already downloaded. The three
                // caught exception types are swallowed, so a failed check, download or validation
                // leaves the form running with no message.
                if (updateController.CheckForUpdate())
                    if (updateController.CurrentUpdate.IsDownloaded)
                        updateController.ApplyUpdate(ApplyUpdateOptions.ShowCloseApplicationOption);
            }
            catch (InvalidOperationException) { }
            catch (DownloadException) { }
            catch (ValidationException) { }
        }

        UpdateForm updateForm;
        private void btnCheckForUpdates_Click(object sender, EventArgs e)
        {
            // A new form is built only when none exists or the last one was closed and disposed,
            // so repeated clicks reuse one window.
            if (updateForm == null || updateForm.IsDisposed)
                updateForm = new UpdateForm();
            if (!updateForm.Visible)
                updateForm.Show(this);
        }

    private void label1_Click(object sender, EventArgs e)
    {

    }

    private void label2_Click(object sender, EventArgs e)
    {

    }
}
}
