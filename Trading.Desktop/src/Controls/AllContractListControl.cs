/*
 * Shows contracts in a read-only grid sorted by product name, descending. SetData keeps the list
 * and binds it to the grid, and SelectedContract maps the focused row back to that same list by
 * Id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Trading.Common.Models.Contract;

namespace Trading.Desktop.Controls;

public class AllContractListControl : UserControl
{
    /// <summary>
    /// Null until SetData is first called, so SelectedContract needs SetData to run first.
    /// </summary>
    private List<ContractModel>? _contracts;

    private System.ComponentModel.IContainer? components = null;
    private DevExpress.XtraGrid.GridControl cntlContractList;
    private DevExpress.XtraGrid.Views.Grid.GridView vwContractList;
    private GridColumn colNumber;
    private GridColumn colProductName;
    private GridColumn colLot;
    private GridColumn colStartPrice;
    private GridColumn colContractNumber;
    private GridColumn colClientName;
    private GridColumn colClientTin;
    private GridColumn colProductMark;
    private GridColumn colEntityId;

    public AllContractListControl()
    {
        InitializeComponent();
    }

    public void SetData(List<ContractModel> list)
    {
        _contracts = list;
        cntlContractList.DataSource = _contracts;
        vwContractList.RefreshData();
        cntlContractList.RefreshDataSource();
    }

    public ContractModel SelectedContract()
    {
        var contractId = (string?)vwContractList.GetFocusedRowCellValue("Id");
        // A contract with a null Id matches only a focused Id of "". If nothing matches, the
        // result is null.
        return _contracts!.FirstOrDefault(a => (a.Id ?? "") == contractId);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The EntityId column is added but never made visible.
    /// </summary>
    private void InitializeComponent()
    {
        this.cntlContractList = new DevExpress.XtraGrid.GridControl();
        this.vwContractList = new DevExpress.XtraGrid.Views.Grid.GridView();
        this.colNumber = new GridColumn();
        this.colContractNumber = new GridColumn();
        this.colClientName = new GridColumn();
        this.colClientTin = new GridColumn();
        this.colProductName = new GridColumn();
        this.colProductMark = new GridColumn();
        this.colStartPrice = new GridColumn();
        this.colLot = new GridColumn();
        this.colEntityId = new GridColumn();
        ((System.ComponentModel.ISupportInitialize)(this.cntlContractList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.vwContractList)).BeginInit();
        this.SuspendLayout();
        // 
        // cntlContractList
        // 
        this.cntlContractList.Dock = DockStyle.Fill;
        this.cntlContractList.Location = new System.Drawing.Point(0, 0);
        this.cntlContractList.MainView = this.vwContractList;
        this.cntlContractList.Name = "cntlContractList";
        this.cntlContractList.Size = new System.Drawing.Size(508, 158);
        this.cntlContractList.TabIndex = 9;
        this.cntlContractList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.vwContractList});
        // 
        // vwContractList
        // 
        this.vwContractList.Columns.AddRange(new GridColumn[] {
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
        this.vwContractList.OptionsCustomization.AllowGroup = false;
        this.vwContractList.OptionsHint.ShowCellHints = false;
        this.vwContractList.OptionsNavigation.AutoMoveRowFocus = false;
        this.vwContractList.OptionsScrollAnnotations.ShowFocusedRow = DevExpress.Utils.DefaultBoolean.False;
        this.vwContractList.OptionsScrollAnnotations.ShowSelectedRows = DevExpress.Utils.DefaultBoolean.False;
        this.vwContractList.OptionsSelection.EnableAppearanceFocusedCell = false;
        this.vwContractList.OptionsSelection.EnableAppearanceFocusedRow = false;
        this.vwContractList.OptionsSelection.UseIndicatorForSelection = false;
        this.vwContractList.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colProductName, DevExpress.Data.ColumnSortOrder.Descending)});
        // 
        // colNumber
        // 
        this.colNumber.Caption = "#";
        this.colNumber.FieldName = "rowNumber";
        this.colNumber.Name = "colNumber";
        this.colNumber.OptionsColumn.ReadOnly = true;
        this.colNumber.Visible = true;
        this.colNumber.VisibleIndex = 0;
        // 
        // colContractNumber
        // 
        this.colContractNumber.Caption = "Контракт №";
        this.colContractNumber.FieldName = "Number";
        this.colContractNumber.Name = "colContractNumber";
        this.colContractNumber.Visible = true;
        this.colContractNumber.VisibleIndex = 1;
        // 
        // colClientName
        // 
        this.colClientName.Caption = "Имя клиента";
        this.colClientName.FieldName = "User.OrganizationName";
        this.colClientName.Name = "colClientName";
        this.colClientName.Visible = true;
        this.colClientName.VisibleIndex = 2;
        // 
        // colClientTin
        // 
        this.colClientTin.Caption = "Клиент ИНН";
        this.colClientTin.FieldName = "User.Tin";
        this.colClientTin.Name = "colClientTin";
        this.colClientTin.Visible = true;
        this.colClientTin.VisibleIndex = 3;
        // 
        // colProductName
        // 
        this.colProductName.Caption = "Имя продукта";
        this.colProductName.FieldName = "Product.Name";
        this.colProductName.Name = "colProductName";
        this.colProductName.OptionsColumn.ReadOnly = true;
        this.colProductName.Visible = true;
        this.colProductName.VisibleIndex = 4;
        // 
        // colProductMark
        // 
        this.colProductMark.Caption = "Марка продукта";
        this.colProductMark.FieldName = "Mark.Name";
        this.colProductMark.Name = "colProductMark";
        this.colProductMark.Visible = true;
        this.colProductMark.VisibleIndex = 5;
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
        // 
        // colLot
        // 
        this.colLot.Caption = "Кол-во";
        this.colLot.FieldName = "Lot";
        this.colLot.Name = "colLot";
        this.colLot.Visible = true;
        this.colLot.VisibleIndex = 7;
        // 
        // colEntityId
        // 
        this.colEntityId.Caption = "EntityId";
        this.colEntityId.FieldName = "EntityId";
        this.colEntityId.Name = "colEntityId";
        // 
        // AllContractListControl
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.cntlContractList);
        this.Name = "AllContractListControl";
        this.Size = new System.Drawing.Size(508, 158);
        ((System.ComponentModel.ISupportInitialize)(this.cntlContractList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.vwContractList)).EndInit();
        this.ResumeLayout(false);
    }
}
