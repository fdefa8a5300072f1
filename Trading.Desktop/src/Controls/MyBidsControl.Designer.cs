namespace Trading.Desktop.Controls
{
    partial class MyBidsControl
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
            this.cntlMyBids = new DevExpress.XtraGrid.GridControl();
            this.vwMyBids = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDirection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTime = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cntlMyBids)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vwMyBids)).BeginInit();
            this.SuspendLayout();
            // 
            // cntlMyBids
            // 
            this.cntlMyBids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cntlMyBids.Location = new System.Drawing.Point(0, 0);
            this.cntlMyBids.MainView = this.vwMyBids;
            this.cntlMyBids.Name = "cntlMyBids";
            this.cntlMyBids.Size = new System.Drawing.Size(600, 338);
            this.cntlMyBids.TabIndex = 0;
            this.cntlMyBids.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vwMyBids});
            // 
            // vwMyBids
            // 
            this.vwMyBids.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.vwMyBids.Appearance.FocusedRow.Options.UseFont = true;
            this.vwMyBids.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colNumber,
            this.colContractNumber,
            this.colDirection,
            this.colClientName,
            this.colProductName,
            this.colAmount,
            this.colPrice,
            this.colStatus,
            this.colTime});
            this.vwMyBids.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.vwMyBids.GridControl = this.cntlMyBids;
            this.vwMyBids.Name = "vwMyBids";
            this.vwMyBids.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwMyBids.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwMyBids.OptionsBehavior.Editable = false;
            this.vwMyBids.OptionsBehavior.ReadOnly = true;
            this.vwMyBids.OptionsView.ShowGroupPanel = false;
            this.vwMyBids.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.vwMyBids_CustomDrawCell);
            // 
            // colNumber
            // 
            this.colNumber.Caption = "№";
            this.colNumber.FieldName = "rowNumber";
            this.colNumber.Name = "colNumber";
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 0;
            this.colNumber.Width = 30;
            // 
            // colContractNumber
            // 
            this.colContractNumber.Caption = "Конт. №";
            this.colContractNumber.FieldName = "ContractNumber";
            this.colContractNumber.Name = "colContractNumber";
            this.colContractNumber.Visible = true;
            this.colContractNumber.VisibleIndex = 1;
            this.colContractNumber.Width = 60;
            // 
            // colDirection
            // 
            this.colDirection.Caption = "Тип";
            this.colDirection.FieldName = "Direction";
            this.colDirection.Name = "colDirection";
            this.colDirection.Visible = true;
            this.colDirection.VisibleIndex = 2;
            this.colDirection.Width = 70;
            // 
            // colClientName
            // 
            this.colClientName.Caption = "Клиент";
            this.colClientName.FieldName = "ClientName";
            this.colClientName.Name = "colClientName";
            this.colClientName.Visible = true;
            this.colClientName.VisibleIndex = 3;
            this.colClientName.Width = 100;
            // 
            // colProductName
            // 
            this.colProductName.Caption = "Продукт";
            this.colProductName.FieldName = "ProductName";
            this.colProductName.Name = "colProductName";
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 4;
            this.colProductName.Width = 90;
            // 
            // colAmount
            // 
            this.colAmount.Caption = "Кол-во";
            this.colAmount.DisplayFormat.FormatString = "n0";
            this.colAmount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAmount.FieldName = "Amount";
            this.colAmount.Name = "colAmount";
            this.colAmount.Visible = true;
            this.colAmount.VisibleIndex = 5;
            this.colAmount.Width = 60;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "Цена";
            this.colPrice.DisplayFormat.FormatString = "n2";
            this.colPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colPrice.FieldName = "Price";
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 6;
            this.colPrice.Width = 70;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Статус";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 7;
            this.colStatus.Width = 65;
            // 
            // colTime
            // 
            this.colTime.Caption = "Время";
            this.colTime.DisplayFormat.FormatString = "HH:mm:ss";
            this.colTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colTime.FieldName = "ReceiveDate";
            this.colTime.Name = "colTime";
            this.colTime.Visible = true;
            this.colTime.VisibleIndex = 8;
            this.colTime.Width = 65;
            // 
            // MyBidsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cntlMyBids);
            this.Name = "MyBidsControl";
            this.Size = new System.Drawing.Size(600, 338);
            ((System.ComponentModel.ISupportInitialize)(this.cntlMyBids)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vwMyBids)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl cntlMyBids;
        private DevExpress.XtraGrid.Views.Grid.GridView vwMyBids;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colDirection;
        private DevExpress.XtraGrid.Columns.GridColumn colClientName;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colAmount;
        private DevExpress.XtraGrid.Columns.GridColumn colPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colTime;
    }
}
