namespace Trading.Desktop.Forms
{
    partial class DealsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DealsForm));
            this.gridControlDeals = new DevExpress.XtraGrid.GridControl();
            this.gridViewDeals = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dealDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.direction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dealCost = new DevExpress.XtraGrid.Columns.GridColumn();
            this.counterPart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.state = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDeals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDeals)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlDeals
            // 
            this.gridControlDeals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlDeals.Location = new System.Drawing.Point(0, 0);
            this.gridControlDeals.MainView = this.gridViewDeals;
            this.gridControlDeals.Name = "gridControlDeals";
            this.gridControlDeals.Size = new System.Drawing.Size(957, 425);
            this.gridControlDeals.TabIndex = 0;
            this.gridControlDeals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDeals});
            // 
            // gridViewDeals
            // 
            this.gridViewDeals.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rowNumber,
            this.dealDate,
            this.contractNumber,
            this.direction,
            this.amount,
            this.price,
            this.dealCost,
            this.counterPart,
            this.status,
            this.state});
            this.gridViewDeals.GridControl = this.gridControlDeals;
            this.gridViewDeals.Name = "gridViewDeals";
            this.gridViewDeals.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewDeals.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridViewDeals.OptionsBehavior.Editable = false;
            this.gridViewDeals.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewDeals_CustomDrawCell);
            // 
            // rowNumber
            // 
            this.rowNumber.Caption = "#";
            this.rowNumber.FieldName = "rowNumber";
            this.rowNumber.Name = "rowNumber";
            this.rowNumber.Visible = true;
            this.rowNumber.VisibleIndex = 0;
            this.rowNumber.Width = 35;
            // 
            // dealDate
            // 
            this.dealDate.Caption = "Дата";
            this.dealDate.DisplayFormat.FormatString = "dd.MM.yyyy HH:mm:ss";
            this.dealDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dealDate.FieldName = "DealDate";
            this.dealDate.Name = "dealDate";
            this.dealDate.Visible = true;
            this.dealDate.VisibleIndex = 1;
            this.dealDate.Width = 120;
            // 
            // contractNumber
            // 
            this.contractNumber.Caption = "Контракт №";
            this.contractNumber.FieldName = "ContractNumber";
            this.contractNumber.Name = "contractNumber";
            this.contractNumber.Visible = true;
            this.contractNumber.VisibleIndex = 2;
            this.contractNumber.Width = 86;
            // 
            // direction
            // 
            this.direction.Caption = "Направление";
            this.direction.FieldName = "Direction";
            this.direction.Name = "direction";
            this.direction.Visible = true;
            this.direction.VisibleIndex = 3;
            this.direction.Width = 71;
            // 
            // amount
            // 
            this.amount.Caption = "Количество";
            this.amount.DisplayFormat.FormatString = "n0";
            this.amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amount.FieldName = "Amount";
            this.amount.GroupFormat.FormatString = "\" \"";
            this.amount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amount.Name = "amount";
            this.amount.Visible = true;
            this.amount.VisibleIndex = 4;
            this.amount.Width = 88;
            // 
            // price
            // 
            this.price.Caption = "Цена";
            this.price.DisplayFormat.FormatString = "n2";
            this.price.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.price.FieldName = "Price";
            this.price.GroupFormat.FormatString = "\" \"";
            this.price.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.price.Name = "price";
            this.price.Visible = true;
            this.price.VisibleIndex = 5;
            this.price.Width = 88;
            // 
            // dealCost
            // 
            this.dealCost.Caption = "Стоимость";
            this.dealCost.DisplayFormat.FormatString = "n2";
            this.dealCost.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dealCost.FieldName = "DealCost";
            this.dealCost.GroupFormat.FormatString = "\" \"";
            this.dealCost.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.dealCost.Name = "dealCost";
            this.dealCost.Visible = true;
            this.dealCost.VisibleIndex = 6;
            this.dealCost.Width = 100;
            // 
            // counterPart
            // 
            this.counterPart.Caption = "Контрагент";
            this.counterPart.FieldName = "CounterPart";
            this.counterPart.Name = "counterPart";
            this.counterPart.Visible = true;
            this.counterPart.VisibleIndex = 7;
            this.counterPart.Width = 84;
            // 
            // status
            // 
            this.status.Caption = "Статус";
            this.status.FieldName = "Status";
            this.status.Name = "status";
            this.status.Visible = true;
            this.status.VisibleIndex = 8;
            this.status.Width = 105;
            // 
            // state
            // 
            this.state.Caption = "Состояние";
            this.state.FieldName = "State";
            this.state.Name = "state";
            this.state.Visible = true;
            this.state.VisibleIndex = 9;
            this.state.Width = 80;
            // 
            // DealsForm
            // 
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 425);
            this.Controls.Add(this.gridControlDeals);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("DealsForm.IconOptions.Icon")));
            this.Name = "DealsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Сделки";
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDeals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDeals)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gridControlDeals;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDeals;
        private DevExpress.XtraGrid.Columns.GridColumn rowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn dealDate;
        private DevExpress.XtraGrid.Columns.GridColumn contractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn direction;
        private DevExpress.XtraGrid.Columns.GridColumn amount;
        private DevExpress.XtraGrid.Columns.GridColumn price;
        private DevExpress.XtraGrid.Columns.GridColumn dealCost;
        private DevExpress.XtraGrid.Columns.GridColumn counterPart;
        private DevExpress.XtraGrid.Columns.GridColumn status;
        private DevExpress.XtraGrid.Columns.GridColumn state;
    }
}
