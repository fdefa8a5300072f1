namespace Trading.Desktop.Controls
{
    partial class QuotationControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.lblContractNumber = new DevExpress.XtraEditors.LabelControl();
            this.lblValuePutUpAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblValueContract = new DevExpress.XtraEditors.LabelControl();
            this.lblStartPrice = new DevExpress.XtraEditors.LabelControl();
            this.lblPutUpAmount = new DevExpress.XtraEditors.LabelControl();
            this.lblValueStartPrice = new DevExpress.XtraEditors.LabelControl();
            this.btnNewBid = new DevExpress.XtraEditors.SimpleButton();
            this.ctrlQuotation = new DevExpress.XtraGrid.GridControl();
            this.grdQuotation = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColLot = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColBidPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdColBidCount = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlQuotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuotation)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.panelControl3);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(500, 60);
            this.panelControl1.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lblContractNumber);
            this.panelControl3.Controls.Add(this.lblValuePutUpAmount);
            this.panelControl3.Controls.Add(this.lblValueContract);
            this.panelControl3.Controls.Add(this.lblStartPrice);
            this.panelControl3.Controls.Add(this.lblPutUpAmount);
            this.panelControl3.Controls.Add(this.lblValueStartPrice);
            this.panelControl3.Controls.Add(this.btnNewBid);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl3.Location = new System.Drawing.Point(2, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(496, 56);
            this.panelControl3.TabIndex = 6;
            // 
            // lblContractNumber
            // 
            this.lblContractNumber.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblContractNumber.Appearance.Options.UseFont = true;
            this.lblContractNumber.Location = new System.Drawing.Point(10, 10);
            this.lblContractNumber.Name = "lblContractNumber";
            this.lblContractNumber.Size = new System.Drawing.Size(79, 13);
            this.lblContractNumber.TabIndex = 0;
            this.lblContractNumber.Text = "Контракт № :";
            // 
            // lblValuePutUpAmount
            // 
            this.lblValuePutUpAmount.Location = new System.Drawing.Point(263, 10);
            this.lblValuePutUpAmount.Name = "lblValuePutUpAmount";
            this.lblValuePutUpAmount.Size = new System.Drawing.Size(18, 13);
            this.lblValuePutUpAmount.TabIndex = 2;
            this.lblValuePutUpAmount.Text = "200";
            // 
            // lblValueContract
            // 
            this.lblValueContract.Location = new System.Drawing.Point(97, 10);
            this.lblValueContract.Name = "lblValueContract";
            this.lblValueContract.Size = new System.Drawing.Size(24, 13);
            this.lblValueContract.TabIndex = 1;
            this.lblValueContract.Text = "8564";
            // 
            // lblStartPrice
            // 
            this.lblStartPrice.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblStartPrice.Appearance.Options.UseFont = true;
            this.lblStartPrice.Location = new System.Drawing.Point(332, 10);
            this.lblStartPrice.Name = "lblStartPrice";
            this.lblStartPrice.Size = new System.Drawing.Size(85, 13);
            this.lblStartPrice.TabIndex = 2;
            this.lblStartPrice.Text = "Старт-я цена: ";
            // 
            // lblPutUpAmount
            // 
            this.lblPutUpAmount.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPutUpAmount.Appearance.Options.UseFont = true;
            this.lblPutUpAmount.Location = new System.Drawing.Point(164, 10);
            this.lblPutUpAmount.Name = "lblPutUpAmount";
            this.lblPutUpAmount.Size = new System.Drawing.Size(93, 13);
            this.lblPutUpAmount.TabIndex = 1;
            this.lblPutUpAmount.Text = "Кол-во выстав: ";
            // 
            // lblValueStartPrice
            // 
            this.lblValueStartPrice.Location = new System.Drawing.Point(423, 10);
            this.lblValueStartPrice.Name = "lblValueStartPrice";
            this.lblValueStartPrice.Size = new System.Drawing.Size(39, 13);
            this.lblValueStartPrice.TabIndex = 3;
            this.lblValueStartPrice.Text = "220 000";
            // 
            // btnNewBid
            // 
            this.btnNewBid.Location = new System.Drawing.Point(6, 31);
            this.btnNewBid.Name = "btnNewBid";
            this.btnNewBid.Size = new System.Drawing.Size(143, 23);
            this.btnNewBid.TabIndex = 7;
            this.btnNewBid.Text = "Новая заявка";
            this.btnNewBid.Click += new System.EventHandler(this.btnNewBid_Click);
            // 
            // ctrlQuotation
            // 
            this.ctrlQuotation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlQuotation.Location = new System.Drawing.Point(0, 60);
            this.ctrlQuotation.MainView = this.grdQuotation;
            this.ctrlQuotation.Name = "ctrlQuotation";
            this.ctrlQuotation.Size = new System.Drawing.Size(500, 354);
            this.ctrlQuotation.TabIndex = 1;
            this.ctrlQuotation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdQuotation});
            // 
            // grdQuotation
            // 
            this.grdQuotation.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdColLot,
            this.grdColBidPrice,
            this.grdColBidCount});
            this.grdQuotation.GridControl = this.ctrlQuotation;
            this.grdQuotation.Name = "grdQuotation";
            this.grdQuotation.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdQuotation.OptionsBehavior.Editable = false;
            this.grdQuotation.OptionsCustomization.AllowColumnMoving = false;
            this.grdQuotation.OptionsCustomization.AllowColumnResizing = false;
            this.grdQuotation.OptionsDetail.AllowZoomDetail = false;
            this.grdQuotation.OptionsDetail.EnableMasterViewMode = false;
            this.grdQuotation.OptionsDetail.ShowDetailTabs = false;
            this.grdQuotation.OptionsMenu.EnableColumnMenu = false;
            this.grdQuotation.OptionsMenu.EnableFooterMenu = false;
            this.grdQuotation.OptionsMenu.EnableGroupPanelMenu = false;
            this.grdQuotation.OptionsNavigation.AutoMoveRowFocus = false;
            this.grdQuotation.OptionsNavigation.UseOfficePageNavigation = false;
            this.grdQuotation.OptionsNavigation.UseTabKey = false;
            this.grdQuotation.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdQuotation.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.grdQuotation.OptionsSelection.UseIndicatorForSelection = false;
            this.grdQuotation.OptionsView.ShowDetailButtons = false;
            this.grdQuotation.OptionsView.ShowGroupPanel = false;
            this.grdQuotation.OptionsView.ShowIndicator = false;
            this.grdQuotation.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.grdQuotation_RowStyle);
            // 
            // grdColLot
            // 
            this.grdColLot.AppearanceCell.Options.UseTextOptions = true;
            this.grdColLot.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColLot.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColLot.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColLot.Caption = "Кол-во лотов";
            this.grdColLot.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColLot.FieldName = "BidsAmountStr";
            this.grdColLot.Name = "grdColLot";
            this.grdColLot.OptionsColumn.AllowEdit = false;
            this.grdColLot.OptionsColumn.AllowFocus = false;
            this.grdColLot.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.grdColLot.OptionsColumn.AllowIncrementalSearch = false;
            this.grdColLot.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.grdColLot.OptionsColumn.AllowMove = false;
            this.grdColLot.OptionsColumn.AllowShowHide = false;
            this.grdColLot.OptionsColumn.AllowSize = false;
            this.grdColLot.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False;
            this.grdColLot.OptionsColumn.ReadOnly = true;
            this.grdColLot.Visible = true;
            this.grdColLot.VisibleIndex = 0;
            // 
            // grdColBidPrice
            // 
            this.grdColBidPrice.AppearanceCell.Options.UseTextOptions = true;
            this.grdColBidPrice.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColBidPrice.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColBidPrice.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColBidPrice.Caption = "Цена заявки";
            this.grdColBidPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColBidPrice.FieldName = "BidPriceStr";
            this.grdColBidPrice.Name = "grdColBidPrice";
            this.grdColBidPrice.Visible = true;
            this.grdColBidPrice.VisibleIndex = 1;
            // 
            // grdColBidCount
            // 
            this.grdColBidCount.AppearanceCell.Options.UseTextOptions = true;
            this.grdColBidCount.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColBidCount.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColBidCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColBidCount.Caption = "Кол-во заявок";
            this.grdColBidCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.grdColBidCount.FieldName = "BidCount";
            this.grdColBidCount.Name = "grdColBidCount";
            this.grdColBidCount.Visible = true;
            this.grdColBidCount.VisibleIndex = 2;
            // 
            // QuotationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctrlQuotation);
            this.Controls.Add(this.panelControl1);
            this.Name = "QuotationControl";
            this.Size = new System.Drawing.Size(500, 414);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlQuotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdQuotation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblValuePutUpAmount;
        private DevExpress.XtraEditors.LabelControl lblPutUpAmount;
        private DevExpress.XtraEditors.LabelControl lblValueContract;
        private DevExpress.XtraEditors.LabelControl lblContractNumber;
        private DevExpress.XtraEditors.LabelControl lblValueStartPrice;
        private DevExpress.XtraEditors.LabelControl lblStartPrice;
        private DevExpress.XtraGrid.GridControl ctrlQuotation;
        private DevExpress.XtraGrid.Views.Grid.GridView grdQuotation;
        private DevExpress.XtraGrid.Columns.GridColumn grdColLot;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBidPrice;
        private DevExpress.XtraGrid.Columns.GridColumn grdColBidCount;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnNewBid;
    }
}
