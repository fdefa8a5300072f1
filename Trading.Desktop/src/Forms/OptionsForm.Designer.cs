namespace Trading.Desktop.Forms
{
    partial class OptionsForm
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
            this.lblLanguage = new DevExpress.XtraEditors.LabelControl();
            this.cbxLanguage = new System.Windows.Forms.ComboBox();
            this.chbStartup = new System.Windows.Forms.CheckBox();
            this.chbDefaultProxy = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLanguage
            // 
            this.lblLanguage.Location = new System.Drawing.Point(20, 23);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(100, 13);
            this.lblLanguage.TabIndex = 0;
            this.lblLanguage.Text = "Язык интерфейса";
            // 
            // cbxLanguage
            // 
            this.cbxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLanguage.Location = new System.Drawing.Point(130, 20);
            this.cbxLanguage.Name = "cbxLanguage";
            this.cbxLanguage.Size = new System.Drawing.Size(190, 21);
            this.cbxLanguage.TabIndex = 1;
            // 
            // chbStartup
            // 
            this.chbStartup.AutoSize = true;
            this.chbStartup.Location = new System.Drawing.Point(20, 56);
            this.chbStartup.Name = "chbStartup";
            this.chbStartup.TabIndex = 2;
            this.chbStartup.Text = "Запускать вместе с системой";
            this.chbStartup.UseVisualStyleBackColor = true;
            // 
            // chbDefaultProxy
            // 
            this.chbDefaultProxy.AutoSize = true;
            this.chbDefaultProxy.Location = new System.Drawing.Point(20, 82);
            this.chbDefaultProxy.Name = "chbDefaultProxy";
            this.chbDefaultProxy.TabIndex = 3;
            this.chbDefaultProxy.Text = "Использовать прокси по умолчанию";
            this.chbDefaultProxy.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(164, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "ОК";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(245, 118);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 156);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.cbxLanguage);
            this.Controls.Add(this.chbStartup);
            this.Controls.Add(this.chbDefaultProxy);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblLanguage;
        private System.Windows.Forms.ComboBox cbxLanguage;
        private System.Windows.Forms.CheckBox chbStartup;
        private System.Windows.Forms.CheckBox chbDefaultProxy;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
