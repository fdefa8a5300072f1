namespace Trading.Desktop.Controls
{
    partial class SellBidControl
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
            this.lblContractNo = new System.Windows.Forms.Label();
            this.cbxContract = new System.Windows.Forms.ComboBox();
            this.lblClient = new System.Windows.Forms.Label();
            this.lblClientValue = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblProductValue = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblContractNo
            // 
            this.lblContractNo.AutoSize = true;
            this.lblContractNo.Location = new System.Drawing.Point(16, 19);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Text = "№ Контракта";
            // 
            // cbxContract
            // 
            this.cbxContract.DisplayMember = "Number";
            this.cbxContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxContract.Location = new System.Drawing.Point(110, 16);
            this.cbxContract.Name = "cbxContract";
            this.cbxContract.Size = new System.Drawing.Size(270, 21);
            this.cbxContract.TabIndex = 0;
            this.cbxContract.SelectedIndexChanged += new System.EventHandler(this.cbxContract_SelectedIndexChanged);
            // 
            // lblClient
            // 
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(16, 49);
            this.lblClient.Name = "lblClient";
            this.lblClient.Text = "Клиент";
            // 
            // lblClientValue
            // 
            this.lblClientValue.AutoEllipsis = true;
            this.lblClientValue.Location = new System.Drawing.Point(110, 49);
            this.lblClientValue.Name = "lblClientValue";
            this.lblClientValue.Size = new System.Drawing.Size(270, 13);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(16, 74);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Text = "Продукт";
            // 
            // lblProductValue
            // 
            this.lblProductValue.AutoEllipsis = true;
            this.lblProductValue.Location = new System.Drawing.Point(110, 74);
            this.lblProductValue.Name = "lblProductValue";
            this.lblProductValue.Size = new System.Drawing.Size(270, 13);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(16, 104);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Кол-во";
            // 
            // nudAmount
            // 
            this.nudAmount.Location = new System.Drawing.Point(110, 101);
            this.nudAmount.Maximum = new decimal(new int[] { -1530494977, 232830, 0, 0 });
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(150, 21);
            this.nudAmount.TabIndex = 1;
            this.nudAmount.ThousandsSeparator = true;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(16, 134);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Text = "Цена";
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Location = new System.Drawing.Point(110, 131);
            this.nudPrice.Maximum = new decimal(new int[] { -1530494977, 232830, 0, 0 });
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(150, 21);
            this.nudPrice.TabIndex = 2;
            this.nudPrice.ThousandsSeparator = true;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(224, 172);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(75, 23);
            this.btnSend.TabIndex = 3;
            this.btnSend.Text = "Отправить";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(305, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SellBidControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblContractNo);
            this.Controls.Add(this.cbxContract);
            this.Controls.Add(this.lblClient);
            this.Controls.Add(this.lblClientValue);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblProductValue);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.nudAmount);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.nudPrice);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Name = "SellBidControl";
            this.Size = new System.Drawing.Size(396, 210);
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblContractNo;
        private System.Windows.Forms.ComboBox cbxContract;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblClientValue;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblProductValue;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.NumericUpDown nudAmount;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown nudPrice;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnCancel;
    }
}
