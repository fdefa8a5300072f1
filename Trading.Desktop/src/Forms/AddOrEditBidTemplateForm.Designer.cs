namespace Trading.Desktop.Forms
{
    partial class AddOrEditBidTemplateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddOrEditBidTemplateForm));
            this.pnlTop = new System.Windows.Forms.Panel();
            this.cntlContractList = new DevExpress.XtraGrid.GridControl();
            this.vwContractList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientTin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.nudPrice = new System.Windows.Forms.NumericUpDown();
            this.nudAmount = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cbxClient = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.tbxContractNo = new System.Windows.Forms.TextBox();
            this.lblContractNo = new System.Windows.Forms.Label();
            this.lblClient = new System.Windows.Forms.Label();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntlContractList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vwContractList)).BeginInit();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTop.Controls.Add(this.cntlContractList);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(670, 300);
            this.pnlTop.TabIndex = 0;
            // 
            // cntlContractList
            // 
            this.cntlContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntlContractList.Location = new System.Drawing.Point(0, 0);
            this.cntlContractList.MainView = this.vwContractList;
            this.cntlContractList.Name = "cntlContractList";
            this.cntlContractList.Size = new System.Drawing.Size(670, 300);
            this.cntlContractList.TabIndex = 10;
            this.cntlContractList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vwContractList});
            // 
            // vwContractList
            // 
            this.vwContractList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber,
            this.colContractNumber,
            this.colClientName,
            this.colClientTin,
            this.colProductName,
            this.colProductMark,
            this.colStartPrice,
            this.colLot,
            this.colEntityId});
            this.vwContractList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.vwContractList.GridControl = this.cntlContractList;
            this.vwContractList.Name = "vwContractList";
            this.vwContractList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwContractList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwContractList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.vwContractList.OptionsBehavior.Editable = false;
            this.vwContractList.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.vwContractList.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.vwContractList.OptionsBehavior.ReadOnly = true;
            this.vwContractList.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.vwContractList_RowCellClick);
            this.vwContractList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.vwContractList_CustomDrawCell);
            this.vwContractList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.vwContractList_FocusedRowChanged);
            // 
            // colNumber
            // 
            this.colNumber.Caption = "№";
            this.colNumber.FieldName = "rowNumber";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 66;
            // 
            // colContractNumber
            // 
            this.colContractNumber.Caption = "Контракт №";
            this.colContractNumber.FieldName = "Number";
            this.colContractNumber.Name = "colContractNumber";
            this.colContractNumber.Visible = true;
            this.colContractNumber.VisibleIndex = 1;
            this.colContractNumber.Width = 66;
            // 
            // colClientName
            // 
            this.colClientName.Caption = "Имя клиента";
            this.colClientName.FieldName = "User.OrganizationName";
            this.colClientName.Name = "colClientName";
            this.colClientName.Visible = true;
            this.colClientName.VisibleIndex = 2;
            this.colClientName.Width = 66;
            // 
            // colClientTin
            // 
            this.colClientTin.Caption = "Клиент ИНН";
            this.colClientTin.FieldName = "User.Tin";
            this.colClientTin.Name = "colClientTin";
            this.colClientTin.Visible = true;
            this.colClientTin.VisibleIndex = 3;
            this.colClientTin.Width = 66;
            // 
            // colProductName
            // 
            this.colProductName.Caption = "Имя продукта";
            this.colProductName.FieldName = "Product.Name";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.ReadOnly = true;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 4;
            this.colProductName.Width = 66;
            // 
            // colProductMark
            // 
            this.colProductMark.Caption = "Марка продукта";
            this.colProductMark.FieldName = "Mark.Name";
            this.colProductMark.Name = "colProductMark";
            this.colProductMark.Visible = true;
            this.colProductMark.VisibleIndex = 5;
            this.colProductMark.Width = 66;
            // 
            // colStartPrice
            // 
            this.colStartPrice.Caption = "Цена";
            this.colStartPrice.DisplayFormat.FormatString = "n2";
            this.colStartPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartPrice.FieldName = "StartPrice";
            this.colStartPrice.GroupFormat.FormatString = "\" \"";
            this.colStartPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartPrice.Name = "colStartPrice";
            this.colStartPrice.Visible = true;
            this.colStartPrice.VisibleIndex = 6;
            this.colStartPrice.Width = 66;
            // 
            // colLot
            // 
            this.colLot.Caption = "Кол-во";
            this.colLot.DisplayFormat.FormatString = "n0";
            this.colLot.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLot.FieldName = "Lot";
            this.colLot.GroupFormat.FormatString = "\" \"";
            this.colLot.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLot.Name = "colLot";
            this.colLot.Visible = true;
            this.colLot.VisibleIndex = 7;
            this.colLot.Width = 92;
            // 
            // colEntityId
            // 
            this.colEntityId.Caption = "EntityId";
            this.colEntityId.FieldName = "EntityId";
            this.colEntityId.Name = "colEntityId";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBottom.Controls.Add(this.nudPrice);
            this.pnlBottom.Controls.Add(this.nudAmount);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.cbxClient);
            this.pnlBottom.Controls.Add(this.lblPrice);
            this.pnlBottom.Controls.Add(this.lblAmount);
            this.pnlBottom.Controls.Add(this.tbxContractNo);
            this.pnlBottom.Controls.Add(this.lblContractNo);
            this.pnlBottom.Controls.Add(this.lblClient);
            this.pnlBottom.Location = new System.Drawing.Point(0, 300);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(670, 235);
            this.pnlBottom.TabIndex = 1;
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.InterceptArrowKeys = false;
            this.nudPrice.Location = new System.Drawing.Point(227, 143);
            this.nudPrice.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.Size = new System.Drawing.Size(421, 21);
            this.nudPrice.TabIndex = 12;
            this.nudPrice.ThousandsSeparator = true;
            // 
            // nudAmount
            // 
            this.nudAmount.InterceptArrowKeys = false;
            this.nudAmount.Location = new System.Drawing.Point(227, 105);
            this.nudAmount.Maximum = new decimal(new int[] {
            -1530494977,
            232830,
            0,
            0});
            this.nudAmount.Name = "nudAmount";
            this.nudAmount.Size = new System.Drawing.Size(421, 21);
            this.nudAmount.TabIndex = 11;
            this.nudAmount.ThousandsSeparator = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOK.Location = new System.Drawing.Point(472, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(573, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cbxClient
            // 
            this.cbxClient.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbxClient.DisplayMember = "Tin";
            this.cbxClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxClient.FormattingEnabled = true;
            this.cbxClient.Location = new System.Drawing.Point(227, 21);
            this.cbxClient.Name = "cbxClient";
            this.cbxClient.Size = new System.Drawing.Size(421, 21);
            this.cbxClient.TabIndex = 8;
            this.cbxClient.ValueMember = "EntityId";
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(49, 145);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(33, 13);
            this.lblPrice.TabIndex = 6;
            this.lblPrice.Text = "Цена";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(49, 107);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(67, 13);
            this.lblAmount.TabIndex = 4;
            this.lblAmount.Text = "Количество";
            // 
            // tbxContractNo
            // 
            this.tbxContractNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbxContractNo.Location = new System.Drawing.Point(227, 63);
            this.tbxContractNo.Name = "tbxContractNo";
            this.tbxContractNo.ReadOnly = true;
            this.tbxContractNo.Size = new System.Drawing.Size(421, 21);
            this.tbxContractNo.TabIndex = 3;
            // 
            // lblContractNo
            // 
            this.lblContractNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblContractNo.AutoSize = true;
            this.lblContractNo.Location = new System.Drawing.Point(49, 66);
            this.lblContractNo.Name = "lblContractNo";
            this.lblContractNo.Size = new System.Drawing.Size(95, 13);
            this.lblContractNo.TabIndex = 2;
            this.lblContractNo.Text = "Номер контракта";
            // 
            // lblClient
            // 
            this.lblClient.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblClient.AutoSize = true;
            this.lblClient.Location = new System.Drawing.Point(49, 24);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(44, 13);
            this.lblClient.TabIndex = 0;
            this.lblClient.Text = "Клиент";
            // 
            // AddOrEditBidTemplateForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(670, 535);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AddOrEditBidTemplateForm.IconOptions.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddOrEditBidTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Новая заявка";
            this.pnlTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cntlContractList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vwContractList)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cbxClient;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox tbxContractNo;
        private System.Windows.Forms.Label lblContractNo;
        private System.Windows.Forms.Label lblClient;
        private DevExpress.XtraGrid.GridControl cntlContractList;
        private DevExpress.XtraGrid.Views.Grid.GridView vwContractList;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colClientName;
        private DevExpress.XtraGrid.Columns.GridColumn colClientTin;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colProductMark;
        private DevExpress.XtraGrid.Columns.GridColumn colStartPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colLot;
        private DevExpress.XtraGrid.Columns.GridColumn colEntityId;
        private System.Windows.Forms.NumericUpDown nudPrice;
        private System.Windows.Forms.NumericUpDown nudAmount;
    }
}
