namespace Trading.Desktop.Forms
{
    partial class ClientsForm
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientsForm));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            this.gridClientList = new DevExpress.XtraGrid.GridControl();
            this.grvClientList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grColTin = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grColOrg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColRemove = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repBtnRemove = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblClientInfo = new System.Windows.Forms.Label();
            this.cbxClientList = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridClientList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvClientList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnRemove)).BeginInit();
            this.SuspendLayout();
            // 
            // gridClientList
            // 
            this.gridClientList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridClientList.Location = new System.Drawing.Point(12, 62);
            this.gridClientList.MainView = this.grvClientList;
            this.gridClientList.Name = "gridClientList";
            this.gridClientList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repBtnRemove});
            this.gridClientList.ShowOnlyPredefinedDetails = true;
            this.gridClientList.Size = new System.Drawing.Size(554, 292);
            this.gridClientList.TabIndex = 0;
            this.gridClientList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grvClientList});
            // 
            // grvClientList
            // 
            this.grvClientList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grColTin,
            this.grColName,
            this.grColOrg,
            this.gridColRemove});
            this.grvClientList.GridControl = this.gridClientList;
            this.grvClientList.Name = "grvClientList";
            // 
            // grColTin
            // 
            this.grColTin.Caption = "Tin";
            this.grColTin.FieldName = "Tin";
            this.grColTin.Name = "grColTin";
            this.grColTin.OptionsColumn.AllowEdit = false;
            this.grColTin.Visible = true;
            this.grColTin.VisibleIndex = 0;
            // 
            // grColName
            // 
            this.grColName.Caption = "Name";
            this.grColName.FieldName = "FullName";
            this.grColName.Name = "grColName";
            this.grColName.OptionsColumn.AllowEdit = false;
            this.grColName.Visible = true;
            this.grColName.VisibleIndex = 1;
            // 
            // grColOrg
            // 
            this.grColOrg.Caption = "Organization";
            this.grColOrg.FieldName = "OrganizationName";
            this.grColOrg.Name = "grColOrg";
            this.grColOrg.OptionsColumn.AllowEdit = false;
            this.grColOrg.Visible = true;
            this.grColOrg.VisibleIndex = 2;
            // 
            // gridColRemove
            // 
            this.gridColRemove.Caption = "Remove";
            this.gridColRemove.ColumnEdit = this.repBtnRemove;
            this.gridColRemove.FieldName = "Remove";
            this.gridColRemove.Name = "gridColRemove";
            this.gridColRemove.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridColRemove.Visible = true;
            this.gridColRemove.VisibleIndex = 3;
            this.gridColRemove.Width = 50;
            // 
            // repBtnRemove
            // 
            this.repBtnRemove.AutoHeight = false;
            editorButtonImageOptions2.Image = ((System.Drawing.Image)(resources.GetObject("editorButtonImageOptions2.Image")));
            this.repBtnRemove.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "Удалить клиента из списка", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.repBtnRemove.Name = "repBtnRemove";
            this.repBtnRemove.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repBtnRemove.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repBtnRemove_ButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(492, 363);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(491, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(70, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblClientInfo
            // 
            this.lblClientInfo.AutoSize = true;
            this.lblClientInfo.Location = new System.Drawing.Point(12, 39);
            this.lblClientInfo.Name = "lblClientInfo";
            this.lblClientInfo.Size = new System.Drawing.Size(0, 13);
            this.lblClientInfo.TabIndex = 5;
            // 
            // cbxClientList
            // 
            this.cbxClientList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxClientList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbxClientList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.cbxClientList.FormattingEnabled = true;
            this.cbxClientList.Location = new System.Drawing.Point(15, 11);
            this.cbxClientList.Name = "cbxClientList";
            this.cbxClientList.Size = new System.Drawing.Size(470, 21);
            this.cbxClientList.TabIndex = 6;
            this.cbxClientList.SelectedIndexChanged += new System.EventHandler(this.cbxClientList_SelectedIndexChanged);
            // 
            // ClientsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(578, 398);
            this.Controls.Add(this.cbxClientList);
            this.Controls.Add(this.lblClientInfo);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gridClientList);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ClientsForm.IconOptions.Icon")));
            this.Name = "ClientsForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Клиенты";
            ((System.ComponentModel.ISupportInitialize)(this.gridClientList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grvClientList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repBtnRemove)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraGrid.Views.Grid.GridView grvClientList;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblClientInfo;
        private System.Windows.Forms.ComboBox cbxClientList;
        private DevExpress.XtraGrid.Columns.GridColumn grColTin;
        private DevExpress.XtraGrid.Columns.GridColumn grColName;
        private DevExpress.XtraGrid.Columns.GridColumn grColOrg;
        private DevExpress.XtraGrid.GridControl gridClientList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColRemove;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repBtnRemove;
    }
}
