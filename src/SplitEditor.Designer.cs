namespace KMLCreator
{
    partial class SplitEditor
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
            System.Windows.Forms.Label lblSplitLabel;
            System.Windows.Forms.Label lblColour;
            System.Windows.Forms.Label lblOpacity;
            System.Windows.Forms.Label lblPathColour;
            System.Windows.Forms.Label lblFillColour;
            this.txtSplitLabel = new System.Windows.Forms.TextBox();
            this.butPathColour = new System.Windows.Forms.Button();
            this.nudPathOpacity = new System.Windows.Forms.NumericUpDown();
            this.butFillColour = new System.Windows.Forms.Button();
            this.nudFillOpacity = new System.Windows.Forms.NumericUpDown();
            this.butOK = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.dlgColour = new System.Windows.Forms.ColorDialog();
            lblSplitLabel = new System.Windows.Forms.Label();
            lblColour = new System.Windows.Forms.Label();
            lblOpacity = new System.Windows.Forms.Label();
            lblPathColour = new System.Windows.Forms.Label();
            lblFillColour = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudPathOpacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFillOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSplitLabel
            // 
            lblSplitLabel.Location = new System.Drawing.Point(12, 9);
            lblSplitLabel.Name = "lblSplitLabel";
            lblSplitLabel.Size = new System.Drawing.Size(260, 20);
            lblSplitLabel.TabIndex = 0;
            lblSplitLabel.Text = "Split label:";
            lblSplitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSplitLabel
            // 
            this.txtSplitLabel.Location = new System.Drawing.Point(12, 32);
            this.txtSplitLabel.Name = "txtSplitLabel";
            this.txtSplitLabel.Size = new System.Drawing.Size(260, 20);
            this.txtSplitLabel.TabIndex = 1;
            // 
            // lblColour
            // 
            lblColour.Location = new System.Drawing.Point(98, 60);
            lblColour.Name = "lblColour";
            lblColour.Size = new System.Drawing.Size(90, 20);
            lblColour.TabIndex = 2;
            lblColour.Text = "Colour";
            lblColour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpacity
            // 
            lblOpacity.Location = new System.Drawing.Point(194, 60);
            lblOpacity.Name = "lblOpacity";
            lblOpacity.Size = new System.Drawing.Size(78, 20);
            lblOpacity.TabIndex = 3;
            lblOpacity.Text = "Opacity (%)";
            lblOpacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPathColour
            // 
            lblPathColour.Location = new System.Drawing.Point(12, 83);
            lblPathColour.Name = "lblPathColour";
            lblPathColour.Size = new System.Drawing.Size(80, 23);
            lblPathColour.TabIndex = 4;
            lblPathColour.Text = "Line:";
            lblPathColour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butPathColour
            // 
            this.butPathColour.Location = new System.Drawing.Point(98, 83);
            this.butPathColour.Name = "butPathColour";
            this.butPathColour.Size = new System.Drawing.Size(90, 23);
            this.butPathColour.TabIndex = 5;
            this.butPathColour.Click += new System.EventHandler(this.butColour_Click);
            // 
            // nudPathOpacity
            // 
            this.nudPathOpacity.Location = new System.Drawing.Point(194, 85);
            this.nudPathOpacity.Name = "nudPathOpacity";
            this.nudPathOpacity.Size = new System.Drawing.Size(78, 20);
            this.nudPathOpacity.TabIndex = 6;
            // 
            // lblFillColour
            // 
            lblFillColour.Location = new System.Drawing.Point(12, 112);
            lblFillColour.Name = "lblFillColour";
            lblFillColour.Size = new System.Drawing.Size(80, 23);
            lblFillColour.TabIndex = 7;
            lblFillColour.Text = "Fill:";
            lblFillColour.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butFillColour
            // 
            this.butFillColour.Location = new System.Drawing.Point(98, 112);
            this.butFillColour.Name = "butFillColour";
            this.butFillColour.Size = new System.Drawing.Size(90, 23);
            this.butFillColour.TabIndex = 8;
            this.butFillColour.Click += new System.EventHandler(this.butColour_Click);
            // 
            // nudFillOpacity
            // 
            this.nudFillOpacity.Location = new System.Drawing.Point(194, 114);
            this.nudFillOpacity.Name = "nudFillOpacity";
            this.nudFillOpacity.Size = new System.Drawing.Size(78, 20);
            this.nudFillOpacity.TabIndex = 9;
            // 
            // butOK
            // 
            this.butOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butOK.Location = new System.Drawing.Point(116, 150);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(75, 23);
            this.butOK.TabIndex = 10;
            this.butOK.Text = "OK";
            this.butOK.UseVisualStyleBackColor = true;
            // 
            // butCancel
            // 
            this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butCancel.Location = new System.Drawing.Point(197, 150);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(75, 23);
            this.butCancel.TabIndex = 11;
            this.butCancel.Text = "Cancel";
            this.butCancel.UseVisualStyleBackColor = true;
            // 
            // SplitEditor
            // 
            this.AcceptButton = this.butOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.butCancel;
            this.ClientSize = new System.Drawing.Size(284, 185);
            this.Controls.Add(lblSplitLabel);
            this.Controls.Add(this.txtSplitLabel);
            this.Controls.Add(lblColour);
            this.Controls.Add(lblOpacity);
            this.Controls.Add(lblPathColour);
            this.Controls.Add(this.butPathColour);
            this.Controls.Add(this.nudPathOpacity);
            this.Controls.Add(lblFillColour);
            this.Controls.Add(this.butFillColour);
            this.Controls.Add(this.nudFillOpacity);
            this.Controls.Add(this.butOK);
            this.Controls.Add(this.butCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitEditor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit split";
            ((System.ComponentModel.ISupportInitialize)(this.nudPathOpacity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFillOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSplitLabel;
        private System.Windows.Forms.Button butPathColour;
        private System.Windows.Forms.NumericUpDown nudPathOpacity;
        private System.Windows.Forms.Button butFillColour;
        private System.Windows.Forms.NumericUpDown nudFillOpacity;
        private System.Windows.Forms.Button butOK;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.ColorDialog dlgColour;
    }
}
