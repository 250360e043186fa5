namespace KMLCreator
{
	partial class frmAbout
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
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblCopyright = new System.Windows.Forms.Label();
			this.lblDisclaimer = new System.Windows.Forms.Label();
			this.butOK = new System.Windows.Forms.Button();
			System.Windows.Forms.PictureBox pbLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pbLogo
			// 
			pbLogo.Image = global::KMLCreator.Properties.Resources.BRAVONOLogo_LowRes;
			pbLogo.Location = new System.Drawing.Point(12, 12);
			pbLogo.Name = "pbLogo";
			pbLogo.Size = new System.Drawing.Size(360, 82);
			pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pbLogo.TabIndex = 4;
			pbLogo.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 100);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 20);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "[Runtime Loaded]";
			// 
			// lblCopyright
			// 
			this.lblCopyright.Location = new System.Drawing.Point(12, 122);
			this.lblCopyright.Name = "lblCopyright";
			this.lblCopyright.Size = new System.Drawing.Size(360, 18);
			this.lblCopyright.TabIndex = 1;
			this.lblCopyright.Text = "[Runtime Loaded]";
			// 
			// lblDisclaimer
			// 
			this.lblDisclaimer.Location = new System.Drawing.Point(12, 146);
			this.lblDisclaimer.Name = "lblDisclaimer";
			this.lblDisclaimer.Size = new System.Drawing.Size(360, 70);
			this.lblDisclaimer.TabIndex = 2;
			this.lblDisclaimer.Text = "[Runtime Loaded]";
			// 
			// butOK
			// 
			this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOK.Location = new System.Drawing.Point(297, 222);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(75, 23);
			this.butOK.TabIndex = 3;
			this.butOK.Text = "OK";
			this.butOK.UseVisualStyleBackColor = true;
			// 
			// frmAbout
			// 
			this.AcceptButton = this.butOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butOK;
			this.ClientSize = new System.Drawing.Size(384, 257);
			this.Controls.Add(pbLogo);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblCopyright);
			this.Controls.Add(this.lblDisclaimer);
			this.Controls.Add(this.butOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			((System.ComponentModel.ISupportInitialize)(pbLogo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblCopyright;
		private System.Windows.Forms.Label lblDisclaimer;
		private System.Windows.Forms.Button butOK;
	}
}
