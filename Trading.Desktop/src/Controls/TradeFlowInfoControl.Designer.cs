namespace Trading.Desktop.Controls
{
    partial class TradeFlowInfoControl
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        ///<summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        ///</summary>
        private void InitializeComponent()
        {
            this.lblSessionTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblSessionName = new DevExpress.XtraEditors.LabelControl();
            this.lblSectionTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblSectionName = new DevExpress.XtraEditors.LabelControl();
            this.lblPutupTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblPutupTime = new DevExpress.XtraEditors.LabelControl();
            this.lblSectionEndTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblSectionEndTime = new DevExpress.XtraEditors.LabelControl();
            this.lblTradeFlowMessage = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSessionTitle
            // 
            this.lblSessionTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSessionTitle.Appearance.Options.UseFont = true;
            this.lblSessionTitle.Location = new System.Drawing.Point(6, 19);
            this.lblSessionTitle.Name = "lblSessionTitle";
            this.lblSessionTitle.Size = new System.Drawing.Size(145, 23);
            this.lblSessionTitle.TabIndex = 0;
            this.lblSessionTitle.Text = "Текущая сессия:";
            // 
            // lblSessionName
            // 
            this.lblSessionName.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSessionName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblSessionName.Appearance.Options.UseFont = true;
            this.lblSessionName.Appearance.Options.UseForeColor = true;
            this.lblSessionName.Location = new System.Drawing.Point(6, 48);
            this.lblSessionName.Name = "lblSessionName";
            this.lblSessionName.Size = new System.Drawing.Size(68, 23);
            this.lblSessionName.TabIndex = 0;
            this.lblSessionName.Text = "сессия1";
            // 
            // lblSectionTitle
            // 
            this.lblSectionTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSectionTitle.Appearance.Options.UseFont = true;
            this.lblSectionTitle.Location = new System.Drawing.Point(204, 19);
            this.lblSectionTitle.Name = "lblSectionTitle";
            this.lblSectionTitle.Size = new System.Drawing.Size(147, 23);
            this.lblSectionTitle.TabIndex = 0;
            this.lblSectionTitle.Text = "Текущая секция:";
            // 
            // lblSectionName
            // 
            this.lblSectionName.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSectionName.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblSectionName.Appearance.Options.UseFont = true;
            this.lblSectionName.Appearance.Options.UseForeColor = true;
            this.lblSectionName.Location = new System.Drawing.Point(204, 48);
            this.lblSectionName.Name = "lblSectionName";
            this.lblSectionName.Size = new System.Drawing.Size(70, 23);
            this.lblSectionName.TabIndex = 0;
            this.lblSectionName.Text = "секция1";
            // 
            // lblPutupTitle
            // 
            this.lblPutupTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPutupTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPutupTitle.Appearance.Options.UseFont = true;
            this.lblPutupTitle.Location = new System.Drawing.Point(466, 19);
            this.lblPutupTitle.Name = "lblPutupTitle";
            this.lblPutupTitle.Size = new System.Drawing.Size(181, 23);
            this.lblPutupTitle.TabIndex = 0;
            this.lblPutupTitle.Text = "Время выставления:";
            // 
            // lblPutupTime
            // 
            this.lblPutupTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPutupTime.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblPutupTime.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblPutupTime.Appearance.Options.UseFont = true;
            this.lblPutupTime.Appearance.Options.UseForeColor = true;
            this.lblPutupTime.Location = new System.Drawing.Point(679, 19);
            this.lblPutupTime.Name = "lblPutupTime";
            this.lblPutupTime.Size = new System.Drawing.Size(74, 23);
            this.lblPutupTime.TabIndex = 0;
            this.lblPutupTime.Text = "00:00:00";
            // 
            // lblSectionEndTitle
            // 
            this.lblSectionEndTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSectionEndTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSectionEndTitle.Appearance.Options.UseFont = true;
            this.lblSectionEndTitle.Location = new System.Drawing.Point(466, 48);
            this.lblSectionEndTitle.Name = "lblSectionEndTitle";
            this.lblSectionEndTitle.Size = new System.Drawing.Size(157, 23);
            this.lblSectionEndTitle.TabIndex = 0;
            this.lblSectionEndTitle.Text = "Закрытие секции:";
            // 
            // lblSectionEndTime
            // 
            this.lblSectionEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSectionEndTime.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSectionEndTime.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblSectionEndTime.Appearance.Options.UseFont = true;
            this.lblSectionEndTime.Appearance.Options.UseForeColor = true;
            this.lblSectionEndTime.Location = new System.Drawing.Point(679, 48);
            this.lblSectionEndTime.Name = "lblSectionEndTime";
            this.lblSectionEndTime.Size = new System.Drawing.Size(74, 23);
            this.lblSectionEndTime.TabIndex = 0;
            this.lblSectionEndTime.Text = "00:00:00";
            // 
            // lblTradeFlowMessage
            // 
            this.lblTradeFlowMessage.Appearance.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblTradeFlowMessage.Appearance.Options.UseFont = true;
            this.lblTradeFlowMessage.Location = new System.Drawing.Point(302, 3);
            this.lblTradeFlowMessage.Name = "lblTradeFlowMessage";
            this.lblTradeFlowMessage.Size = new System.Drawing.Size(158, 33);
            this.lblTradeFlowMessage.TabIndex = 0;
            this.lblTradeFlowMessage.Text = "Нету торгов!";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.lblSectionEndTime);
            this.groupBox1.Controls.Add(this.lblSessionTitle);
            this.groupBox1.Controls.Add(this.lblSessionName);
            this.groupBox1.Controls.Add(this.lblSectionEndTitle);
            this.groupBox1.Controls.Add(this.lblSectionTitle);
            this.groupBox1.Controls.Add(this.lblPutupTime);
            this.groupBox1.Controls.Add(this.lblSectionName);
            this.groupBox1.Controls.Add(this.lblPutupTitle);
            this.groupBox1.Location = new System.Drawing.Point(3, 33);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(770, 89);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // TradeFlowInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTradeFlowMessage);
            this.Controls.Add(this.groupBox1);
            this.Name = "TradeFlowInfoControl";
            this.Size = new System.Drawing.Size(776, 125);
            this.Resize += new System.EventHandler(this.TradeFlowInfoControl_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSessionTitle;
        private DevExpress.XtraEditors.LabelControl lblSessionName;
        private DevExpress.XtraEditors.LabelControl lblSectionTitle;
        private DevExpress.XtraEditors.LabelControl lblSectionName;
        private DevExpress.XtraEditors.LabelControl lblPutupTitle;
        private DevExpress.XtraEditors.LabelControl lblPutupTime;
        private DevExpress.XtraEditors.LabelControl lblSectionEndTitle;
        private DevExpress.XtraEditors.LabelControl lblSectionEndTime;
        private DevExpress.XtraEditors.LabelControl lblTradeFlowMessage;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
