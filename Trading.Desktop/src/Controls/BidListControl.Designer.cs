namespace Trading.Desktop.Controls
{
    partial class BidListControl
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
            this.components = new System.ComponentModel.Container();
            this.pnlContractInfo = new DevExpress.XtraEditors.PanelControl();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl();
            this.lblTextContractNumber = new System.Windows.Forms.Label();
            this.lblValuePutUpAmount = new System.Windows.Forms.Label();
            this.lblValueContractNumber = new System.Windows.Forms.Label();
            this.lblTextPutUpAmount = new System.Windows.Forms.Label();
            this.lblTextStartPrice = new System.Windows.Forms.Label();
            this.lblValueStartPrice = new System.Windows.Forms.Label();
            this.btnNewBid = new DevExpress.XtraEditors.SimpleButton();
            this.cntlBidsList = new DevExpress.XtraGrid.GridControl();
            this.vwBidList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPutUpAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIdName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMyBids = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContractInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).BeginInit();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntlBidsList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vwBidList)).BeginInit();
            this.pnlFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContractInfo
            // 
            this.pnlContractInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContractInfo.Appearance.BorderColor = System.Drawing.Color.Black;
            this.pnlContractInfo.Appearance.Options.UseBorderColor = true;
            this.pnlContractInfo.Location = new System.Drawing.Point(-191, -195);
            this.pnlContractInfo.Name = "pnlContractInfo";
            this.pnlContractInfo.Size = new System.Drawing.Size(745, 10);
            this.pnlContractInfo.TabIndex = 7;
            // 
            // pnlTop
            // 
            this.pnlTop.Appearance.BorderColor = System.Drawing.Color.Black;
            this.pnlTop.Appearance.Options.UseBorderColor = true;
            this.pnlTop.Controls.Add(this.lblTextContractNumber);
            this.pnlTop.Controls.Add(this.lblValuePutUpAmount);
            this.pnlTop.Controls.Add(this.lblValueContractNumber);
            this.pnlTop.Controls.Add(this.lblTextPutUpAmount);
            this.pnlTop.Controls.Add(this.lblTextStartPrice);
            this.pnlTop.Controls.Add(this.lblValueStartPrice);
            this.pnlTop.Controls.Add(this.btnNewBid);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(500, 60);
            this.pnlTop.TabIndex = 9;
            // 
            // lblTextContractNumber
            // 
            this.lblTextContractNumber.AutoSize = true;
            this.lblTextContractNumber.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTextContractNumber.Location = new System.Drawing.Point(10, 10);
            this.lblTextContractNumber.Name = "lblTextContractNumber";
            this.lblTextContractNumber.Size = new System.Drawing.Size(86, 13);
            this.lblTextContractNumber.TabIndex = 0;
            this.lblTextContractNumber.Text = "Контракт № :";
            // 
            // lblValuePutUpAmount
            // 
            this.lblValuePutUpAmount.AutoSize = true;
            this.lblValuePutUpAmount.Location = new System.Drawing.Point(268, 10);
            this.lblValuePutUpAmount.Name = "lblValuePutUpAmount";
            this.lblValuePutUpAmount.Size = new System.Drawing.Size(40, 13);
            this.lblValuePutUpAmount.TabIndex = 3;
            this.lblValuePutUpAmount.Text = "20 000";
            // 
            // lblValueContractNumber
            // 
            this.lblValueContractNumber.AutoSize = true;
            this.lblValueContractNumber.Location = new System.Drawing.Point(101, 10);
            this.lblValueContractNumber.Name = "lblValueContractNumber";
            this.lblValueContractNumber.Size = new System.Drawing.Size(37, 13);
            this.lblValueContractNumber.TabIndex = 1;
            this.lblValueContractNumber.Text = "10001";
            // 
            // lblTextPutUpAmount
            // 
            this.lblTextPutUpAmount.AutoSize = true;
            this.lblTextPutUpAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTextPutUpAmount.Location = new System.Drawing.Point(164, 10);
            this.lblTextPutUpAmount.Name = "lblTextPutUpAmount";
            this.lblTextPutUpAmount.Size = new System.Drawing.Size(100, 13);
            this.lblTextPutUpAmount.TabIndex = 2;
            this.lblTextPutUpAmount.Text = "Кол-во выстав :";
            // 
            // lblTextStartPrice
            // 
            this.lblTextStartPrice.AutoSize = true;
            this.lblTextStartPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTextStartPrice.Location = new System.Drawing.Point(326, 10);
            this.lblTextStartPrice.Name = "lblTextStartPrice";
            this.lblTextStartPrice.Size = new System.Drawing.Size(92, 13);
            this.lblTextStartPrice.TabIndex = 0;
            this.lblTextStartPrice.Text = "Старт-я цена :";
            // 
            // lblValueStartPrice
            // 
            this.lblValueStartPrice.AutoSize = true;
            this.lblValueStartPrice.Location = new System.Drawing.Point(423, 10);
            this.lblValueStartPrice.Name = "lblValueStartPrice";
            this.lblValueStartPrice.Size = new System.Drawing.Size(67, 13);
            this.lblValueStartPrice.TabIndex = 2;
            this.lblValueStartPrice.Text = "100 000 000";
            // 
            // btnNewBid
            // 
            this.btnNewBid.Location = new System.Drawing.Point(5, 34);
            this.btnNewBid.Name = "btnNewBid";
            this.btnNewBid.Size = new System.Drawing.Size(143, 23);
            this.btnNewBid.TabIndex = 6;
            this.btnNewBid.Text = "Новая заявка";
            this.btnNewBid.Click += new System.EventHandler(this.btnNewBid_Click);
            // 
            // cntlBidsList
            // 
            this.cntlBidsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntlBidsList.Location = new System.Drawing.Point(0, 0);
            this.cntlBidsList.MainView = this.vwBidList;
            this.cntlBidsList.Name = "cntlBidsList";
            this.cntlBidsList.Size = new System.Drawing.Size(500, 345);
            this.cntlBidsList.TabIndex = 8;
            this.cntlBidsList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vwBidList});
            // 
            // vwBidList
            // 
            this.vwBidList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPutUpAmount,
            this.colStartPrice,
            this.colDateTime,
            this.colUserId,
            this.colIdName,
            this.colMyBids});
            this.vwBidList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.vwBidList.GridControl = this.cntlBidsList;
            this.vwBidList.Name = "vwBidList";
            this.vwBidList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwBidList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwBidList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.vwBidList.OptionsBehavior.Editable = false;
            this.vwBidList.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.vwBidList.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.vwBidList.OptionsBehavior.ReadOnly = true;
            this.vwBidList.OptionsCustomization.AllowGroup = false;
            this.vwBidList.OptionsHint.ShowCellHints = false;
            this.vwBidList.OptionsNavigation.AutoMoveRowFocus = false;
            this.vwBidList.OptionsScrollAnnotations.ShowFocusedRow = DevExpress.Utils.DefaultBoolean.False;
            this.vwBidList.OptionsScrollAnnotations.ShowSelectedRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwBidList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.vwBidList.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.vwBidList.OptionsSelection.UseIndicatorForSelection = false;
            this.vwBidList.OptionsView.ShowGroupPanel = false;
            this.vwBidList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.vwBidList_CustomDrawCell);
            this.vwBidList.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.vwBidList_RowStyle);
            // 
            // colPutUpAmount
            // 
            this.colPutUpAmount.Caption = "Кол-во";
            this.colPutUpAmount.FieldName = "Partially";
            this.colPutUpAmount.Name = "colPutUpAmount";
            this.colPutUpAmount.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colPutUpAmount.OptionsColumn.ReadOnly = true;
            this.colPutUpAmount.Visible = true;
            this.colPutUpAmount.VisibleIndex = 1;
            this.colPutUpAmount.Width = 121;
            // 
            // colStartPrice
            // 
            this.colStartPrice.Caption = "Цена";
            this.colStartPrice.FieldName = "PriceStr";
            this.colStartPrice.Name = "colStartPrice";
            this.colStartPrice.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colStartPrice.OptionsColumn.ReadOnly = true;
            this.colStartPrice.Visible = true;
            this.colStartPrice.VisibleIndex = 2;
            this.colStartPrice.Width = 162;
            // 
            // colDateTime
            // 
            this.colDateTime.Caption = "Время";
            this.colDateTime.DisplayFormat.FormatString = "HH:mm:ss";
            this.colDateTime.FieldName = "ReceiveDate";
            this.colDateTime.Name = "colDateTime";
            this.colDateTime.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colDateTime.OptionsColumn.ReadOnly = true;
            this.colDateTime.Visible = true;
            this.colDateTime.VisibleIndex = 3;
            this.colDateTime.Width = 179;
            // 
            // colUserId
            // 
            this.colUserId.Caption = "UserId";
            this.colUserId.FieldName = "TraderId";
            this.colUserId.Name = "colUserId";
            // 
            // colIdName
            // 
            this.colIdName.Caption = "#";
            this.colIdName.FieldName = "Id";
            this.colIdName.Name = "colIdName";
            // 
            // colMyBids
            // 
            this.colMyBids.Name = "colMyBids";
            this.colMyBids.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colMyBids.Visible = true;
            this.colMyBids.VisibleIndex = 0;
            this.colMyBids.Width = 20;
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.cntlBidsList);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 60);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(500, 345);
            this.pnlFill.TabIndex = 11;
            // 
            // BidListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlContractInfo);
            this.Name = "BidListControl";
            this.Size = new System.Drawing.Size(500, 405);
            ((System.ComponentModel.ISupportInitialize)(this.pnlContractInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlTop)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cntlBidsList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vwBidList)).EndInit();
            this.pnlFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlContractInfo;
        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraGrid.GridControl cntlBidsList;
        private DevExpress.XtraGrid.Views.Grid.GridView vwBidList;
        private DevExpress.XtraGrid.Columns.GridColumn colPutUpAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colStartPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colDateTime;
        private System.Windows.Forms.Panel pnlFill;
        private System.Windows.Forms.Label lblValueStartPrice;
        private System.Windows.Forms.Label lblTextStartPrice;
        private System.Windows.Forms.Label lblValuePutUpAmount;
        private System.Windows.Forms.Label lblTextPutUpAmount;
        private System.Windows.Forms.Label lblValueContractNumber;
        private System.Windows.Forms.Label lblTextContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colUserId;
        private DevExpress.XtraGrid.Columns.GridColumn colIdName;
        private DevExpress.XtraGrid.Columns.GridColumn colMyBids;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraEditors.SimpleButton btnNewBid;
    }
}
