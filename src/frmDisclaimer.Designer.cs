namespace KMLCreator
{
	partial class frmDisclaimer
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDisclaimer));
			this.rtbDisclaimer = new System.Windows.Forms.RichTextBox();
			this.butAgree = new System.Windows.Forms.Button();
			this.butDisagree = new System.Windows.Forms.Button();
			System.Windows.Forms.PictureBox pbLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pbLogo
			// 
			pbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			pbLogo.Image = global::KMLCreator.Properties.Resources.BRAVONOLogo_LowRes;
			pbLogo.Location = new System.Drawing.Point(12, 12);
			pbLogo.Name = "pbLogo";
			pbLogo.Size = new System.Drawing.Size(560, 128);
			pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			pbLogo.TabIndex = 3;
			pbLogo.TabStop = false;
			// 
			// rtbDisclaimer
			// 
			this.rtbDisclaimer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.rtbDisclaimer.BackColor = System.Drawing.SystemColors.Window;
			this.rtbDisclaimer.Location = new System.Drawing.Point(12, 146);
			this.rtbDisclaimer.Name = "rtbDisclaimer";
			this.rtbDisclaimer.ReadOnly = true;
			this.rtbDisclaimer.Size = new System.Drawing.Size(560, 255);
			this.rtbDisclaimer.TabIndex = 0;
			this.rtbDisclaimer.Text = "";
			// 
			// butAgree
			// 
			this.butAgree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butAgree.Location = new System.Drawing.Point(266, 407);
			this.butAgree.Name = "butAgree";
			this.butAgree.Size = new System.Drawing.Size(150, 23);
			this.butAgree.TabIndex = 1;
			this.butAgree.Text = "I Agree";
			this.butAgree.UseVisualStyleBackColor = true;
			this.butAgree.Click += new System.EventHandler(this.butAgree_Click);
			// 
			// butDisagree
			// 
			this.butDisagree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.butDisagree.DialogResult = System.Windows.Forms.DialogResult.No;
			this.butDisagree.Location = new System.Drawing.Point(422, 407);
			this.butDisagree.Name = "butDisagree";
			this.butDisagree.Size = new System.Drawing.Size(150, 23);
			this.butDisagree.TabIndex = 2;
			this.butDisagree.Text = "I do not agree";
			this.butDisagree.UseVisualStyleBackColor = true;
			// 
			// frmDisclaimer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.butDisagree;
			this.ClientSize = new System.Drawing.Size(584, 442);
			this.Controls.Add(pbLogo);
			this.Controls.Add(this.butDisagree);
			this.Controls.Add(this.butAgree);
			this.Controls.Add(this.rtbDisclaimer);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(600, 480);
			this.Name = "frmDisclaimer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Licence Agreement";
			((System.ComponentModel.ISupportInitialize)(pbLogo)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.RichTextBox rtbDisclaimer;
		private System.Windows.Forms.Button butAgree;
		private System.Windows.Forms.Button butDisagree;
	}
}
