namespace Trading.Update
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateForm));
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.cancelButton = new System.Windows.Forms.Button();
            this.downloadLabel = new System.Windows.Forms.Label();
            this.installLabel = new System.Windows.Forms.Label();
            this.installProgressBar = new System.Windows.Forms.ProgressBar();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.downloadPercentLabel = new System.Windows.Forms.Label();
            this.installPercentLabel = new System.Windows.Forms.Label();
            this.downloadManualButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(104, 38);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(421, 23);
            this.downloadProgressBar.Step = 1;
            this.downloadProgressBar.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(450, 125);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "&Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // downloadLabel
            // 
            this.downloadLabel.AutoSize = true;
            this.downloadLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.downloadLabel.Location = new System.Drawing.Point(101, 22);
            this.downloadLabel.Name = "downloadLabel";
            this.downloadLabel.Size = new System.Drawing.Size(78, 13);
            this.downloadLabel.TabIndex = 2;
            this.downloadLabel.Text = "Downloading...";
            // 
            // installLabel
            // 
            this.installLabel.AutoSize = true;
            this.installLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.installLabel.Location = new System.Drawing.Point(101, 69);
            this.installLabel.Name = "installLabel";
            this.installLabel.Size = new System.Drawing.Size(57, 13);
            this.installLabel.TabIndex = 4;
            this.installLabel.Text = "Installing...";
            // 
            // installProgressBar
            // 
            this.installProgressBar.Location = new System.Drawing.Point(104, 85);
            this.installProgressBar.Name = "installProgressBar";
            this.installProgressBar.Size = new System.Drawing.Size(421, 23);
            this.installProgressBar.Step = 1;
            this.installProgressBar.TabIndex = 3;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = global::Trading.Update.Properties.Resources.installer;
            this.logoPictureBox.Location = new System.Drawing.Point(12, 24);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(83, 84);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoPictureBox.TabIndex = 5;
            this.logoPictureBox.TabStop = false;
            // 
            // downloadPercentLabel
            // 
            this.downloadPercentLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.downloadPercentLabel.Location = new System.Drawing.Point(370, 22);
            this.downloadPercentLabel.Name = "downloadPercentLabel";
            this.downloadPercentLabel.Size = new System.Drawing.Size(158, 13);
            this.downloadPercentLabel.TabIndex = 2;
            this.downloadPercentLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // installPercentLabel
            // 
            this.installPercentLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.installPercentLabel.Location = new System.Drawing.Point(370, 69);
            this.installPercentLabel.Name = "installPercentLabel";
            this.installPercentLabel.Size = new System.Drawing.Size(158, 13);
            this.installPercentLabel.TabIndex = 2;
            this.installPercentLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // downloadManualButton
            // 
            this.downloadManualButton.Location = new System.Drawing.Point(104, 125);
            this.downloadManualButton.Name = "downloadManualButton";
            this.downloadManualButton.Size = new System.Drawing.Size(126, 23);
            this.downloadManualButton.TabIndex = 1;
            this.downloadManualButton.Text = "&Download manual";
            this.downloadManualButton.UseVisualStyleBackColor = true;
            this.downloadManualButton.Visible = false;
            this.downloadManualButton.Click += new System.EventHandler(this.downloadManualButton_Click);
            // 
            // UpdateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 165);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.installLabel);
            this.Controls.Add(this.installProgressBar);
            this.Controls.Add(this.installPercentLabel);
            this.Controls.Add(this.downloadPercentLabel);
            this.Controls.Add(this.downloadLabel);
            this.Controls.Add(this.downloadManualButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.downloadProgressBar);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EvroZa: Spot Client";
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar downloadProgressBar;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label downloadLabel;
        private System.Windows.Forms.Label installLabel;
        private System.Windows.Forms.ProgressBar installProgressBar;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label downloadPercentLabel;
        private System.Windows.Forms.Label installPercentLabel;
        private System.Windows.Forms.Button downloadManualButton;
    }
}
