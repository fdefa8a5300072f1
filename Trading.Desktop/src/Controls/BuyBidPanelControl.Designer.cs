namespace Trading.Desktop.Controls
{
    partial class BuyBidPanelControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblClient = new System.Windows.Forms.Label();
            this.cbxClient = new System.Windows.Forms.ComboBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(6, 8);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Клиент";
            // 
            // cbxClient
            // 
            this.cbxClient.DisplayMember = "OrganizationName";
            this.cbxClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxClient.Location = new System.Drawing.Point(54, 4);
            this.cbxClient.Name = "cbxClient";
            this.cbxClient.Size = new System.Drawing.Size(148, 21);
            this.cbxClient.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(208, 8);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Кол-во";
            // 
            // nudAmount
            // 
            this.nudAmount.Location = new System.Drawing.Point(256, 4);
            this.nudAmount.Maximum = new decimal(new int[] { -1530494977, 232830, 0, 0 });
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(80, 21);
            this.nudAmount.TabIndex = 1;
            this.nudAmount.ThousandsSeparator = true;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(342, 8);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Цена";
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Location = new System.Drawing.Point(382, 4);
            this.nudPrice.Maximum = new decimal(new int[] { -1530494977, 232830, 0, 0 });
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(90, 21);
            this.nudPrice.TabIndex = 2;
            this.nudPrice.ThousandsSeparator = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(484, 3);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(24, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "X";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // BuyBidPanelControl
            // 
            // Not scaled by font: the row keeps its width inside the buy panel.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.cbxClient);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.nudAmount);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.nudPrice);
            this.Controls.Add(this.btnDelete);
            this.Name = "BuyBidPanelControl";
            this.Size = new System.Drawing.Size(518, 30);
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.ComboBox cbxClient;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.NumericUpDown nudAmount;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown nudPrice;
        private System.Windows.Forms.Button btnDelete;
    }
}
