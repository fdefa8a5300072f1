using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraGrid.Columns;
using System.Drawing;

namespace Trading.Desktop.Forms
{
    partial class AllActiveContractsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl cntlContractList;
        private DevExpress.XtraGrid.Views.Grid.GridView vwContractList;
        private GridColumn colNumber;
        private GridColumn colContractNumber;
        private GridColumn colClientName;
        private GridColumn colClientTin;
        private GridColumn colProductName;
        private GridColumn colProductMark;
        private GridColumn colStartPrice;
        private GridColumn colLot;
        private GridColumn colEntityId;
        private System.Windows.Forms.ContextMenuStrip ctxMenu;
        private System.Windows.Forms.ToolStripMenuItem bidListToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllActiveContractsForm));
            cntlContractList = new DevExpress.XtraGrid.GridControl();
            ctxMenu = new System.Windows.Forms.ContextMenuStrip(components);
            bidListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            vwContractList = new DevExpress.XtraGrid.Views.Grid.GridView();
            colNumber = new GridColumn();
            colContractNumber = new GridColumn();
            colClientName = new GridColumn();
            colClientTin = new GridColumn();
            colProductName = new GridColumn();
            colProductMark = new GridColumn();
            colStartPrice = new GridColumn();
            colLot = new GridColumn();
            colEntityId = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)cntlContractList).BeginInit();
            ctxMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)vwContractList).BeginInit();
            SuspendLayout();
            // 
            // cntlContractList
            // 
            cntlContractList.ContextMenuStrip = ctxMenu;
            cntlContractList.Dock = System.Windows.Forms.DockStyle.Fill;
            cntlContractList.Location = new Point(0, 0);
            cntlContractList.MainView = vwContractList;
            cntlContractList.Name = "cntlContractList";
            cntlContractList.Size = new Size(837, 392);
            cntlContractList.TabIndex = 10;
            cntlContractList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { vwContractList });
            cntlContractList.DoubleClick += cntlContractList_DoubleClick;
            // 
            // ctxMenu
            // 
            ctxMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { bidListToolStripMenuItem });
            ctxMenu.Name = "contextMenuStrip1";
            ctxMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            ctxMenu.ShowImageMargin = false;
            ctxMenu.Size = new Size(127, 26);
            // 
            // bidListToolStripMenuItem
            // 
            bidListToolStripMenuItem.Name = "bidListToolStripMenuItem";
            bidListToolStripMenuItem.Size = new Size(126, 22);
            bidListToolStripMenuItem.Text = "Стакан заявок";
            bidListToolStripMenuItem.Click += bidListToolStripMenuItem_Click;

            // 
            // vwContractList
            // 
            vwContractList.Columns.AddRange(new GridColumn[] {
            colNumber,
            colContractNumber,
            colClientName,
            colClientTin,
            colProductName,
            colProductMark,
            colStartPrice,
            colLot,
            colEntityId});
            vwContractList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            vwContractList.GridControl = cntlContractList;
            vwContractList.Name = "vwContractList";
            vwContractList.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            vwContractList.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            vwContractList.OptionsBehavior.AutoSelectAllInEditor = false;
            vwContractList.OptionsBehavior.Editable = false;
            vwContractList.OptionsBehavior.ImmediateUpdateRowPosition = false;
            vwContractList.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            vwContractList.OptionsBehavior.ReadOnly = true;
            vwContractList.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(colProductName, DevExpress.Data.ColumnSortOrder.Descending) });
            vwContractList.CustomDrawCell += vwContractList_CustomDrawCell;
            // 
            // colNumber
            // 
            colNumber.Caption = "#";
            colNumber.FieldName = "rowNumber";
            colNumber.Name = "colNumber";
            colNumber.OptionsColumn.ReadOnly = true;
            colNumber.Visible = true;
            colNumber.VisibleIndex = 0;
            // 
            // colContractNumber
            // 
            colContractNumber.Caption = "Контракт №";
            colContractNumber.FieldName = "Number";
            colContractNumber.Name = "colContractNumber";
            colContractNumber.Visible = true;
            colContractNumber.VisibleIndex = 1;
            // 
            // colClientName
            // 
            colClientName.Caption = "Имя клиента";
            colClientName.FieldName = "User.OrganizationName";
            colClientName.Name = "colClientName";
            colClientName.Visible = true;
            colClientName.VisibleIndex = 2;
            // 
            // colClientTin
            // 
            colClientTin.Caption = "Клиент ИНН";
            colClientTin.FieldName = "User.Tin";
            colClientTin.Name = "colClientTin";
            colClientTin.Visible = true;
            colClientTin.VisibleIndex = 3;
            // 
            // colProductName
            // 
            colProductName.Caption = "Имя продукта";
            colProductName.FieldName = "Product.Name";
            colProductName.Name = "colProductName";
            colProductName.OptionsColumn.ReadOnly = true;
            colProductName.Visible = true;
            colProductName.VisibleIndex = 4;
            // 
            // colProductMark
            // 
            colProductMark.Caption = "Марка продукта";
            colProductMark.FieldName = "Mark.Name";
            colProductMark.Name = "colProductMark";
            colProductMark.Visible = true;
            colProductMark.VisibleIndex = 5;
            // 
            // colStartPrice
            // 
            colStartPrice.Caption = "Цена";
            colStartPrice.DisplayFormat.FormatString = "n2";
            colStartPrice.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colStartPrice.FieldName = "StartPrice";
            colStartPrice.GroupFormat.FormatString = "\" \"";
            colStartPrice.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colStartPrice.Name = "colStartPrice";
            colStartPrice.Visible = true;
            colStartPrice.VisibleIndex = 6;
            // 
            // colLot
            // 
            colLot.Caption = "Кол-во";
            colLot.DisplayFormat.FormatString = "n0";
            colLot.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLot.FieldName = "Lot";
            colLot.GroupFormat.FormatString = "\" \"";
            colLot.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            colLot.Name = "colLot";
            colLot.Visible = true;
            colLot.VisibleIndex = 7;
            // 
            // colEntityId
            // 
            colEntityId.Caption = "EntityId";
            colEntityId.FieldName = "EntityId";
            colEntityId.Name = "colEntityId";
            // 
            // AllActiveContractsForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new Size(837, 392);
            Controls.Add(cntlContractList);
            IconOptions.Icon = (Icon)resources.GetObject("AllActiveContractsForm.IconOptions.Icon");
            Name = "AllActiveContractsForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Все активные контракты";
            ((System.ComponentModel.ISupportInitialize)cntlContractList).EndInit();
            ctxMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)vwContractList).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
