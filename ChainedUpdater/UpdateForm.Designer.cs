namespace ChainedUpdater
{
    partial class UpdateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.lblCheckingForUpdate = new System.Windows.Forms.Label();
            this.lblNoUpdate = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblLastFoundVersion = new System.Windows.Forms.Label();
            this.pnlNoUpdate = new System.Windows.Forms.Panel();
            this.picNoUpdate = new System.Windows.Forms.PictureBox();
            this.pnlUpdateFound = new System.Windows.Forms.Panel();
            this.prgTotal = new System.Windows.Forms.ProgressBar();
            this.prgFile = new System.Windows.Forms.ProgressBar();
            this.picDownloadingUpdate = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.lblDownloadingUpdate = new System.Windows.Forms.Label();
            this.pnlDownloadUpdateError = new System.Windows.Forms.Panel();
            this.lblDownloadUpdateError = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlApplyUpdate = new System.Windows.Forms.Panel();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.pnlUpdateDetails = new System.Windows.Forms.Panel();
            this.txtUpdateDetails = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.updateController = new Kjs.AppLife.Update.Controller.UpdateController(this.components);
            this.pnlCheckForUpdateError = new System.Windows.Forms.Panel();
            this.lblCheckForUpdateError = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.picCheckingForUpdate = new System.Windows.Forms.PictureBox();
            this.pnlNoUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoUpdate)).BeginInit();
            this.pnlUpdateFound.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadingUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.pnlDownloadUpdateError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pnlApplyUpdate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.pnlUpdateDetails.SuspendLayout();
            this.pnlCheckForUpdateError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckingForUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCheckingForUpdate
            // 
            this.lblCheckingForUpdate.AutoSize = true;
            this.lblCheckingForUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheckingForUpdate.Location = new System.Drawing.Point(34, 14);
            this.lblCheckingForUpdate.Name = "lblCheckingForUpdate";
            this.lblCheckingForUpdate.Size = new System.Drawing.Size(134, 13);
            this.lblCheckingForUpdate.TabIndex = 0;
            this.lblCheckingForUpdate.Text = "Checking for update...";
            // 
            // lblNoUpdate
            // 
            this.lblNoUpdate.AutoSize = true;
            this.lblNoUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoUpdate.Location = new System.Drawing.Point(22, 2);
            this.lblNoUpdate.Name = "lblNoUpdate";
            this.lblNoUpdate.Size = new System.Drawing.Size(102, 13);
            this.lblNoUpdate.TabIndex = 0;
            this.lblNoUpdate.Text = "No update found";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(163, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "An update was found for version:";
            // 
            // lblLastFoundVersion
            // 
            this.lblLastFoundVersion.AutoSize = true;
            this.lblLastFoundVersion.Location = new System.Drawing.Point(187, 3);
            this.lblLastFoundVersion.Name = "lblLastFoundVersion";
            this.lblLastFoundVersion.Size = new System.Drawing.Size(22, 13);
            this.lblLastFoundVersion.TabIndex = 6;
            this.lblLastFoundVersion.Text = "1.0";
            // 
            // pnlNoUpdate
            // 
            this.pnlNoUpdate.Controls.Add(this.picNoUpdate);
            this.pnlNoUpdate.Controls.Add(this.lblNoUpdate);
            this.pnlNoUpdate.Location = new System.Drawing.Point(12, 34);
            this.pnlNoUpdate.Name = "pnlNoUpdate";
            this.pnlNoUpdate.Size = new System.Drawing.Size(139, 17);
            this.pnlNoUpdate.TabIndex = 2;
            this.pnlNoUpdate.Visible = false;
            // 
            // picNoUpdate
            // 
            this.picNoUpdate.Image = global::ChainedUpdater.Properties.Resources.StopIndicator;
            this.picNoUpdate.Location = new System.Drawing.Point(0, 0);
            this.picNoUpdate.Name = "picNoUpdate";
            this.picNoUpdate.Size = new System.Drawing.Size(16, 15);
            this.picNoUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNoUpdate.TabIndex = 3;
            this.picNoUpdate.TabStop = false;
            // 
            // pnlUpdateFound
            // 
            this.pnlUpdateFound.Controls.Add(this.prgTotal);
            this.pnlUpdateFound.Controls.Add(this.prgFile);
            this.pnlUpdateFound.Controls.Add(this.picDownloadingUpdate);
            this.pnlUpdateFound.Controls.Add(this.pictureBox3);
            this.pnlUpdateFound.Controls.Add(this.lblDownloadingUpdate);
            this.pnlUpdateFound.Controls.Add(this.label3);
            this.pnlUpdateFound.Controls.Add(this.lblLastFoundVersion);
            this.pnlUpdateFound.Controls.Add(this.pnlDownloadUpdateError);
            this.pnlUpdateFound.Controls.Add(this.pnlApplyUpdate);
            this.pnlUpdateFound.Location = new System.Drawing.Point(12, 34);
            this.pnlUpdateFound.Name = "pnlUpdateFound";
            this.pnlUpdateFound.Size = new System.Drawing.Size(238, 219);
            this.pnlUpdateFound.TabIndex = 1;
            this.pnlUpdateFound.Visible = false;
            // 
            // prgTotal
            // 
            this.prgTotal.Location = new System.Drawing.Point(25, 44);
            this.prgTotal.Name = "prgTotal";
            this.prgTotal.Size = new System.Drawing.Size(213, 15);
            this.prgTotal.TabIndex = 8;
            // 
            // prgFile
            // 
            this.prgFile.Location = new System.Drawing.Point(25, 65);
            this.prgFile.Name = "prgFile";
            this.prgFile.Size = new System.Drawing.Size(213, 15);
            this.prgFile.TabIndex = 7;
            // 
            // picDownloadingUpdate
            // 
            this.picDownloadingUpdate.Image = global::ChainedUpdater.Properties.Resources.ProgressIndicator;
            this.picDownloadingUpdate.Location = new System.Drawing.Point(0, 22);
            this.picDownloadingUpdate.Name = "picDownloadingUpdate";
            this.picDownloadingUpdate.Size = new System.Drawing.Size(16, 16);
            this.picDownloadingUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDownloadingUpdate.TabIndex = 10;
            this.picDownloadingUpdate.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::ChainedUpdater.Properties.Resources.CompleteIndicator;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // lblDownloadingUpdate
            // 
            this.lblDownloadingUpdate.AutoSize = true;
            this.lblDownloadingUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDownloadingUpdate.Location = new System.Drawing.Point(22, 24);
            this.lblDownloadingUpdate.Name = "lblDownloadingUpdate";
            this.lblDownloadingUpdate.Size = new System.Drawing.Size(135, 13);
            this.lblDownloadingUpdate.TabIndex = 9;
            this.lblDownloadingUpdate.Text = "Downloading update...";
            // 
            // pnlDownloadUpdateError
            // 
            this.pnlDownloadUpdateError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlDownloadUpdateError.Controls.Add(this.lblDownloadUpdateError);
            this.pnlDownloadUpdateError.Controls.Add(this.pictureBox4);
            this.pnlDownloadUpdateError.Controls.Add(this.label6);
            this.pnlDownloadUpdateError.Location = new System.Drawing.Point(0, 86);
            this.pnlDownloadUpdateError.Name = "pnlDownloadUpdateError";
            this.pnlDownloadUpdateError.Size = new System.Drawing.Size(238, 131);
            this.pnlDownloadUpdateError.TabIndex = 14;
            this.pnlDownloadUpdateError.Visible = false;
            // 
            // lblDownloadUpdateError
            // 
            this.lblDownloadUpdateError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDownloadUpdateError.Location = new System.Drawing.Point(22, 20);
            this.lblDownloadUpdateError.Name = "lblDownloadUpdateError";
            this.lblDownloadUpdateError.Size = new System.Drawing.Size(216, 111);
            this.lblDownloadUpdateError.TabIndex = 2;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::ChainedUpdater.Properties.Resources.StopIndicator;
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 15);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(22, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(167, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Unable to download update:";
            // 
            // pnlApplyUpdate
            // 
            this.pnlApplyUpdate.Controls.Add(this.btnUpdate);
            this.pnlApplyUpdate.Controls.Add(this.pictureBox5);
            this.pnlApplyUpdate.Location = new System.Drawing.Point(0, 87);
            this.pnlApplyUpdate.Name = "pnlApplyUpdate";
            this.pnlApplyUpdate.Size = new System.Drawing.Size(169, 27);
            this.pnlApplyUpdate.TabIndex = 2;
            this.pnlApplyUpdate.Visible = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(22, -1);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(135, 23);
            this.btnUpdate.TabIndex = 9;
            this.btnUpdate.Text = "Close and update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = global::ChainedUpdater.Properties.Resources.RightArrow;
            this.pictureBox5.Location = new System.Drawing.Point(0, 3);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(16, 16);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox5.TabIndex = 14;
            this.pictureBox5.TabStop = false;
            // 
            // pnlUpdateDetails
            // 
            this.pnlUpdateDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUpdateDetails.Controls.Add(this.txtUpdateDetails);
            this.pnlUpdateDetails.Controls.Add(this.label2);
            this.pnlUpdateDetails.Location = new System.Drawing.Point(256, 12);
            this.pnlUpdateDetails.Name = "pnlUpdateDetails";
            this.pnlUpdateDetails.Size = new System.Drawing.Size(311, 241);
            this.pnlUpdateDetails.TabIndex = 11;
            // 
            // txtUpdateDetails
            // 
            this.txtUpdateDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpdateDetails.Location = new System.Drawing.Point(0, 18);
            this.txtUpdateDetails.Multiline = true;
            this.txtUpdateDetails.Name = "txtUpdateDetails";
            this.txtUpdateDetails.ReadOnly = true;
            this.txtUpdateDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtUpdateDetails.Size = new System.Drawing.Size(311, 223);
            this.txtUpdateDetails.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Update details:";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(492, 259);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Hide";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // updateController
            // 
            this.updateController.ApplicationId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.updateController.BypassProxyOnLocal = true;
            this.updateController.PublicKeyToken = ((string)(resources.GetObject("updateController.PublicKeyToken")));
            this.updateController.UpdateLocation = "http://updates.example/Updates/ChainedUpdater2/";
            this.updateController.DownloadUpdateCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.updateController_DownloadUpdateCompleted);
            this.updateController.DownloadUpdateProgressChanged += new Kjs.AppLife.Update.Controller.DownloadUpdateProgressChangedEventHandler(this.updateController_DownloadUpdateProgressChanged);
            this.updateController.CheckForUpdateCompleted += new Kjs.AppLife.Update.Controller.CheckForUpdateCompletedEventHandler(this.updateController_CheckForUpdateCompleted);
            // 
            // pnlCheckForUpdateError
            // 
            this.pnlCheckForUpdateError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlCheckForUpdateError.Controls.Add(this.lblCheckForUpdateError);
            this.pnlCheckForUpdateError.Controls.Add(this.pictureBox2);
            this.pnlCheckForUpdateError.Controls.Add(this.label4);
            this.pnlCheckForUpdateError.Location = new System.Drawing.Point(12, 34);
            this.pnlCheckForUpdateError.Name = "pnlCheckForUpdateError";
            this.pnlCheckForUpdateError.Size = new System.Drawing.Size(238, 219);
            this.pnlCheckForUpdateError.TabIndex = 3;
            this.pnlCheckForUpdateError.Visible = false;
            // 
            // lblCheckForUpdateError
            // 
            this.lblCheckForUpdateError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckForUpdateError.Location = new System.Drawing.Point(22, 20);
            this.lblCheckForUpdateError.Name = "lblCheckForUpdateError";
            this.lblCheckForUpdateError.Size = new System.Drawing.Size(216, 199);
            this.lblCheckForUpdateError.TabIndex = 2;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ChainedUpdater.Properties.Resources.StopIndicator;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 15);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(22, 2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Unable to check for update:";
            // 
            // picCheckingForUpdate
            // 
            this.picCheckingForUpdate.Image = global::ChainedUpdater.Properties.Resources.ProgressIndicator;
            this.picCheckingForUpdate.Location = new System.Drawing.Point(12, 12);
            this.picCheckingForUpdate.Name = "picCheckingForUpdate";
            this.picCheckingForUpdate.Size = new System.Drawing.Size(16, 16);
            this.picCheckingForUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picCheckingForUpdate.TabIndex = 1;
            this.picCheckingForUpdate.TabStop = false;
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 294);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlUpdateDetails);
            this.Controls.Add(this.picCheckingForUpdate);
            this.Controls.Add(this.lblCheckingForUpdate);
            this.Controls.Add(this.pnlNoUpdate);
            this.Controls.Add(this.pnlUpdateFound);
            this.Controls.Add(this.pnlCheckForUpdateError);
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update";
            this.pnlNoUpdate.ResumeLayout(false);
            this.pnlNoUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNoUpdate)).EndInit();
            this.pnlUpdateFound.ResumeLayout(false);
            this.pnlUpdateFound.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDownloadingUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.pnlDownloadUpdateError.ResumeLayout(false);
            this.pnlDownloadUpdateError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pnlApplyUpdate.ResumeLayout(false);
            this.pnlApplyUpdate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.pnlUpdateDetails.ResumeLayout(false);
            this.pnlUpdateDetails.PerformLayout();
            this.pnlCheckForUpdateError.ResumeLayout(false);
            this.pnlCheckForUpdateError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckingForUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCheckingForUpdate;
        private System.Windows.Forms.PictureBox picCheckingForUpdate;
        private System.Windows.Forms.PictureBox picNoUpdate;
        private System.Windows.Forms.Label lblNoUpdate;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblLastFoundVersion;
        private System.Windows.Forms.Panel pnlNoUpdate;
        private System.Windows.Forms.Panel pnlUpdateFound;
        private System.Windows.Forms.ProgressBar prgTotal;
        private System.Windows.Forms.ProgressBar prgFile;
        private System.Windows.Forms.PictureBox picDownloadingUpdate;
        private System.Windows.Forms.Label lblDownloadingUpdate;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Panel pnlUpdateDetails;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtUpdateDetails;
        private System.Windows.Forms.Label label2;
        private Kjs.AppLife.Update.Controller.UpdateController updateController;
        private System.Windows.Forms.Panel pnlCheckForUpdateError;
        private System.Windows.Forms.Label lblCheckForUpdateError;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlDownloadUpdateError;
        private System.Windows.Forms.Label lblDownloadUpdateError;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnlApplyUpdate;
        private System.Windows.Forms.PictureBox pictureBox5;
    }
}
