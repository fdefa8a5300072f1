namespace Trading.Desktop.Forms
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.file_LogOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.file_ExitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bidsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bids_NewBidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bids_NewSellBidForAnnulatedAmountMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bids_RemoveBidMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_MyBidsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_DealsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_QuatationsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_ContractsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_ClientsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_BidListMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_AllActiveContractsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windows_SellBidsTemplateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.windows_TradeFlowInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlineChatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.help_AboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обновитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newVersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.versionLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusInformationLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.pgPnlRefresh = new DevExpress.XtraWaitForm.ProgressPanel();
            this.mainMenu.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // menuImageList
            // 
            this.menuImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.menuImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.menuImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mainMenu
            // 
            this.mainMenu.BackColor = System.Drawing.SystemColors.Control;
            this.mainMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.bidsMenuItem,
            this.windowsMenuItem,
            this.optionsMenuItem,
            this.helpMenuItem,
            this.обновитьToolStripMenuItem,
            this.newVersionMenuItem});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Padding = new System.Windows.Forms.Padding(4, 1, 0, 1);
            this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenu.Size = new System.Drawing.Size(1236, 24);
            this.mainMenu.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.file_LogOutMenuItem,
            this.toolStripSeparator1,
            this.file_ExitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F)));
            this.fileMenuItem.Size = new System.Drawing.Size(48, 22);
            this.fileMenuItem.Text = "&Файл";
            // 
            // file_LogOutMenuItem
            // 
            this.file_LogOutMenuItem.Image = global::Trading.Desktop.Properties.Resources._lock;
            this.file_LogOutMenuItem.Name = "file_LogOutMenuItem";
            this.file_LogOutMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L)));
            this.file_LogOutMenuItem.Size = new System.Drawing.Size(162, 22);
            this.file_LogOutMenuItem.Text = "Выход";
            this.file_LogOutMenuItem.Click += new System.EventHandler(this.File_LogOutMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
            // 
            // file_ExitMenuItem
            // 
            this.file_ExitMenuItem.Image = global::Trading.Desktop.Properties.Resources.logout;
            this.file_ExitMenuItem.Name = "file_ExitMenuItem";
            this.file_ExitMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.file_ExitMenuItem.Size = new System.Drawing.Size(162, 22);
            this.file_ExitMenuItem.Text = "Закрыть";
            this.file_ExitMenuItem.Click += new System.EventHandler(this.File_ExitMenuItem_Click);
            // 
            // bidsMenuItem
            // 
            this.bidsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bids_NewBidMenuItem,
            this.bids_NewSellBidForAnnulatedAmountMenuItem,
            this.toolStripSeparator2,
            this.bids_RemoveBidMenuItem});
            this.bidsMenuItem.Name = "bidsMenuItem";
            this.bidsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Z)));
            this.bidsMenuItem.Size = new System.Drawing.Size(57, 22);
            this.bidsMenuItem.Text = "&Заявки";
            // 
            // bids_NewBidMenuItem
            // 
            this.bids_NewBidMenuItem.Image = global::Trading.Desktop.Properties.Resources.auction;
            this.bids_NewBidMenuItem.Name = "bids_NewBidMenuItem";
            this.bids_NewBidMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.bids_NewBidMenuItem.Size = new System.Drawing.Size(334, 22);
            this.bids_NewBidMenuItem.Text = "Новая заявка";
            this.bids_NewBidMenuItem.Click += new System.EventHandler(this.Bids_NewBidMenuItem_Click);
            // 
            // bids_NewSellBidForAnnulatedAmountMenuItem
            // 
            this.bids_NewSellBidForAnnulatedAmountMenuItem.Image = global::Trading.Desktop.Properties.Resources.revenue;
            this.bids_NewSellBidForAnnulatedAmountMenuItem.Name = "bids_NewSellBidForAnnulatedAmountMenuItem";
            this.bids_NewSellBidForAnnulatedAmountMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.bids_NewSellBidForAnnulatedAmountMenuItem.Size = new System.Drawing.Size(334, 22);
            this.bids_NewSellBidForAnnulatedAmountMenuItem.Text = "Новая заявка для аннулированного объема";
            this.bids_NewSellBidForAnnulatedAmountMenuItem.Click += new System.EventHandler(this.Bids_NewSellBidForAnnulatedAmountMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(331, 6);
            // 
            // bids_RemoveBidMenuItem
            // 
            this.bids_RemoveBidMenuItem.Image = global::Trading.Desktop.Properties.Resources.trash;
            this.bids_RemoveBidMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bids_RemoveBidMenuItem.Name = "bids_RemoveBidMenuItem";
            this.bids_RemoveBidMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
            this.bids_RemoveBidMenuItem.Size = new System.Drawing.Size(334, 22);
            this.bids_RemoveBidMenuItem.Text = "Удалить заявку";
            this.bids_RemoveBidMenuItem.Click += new System.EventHandler(this.Bids_RemoveBidMenuItem_Click);
            // 
            // windowsMenuItem
            // 
            this.windowsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.windows_MyBidsMenuItem,
            this.windows_DealsMenuItem,
            this.windows_QuatationsMenuItem,
            this.windows_ContractsMenuItem,
            this.windows_ClientsMenuItem,
            this.windows_BidListMenuItem,
            this.windows_AllActiveContractsMenuItem,
            this.windows_SellBidsTemplateMenuItem,
            this.toolStripSeparator4,
            this.windows_TradeFlowInfoMenuItem});
            this.windowsMenuItem.Name = "windowsMenuItem";
            this.windowsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O)));
            this.windowsMenuItem.Size = new System.Drawing.Size(47, 22);
            this.windowsMenuItem.Text = "&Окна";
            // 
            // windows_MyBidsMenuItem
            // 
            this.windows_MyBidsMenuItem.Image = global::Trading.Desktop.Properties.Resources.request;
            this.windows_MyBidsMenuItem.Name = "windows_MyBidsMenuItem";
            this.windows_MyBidsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.windows_MyBidsMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_MyBidsMenuItem.Text = "Заявки";
            this.windows_MyBidsMenuItem.Click += new System.EventHandler(this.Windows_MyBidsMenuItem_Click);
            // 
            // windows_DealsMenuItem
            // 
            this.windows_DealsMenuItem.Image = global::Trading.Desktop.Properties.Resources.deal;
            this.windows_DealsMenuItem.Name = "windows_DealsMenuItem";
            this.windows_DealsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.windows_DealsMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_DealsMenuItem.Text = "Сделки";
            this.windows_DealsMenuItem.Click += new System.EventHandler(this.Windows_DealsMenuItem_Click);
            // 
            // windows_QuatationsMenuItem
            // 
            this.windows_QuatationsMenuItem.Image = global::Trading.Desktop.Properties.Resources.quotation;
            this.windows_QuatationsMenuItem.Name = "windows_QuatationsMenuItem";
            this.windows_QuatationsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.windows_QuatationsMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_QuatationsMenuItem.Text = "Котировки";
            this.windows_QuatationsMenuItem.Click += new System.EventHandler(this.Windows_QuotationsMenuItem_Click);
            // 
            // windows_ContractsMenuItem
            // 
            this.windows_ContractsMenuItem.Image = global::Trading.Desktop.Properties.Resources.contract;
            this.windows_ContractsMenuItem.Name = "windows_ContractsMenuItem";
            this.windows_ContractsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.windows_ContractsMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_ContractsMenuItem.Text = "Контракты";
            this.windows_ContractsMenuItem.Click += new System.EventHandler(this.Windows_ContractsMenuItem_Click);
            // 
            // windows_ClientsMenuItem
            // 
            this.windows_ClientsMenuItem.Image = global::Trading.Desktop.Properties.Resources.customer;
            this.windows_ClientsMenuItem.Name = "windows_ClientsMenuItem";
            this.windows_ClientsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.windows_ClientsMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_ClientsMenuItem.Text = "Клиенты";
            this.windows_ClientsMenuItem.Click += new System.EventHandler(this.Windows_ClientsMenuItem_Click);
            // 
            // windows_BidListMenuItem
            // 
            this.windows_BidListMenuItem.Image = global::Trading.Desktop.Properties.Resources.note;
            this.windows_BidListMenuItem.Name = "windows_BidListMenuItem";
            this.windows_BidListMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F11;
            this.windows_BidListMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_BidListMenuItem.Text = "Стакан заявок";
            this.windows_BidListMenuItem.Click += new System.EventHandler(this.Windows_BidListMenuItem_Click);
            // 
            // windows_AllActiveContractsMenuItem
            // 
            this.windows_AllActiveContractsMenuItem.Image = global::Trading.Desktop.Properties.Resources.contract;
            this.windows_AllActiveContractsMenuItem.Name = "windows_AllActiveContractsMenuItem";
            this.windows_AllActiveContractsMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.windows_AllActiveContractsMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_AllActiveContractsMenuItem.Text = "Все контракты";
            this.windows_AllActiveContractsMenuItem.Click += new System.EventHandler(this.windows_AllActiveContractsMenuItem_Click);
            // 
            // windows_SellBidsTemplateMenuItem
            // 
            this.windows_SellBidsTemplateMenuItem.Image = global::Trading.Desktop.Properties.Resources.bidding;
            this.windows_SellBidsTemplateMenuItem.Name = "windows_SellBidsTemplateMenuItem";
            this.windows_SellBidsTemplateMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1)));
            this.windows_SellBidsTemplateMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_SellBidsTemplateMenuItem.Text = "Шаблоны заказов на продажу";
            this.windows_SellBidsTemplateMenuItem.Click += new System.EventHandler(this.Windows_SellBidsTemplateMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(287, 6);
            // 
            // windows_TradeFlowInfoMenuItem
            // 
            this.windows_TradeFlowInfoMenuItem.Image = global::Trading.Desktop.Properties.Resources.info;
            this.windows_TradeFlowInfoMenuItem.Name = "windows_TradeFlowInfoMenuItem";
            this.windows_TradeFlowInfoMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F2)));
            this.windows_TradeFlowInfoMenuItem.Size = new System.Drawing.Size(290, 22);
            this.windows_TradeFlowInfoMenuItem.Text = "Информация о торгах";
            this.windows_TradeFlowInfoMenuItem.Click += new System.EventHandler(this.Windows_TradeFlowInfoMenuItem_Click);
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = "optionsMenuItem";
            this.optionsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.optionsMenuItem.Size = new System.Drawing.Size(79, 22);
            this.optionsMenuItem.Text = "&Настройки";
            this.optionsMenuItem.Click += new System.EventHandler(this.OptionsMenuItem_Click);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.onlineChatToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripSeparator3,
            this.help_AboutMenuItem});
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H)));
            this.helpMenuItem.Size = new System.Drawing.Size(68, 22);
            this.helpMenuItem.Text = "&Помощь";
            // 
            // onlineChatToolStripMenuItem
            // 
            this.onlineChatToolStripMenuItem.Image = global::Trading.Desktop.Properties.Resources.help;
            this.onlineChatToolStripMenuItem.Name = "onlineChatToolStripMenuItem";
            this.onlineChatToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.onlineChatToolStripMenuItem.Text = "Подключить онлайн-чат";
            this.onlineChatToolStripMenuItem.Click += new System.EventHandler(this.onlineChatToolStripMenuItem_Click);
            // 
            // checkForUpdatesToolStripMenuItem
            // 
            this.checkForUpdatesToolStripMenuItem.Image = global::Trading.Desktop.Properties.Resources.update;
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(255, 22);
            this.checkForUpdatesToolStripMenuItem.Text = "Проверить наличие обновлений";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(252, 6);
            // 
            // help_AboutMenuItem
            // 
            this.help_AboutMenuItem.Name = "help_AboutMenuItem";
            this.help_AboutMenuItem.Size = new System.Drawing.Size(255, 22);
            this.help_AboutMenuItem.Text = "О программе...";
            this.help_AboutMenuItem.Click += new System.EventHandler(this.Help_AboutMenuItem_Click);
            // 
            // обновитьToolStripMenuItem
            // 
            this.обновитьToolStripMenuItem.Name = "обновитьToolStripMenuItem";
            this.обновитьToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.обновитьToolStripMenuItem.Size = new System.Drawing.Size(73, 22);
            this.обновитьToolStripMenuItem.Text = "Обновить";
            this.обновитьToolStripMenuItem.Click += new System.EventHandler(this.UpdateTradeSettings_MenuItem_Click);
            // 
            // newVersionMenuItem
            // 
            this.newVersionMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.newVersionMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newVersionMenuItem.Image = global::Trading.Desktop.Properties.Resources.upgrade;
            this.newVersionMenuItem.Name = "newVersionMenuItem";
            this.newVersionMenuItem.Size = new System.Drawing.Size(62, 22);
            this.newVersionMenuItem.Text = "NEW";
            this.newVersionMenuItem.Visible = false;
            this.newVersionMenuItem.Click += new System.EventHandler(this.newVersionMenuItem_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionLabel,
            this.toolStripStatusLabel1,
            this.timerLabel,
            this.statusInformationLabel});
            this.mainStatusStrip.Location = new System.Drawing.Point(0, 633);
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainStatusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 9, 0);
            this.mainStatusStrip.Size = new System.Drawing.Size(1236, 30);
            this.mainStatusStrip.TabIndex = 1;
            this.mainStatusStrip.Text = "Торговая система версия 1.0";
            // 
            // versionLabel
            // 
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(163, 25);
            this.versionLabel.Text = "Торговая система версия {0}";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(106, 25);
            this.toolStripStatusLabel1.Text = " |  Текущее время:";
            // 
            // timerLabel
            // 
            this.timerLabel.Font = new System.Drawing.Font("Segoe UI Semibold", 14F, System.Drawing.FontStyle.Bold);
            this.timerLabel.ForeColor = System.Drawing.Color.Red;
            this.timerLabel.Name = "timerLabel";
            this.timerLabel.Size = new System.Drawing.Size(88, 25);
            this.timerLabel.Text = "00:00:00";
            // 
            // statusInformationLabel
            // 
            this.statusInformationLabel.Name = "statusInformationLabel";
            this.statusInformationLabel.Size = new System.Drawing.Size(0, 25);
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
            // pgPnlRefresh
            // 
            this.pgPnlRefresh.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pgPnlRefresh.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.pgPnlRefresh.Appearance.Options.UseBackColor = true;
            this.pgPnlRefresh.Appearance.Options.UseForeColor = true;
            this.pgPnlRefresh.AutoHeight = true;
            this.pgPnlRefresh.AutoWidth = true;
            this.pgPnlRefresh.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pgPnlRefresh.Caption = "Обновление ...";
            this.pgPnlRefresh.Description = "";
            this.pgPnlRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pgPnlRefresh.Location = new System.Drawing.Point(548, 299);
            this.pgPnlRefresh.Name = "pgPnlRefresh";
            this.pgPnlRefresh.ShowDescription = false;
            this.pgPnlRefresh.Size = new System.Drawing.Size(153, 35);
            this.pgPnlRefresh.TabIndex = 2;
            this.pgPnlRefresh.Text = "progressPanel1";
            this.pgPnlRefresh.Visible = false;
            // 
            // MainForm
            // 
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1236, 663);
            this.Controls.Add(this.pgPnlRefresh);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainMenu);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MainForm";
            this.Text = "Главное окно";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ImageList menuImageList;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem file_ExitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bids_NewBidMenuItem;
        private System.Windows.Forms.ToolStripMenuItem help_AboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bidsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem file_LogOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bids_NewSellBidForAnnulatedAmountMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bids_RemoveBidMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_MyBidsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_DealsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_QuatationsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_BidListMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_ClientsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_TradeFlowInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_SellBidsTemplateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windows_ContractsMenuItem;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel versionLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel timerLabel;
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem onlineChatToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem windows_AllActiveContractsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обновитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel statusInformationLabel;
        private DevExpress.XtraWaitForm.ProgressPanel pgPnlRefresh;
        private System.Windows.Forms.ToolStripMenuItem newVersionMenuItem;
    }
}
