namespace Trading.Desktop.Controls
{
    partial class ContractControl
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractControl));
            this.cntlContractList = new DevExpress.XtraGrid.GridControl();
            this.ctxMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newBidToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bidListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.quotationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vwContractList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colContractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colClientTin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProductMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSellPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSellLot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntityId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.cntlContractList)).BeginInit();
            this.ctxMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vwContractList)).BeginInit();
            this.SuspendLayout();
            // 
            // cntlContractList
            // 
            this.cntlContractList.ContextMenuStrip = this.ctxMenu;
            this.cntlContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.cntlContractList.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.cntlContractList.Location = new System.Drawing.Point(0, 0);
            this.cntlContractList.MainView = this.vwContractList;
            this.cntlContractList.Name = "cntlContractList";
            this.cntlContractList.Size = new System.Drawing.Size(604, 338);
            this.cntlContractList.TabIndex = 9;
            this.cntlContractList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vwContractList});
            this.cntlContractList.DoubleClick += new System.EventHandler(this.cntlContractList_DoubleClick);
            // 
            // ctxMenu
            // 
            this.ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newBidToolStripMenuItem,
            this.bidListToolStripMenuItem,
            this.toolStripSeparator1,
            this.quotationsToolStripMenuItem});
            this.ctxMenu.Name = "contextMenuStrip1";
            this.ctxMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctxMenu.ShowImageMargin = false;
            this.ctxMenu.Size = new System.Drawing.Size(127, 76);
            this.ctxMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctxMenu1_Opening);
            // 
            // newBidToolStripMenuItem
            // 
            this.newBidToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.newBidToolStripMenuItem.Name = "newBidToolStripMenuItem";
            this.newBidToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.newBidToolStripMenuItem.Text = "Новая заявка";
            this.newBidToolStripMenuItem.Visible = false;
            this.newBidToolStripMenuItem.Click += new System.EventHandler(this.newBidToolStripMenuItem_Click);
            // 
            // bidListToolStripMenuItem
            // 
            this.bidListToolStripMenuItem.Name = "bidListToolStripMenuItem";
            this.bidListToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.bidListToolStripMenuItem.Text = "Стакан заявок";
            this.bidListToolStripMenuItem.Click += new System.EventHandler(this.myBidsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(123, 6);
            // 
            // quotationsToolStripMenuItem
            // 
            this.quotationsToolStripMenuItem.Name = "quotationsToolStripMenuItem";
            this.quotationsToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.quotationsToolStripMenuItem.Text = "Котировка";
            this.quotationsToolStripMenuItem.Click += new System.EventHandler(this.quotationsToolStripMenuItem_Click);
            // 
            // vwContractList
            // 
            this.vwContractList.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.vwContractList.Appearance.FocusedRow.Options.UseFont = true;
            this.vwContractList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInfo,
            this.colNumber,
            this.colContractNumber,
            this.colClientName,
            this.colClientTin,
            this.colProductName,
            this.colProductMark,
            this.colStartPrice,
            this.colLot,
            this.colSellPrice,
            this.colSellLot,
            this.colEntityId});
            this.vwContractList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFullFocus;
            this.vwContractList.GridControl = this.cntlContractList;
            this.vwContractList.Name = "vwContractList";
            this.vwContractList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwContractList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.vwContractList.OptionsBehavior.AutoSelectAllInEditor = false;
            this.vwContractList.OptionsBehavior.Editable = false;
            this.vwContractList.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.vwContractList.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.vwContractList.OptionsBehavior.ReadOnly = true;
            this.vwContractList.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colProductName, DevExpress.Data.ColumnSortOrder.Descending)});
            this.vwContractList.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.vwContractList_CustomDrawCell);
            this.vwContractList.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.vwContractList_RowStyle);
            // 
            // colInfo
            // 
            this.colInfo.AppearanceCell.Options.UseImage = true;
            this.colInfo.Caption = " ";
            this.colInfo.FieldName = "rowInfo";
            this.colInfo.Name = "colInfo";
            this.colInfo.Visible = true;
            this.colInfo.VisibleIndex = 0;
            this.colInfo.Width = 20;
            // 
            // colNumber
            // 
            this.colNumber.Caption = "№";
            this.colNumber.FieldName = "rowNumber";
            this.colNumber.Name = "colNumber";
            this.colNumber.OptionsColumn.ReadOnly = true;
            this.colNumber.Visible = true;
            this.colNumber.VisibleIndex = 1;
            this.colNumber.Width = 33;
            // 
            // colContractNumber
            // 
            this.colContractNumber.Caption = "Конт. №";
            this.colContractNumber.FieldName = "Number";
            this.colContractNumber.Name = "colContractNumber";
            this.colContractNumber.Visible = true;
            this.colContractNumber.VisibleIndex = 2;
            this.colContractNumber.Width = 52;
            // 
            // colClientName
            // 
            this.colClientName.Caption = "Клиент";
            this.colClientName.FieldName = "User.OrganizationName";
            this.colClientName.Name = "colClientName";
            this.colClientName.Visible = true;
            this.colClientName.VisibleIndex = 3;
            this.colClientName.Width = 50;
            // 
            // colClientTin
            // 
            this.colClientTin.Caption = "Клиент ИНН";
            this.colClientTin.FieldName = "User.Tin";
            this.colClientTin.Name = "colClientTin";
            this.colClientTin.Visible = true;
            this.colClientTin.VisibleIndex = 4;
            this.colClientTin.Width = 50;
            // 
            // colProductName
            // 
            this.colProductName.Caption = "Продукт";
            this.colProductName.FieldName = "Product.Name";
            this.colProductName.Name = "colProductName";
            this.colProductName.OptionsColumn.ReadOnly = true;
            this.colProductName.Visible = true;
            this.colProductName.VisibleIndex = 5;
            this.colProductName.Width = 57;
            // 
            // colProductMark
            // 
            this.colProductMark.Caption = "Марка продукта";
            this.colProductMark.FieldName = "Mark.Name";
            this.colProductMark.Name = "colProductMark";
            this.colProductMark.Visible = true;
            this.colProductMark.VisibleIndex = 6;
            this.colProductMark.Width = 69;
            // 
            // colStartPrice
            // 
            this.colStartPrice.Caption = "Цена по конт.";
            this.colStartPrice.DisplayFormat.FormatString = "n2";
            this.colStartPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartPrice.FieldName = "StartPrice";
            this.colStartPrice.GroupFormat.FormatString = "\" \"";
            this.colStartPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colStartPrice.Name = "colStartPrice";
            this.colStartPrice.Visible = true;
            this.colStartPrice.VisibleIndex = 7;
            this.colStartPrice.Width = 69;
            // 
            // colLot
            // 
            this.colLot.Caption = "Один лот";
            this.colLot.DisplayFormat.FormatString = "n0";
            this.colLot.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLot.FieldName = "LotWithUnit";
            this.colLot.GroupFormat.FormatString = "\" \"";
            this.colLot.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colLot.Name = "colLot";
            this.colLot.Visible = true;
            this.colLot.VisibleIndex = 8;
            this.colLot.Width = 67;
            // 
            // colSellPrice
            // 
            this.colSellPrice.AppearanceCell.Options.UseTextOptions = true;
            this.colSellPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSellPrice.Caption = "Цена выс.";
            this.colSellPrice.DisplayFormat.FormatString = "n2";
            this.colSellPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSellPrice.GroupFormat.FormatString = "\" \"";
            this.colSellPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSellPrice.Name = "colSellPrice";
            this.colSellPrice.Visible = true;
            this.colSellPrice.VisibleIndex = 10;
            this.colSellPrice.Width = 54;
            // 
            // colSellLot
            // 
            this.colSellLot.AppearanceCell.Options.UseTextOptions = true;
            this.colSellLot.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSellLot.Caption = "Кол выс.";
            this.colSellLot.DisplayFormat.FormatString = "n0";
            this.colSellLot.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSellLot.GroupFormat.FormatString = "\" \"";
            this.colSellLot.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSellLot.Name = "colSellLot";
            this.colSellLot.Visible = true;
            this.colSellLot.VisibleIndex = 9;
            this.colSellLot.Width = 58;
            // 
            // colEntityId
            // 
            this.colEntityId.Caption = "EntityId";
            this.colEntityId.FieldName = "EntityId";
            this.colEntityId.Name = "colEntityId";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Действие";
            this.gridColumn10.FieldName = "Id";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Width = 50;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseImage = true;
            this.gridColumn1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("gridColumn1.ImageOptions.Image")));
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 8;
            // 
            // ContractControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cntlContractList);
            this.Name = "ContractControl";
            this.Size = new System.Drawing.Size(604, 338);
            ((System.ComponentModel.ISupportInitialize)(this.cntlContractList)).EndInit();
            this.ctxMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vwContractList)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl cntlContractList;
        private DevExpress.XtraGrid.Views.Grid.GridView vwContractList;
        private DevExpress.XtraGrid.Columns.GridColumn colNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colProductName;
        private DevExpress.XtraGrid.Columns.GridColumn colLot;
        private DevExpress.XtraGrid.Columns.GridColumn colStartPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colContractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colClientName;
        private DevExpress.XtraGrid.Columns.GridColumn colClientTin;
        private DevExpress.XtraGrid.Columns.GridColumn colProductMark;
        private DevExpress.XtraGrid.Columns.GridColumn colEntityId;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem newBidToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem quotationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bidListToolStripMenuItem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colInfo;
        private DevExpress.XtraGrid.Columns.GridColumn colSellPrice;
        private DevExpress.XtraGrid.Columns.GridColumn colSellLot;
    }
}
