namespace Trading.Desktop.Forms
{
    partial class SellBidsTemplateForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SellBidsTemplateForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions4 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject13 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject14 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject15 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject16 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pnlBidTemplates = new System.Windows.Forms.Panel();
            this.groupBoxBidTemplates = new System.Windows.Forms.GroupBox();
            this.pnlBidTemplatesBottom = new System.Windows.Forms.Panel();
            this.gridControlBidTemplates = new DevExpress.XtraGrid.GridControl();
            this.gridViewBidTemplates = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bidRowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.contractNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clientName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.clientTin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.productName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.productMark = new DevExpress.XtraGrid.Columns.GridColumn();
            this.price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.amount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.direction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.actions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnBidTemplateActions = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.pnlBidTemplatesTop = new System.Windows.Forms.Panel();
            this.btnSaveToExcel = new System.Windows.Forms.Button();
            this.btnUploadFromExcel = new System.Windows.Forms.Button();
            this.btnSendToBids = new System.Windows.Forms.Button();
            this.btnAddNewBidTemplate = new System.Windows.Forms.Button();
            this.pnlTemplateGroups = new System.Windows.Forms.Panel();
            this.gridControlTemplateGroups = new DevExpress.XtraGrid.GridControl();
            this.gridViewTemplateGroups = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rowNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.createdDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.action = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnDeleteBidTemplateGroup = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.groupId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlTemplateGroupsTop = new System.Windows.Forms.Panel();
            this.btnAddTemplateGroup = new System.Windows.Forms.Button();
            this.lblTemplateGroups = new System.Windows.Forms.Label();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.pnlBidTemplates.SuspendLayout();
            this.groupBoxBidTemplates.SuspendLayout();
            this.pnlBidTemplatesBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBidTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBidTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBidTemplateActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.pnlBidTemplatesTop.SuspendLayout();
            this.pnlTemplateGroups.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTemplateGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTemplateGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteBidTemplateGroup)).BeginInit();
            this.pnlTemplateGroupsTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBidTemplates
            // 
            this.pnlBidTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBidTemplates.Controls.Add(this.groupBoxBidTemplates);
            this.pnlBidTemplates.Location = new System.Drawing.Point(0, 296);
            this.pnlBidTemplates.Name = "pnlBidTemplates";
            this.pnlBidTemplates.Size = new System.Drawing.Size(1013, 445);
            this.pnlBidTemplates.TabIndex = 2;
            // 
            // groupBoxBidTemplates
            // 
            this.groupBoxBidTemplates.Controls.Add(this.pnlBidTemplatesBottom);
            this.groupBoxBidTemplates.Controls.Add(this.pnlBidTemplatesTop);
            this.groupBoxBidTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxBidTemplates.Location = new System.Drawing.Point(0, 0);
            this.groupBoxBidTemplates.Name = "groupBoxBidTemplates";
            this.groupBoxBidTemplates.Size = new System.Drawing.Size(1013, 445);
            this.groupBoxBidTemplates.TabIndex = 0;
            this.groupBoxBidTemplates.TabStop = false;
            this.groupBoxBidTemplates.Text = "Ставки";
            // 
            // pnlBidTemplatesBottom
            // 
            this.pnlBidTemplatesBottom.Controls.Add(this.gridControlBidTemplates);
            this.pnlBidTemplatesBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBidTemplatesBottom.Location = new System.Drawing.Point(3, 52);
            this.pnlBidTemplatesBottom.Name = "pnlBidTemplatesBottom";
            this.pnlBidTemplatesBottom.Size = new System.Drawing.Size(1007, 390);
            this.pnlBidTemplatesBottom.TabIndex = 1;
            // 
            // gridControlBidTemplates
            // 
            this.gridControlBidTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlBidTemplates.Location = new System.Drawing.Point(0, 0);
            this.gridControlBidTemplates.MainView = this.gridViewBidTemplates;
            this.gridControlBidTemplates.Name = "gridControlBidTemplates";
            this.gridControlBidTemplates.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnBidTemplateActions,
            this.repositoryItemCheckEdit1});
            this.gridControlBidTemplates.Size = new System.Drawing.Size(1007, 390);
            this.gridControlBidTemplates.TabIndex = 0;
            this.gridControlBidTemplates.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewBidTemplates});
            // 
            // gridViewBidTemplates
            // 
            this.gridViewBidTemplates.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.bidRowNumber,
            this.contractNumber,
            this.clientName,
            this.clientTin,
            this.productName,
            this.productMark,
            this.price,
            this.amount,
            this.direction,
            this.actions});
            this.gridViewBidTemplates.GridControl = this.gridControlBidTemplates;
            this.gridViewBidTemplates.Name = "gridViewBidTemplates";
            this.gridViewBidTemplates.OptionsFind.AlwaysVisible = true;
            this.gridViewBidTemplates.OptionsFind.ShowCloseButton = false;
            this.gridViewBidTemplates.OptionsSelection.MultiSelect = true;
            this.gridViewBidTemplates.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.gridViewBidTemplates.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewBidTemplates_CustomDrawCell);
            this.gridViewBidTemplates.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewBidTemplates_CustomRowCellEdit);
            this.gridViewBidTemplates.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewBidTemplates_SelectionChanged);
            this.gridViewBidTemplates.RowCountChanged += new System.EventHandler(this.gridViewBidTemplates_RowCountChanged);
            // 
            // bidRowNumber
            // 
            this.bidRowNumber.Caption = "#";
            this.bidRowNumber.FieldName = "bidRowNumber";
            this.bidRowNumber.Name = "bidRowNumber";
            this.bidRowNumber.OptionsColumn.AllowEdit = false;
            this.bidRowNumber.Visible = true;
            this.bidRowNumber.VisibleIndex = 1;
            this.bidRowNumber.Width = 95;
            // 
            // contractNumber
            // 
            this.contractNumber.Caption = "Номер контракта";
            this.contractNumber.FieldName = "ContractNumber";
            this.contractNumber.Name = "contractNumber";
            this.contractNumber.OptionsColumn.AllowEdit = false;
            this.contractNumber.Visible = true;
            this.contractNumber.VisibleIndex = 2;
            this.contractNumber.Width = 95;
            // 
            // clientName
            // 
            this.clientName.Caption = "Клиент";
            this.clientName.FieldName = "ClientName";
            this.clientName.Name = "clientName";
            this.clientName.OptionsColumn.AllowEdit = false;
            this.clientName.Visible = true;
            this.clientName.VisibleIndex = 3;
            this.clientName.Width = 95;
            // 
            // clientTin
            // 
            this.clientTin.Caption = "ИНН клиента";
            this.clientTin.FieldName = "ClientTin";
            this.clientTin.Name = "clientTin";
            this.clientTin.OptionsColumn.AllowEdit = false;
            this.clientTin.Visible = true;
            this.clientTin.VisibleIndex = 4;
            this.clientTin.Width = 95;
            // 
            // productName
            // 
            this.productName.Caption = "Наименование продукта";
            this.productName.FieldName = "ProductName";
            this.productName.Name = "productName";
            this.productName.OptionsColumn.AllowEdit = false;
            this.productName.Visible = true;
            this.productName.VisibleIndex = 5;
            this.productName.Width = 95;
            // 
            // productMark
            // 
            this.productMark.Caption = "Марка продукта";
            this.productMark.FieldName = "ProductMark";
            this.productMark.Name = "productMark";
            this.productMark.OptionsColumn.AllowEdit = false;
            this.productMark.Visible = true;
            this.productMark.VisibleIndex = 6;
            this.productMark.Width = 95;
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
            this.price.OptionsColumn.AllowEdit = false;
            this.price.Visible = true;
            this.price.VisibleIndex = 7;
            this.price.Width = 95;
            // 
            // amount
            // 
            this.amount.Caption = "Количество";
            this.amount.DisplayFormat.FormatString = "n";
            this.amount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amount.FieldName = "Amount";
            this.amount.GroupFormat.FormatString = "\" \"";
            this.amount.GroupFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.amount.Name = "amount";
            this.amount.OptionsColumn.AllowEdit = false;
            this.amount.Visible = true;
            this.amount.VisibleIndex = 8;
            this.amount.Width = 95;
            // 
            // direction
            // 
            this.direction.Caption = "Направление";
            this.direction.FieldName = "Direction";
            this.direction.Name = "direction";
            this.direction.OptionsColumn.AllowEdit = false;
            this.direction.Visible = true;
            this.direction.VisibleIndex = 9;
            this.direction.Width = 95;
            // 
            // actions
            // 
            this.actions.ColumnEdit = this.btnBidTemplateActions;
            this.actions.Name = "actions";
            this.actions.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.actions.Visible = true;
            this.actions.VisibleIndex = 10;
            this.actions.Width = 102;
            // 
            // btnBidTemplateActions
            // 
            this.btnBidTemplateActions.AutoHeight = false;
            editorButtonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions1.Image")));
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            editorButtonImageOptions3.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions3.Image")));
            this.btnBidTemplateActions.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Отправить", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Редактировать", null, null, DevExpress.Utils.ToolTipAnchor.Default),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "Удалить", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnBidTemplateActions.Name = "btnBidTemplateActions";
            this.btnBidTemplateActions.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnBidTemplateActions.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnBidTemplateActions_ButtonClick);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckBoxOptions.SvgColorChecked = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.repositoryItemCheckEdit1.CheckBoxOptions.SvgColorGrayed = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.repositoryItemCheckEdit1.CheckBoxOptions.SvgColorUnchecked = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("repositoryItemCheckEdit1.ImageOptions.ImageChecked")));
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // pnlBidTemplatesTop
            // 
            this.pnlBidTemplatesTop.Controls.Add(this.btnSaveToExcel);
            this.pnlBidTemplatesTop.Controls.Add(this.btnUploadFromExcel);
            this.pnlBidTemplatesTop.Controls.Add(this.btnSendToBids);
            this.pnlBidTemplatesTop.Controls.Add(this.btnAddNewBidTemplate);
            this.pnlBidTemplatesTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBidTemplatesTop.Location = new System.Drawing.Point(3, 17);
            this.pnlBidTemplatesTop.Name = "pnlBidTemplatesTop";
            this.pnlBidTemplatesTop.Size = new System.Drawing.Size(1007, 35);
            this.pnlBidTemplatesTop.TabIndex = 0;
            // 
            // btnSaveToExcel
            // 
            this.btnSaveToExcel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSaveToExcel.Location = new System.Drawing.Point(482, 6);
            this.btnSaveToExcel.Name = "btnSaveToExcel";
            this.btnSaveToExcel.Size = new System.Drawing.Size(118, 23);
            this.btnSaveToExcel.TabIndex = 3;
            this.btnSaveToExcel.Text = "Сохранить в  Excel";
            this.btnSaveToExcel.UseVisualStyleBackColor = true;
            this.btnSaveToExcel.Click += new System.EventHandler(this.btnSaveToExcel_Click);
            // 
            // btnUploadFromExcel
            // 
            this.btnUploadFromExcel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnUploadFromExcel.Location = new System.Drawing.Point(606, 6);
            this.btnUploadFromExcel.Name = "btnUploadFromExcel";
            this.btnUploadFromExcel.Size = new System.Drawing.Size(118, 23);
            this.btnUploadFromExcel.TabIndex = 3;
            this.btnUploadFromExcel.Text = "Загрузить из Excel";
            this.btnUploadFromExcel.UseVisualStyleBackColor = true;
            this.btnUploadFromExcel.Click += new System.EventHandler(this.btnUploadFromExcel_Click);
            // 
            // btnSendToBids
            // 
            this.btnSendToBids.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSendToBids.Enabled = false;
            this.btnSendToBids.Image = global::Trading.Desktop.Properties.Resources.sendbid;
            this.btnSendToBids.Location = new System.Drawing.Point(775, 6);
            this.btnSendToBids.Name = "btnSendToBids";
            this.btnSendToBids.Size = new System.Drawing.Size(124, 23);
            this.btnSendToBids.TabIndex = 1;
            this.btnSendToBids.Text = "Отправить  все";
            this.btnSendToBids.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSendToBids.UseVisualStyleBackColor = true;
            this.btnSendToBids.Click += new System.EventHandler(this.btnSendToBids_Click);
            // 
            // btnAddNewBidTemplate
            // 
            this.btnAddNewBidTemplate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddNewBidTemplate.Location = new System.Drawing.Point(905, 6);
            this.btnAddNewBidTemplate.Name = "btnAddNewBidTemplate";
            this.btnAddNewBidTemplate.Size = new System.Drawing.Size(70, 23);
            this.btnAddNewBidTemplate.TabIndex = 1;
            this.btnAddNewBidTemplate.Text = "Добавить";
            this.btnAddNewBidTemplate.UseVisualStyleBackColor = true;
            this.btnAddNewBidTemplate.Click += new System.EventHandler(this.btnAddNewBidTemplate_Click);
            // 
            // pnlTemplateGroups
            // 
            this.pnlTemplateGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTemplateGroups.Controls.Add(this.gridControlTemplateGroups);
            this.pnlTemplateGroups.Location = new System.Drawing.Point(0, 35);
            this.pnlTemplateGroups.Name = "pnlTemplateGroups";
            this.pnlTemplateGroups.Size = new System.Drawing.Size(1013, 255);
            this.pnlTemplateGroups.TabIndex = 2;
            // 
            // gridControlTemplateGroups
            // 
            this.gridControlTemplateGroups.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlTemplateGroups.Location = new System.Drawing.Point(0, 0);
            this.gridControlTemplateGroups.MainView = this.gridViewTemplateGroups;
            this.gridControlTemplateGroups.Name = "gridControlTemplateGroups";
            this.gridControlTemplateGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnDeleteBidTemplateGroup});
            this.gridControlTemplateGroups.Size = new System.Drawing.Size(1013, 255);
            this.gridControlTemplateGroups.TabIndex = 4;
            this.gridControlTemplateGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewTemplateGroups});
            // 
            // gridViewTemplateGroups
            // 
            this.gridViewTemplateGroups.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.rowNumber,
            this.name,
            this.createdDate,
            this.action,
            this.groupId});
            this.gridViewTemplateGroups.GridControl = this.gridControlTemplateGroups;
            this.gridViewTemplateGroups.Name = "gridViewTemplateGroups";
            this.gridViewTemplateGroups.OptionsFind.AlwaysVisible = true;
            this.gridViewTemplateGroups.OptionsFind.ShowCloseButton = false;
            this.gridViewTemplateGroups.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridViewTemplateGroups_CustomDrawCell);
            this.gridViewTemplateGroups.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewTemplateGroups_FocusedRowChanged);
            // 
            // rowNumber
            // 
            this.rowNumber.Caption = "#";
            this.rowNumber.FieldName = "rowNumber";
            this.rowNumber.Name = "rowNumber";
            this.rowNumber.OptionsColumn.AllowEdit = false;
            this.rowNumber.Visible = true;
            this.rowNumber.VisibleIndex = 0;
            this.rowNumber.Width = 43;
            // 
            // name
            // 
            this.name.Caption = "Название шаблона";
            this.name.FieldName = "Name";
            this.name.Name = "name";
            this.name.OptionsColumn.AllowEdit = false;
            this.name.Visible = true;
            this.name.VisibleIndex = 1;
            this.name.Width = 454;
            // 
            // createdDate
            // 
            this.createdDate.Caption = "Дата создания";
            this.createdDate.FieldName = "CreatedDate";
            this.createdDate.Name = "createdDate";
            this.createdDate.OptionsColumn.AllowEdit = false;
            this.createdDate.Visible = true;
            this.createdDate.VisibleIndex = 2;
            this.createdDate.Width = 454;
            // 
            // action
            // 
            this.action.ColumnEdit = this.btnDeleteBidTemplateGroup;
            this.action.Name = "action";
            this.action.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.action.Visible = true;
            this.action.VisibleIndex = 3;
            this.action.Width = 50;
            // 
            // btnDeleteBidTemplateGroup
            // 
            this.btnDeleteBidTemplateGroup.AutoHeight = false;
            editorButtonImageOptions4.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions4.Image")));
            this.btnDeleteBidTemplateGroup.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions4, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject13, serializableAppearanceObject14, serializableAppearanceObject15, serializableAppearanceObject16, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.btnDeleteBidTemplateGroup.Name = "btnDeleteBidTemplateGroup";
            this.btnDeleteBidTemplateGroup.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnDeleteBidTemplateGroup.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnDeleteBidTemplateGroup_ButtonClick);
            // 
            // groupId
            // 
            this.groupId.Caption = "gridColumn1";
            this.groupId.FieldName = "Id";
            this.groupId.Name = "groupId";
            // 
            // pnlTemplateGroupsTop
            // 
            this.pnlTemplateGroupsTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTemplateGroupsTop.Controls.Add(this.btnAddTemplateGroup);
            this.pnlTemplateGroupsTop.Controls.Add(this.lblTemplateGroups);
            this.pnlTemplateGroupsTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTemplateGroupsTop.Name = "pnlTemplateGroupsTop";
            this.pnlTemplateGroupsTop.Size = new System.Drawing.Size(1010, 35);
            this.pnlTemplateGroupsTop.TabIndex = 1;
            // 
            // btnAddTemplateGroup
            // 
            this.btnAddTemplateGroup.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAddTemplateGroup.Location = new System.Drawing.Point(908, 6);
            this.btnAddTemplateGroup.Name = "btnAddTemplateGroup";
            this.btnAddTemplateGroup.Size = new System.Drawing.Size(70, 23);
            this.btnAddTemplateGroup.TabIndex = 1;
            this.btnAddTemplateGroup.Text = "Добавить";
            this.btnAddTemplateGroup.UseVisualStyleBackColor = true;
            this.btnAddTemplateGroup.Click += new System.EventHandler(this.btnAddTemplateGroup_Click);
            // 
            // lblTemplateGroups
            // 
            this.lblTemplateGroups.AutoSize = true;
            this.lblTemplateGroups.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTemplateGroups.Location = new System.Drawing.Point(12, 9);
            this.lblTemplateGroups.Name = "lblTemplateGroups";
            this.lblTemplateGroups.Size = new System.Drawing.Size(80, 17);
            this.lblTemplateGroups.TabIndex = 0;
            this.lblTemplateGroups.Text = "Шаблоны";
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl",
            "DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl",
            "DevExpress.XtraBars.ToolbarForm.ToolbarFormControl"});
            // 
            // SellBidsTemplateForm
            // 
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1013, 742);
            this.Controls.Add(this.pnlTemplateGroupsTop);
            this.Controls.Add(this.pnlTemplateGroups);
            this.Controls.Add(this.pnlBidTemplates);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("SellBidsTemplateForm.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(300, 200);
            this.Name = "SellBidsTemplateForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Шаблоны заявок для продажи";
            this.Load += new System.EventHandler(this.SellBidsTemplateForm_Load);
            this.pnlBidTemplates.ResumeLayout(false);
            this.groupBoxBidTemplates.ResumeLayout(false);
            this.pnlBidTemplatesBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlBidTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewBidTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnBidTemplateActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.pnlBidTemplatesTop.ResumeLayout(false);
            this.pnlTemplateGroups.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTemplateGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewTemplateGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnDeleteBidTemplateGroup)).EndInit();
            this.pnlTemplateGroupsTop.ResumeLayout(false);
            this.pnlTemplateGroupsTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBidTemplates;
        private System.Windows.Forms.GroupBox groupBoxBidTemplates;
        private System.Windows.Forms.Panel pnlBidTemplatesBottom;
        private DevExpress.XtraGrid.GridControl gridControlBidTemplates;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewBidTemplates;
        private System.Windows.Forms.Panel pnlBidTemplatesTop;
        private System.Windows.Forms.Button btnUploadFromExcel;
        private System.Windows.Forms.Button btnAddNewBidTemplate;
        private System.Windows.Forms.Panel pnlTemplateGroups;
        private DevExpress.XtraGrid.GridControl gridControlTemplateGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewTemplateGroups;
        private System.Windows.Forms.Panel pnlTemplateGroupsTop;
        private System.Windows.Forms.Button btnAddTemplateGroup;
        private System.Windows.Forms.Label lblTemplateGroups;
        private DevExpress.XtraGrid.Columns.GridColumn rowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn name;
        private DevExpress.XtraGrid.Columns.GridColumn createdDate;
        private DevExpress.XtraGrid.Columns.GridColumn action;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnDeleteBidTemplateGroup;
        private DevExpress.XtraGrid.Columns.GridColumn bidRowNumber;
        private DevExpress.XtraGrid.Columns.GridColumn contractNumber;
        private DevExpress.XtraGrid.Columns.GridColumn clientName;
        private DevExpress.XtraGrid.Columns.GridColumn clientTin;
        private DevExpress.XtraGrid.Columns.GridColumn productName;
        private DevExpress.XtraGrid.Columns.GridColumn productMark;
        private DevExpress.XtraGrid.Columns.GridColumn price;
        private DevExpress.XtraGrid.Columns.GridColumn amount;
        private DevExpress.XtraGrid.Columns.GridColumn direction;
        private DevExpress.XtraGrid.Columns.GridColumn actions;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnBidTemplateActions;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private DevExpress.XtraGrid.Columns.GridColumn groupId;
        private System.Windows.Forms.Button btnSaveToExcel;
        private System.Windows.Forms.Button btnSendToBids;
    }
}
