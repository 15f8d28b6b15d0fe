using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using Localization;

namespace TopEmailMarketing
{
    public partial class MainForm : Form

	{
		private void InitializeComponent()
		{
			this.components = new Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainTabControl = new TabControl();
			this.tabEmails = new TabPage();
			this.labelSchedule = new Label();
			this.groupBodyEditor = new GroupBox();
			this.bodyEditor = new McDull.Windows.Forms.CaoCap2();
			this.buttonBrowse = new Button();
			this.buttonRemoveAll = new Button();
			this.buttonSampleFill = new Button();
			this.groupImport = new GroupBox();
			this.buttonInsertInfo10 = new Button();
			this.buttonInsertField = new Button();
			this.labelInfo = new Label();
			this.comboSubject = new ComboBox();
			this.groupRecipients = new GroupBox();
			this.emailGrid = new DataGridView();
			this.colIndex = new DataGridViewTextBoxColumn();
			this.colEmail = new DataGridViewTextBoxColumn();
			this.colStatus = new DataGridViewTextBoxColumn();
			this.colName = new DataGridViewTextBoxColumn();
			this.colInfo1 = new DataGridViewTextBoxColumn();
			this.colInfo2 = new DataGridViewTextBoxColumn();
			this.colInfo3 = new DataGridViewTextBoxColumn();
			this.colInfo4 = new DataGridViewTextBoxColumn();
			this.colInfo5 = new DataGridViewTextBoxColumn();
			this.colInfo6 = new DataGridViewTextBoxColumn();
			this.colInfo7 = new DataGridViewTextBoxColumn();
			this.colInfo8 = new DataGridViewTextBoxColumn();
			this.colInfo9 = new DataGridViewTextBoxColumn();
			this.colInfo10 = new DataGridViewTextBoxColumn();
			this.colTime = new DataGridViewTextBoxColumn();
			this.textEmailInput = new TextBox();
			this.groupTop = new GroupBox();
			this.labelStatus = new Label();
			this.buttonRefreshAccount = new Button();
			this.buttonSend = new Button();
			this.buttonCancel = new Button();
			this.tabSettings = new TabPage();
			this.groupAutomation = new GroupBox();
			this.buttonCopyMachineId = new Button();
			this.machineIdTextBox = new TextBox();
			this.groupBody = new GroupBox();
			this.labelTo = new Label();
			this.labelCc = new Label();
			this.buttonPreview = new Button();
			this.footerTextBox = new TextBox();
			this.emailRepBox = new TextBox();
			this.groupAttachments = new GroupBox();
			this.labelContactInfo = new Label();
			this.labelWebsite = new Label();
			this.labelContact = new Label();
			this.emailLabel = new Label();
			this.labelCopyright = new Label();
			this.buttonSendFeedback = new Button();
			this.labelVersion = new Label();
			this.groupLog = new GroupBox();
			this.buttonToggleLog = new Button();
			this.logBox = new RichTextBox();
			this.groupCustom = new GroupBox();
			this.labelDomainNextSendTime = new Label();
			this.labelDomainSentToday = new Label();
			this.labelDomainQuota = new Label();
			this.quotaDomainTextBox = new TextBox();
			this.labelTip6 = new Label();
			this.buttonCustomAdd = new Button();
			this.labelTip1 = new Label();
			this.labelTip2 = new Label();
			this.groupSmtp = new GroupBox();
			this.labelInterval = new Label();
			this.labelSubject = new Label();
			this.senderInputBox = new TextBox();
			this.senderEmailTextBox = new TextBox();
			this.labelFrom = new Label();
			this.buttonInsertLink = new Button();
			this.tabAbout = new TabPage();
			this.groupSchedule = new GroupBox();
			this.buttonDonate = new Button();
			this.buttonScheduleStart = new Button();
			this.buttonScheduleStop = new Button();
			this.buttonUploadImageGuide = new Button();
			this.buttonUploadFileGuide = new Button();
			this.buttonImportExcelGuide = new Button();
			this.buttonVietnameseGuide = new Button();
			this.groupLimits = new GroupBox();
			this.accountInfoLabel = new Label();
			this.buttonStepFour = new Button();
			this.buttonStepThree = new Button();
			this.buttonStepTwo = new Button();
			this.buttonStepOne = new Button();
			this.pictureBanner = new PictureBox();
			this.tabLogs = new TabPage();
			this.linkPrivacy = new LinkLabel();
			this.labelDonate = new Label();
			this.linkSupport = new LinkLabel();
			this.labelSupport = new Label();
			this.linkDocs = new LinkLabel();
			this.linkForum = new LinkLabel();
			this.labelMail = new Label();
			this.labelPhone = new Label();
			this.pictureQr1 = new PictureBox();
			this.pictureQr2 = new PictureBox();
			this.pictureLogo = new PictureBox();
			this.tabSchedule = new TabPage();
			this.groupProxy = new GroupBox();
			this.numericPageSize = new NumericUpDown();
			this.buttonApply = new Button();
			this.pickerStartDate = new DateTimePicker();
			this.labelStartDate = new Label();
			this.pickerEndDate = new DateTimePicker();
			this.labelEndDate = new Label();
			this.buttonPickDate = new Button();
			this.labelScheduleDate = new Label();
			this.groupContact = new GroupBox();
			this.buttonSearch = new Button();
			this.filterTextBox = new TextBox();
			this.labelLicenseKey = new Label();
			this.domainTextBox = new TextBox();
			this.labelTimeZone = new Label();
			this.buttonResetSearch = new Button();
			this.labelLicenseStatus = new Label();
			this.labelDelay = new Label();
			this.labelBatch = new Label();
			this.numericPage = new NumericUpDown();
			this.buttonAddTime = new Button();
			this.buttonRemoveTime = new Button();
			this.gridSchedule = new DataGridView();
			this.pnlLoading = new Panel();
			this.lblTotalPage = new Label();
			this.lblRowCount = new Label();
			this.colRunTime = new DataGridViewTextBoxColumn();
			this.colDelaySeconds = new DataGridViewTextBoxColumn();
			this.colBatchSize = new DataGridViewTextBoxColumn();
			this.colStateText = new DataGridViewTextBoxColumn();
			this.tabImages = new ImageList(this.components);
			this.progressBar = new ProgressBar();
			this.labelProgress = new Label();
			this.labelCount = new Label();
			this.totalSentTextBox = new TextBox();
			this.labelPort = new Label();
			this.quotaTextBox = new TextBox();
			this.labelUser = new Label();
			this.gridContextMenu = new ContextMenuStrip(this.components);
			this.menuCopy = new ToolStripMenuItem();
			this.menuSeparator = new ToolStripSeparator();
			this.menuPaste = new ToolStripMenuItem();
			this.menuDelete = new ToolStripMenuItem();
			this.menuSelectAll = new ToolStripMenuItem();
			this.menuExportCsv = new ToolStripMenuItem();
			this.menuExportXlsx = new ToolStripMenuItem();
			this.menuImportExcel = new ToolStripMenuItem();
			this.menuImportWord = new ToolStripMenuItem();
			this.menuImportText = new ToolStripMenuItem();
			this.menuOptions = new ToolStripMenuItem();
			this.menuHelp = new ToolStripMenuItem();
			this.contentPanel = new Panel();
			this.linkManual = new LinkLabel();
			this.labelWarning = new Label();
			this.pictureRegister = new PictureBox();
			this.saveFileDialog = new SaveFileDialog();
			this.labelSenderDomainNextSendTime = new Label();
			this.labelSenderDomainSentToday = new Label();
			this.labelSenderDomainQuota = new Label();
			this.labelTip10 = new Label();
			this.labelTip11 = new Label();
			this.labelTip12 = new Label();
			this.labelTip14 = new Label();
			this.labelTip13 = new Label();
			this.mainTabControl.SuspendLayout();
			this.tabEmails.SuspendLayout();
			this.groupBodyEditor.SuspendLayout();
			this.groupImport.SuspendLayout();
			this.groupRecipients.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.emailGrid)).BeginInit();
			this.groupTop.SuspendLayout();
			this.tabSettings.SuspendLayout();
			this.groupAutomation.SuspendLayout();
			this.groupBody.SuspendLayout();
			this.groupAttachments.SuspendLayout();
			this.groupLog.SuspendLayout();
			this.groupCustom.SuspendLayout();
			this.groupSmtp.SuspendLayout();
			this.tabAbout.SuspendLayout();
			this.groupSchedule.SuspendLayout();
			this.groupLimits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBanner)).BeginInit();
			this.tabLogs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureQr1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureQr2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).BeginInit();
			this.tabSchedule.SuspendLayout();
			this.groupProxy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPageSize)).BeginInit();
			this.groupContact.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSchedule)).BeginInit();
			this.gridContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureRegister)).BeginInit();
			this.SuspendLayout();
			// 
			// mainTabControl
			// 
			this.mainTabControl.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.mainTabControl.Controls.Add(this.tabEmails);
			this.mainTabControl.Controls.Add(this.tabSettings);
			this.mainTabControl.Controls.Add(this.tabAbout);
			this.mainTabControl.Controls.Add(this.tabLogs);
			this.mainTabControl.Controls.Add(this.tabSchedule);
			this.mainTabControl.ImageList = this.tabImages;
			this.mainTabControl.Location = new Point(0, 0);
			this.mainTabControl.Name = StringPool.GetString238();
			this.mainTabControl.SelectedIndex = 0;
			this.mainTabControl.Size = new Size(1181, 721);
			this.mainTabControl.TabIndex = 0;
			this.mainTabControl.SelectedIndexChanged += new EventHandler(this.OnTabSelected);
			// 
			// tabEmails
			// 
			this.tabEmails.Controls.Add(this.labelSchedule);
			this.tabEmails.Controls.Add(this.groupBodyEditor);
			this.tabEmails.Controls.Add(this.buttonBrowse);
			this.tabEmails.Controls.Add(this.buttonRemoveAll);
			this.tabEmails.Controls.Add(this.buttonSampleFill);
			this.tabEmails.Controls.Add(this.groupImport);
			this.tabEmails.Controls.Add(this.groupRecipients);
			this.tabEmails.Controls.Add(this.groupTop);
			this.tabEmails.ImageIndex = 27;
			this.tabEmails.Location = new System.Drawing.Point(4, 37);
			this.tabEmails.Name = StringPool.GetString239();
			this.tabEmails.Padding = new System.Windows.Forms.Padding(3);
			this.tabEmails.Size = new System.Drawing.Size(1173, 680);
			this.tabEmails.TabIndex = 0;
			this.tabEmails.Text = StringPool.GetString240();
			this.tabEmails.UseVisualStyleBackColor = true;
			// 
			// labelSchedule
			// 
			this.labelSchedule.AutoSize = true;
			this.labelSchedule.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelSchedule.Location = new Point(347, 162);
			this.labelSchedule.Name = StringPool.GetString241();
			this.labelSchedule.Size = new Size(59, 15);
			this.labelSchedule.TabIndex = 16;
			this.labelSchedule.Text = StringPool.GetString242();
			// 
			// groupBodyEditor
			// 
			this.groupBodyEditor.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupBodyEditor.Controls.Add(this.bodyEditor);
			this.groupBodyEditor.Location = new Point(341, 180);
			this.groupBodyEditor.Name = StringPool.GetString243();
			this.groupBodyEditor.Size = new Size(829, 494);
			this.groupBodyEditor.TabIndex = 15;
			this.groupBodyEditor.TabStop = false;
			// 
			// bodyEditor
			// 
			((System.Windows.Forms.Control)(this.bodyEditor)).Dock = System.Windows.Forms.DockStyle.Fill;
			((System.Windows.Forms.Control)(this.bodyEditor)).Location = new System.Drawing.Point(3, 16);
			((System.Windows.Forms.Control)(this.bodyEditor)).Margin = new System.Windows.Forms.Padding(4);
			((System.Windows.Forms.Control)(this.bodyEditor)).Name = StringPool.GetString244();
			((System.Windows.Forms.Control)(this.bodyEditor)).Size = new System.Drawing.Size(823, 475);
			((System.Windows.Forms.Control)(this.bodyEditor)).TabIndex = 0;
			this.bodyEditor.Txt = resources.GetString(StringPool.GetString245());
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Image = ((Image)(resources.GetObject(StringPool.GetString246())));
			this.buttonBrowse.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonBrowse.Location = new Point(233, 18);
			this.buttonBrowse.Name = StringPool.GetString247();
			this.buttonBrowse.Size = new Size(102, 40);
			this.buttonBrowse.TabIndex = 6;
			this.buttonBrowse.Text = StringPool.GetString248();
			this.buttonBrowse.TextAlign = ContentAlignment.MiddleRight;
			this.buttonBrowse.UseVisualStyleBackColor = false;
			this.buttonBrowse.Click += new EventHandler(this.OpenHelpLink);
			// 
			// buttonRemoveAll
			// 
			this.buttonRemoveAll.Image = ((Image)(resources.GetObject(StringPool.GetString249())));
			this.buttonRemoveAll.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonRemoveAll.Location = new Point(112, 18);
			this.buttonRemoveAll.Name = StringPool.GetString250();
			this.buttonRemoveAll.Size = new Size(94, 40);
			this.buttonRemoveAll.TabIndex = 5;
			this.buttonRemoveAll.Text = StringPool.GetString251();
			this.buttonRemoveAll.TextAlign = ContentAlignment.MiddleRight;
			this.buttonRemoveAll.UseVisualStyleBackColor = false;
			this.buttonRemoveAll.Click += new EventHandler(this.ClearEmailList);
			// 
			// buttonSampleFill
			// 
			this.buttonSampleFill.Image = ((Image)(AppModels.Resources2.icon_file_data1));
			this.buttonSampleFill.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonSampleFill.Location = new Point(3, 18);
			this.buttonSampleFill.Name = StringPool.GetString252();
			this.buttonSampleFill.Size = new Size(93, 40);
			this.buttonSampleFill.TabIndex = 4;
			this.buttonSampleFill.Text = StringPool.GetString253();
			this.buttonSampleFill.TextAlign = ContentAlignment.MiddleRight;
			this.buttonSampleFill.UseVisualStyleBackColor = false;
			this.buttonSampleFill.Click += new EventHandler(this.BrowseImportFile);
			// 
			// groupImport
			// 
			this.groupImport.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupImport.Controls.Add(this.buttonInsertInfo10);
			this.groupImport.Controls.Add(this.buttonInsertField);
			this.groupImport.Controls.Add(this.labelInfo);
			this.groupImport.Controls.Add(this.comboSubject);
			this.groupImport.Location = new Point(341, 75);
			this.groupImport.Name = StringPool.GetString254();
			this.groupImport.Size = new Size(829, 83);
			this.groupImport.TabIndex = 3;
			this.groupImport.TabStop = false;
			// 
			// buttonInsertInfo10
			// 
			this.buttonInsertInfo10.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.buttonInsertInfo10.BackColor = Color.White;
			this.buttonInsertInfo10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonInsertInfo10.Image = ((Image)(resources.GetObject(StringPool.GetString255())));
			this.buttonInsertInfo10.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonInsertInfo10.Location = new Point(63, 45);
			this.buttonInsertInfo10.Name = StringPool.GetString256();
			this.buttonInsertInfo10.Size = new Size(102, 31);
			this.buttonInsertInfo10.TabIndex = 3;
			this.buttonInsertInfo10.Text = StringPool.GetString257();
			this.buttonInsertInfo10.TextAlign = ContentAlignment.MiddleRight;
			this.buttonInsertInfo10.UseVisualStyleBackColor = false;
			this.buttonInsertInfo10.Click += new EventHandler(this.AppendPlaceholderTwelve);
			// 
			// buttonInsertField
			// 
			this.buttonInsertField.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
			this.buttonInsertField.BackColor = Color.White;
			this.buttonInsertField.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.buttonInsertField.Image = ((Image)(resources.GetObject(StringPool.GetString258())));
			this.buttonInsertField.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonInsertField.Location = new Point(171, 45);
			this.buttonInsertField.Name = StringPool.GetString259();
			this.buttonInsertField.Size = new Size(138, 31);
			this.buttonInsertField.TabIndex = 2;
			this.buttonInsertField.Text = StringPool.GetString260();
			this.buttonInsertField.TextAlign = ContentAlignment.MiddleRight;
			this.buttonInsertField.UseVisualStyleBackColor = false;
			this.buttonInsertField.Click += new EventHandler(this.ShowContextMenu);
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelInfo.Location = new Point(6, 15);
			this.labelInfo.Name = StringPool.GetString49();
			this.labelInfo.Size = new Size(51, 15);
			this.labelInfo.TabIndex = 1;
			this.labelInfo.Text = StringPool.GetString261();
			// 
			// comboSubject
			// 
			this.comboSubject.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.comboSubject.FormattingEnabled = true;
			this.comboSubject.Location = new Point(63, 12);
			this.comboSubject.Name = StringPool.GetString262();
			this.comboSubject.Size = new Size(766, 21);
			this.comboSubject.TabIndex = 0;
			// 
			// groupRecipients
			// 
			this.groupRecipients.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left)));
			this.groupRecipients.Controls.Add(this.emailGrid);
			this.groupRecipients.Controls.Add(this.textEmailInput);
			this.groupRecipients.Location = new Point(3, 75);
			this.groupRecipients.Name = StringPool.GetString263();
			this.groupRecipients.Size = new Size(332, 599);
			this.groupRecipients.TabIndex = 2;
			this.groupRecipients.TabStop = false;
			// 
			// emailGrid
			// 
			this.emailGrid.AllowUserToAddRows = false;
			this.emailGrid.AllowUserToDeleteRows = false;
			this.emailGrid.AllowUserToResizeRows = false;
			this.emailGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.emailGrid.BackgroundColor = Color.White;
			this.emailGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.emailGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colIndex,
			this.colEmail,
			this.colStatus,
			this.colName,
			this.colInfo1,
			this.colInfo2,
			this.colInfo3,
			this.colInfo4,
			this.colInfo5,
			this.colInfo6,
			this.colInfo7,
			this.colInfo8,
			this.colInfo9,
			this.colInfo10,
			this.colTime});
			this.emailGrid.Location = new Point(6, 44);
			this.emailGrid.Name = StringPool.GetString264();
			this.emailGrid.RowHeadersVisible = false;
			this.emailGrid.RowHeadersWidth = 51;
			this.emailGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.emailGrid.Size = new Size(322, 549);
			this.emailGrid.TabIndex = 1;
			this.emailGrid.CurrentCellDirtyStateChanged += new EventHandler(this.CommitGridEdit);
			this.emailGrid.KeyDown += new KeyEventHandler(this.OnGridKeyDown);
			// 
			// colIndex
			// 
			this.colIndex.DataPropertyName = StringPool.GetString265();
			this.colIndex.HeaderText = StringPool.GetString266();
			this.colIndex.Name = StringPool.GetString267();
			this.colIndex.ReadOnly = true;
			this.colIndex.Width = 50;
			// 
			// colEmail
			// 
			this.colEmail.DataPropertyName = StringPool.GetString27();
			this.colEmail.HeaderText = StringPool.GetString27();
			this.colEmail.Name = StringPool.GetString268();
			this.colEmail.ReadOnly = true;
			// 
			// colStatus
			// 
			this.colStatus.DataPropertyName = StringPool.GetString269();
			this.colStatus.HeaderText = StringPool.GetString270();
			this.colStatus.Name = StringPool.GetString271();
			this.colStatus.ReadOnly = true;
			// 
			// colName
			// 
			this.colName.DataPropertyName = StringPool.GetString272();
			this.colName.HeaderText = StringPool.GetString29();
			this.colName.Name = StringPool.GetString273();
			this.colName.ReadOnly = true;
			// 
			// colInfo1
			// 
			this.colInfo1.DataPropertyName = StringPool.GetString120();
			this.colInfo1.HeaderText = StringPool.GetString274();
			this.colInfo1.Name = StringPool.GetString275();
			this.colInfo1.ReadOnly = true;
			// 
			// colInfo2
			// 
			this.colInfo2.DataPropertyName = StringPool.GetString276();
			this.colInfo2.HeaderText = StringPool.GetString277();
			this.colInfo2.Name = StringPool.GetString278();
			this.colInfo2.ReadOnly = true;
			// 
			// colInfo3
			// 
			this.colInfo3.DataPropertyName = StringPool.GetString279();
			this.colInfo3.HeaderText = StringPool.GetString280();
			this.colInfo3.Name = StringPool.GetString281();
			this.colInfo3.ReadOnly = true;
			// 
			// colInfo4
			// 
			this.colInfo4.DataPropertyName = StringPool.GetString282();
			this.colInfo4.HeaderText = StringPool.GetString283();
			this.colInfo4.Name = StringPool.GetString284();
			this.colInfo4.ReadOnly = true;
			// 
			// colInfo5
			// 
			this.colInfo5.DataPropertyName = StringPool.GetString285();
			this.colInfo5.HeaderText = StringPool.GetString286();
			this.colInfo5.Name = StringPool.GetString287();
			this.colInfo5.ReadOnly = true;
			// 
			// colInfo6
			// 
			this.colInfo6.DataPropertyName = StringPool.GetString288();
			this.colInfo6.HeaderText = StringPool.GetString289();
			this.colInfo6.Name = StringPool.GetString290();
			this.colInfo6.ReadOnly = true;
			// 
			// colInfo7
			// 
			this.colInfo7.DataPropertyName = StringPool.GetString291();
			this.colInfo7.HeaderText = StringPool.GetString292();
			this.colInfo7.Name = StringPool.GetString293();
			this.colInfo7.ReadOnly = true;
			// 
			// colInfo8
			// 
			this.colInfo8.DataPropertyName = StringPool.GetString294();
			this.colInfo8.HeaderText = StringPool.GetString295();
			this.colInfo8.Name = StringPool.GetString296();
			this.colInfo8.ReadOnly = true;
			// 
			// colInfo9
			// 
			this.colInfo9.DataPropertyName = StringPool.GetString297();
			this.colInfo9.HeaderText = StringPool.GetString298();
			this.colInfo9.Name = StringPool.GetString299();
			this.colInfo9.ReadOnly = true;
			// 
			// colInfo10
			// 
			this.colInfo10.DataPropertyName = StringPool.GetString300();
			this.colInfo10.HeaderText = StringPool.GetString301();
			this.colInfo10.Name = StringPool.GetString302();
			this.colInfo10.ReadOnly = true;
			// 
			// colTime
			// 
			this.colTime.DataPropertyName = StringPool.GetString303();
			this.colTime.HeaderText = StringPool.GetString304();
			this.colTime.Name = StringPool.GetString305();
			this.colTime.ReadOnly = true;
			// 
			// textEmailInput
			// 
			this.textEmailInput.Location = new Point(5, 18);
			this.textEmailInput.Name = StringPool.GetString306();
			this.textEmailInput.Size = new Size(323, 20);
			this.textEmailInput.TabIndex = 0;
			this.textEmailInput.Text = StringPool.GetString110();
			this.textEmailInput.Enter += new EventHandler(this.ClearInputText);
			this.textEmailInput.KeyDown += new KeyEventHandler(this.HandleEmailInputKeyDown);
			this.textEmailInput.Leave += new EventHandler(this.FillSampleEmail);
			// 
			// groupTop
			// 
			this.groupTop.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupTop.Controls.Add(this.labelStatus);
			this.groupTop.Controls.Add(this.buttonRefreshAccount);
			this.groupTop.Controls.Add(this.buttonSend);
			this.groupTop.Controls.Add(this.buttonCancel);
			this.groupTop.Location = new Point(341, 0);
			this.groupTop.Name = StringPool.GetString307();
			this.groupTop.Size = new Size(826, 75);
			this.groupTop.TabIndex = 13;
			this.groupTop.TabStop = false;
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelStatus.ForeColor = System.Drawing.Color.Red;
			this.labelStatus.Location = new Point(10, 16);
			this.labelStatus.Name = StringPool.GetString308();
			this.labelStatus.Size = new Size(62, 15);
			this.labelStatus.TabIndex = 9;
			this.labelStatus.Text = StringPool.GetString29();
			this.labelStatus.Visible = false;
			// 
			// buttonRefreshAccount
			// 
			this.buttonRefreshAccount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonRefreshAccount.Image = ((Image)(resources.GetObject(StringPool.GetString309())));
			this.buttonRefreshAccount.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonRefreshAccount.Location = new Point(694, 18);
			this.buttonRefreshAccount.Name = StringPool.GetString310();
			this.buttonRefreshAccount.Size = new Size(100, 40);
			this.buttonRefreshAccount.TabIndex = 8;
			this.buttonRefreshAccount.Text = StringPool.GetString311();
			this.buttonRefreshAccount.TextAlign = ContentAlignment.MiddleRight;
			this.buttonRefreshAccount.UseVisualStyleBackColor = false;
			this.buttonRefreshAccount.Click += new EventHandler(this.StartLicenceRecheck);
			// 
			// buttonSend
			// 
			this.buttonSend.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonSend.Enabled = false;
			this.buttonSend.Image = ((Image)(resources.GetObject(StringPool.GetString312())));
			this.buttonSend.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonSend.Location = new Point(486, 18);
			this.buttonSend.Name = StringPool.GetString313();
			this.buttonSend.Size = new Size(96, 40);
			this.buttonSend.TabIndex = 5;
			this.buttonSend.Text = StringPool.GetString314();
			this.buttonSend.TextAlign = ContentAlignment.MiddleRight;
			this.buttonSend.UseVisualStyleBackColor = false;
			this.buttonSend.EnabledChanged += new EventHandler(this.ToggleSendButtons);
			this.buttonSend.Click += new EventHandler(this.OnSendClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.buttonCancel.Enabled = false;
			this.buttonCancel.Image = ((Image)(resources.GetObject(StringPool.GetString315())));
			this.buttonCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonCancel.Location = new Point(588, 18);
			this.buttonCancel.Name = StringPool.GetString316();
			this.buttonCancel.Size = new Size(100, 40);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = StringPool.GetString317();
			this.buttonCancel.TextAlign = ContentAlignment.MiddleRight;
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new EventHandler(this.ConfirmStop);
			// 
			// tabSettings
			// 
			this.tabSettings.Controls.Add(this.groupAutomation);
			this.tabSettings.Controls.Add(this.groupBody);
			this.tabSettings.Controls.Add(this.groupAttachments);
			this.tabSettings.Controls.Add(this.groupLog);
			this.tabSettings.Controls.Add(this.groupCustom);
			this.tabSettings.Controls.Add(this.groupSmtp);
			this.tabSettings.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.tabSettings.ImageIndex = 34;
			this.tabSettings.Location = new System.Drawing.Point(4, 37);
			this.tabSettings.Name = StringPool.GetString318();
			this.tabSettings.Size = new System.Drawing.Size(1173, 680);
			this.tabSettings.TabIndex = 2;
			this.tabSettings.Text = StringPool.GetString319();
			this.tabSettings.UseVisualStyleBackColor = true;
			// 
			// groupAutomation
			// 
			this.groupAutomation.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupAutomation.Controls.Add(this.buttonCopyMachineId);
			this.groupAutomation.Controls.Add(this.machineIdTextBox);
			this.groupAutomation.Location = new Point(594, 22);
			this.groupAutomation.Margin = new Padding(2);
			this.groupAutomation.Name = StringPool.GetString320();
			this.groupAutomation.Padding = new Padding(2);
			this.groupAutomation.Size = new Size(554, 58);
			this.groupAutomation.TabIndex = 14;
			this.groupAutomation.TabStop = false;
			this.groupAutomation.Text = StringPool.GetString321();
			// 
			// buttonCopyMachineId
			// 
			this.buttonCopyMachineId.Location = new Point(446, 22);
			this.buttonCopyMachineId.Name = StringPool.GetString322();
			this.buttonCopyMachineId.Size = new Size(75, 23);
			this.buttonCopyMachineId.TabIndex = 9;
			this.buttonCopyMachineId.Text = StringPool.GetString65();
			this.buttonCopyMachineId.UseVisualStyleBackColor = true;
			this.buttonCopyMachineId.Click += new EventHandler(this.CopyToClipboard);
			// 
			// machineIdTextBox
			// 
			this.machineIdTextBox.Location = new Point(26, 23);
			this.machineIdTextBox.Name = StringPool.GetString323();
			this.machineIdTextBox.ReadOnly = true;
			this.machineIdTextBox.Size = new Size(414, 22);
			this.machineIdTextBox.TabIndex = 8;
			this.machineIdTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// groupBody
			// 
			this.groupBody.Controls.Add(this.labelTo);
			this.groupBody.Controls.Add(this.labelCc);
			this.groupBody.Controls.Add(this.buttonPreview);
			this.groupBody.Controls.Add(this.footerTextBox);
			this.groupBody.Controls.Add(this.emailRepBox);
			this.groupBody.Location = new Point(30, 22);
			this.groupBody.Name = StringPool.GetString324();
			this.groupBody.Size = new Size(537, 115);
			this.groupBody.TabIndex = 0;
			this.groupBody.TabStop = false;
			this.groupBody.Text = StringPool.GetString325();
			// 
			// labelTo
			// 
			this.labelTo.AutoSize = true;
			this.labelTo.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelTo.Location = new Point(17, 57);
			this.labelTo.Name = StringPool.GetString326();
			this.labelTo.Size = new Size(82, 15);
			this.labelTo.TabIndex = 11;
			this.labelTo.Text = StringPool.GetString327();
			// 
			// labelCc
			// 
			this.labelCc.AutoSize = true;
			this.labelCc.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelCc.Location = new Point(17, 27);
			this.labelCc.Name = StringPool.GetString41();
			this.labelCc.Size = new Size(121, 15);
			this.labelCc.TabIndex = 7;
			this.labelCc.Text = StringPool.GetString328();
			// 
			// buttonPreview
			// 
			this.buttonPreview.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonPreview.Location = new Point(381, 78);
			this.buttonPreview.Name = StringPool.GetString329();
			this.buttonPreview.Size = new Size(87, 29);
			this.buttonPreview.TabIndex = 10;
			this.buttonPreview.Text = StringPool.GetString311();
			this.buttonPreview.UseVisualStyleBackColor = true;
			this.buttonPreview.Click += new EventHandler(this.OnSaveEmailRepClick);
			// 
			// footerTextBox
			// 
			this.footerTextBox.Location = new Point(139, 50);
			this.footerTextBox.Name = StringPool.GetString330();
			this.footerTextBox.Size = new Size(329, 22);
			this.footerTextBox.TabIndex = 9;
			this.footerTextBox.TextChanged += new EventHandler(this.LimitFooterLength);
			// 
			// emailRepBox
			// 
			this.emailRepBox.Location = new Point(139, 24);
			this.emailRepBox.Name = StringPool.GetString331();
			this.emailRepBox.Size = new Size(329, 22);
			this.emailRepBox.TabIndex = 8;
			// 
			// groupAttachments
			// 
			this.groupAttachments.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupAttachments.Controls.Add(this.labelContactInfo);
			this.groupAttachments.Controls.Add(this.labelWebsite);
			this.groupAttachments.Controls.Add(this.labelContact);
			this.groupAttachments.Controls.Add(this.emailLabel);
			this.groupAttachments.Controls.Add(this.labelCopyright);
			this.groupAttachments.Controls.Add(this.buttonSendFeedback);
			this.groupAttachments.Controls.Add(this.labelVersion);
			this.groupAttachments.ForeColor = System.Drawing.Color.DeepSkyBlue;
			this.groupAttachments.Location = new Point(594, 85);
			this.groupAttachments.Name = StringPool.GetString332();
			this.groupAttachments.Size = new Size(554, 217);
			this.groupAttachments.TabIndex = 12;
			this.groupAttachments.TabStop = false;
			this.groupAttachments.Text = StringPool.GetString57();
			// 
			// labelContactInfo
			// 
			this.labelContactInfo.AutoSize = true;
			this.labelContactInfo.Location = new Point(23, 162);
			this.labelContactInfo.Margin = new Padding(2, 0, 2, 0);
			this.labelContactInfo.Name = StringPool.GetString333();
			this.labelContactInfo.Size = new Size(112, 15);
			this.labelContactInfo.TabIndex = 13;
			this.labelContactInfo.Text = StringPool.GetString334();
			// 
			// labelWebsite
			// 
			this.labelWebsite.AutoSize = true;
			this.labelWebsite.Location = new Point(23, 136);
			this.labelWebsite.Margin = new Padding(2, 0, 2, 0);
			this.labelWebsite.Name = StringPool.GetString335();
			this.labelWebsite.Size = new Size(142, 15);
			this.labelWebsite.TabIndex = 13;
			this.labelWebsite.Text = StringPool.GetString336();
			// 
			// labelContact
			// 
			this.labelContact.AutoSize = true;
			this.labelContact.Location = new Point(23, 111);
			this.labelContact.Margin = new Padding(2, 0, 2, 0);
			this.labelContact.Name = StringPool.GetString337();
			this.labelContact.Size = new Size(151, 15);
			this.labelContact.TabIndex = 12;
			this.labelContact.Text = StringPool.GetString338();
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Location = new Point(23, 85);
			this.emailLabel.Margin = new Padding(2, 0, 2, 0);
			this.emailLabel.Name = StringPool.GetString339();
			this.emailLabel.Size = new Size(38, 15);
			this.emailLabel.TabIndex = 11;
			this.emailLabel.Text = StringPool.GetString48();
			// 
			// labelCopyright
			// 
			this.labelCopyright.AutoSize = true;
			this.labelCopyright.Location = new Point(23, 60);
			this.labelCopyright.Margin = new Padding(2, 0, 2, 0);
			this.labelCopyright.Name = StringPool.GetString340();
			this.labelCopyright.Size = new Size(80, 15);
			this.labelCopyright.TabIndex = 10;
			this.labelCopyright.Text = StringPool.GetString46();
			// 
			// buttonSendFeedback
			// 
			this.buttonSendFeedback.Location = new Point(26, 178);
			this.buttonSendFeedback.Name = StringPool.GetString341();
			this.buttonSendFeedback.Size = new Size(87, 33);
			this.buttonSendFeedback.TabIndex = 0;
			this.buttonSendFeedback.Text = StringPool.GetString311();
			this.buttonSendFeedback.UseVisualStyleBackColor = true;
			this.buttonSendFeedback.Click += new EventHandler(this.OnCheckUpdateClick);
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new Point(23, 35);
			this.labelVersion.Margin = new Padding(2, 0, 2, 0);
			this.labelVersion.Name = StringPool.GetString342();
			this.labelVersion.Size = new Size(62, 15);
			this.labelVersion.TabIndex = 9;
			this.labelVersion.Text = StringPool.GetString50();
			// 
			// groupLog
			// 
			this.groupLog.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupLog.Controls.Add(this.buttonToggleLog);
			this.groupLog.Controls.Add(this.logBox);
			this.groupLog.Location = new Point(29, 472);
			this.groupLog.Name = StringPool.GetString343();
			this.groupLog.Size = new Size(1119, 155);
			this.groupLog.TabIndex = 1;
			this.groupLog.TabStop = false;
			this.groupLog.Text = StringPool.GetString344();
			this.groupLog.Enter += new EventHandler(this.ShowLog);
			// 
			// buttonToggleLog
			// 
			this.buttonToggleLog.Location = new Point(1, 6);
			this.buttonToggleLog.Name = StringPool.GetString345();
			this.buttonToggleLog.Size = new Size(18, 23);
			this.buttonToggleLog.TabIndex = 1;
			this.buttonToggleLog.Text = StringPool.GetString213();
			this.buttonToggleLog.UseVisualStyleBackColor = true;
			this.buttonToggleLog.Click += new EventHandler(this.ToggleLog);
			// 
			// logBox
			// 
			this.logBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.logBox.Location = new Point(11, 35);
			this.logBox.Name = StringPool.GetString346();
			this.logBox.Size = new Size(1096, 109);
			this.logBox.TabIndex = 0;
			this.logBox.Text = StringPool.GetString2();
			this.logBox.Visible = false;
			this.logBox.Click += new EventHandler(this.OnCopyClick);
			// 
			// groupCustom
			// 
			this.groupCustom.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupCustom.Controls.Add(this.labelDomainNextSendTime);
			this.groupCustom.Controls.Add(this.labelDomainSentToday);
			this.groupCustom.Controls.Add(this.labelTip13);
			this.groupCustom.Controls.Add(this.labelDomainQuota);
			this.groupCustom.Controls.Add(this.quotaDomainTextBox);
			this.groupCustom.Controls.Add(this.labelTip6);
			this.groupCustom.Controls.Add(this.buttonCustomAdd);
			this.groupCustom.Controls.Add(this.labelTip14);
			this.groupCustom.Controls.Add(this.labelTip1);
			this.groupCustom.Controls.Add(this.labelTip2);
			this.groupCustom.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.groupCustom.Location = new Point(594, 308);
			this.groupCustom.Name = StringPool.GetString347();
			this.groupCustom.Size = new Size(554, 158);
			this.groupCustom.TabIndex = 1;
			this.groupCustom.TabStop = false;
			this.groupCustom.Text = StringPool.GetString348();
			// 
			// labelDomainNextSendTime
			// 
			this.labelDomainNextSendTime.AutoSize = true;
			this.labelDomainNextSendTime.Location = new Point(151, 113);
			this.labelDomainNextSendTime.Name = StringPool.GetString349();
			this.labelDomainNextSendTime.Size = new Size(124, 15);
			this.labelDomainNextSendTime.TabIndex = 11;
			this.labelDomainNextSendTime.Text = StringPool.GetString350();
			// 
			// labelDomainSentToday
			// 
			this.labelDomainSentToday.AutoSize = true;
			this.labelDomainSentToday.Location = new Point(151, 95);
			this.labelDomainSentToday.Name = StringPool.GetString351();
			this.labelDomainSentToday.Size = new Size(43, 15);
			this.labelDomainSentToday.TabIndex = 11;
			this.labelDomainSentToday.Text = StringPool.GetString352();
			// 
			// labelDomainQuota
			// 
			this.labelDomainQuota.AutoSize = true;
			this.labelDomainQuota.Location = new Point(151, 78);
			this.labelDomainQuota.Name = StringPool.GetString353();
			this.labelDomainQuota.Size = new Size(14, 15);
			this.labelDomainQuota.TabIndex = 11;
			this.labelDomainQuota.Text = StringPool.GetString142();
			// 
			// quotaDomainTextBox
			// 
			this.quotaDomainTextBox.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.quotaDomainTextBox.Location = new Point(26, 21);
			this.quotaDomainTextBox.Name = StringPool.GetString354();
			this.quotaDomainTextBox.Size = new Size(414, 22);
			this.quotaDomainTextBox.TabIndex = 3;
			this.quotaDomainTextBox.Text = StringPool.GetString355();
			this.quotaDomainTextBox.TextChanged += new EventHandler(this.HideNotice);
			// 
			// labelTip6
			// 
			this.labelTip6.AutoSize = true;
			this.labelTip6.Location = new Point(24, 113);
			this.labelTip6.Margin = new Padding(2, 0, 2, 0);
			this.labelTip6.Name = StringPool.GetString356();
			this.labelTip6.Size = new Size(100, 15);
			this.labelTip6.TabIndex = 10;
			this.labelTip6.Text = StringPool.GetString357();
			// 
			// buttonCustomAdd
			// 
			this.buttonCustomAdd.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonCustomAdd.Location = new Point(446, 21);
			this.buttonCustomAdd.Name = StringPool.GetString358();
			this.buttonCustomAdd.Size = new Size(75, 23);
			this.buttonCustomAdd.TabIndex = 0;
			this.buttonCustomAdd.Text = StringPool.GetString359();
			this.buttonCustomAdd.UseVisualStyleBackColor = true;
			this.buttonCustomAdd.Click += new EventHandler(this.OnCheckDomainQuotaClick);
			// 
			// labelTip1
			// 
			this.labelTip1.AutoSize = true;
			this.labelTip1.Location = new Point(24, 95);
			this.labelTip1.Margin = new Padding(2, 0, 2, 0);
			this.labelTip1.Name = StringPool.GetString360();
			this.labelTip1.Size = new Size(48, 15);
			this.labelTip1.TabIndex = 10;
			this.labelTip1.Text = StringPool.GetString361();
			// 
			// labelTip2
			// 
			this.labelTip2.AutoSize = true;
			this.labelTip2.Location = new Point(24, 78);
			this.labelTip2.Margin = new Padding(2, 0, 2, 0);
			this.labelTip2.Name = StringPool.GetString362();
			this.labelTip2.Size = new Size(122, 15);
			this.labelTip2.TabIndex = 9;
			this.labelTip2.Text = StringPool.GetString363();
			// 
			// groupSmtp
			// 
			this.groupSmtp.Controls.Add(this.labelSenderDomainNextSendTime);
			this.groupSmtp.Controls.Add(this.labelSenderDomainSentToday);
			this.groupSmtp.Controls.Add(this.labelSenderDomainQuota);
			this.groupSmtp.Controls.Add(this.labelTip10);
			this.groupSmtp.Controls.Add(this.labelTip11);
			this.groupSmtp.Controls.Add(this.labelTip12);
			this.groupSmtp.Controls.Add(this.labelInterval);
			this.groupSmtp.Controls.Add(this.labelSubject);
			this.groupSmtp.Controls.Add(this.senderInputBox);
			this.groupSmtp.Controls.Add(this.senderEmailTextBox);
			this.groupSmtp.Controls.Add(this.labelFrom);
			this.groupSmtp.Controls.Add(this.buttonInsertLink);
			this.groupSmtp.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.groupSmtp.Location = new Point(30, 145);
			this.groupSmtp.Name = StringPool.GetString364();
			this.groupSmtp.Size = new Size(537, 321);
			this.groupSmtp.TabIndex = 1;
			this.groupSmtp.TabStop = false;
			this.groupSmtp.Text = StringPool.GetString365();
			// 
			// labelInterval
			// 
			this.labelInterval.AutoSize = true;
			this.labelInterval.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelInterval.ForeColor = System.Drawing.Color.Red;
			this.labelInterval.Location = new Point(141, 92);
			this.labelInterval.Name = StringPool.GetString366();
			this.labelInterval.Size = new Size(64, 15);
			this.labelInterval.TabIndex = 6;
			this.labelInterval.Text = StringPool.GetString270();
			// 
			// labelSubject
			// 
			this.labelSubject.AutoSize = true;
			this.labelSubject.Location = new Point(26, 67);
			this.labelSubject.Name = StringPool.GetString45();
			this.labelSubject.Size = new Size(92, 15);
			this.labelSubject.TabIndex = 5;
			this.labelSubject.Text = StringPool.GetString367();
			// 
			// senderInputBox
			// 
			this.senderInputBox.Location = new Point(144, 60);
			this.senderInputBox.Name = StringPool.GetString368();
			this.senderInputBox.Size = new Size(329, 22);
			this.senderInputBox.TabIndex = 3;
			this.senderInputBox.TextChanged += new EventHandler(this.HideNotice);
			// 
			// senderEmailTextBox
			// 
			this.senderEmailTextBox.BackColor = SystemColors.Menu;
			this.senderEmailTextBox.Location = new Point(144, 34);
			this.senderEmailTextBox.Name = StringPool.GetString369();
			this.senderEmailTextBox.ReadOnly = true;
			this.senderEmailTextBox.Size = new Size(329, 22);
			this.senderEmailTextBox.TabIndex = 2;
			// 
			// labelFrom
			// 
			this.labelFrom.AutoSize = true;
			this.labelFrom.Location = new Point(26, 41);
			this.labelFrom.Name = StringPool.GetString47();
			this.labelFrom.Size = new Size(93, 15);
			this.labelFrom.TabIndex = 1;
			this.labelFrom.Text = StringPool.GetString370();
			// 
			// buttonInsertLink
			// 
			this.buttonInsertLink.Location = new Point(386, 88);
			this.buttonInsertLink.Name = StringPool.GetString371();
			this.buttonInsertLink.Size = new Size(87, 33);
			this.buttonInsertLink.TabIndex = 0;
			this.buttonInsertLink.Text = StringPool.GetString311();
			this.buttonInsertLink.UseVisualStyleBackColor = true;
			this.buttonInsertLink.Click += new EventHandler(this.OnSaveSenderClick);
			// 
			// tabAbout
			// 
			this.tabAbout.Controls.Add(this.groupSchedule);
			this.tabAbout.Controls.Add(this.groupLimits);
			this.tabAbout.ImageIndex = 33;
			this.tabAbout.Location = new System.Drawing.Point(4, 37);
			this.tabAbout.Margin = new Padding(2);
			this.tabAbout.Name = StringPool.GetString372();
			this.tabAbout.Size = new System.Drawing.Size(1173, 680);
			this.tabAbout.TabIndex = 6;
			this.tabAbout.Text = StringPool.GetString373();
			this.tabAbout.UseVisualStyleBackColor = true;
			// 
			// groupSchedule
			// 
			this.groupSchedule.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left)));
			this.groupSchedule.Controls.Add(this.buttonDonate);
			this.groupSchedule.Controls.Add(this.buttonScheduleStart);
			this.groupSchedule.Controls.Add(this.buttonScheduleStop);
			this.groupSchedule.Controls.Add(this.buttonUploadImageGuide);
			this.groupSchedule.Controls.Add(this.buttonUploadFileGuide);
			this.groupSchedule.Controls.Add(this.buttonImportExcelGuide);
			this.groupSchedule.Controls.Add(this.buttonVietnameseGuide);
			this.groupSchedule.Location = new Point(9, 9);
			this.groupSchedule.Name = StringPool.GetString374();
			this.groupSchedule.Size = new Size(231, 550);
			this.groupSchedule.TabIndex = 12;
			this.groupSchedule.TabStop = false;
			this.groupSchedule.Text = StringPool.GetString375();
			// 
			// buttonDonate
			// 
			this.buttonDonate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonDonate.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonDonate.Location = new Point(5, 29);
			this.buttonDonate.Margin = new Padding(2);
			this.buttonDonate.Name = StringPool.GetString376();
			this.buttonDonate.Size = new Size(209, 28);
			this.buttonDonate.TabIndex = 6;
			this.buttonDonate.Text = StringPool.GetString377();
			this.buttonDonate.UseVisualStyleBackColor = true;
			this.buttonDonate.Click += new EventHandler(this.OpenSupportLink);
			// 
			// buttonScheduleStart
			// 
			this.buttonScheduleStart.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonScheduleStart.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonScheduleStart.Location = new Point(5, 327);
			this.buttonScheduleStart.Margin = new Padding(2);
			this.buttonScheduleStart.Name = StringPool.GetString378();
			this.buttonScheduleStart.Size = new Size(209, 28);
			this.buttonScheduleStart.TabIndex = 6;
			this.buttonScheduleStart.Text = StringPool.GetString377();
			this.buttonScheduleStart.UseVisualStyleBackColor = true;
			this.buttonScheduleStart.Click += new EventHandler(this.OpenSupportLink);
			// 
			// buttonScheduleStop
			// 
			this.buttonScheduleStop.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonScheduleStop.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonScheduleStop.Location = new Point(5, 279);
			this.buttonScheduleStop.Margin = new Padding(2);
			this.buttonScheduleStop.Name = StringPool.GetString379();
			this.buttonScheduleStop.Size = new Size(209, 28);
			this.buttonScheduleStop.TabIndex = 5;
			this.buttonScheduleStop.Text = StringPool.GetString380();
			this.buttonScheduleStop.UseVisualStyleBackColor = true;
			this.buttonScheduleStop.Click += new EventHandler(this.OpenHelpLink2);
			// 
			// buttonUploadImageGuide
			// 
			this.buttonUploadImageGuide.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonUploadImageGuide.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonUploadImageGuide.Location = new Point(5, 127);
			this.buttonUploadImageGuide.Margin = new Padding(2);
			this.buttonUploadImageGuide.Name = StringPool.GetString381();
			this.buttonUploadImageGuide.Size = new Size(209, 28);
			this.buttonUploadImageGuide.TabIndex = 4;
			this.buttonUploadImageGuide.Text = StringPool.GetString382();
			this.buttonUploadImageGuide.UseVisualStyleBackColor = true;
			this.buttonUploadImageGuide.Click += new EventHandler(this.ShowUploadImageGuide);
			// 
			// buttonUploadFileGuide
			// 
			this.buttonUploadFileGuide.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonUploadFileGuide.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonUploadFileGuide.Location = new Point(5, 79);
			this.buttonUploadFileGuide.Margin = new Padding(2);
			this.buttonUploadFileGuide.Name = StringPool.GetString383();
			this.buttonUploadFileGuide.Size = new Size(209, 28);
			this.buttonUploadFileGuide.TabIndex = 3;
			this.buttonUploadFileGuide.Text = StringPool.GetString384();
			this.buttonUploadFileGuide.UseVisualStyleBackColor = true;
			this.buttonUploadFileGuide.Click += new EventHandler(this.ShowUploadFileGuide);
			// 
			// buttonImportExcelGuide
			// 
			this.buttonImportExcelGuide.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonImportExcelGuide.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonImportExcelGuide.Location = new Point(5, 181);
			this.buttonImportExcelGuide.Margin = new Padding(2);
			this.buttonImportExcelGuide.Name = StringPool.GetString385();
			this.buttonImportExcelGuide.Size = new Size(209, 28);
			this.buttonImportExcelGuide.TabIndex = 2;
			this.buttonImportExcelGuide.Text = StringPool.GetString386();
			this.buttonImportExcelGuide.UseVisualStyleBackColor = true;
			this.buttonImportExcelGuide.Click += new EventHandler(this.ShowImportExcelGuide);
			// 
			// buttonVietnameseGuide
			// 
			this.buttonVietnameseGuide.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonVietnameseGuide.ForeColor = System.Drawing.SystemColors.MenuHighlight;
			this.buttonVietnameseGuide.Location = new Point(5, 229);
			this.buttonVietnameseGuide.Margin = new Padding(2);
			this.buttonVietnameseGuide.Name = StringPool.GetString387();
			this.buttonVietnameseGuide.Size = new Size(209, 28);
			this.buttonVietnameseGuide.TabIndex = 1;
			this.buttonVietnameseGuide.Text = StringPool.GetString218();
			this.buttonVietnameseGuide.UseVisualStyleBackColor = true;
			this.buttonVietnameseGuide.Click += new EventHandler(this.ShowVietnameseGuide);
			// 
			// groupLimits
			// 
			this.groupLimits.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.groupLimits.Controls.Add(this.accountInfoLabel);
			this.groupLimits.Controls.Add(this.buttonStepFour);
			this.groupLimits.Controls.Add(this.buttonStepThree);
			this.groupLimits.Controls.Add(this.buttonStepTwo);
			this.groupLimits.Controls.Add(this.buttonStepOne);
			this.groupLimits.Controls.Add(this.pictureBanner);
			this.groupLimits.Location = new Point(256, 9);
			this.groupLimits.Name = StringPool.GetString388();
			this.groupLimits.Size = new Size(793, 551);
			this.groupLimits.TabIndex = 11;
			this.groupLimits.TabStop = false;
			this.groupLimits.Text = StringPool.GetString389();
			// 
			// accountInfoLabel
			// 
			this.accountInfoLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.accountInfoLabel.AutoSize = true;
			this.accountInfoLabel.Font = new Font(StringPool.GetString63(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.accountInfoLabel.ForeColor = System.Drawing.Color.DodgerBlue;
			this.accountInfoLabel.Location = new Point(30, 29);
			this.accountInfoLabel.Margin = new Padding(2, 0, 2, 0);
			this.accountInfoLabel.Name = StringPool.GetString390();
			this.accountInfoLabel.Size = new Size(15, 15);
			this.accountInfoLabel.TabIndex = 10;
			this.accountInfoLabel.Text = StringPool.GetString391();
			// 
			// buttonStepFour
			// 
			this.buttonStepFour.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonStepFour.ForeColor = System.Drawing.Color.DeepPink;
			this.buttonStepFour.Location = new Point(643, 18);
			this.buttonStepFour.Margin = new Padding(2);
			this.buttonStepFour.Name = StringPool.GetString392();
			this.buttonStepFour.Size = new Size(77, 26);
			this.buttonStepFour.TabIndex = 9;
			this.buttonStepFour.Text = StringPool.GetString393();
			this.buttonStepFour.UseVisualStyleBackColor = true;
			this.buttonStepFour.Visible = false;
			this.buttonStepFour.Click += new EventHandler(this.ShowStepImageFour);
			// 
			// buttonStepThree
			// 
			this.buttonStepThree.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonStepThree.ForeColor = System.Drawing.Color.DeepPink;
			this.buttonStepThree.Location = new Point(533, 18);
			this.buttonStepThree.Margin = new Padding(2);
			this.buttonStepThree.Name = StringPool.GetString394();
			this.buttonStepThree.Size = new Size(88, 26);
			this.buttonStepThree.TabIndex = 8;
			this.buttonStepThree.Text = StringPool.GetString395();
			this.buttonStepThree.UseVisualStyleBackColor = true;
			this.buttonStepThree.Visible = false;
			this.buttonStepThree.Click += new EventHandler(this.ShowStepImageThree);
			// 
			// buttonStepTwo
			// 
			this.buttonStepTwo.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonStepTwo.ForeColor = System.Drawing.Color.DeepPink;
			this.buttonStepTwo.Location = new Point(427, 18);
			this.buttonStepTwo.Margin = new Padding(2);
			this.buttonStepTwo.Name = StringPool.GetString396();
			this.buttonStepTwo.Size = new Size(87, 26);
			this.buttonStepTwo.TabIndex = 7;
			this.buttonStepTwo.Text = StringPool.GetString397();
			this.buttonStepTwo.UseVisualStyleBackColor = true;
			this.buttonStepTwo.Click += new EventHandler(this.ShowStepImageTwo);
			// 
			// buttonStepOne
			// 
			this.buttonStepOne.Font = new Font(StringPool.GetString34(), 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonStepOne.ForeColor = System.Drawing.Color.DeepPink;
			this.buttonStepOne.Location = new Point(315, 18);
			this.buttonStepOne.Margin = new Padding(2);
			this.buttonStepOne.Name = StringPool.GetString398();
			this.buttonStepOne.Size = new Size(85, 26);
			this.buttonStepOne.TabIndex = 6;
			this.buttonStepOne.Text = StringPool.GetString399();
			this.buttonStepOne.UseVisualStyleBackColor = true;
			this.buttonStepOne.Click += new EventHandler(this.ShowStepImageOne);
			// 
			// pictureBanner
			// 
			this.pictureBanner.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pictureBanner.BorderStyle = BorderStyle.FixedSingle;
			this.pictureBanner.Image = ((Image)(AppModels.Resources2.UPANH_b1));
			this.pictureBanner.Location = new Point(33, 61);
			this.pictureBanner.Margin = new Padding(2);
			this.pictureBanner.Name = StringPool.GetString400();
			this.pictureBanner.Size = new Size(691, 436);
			this.pictureBanner.SizeMode = PictureBoxSizeMode.StretchImage;
			this.pictureBanner.TabIndex = 5;
			this.pictureBanner.TabStop = false;
			// 
			// tabLogs
			// 
			this.tabLogs.Controls.Add(this.linkPrivacy);
			this.tabLogs.Controls.Add(this.labelDonate);
			this.tabLogs.Controls.Add(this.linkSupport);
			this.tabLogs.Controls.Add(this.labelSupport);
			this.tabLogs.Controls.Add(this.linkDocs);
			this.tabLogs.Controls.Add(this.linkForum);
			this.tabLogs.Controls.Add(this.labelMail);
			this.tabLogs.Controls.Add(this.labelPhone);
			this.tabLogs.Controls.Add(this.pictureQr1);
			this.tabLogs.Controls.Add(this.pictureQr2);
			this.tabLogs.Controls.Add(this.pictureLogo);
			this.tabLogs.ImageIndex = 31;
			this.tabLogs.Location = new System.Drawing.Point(4, 37);
			this.tabLogs.Name = StringPool.GetString401();
			this.tabLogs.Size = new System.Drawing.Size(1173, 680);
			this.tabLogs.TabIndex = 3;
			this.tabLogs.Text = StringPool.GetString402();
			this.tabLogs.UseVisualStyleBackColor = true;
			// 
			// linkPrivacy
			// 
			this.linkPrivacy.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.linkPrivacy.AutoSize = true;
			this.linkPrivacy.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.linkPrivacy.Location = new Point(250, 597);
			this.linkPrivacy.Name = StringPool.GetString403();
			this.linkPrivacy.Size = new Size(137, 19);
			this.linkPrivacy.TabIndex = 23;
			this.linkPrivacy.TabStop = true;
			this.linkPrivacy.Text = StringPool.GetString404();
			this.linkPrivacy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenContactLink);
			// 
			// labelDonate
			// 
			this.labelDonate.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelDonate.AutoSize = true;
			this.labelDonate.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelDonate.Location = new Point(44, 595);
			this.labelDonate.Name = StringPool.GetString405();
			this.labelDonate.Size = new Size(136, 19);
			this.labelDonate.TabIndex = 22;
			this.labelDonate.Text = StringPool.GetString406();
			this.labelDonate.Click += new EventHandler(this.OnNoOpShown);
			// 
			// linkSupport
			// 
			this.linkSupport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.linkSupport.AutoSize = true;
			this.linkSupport.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.linkSupport.Location = new Point(250, 626);
			this.linkSupport.Name = StringPool.GetString407();
			this.linkSupport.Size = new Size(188, 19);
			this.linkSupport.TabIndex = 21;
			this.linkSupport.TabStop = true;
			this.linkSupport.Text = StringPool.GetString226();
			this.linkSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenDocsLink);
			// 
			// labelSupport
			// 
			this.labelSupport.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelSupport.AutoSize = true;
			this.labelSupport.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelSupport.Location = new Point(44, 624);
			this.labelSupport.Name = StringPool.GetString408();
			this.labelSupport.Size = new Size(61, 19);
			this.labelSupport.TabIndex = 20;
			this.labelSupport.Text = StringPool.GetString409();
			// 
			// linkDocs
			// 
			this.linkDocs.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.linkDocs.AutoSize = true;
			this.linkDocs.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.linkDocs.Location = new Point(250, 565);
			this.linkDocs.Name = StringPool.GetString410();
			this.linkDocs.Size = new Size(129, 19);
			this.linkDocs.TabIndex = 19;
			this.linkDocs.TabStop = true;
			this.linkDocs.Text = StringPool.GetString373();
			this.linkDocs.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenPrivacyLink);
			// 
			// linkForum
			// 
			this.linkForum.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.linkForum.AutoSize = true;
			this.linkForum.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.linkForum.Location = new Point(250, 539);
			this.linkForum.Name = StringPool.GetString55();
			this.linkForum.Size = new Size(45, 19);
			this.linkForum.TabIndex = 18;
			this.linkForum.TabStop = true;
			this.linkForum.Text = StringPool.GetString411();
			this.linkForum.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenTermsLink);
			// 
			// labelMail
			// 
			this.labelMail.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelMail.AutoSize = true;
			this.labelMail.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelMail.Location = new Point(44, 565);
			this.labelMail.Name = StringPool.GetString412();
			this.labelMail.Size = new Size(177, 19);
			this.labelMail.TabIndex = 16;
			this.labelMail.Text = StringPool.GetString413();
			// 
			// labelPhone
			// 
			this.labelPhone.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelPhone.AutoSize = true;
			this.labelPhone.Font = new Font(StringPool.GetString34(), 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelPhone.Location = new Point(44, 537);
			this.labelPhone.Name = StringPool.GetString414();
			this.labelPhone.Size = new Size(168, 19);
			this.labelPhone.TabIndex = 17;
			this.labelPhone.Text = StringPool.GetString415();
			// 
			// pictureQr1
			// 
			this.pictureQr1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.pictureQr1.ErrorImage = ((Image)(resources.GetObject(StringPool.GetString416())));
			this.pictureQr1.Image = ((Image)(resources.GetObject(StringPool.GetString417())));
			this.pictureQr1.Location = new Point(957, 490);
			this.pictureQr1.Name = StringPool.GetString418();
			this.pictureQr1.Size = new Size(175, 165);
			this.pictureQr1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureQr1.TabIndex = 14;
			this.pictureQr1.TabStop = false;
			// 
			// pictureQr2
			// 
			this.pictureQr2.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.pictureQr2.ErrorImage = ((Image)(resources.GetObject(StringPool.GetString419())));
			this.pictureQr2.Image = ((Image)(resources.GetObject(StringPool.GetString420())));
			this.pictureQr2.Location = new Point(755, 490);
			this.pictureQr2.Name = StringPool.GetString421();
			this.pictureQr2.Size = new Size(180, 165);
			this.pictureQr2.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureQr2.TabIndex = 13;
			this.pictureQr2.TabStop = false;
			// 
			// pictureLogo
			// 
			this.pictureLogo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.pictureLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureLogo.Image = ((Image)(resources.GetObject(StringPool.GetString422())));
			this.pictureLogo.Location = new Point(-18, 38);
			this.pictureLogo.Name = StringPool.GetString423();
			this.pictureLogo.Size = new Size(1211, 600);
			this.pictureLogo.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureLogo.TabIndex = 0;
			this.pictureLogo.TabStop = false;
			// 
			// tabSchedule
			// 
			this.tabSchedule.Controls.Add(this.pnlLoading);
			this.tabSchedule.Controls.Add(this.lblTotalPage);
			this.tabSchedule.Controls.Add(this.lblRowCount);
			this.tabSchedule.Controls.Add(this.groupProxy);
			this.tabSchedule.Controls.Add(this.groupContact);
			this.tabSchedule.Controls.Add(this.labelLicenseStatus);
			this.tabSchedule.Controls.Add(this.labelDelay);
			this.tabSchedule.Controls.Add(this.labelBatch);
			this.tabSchedule.Controls.Add(this.numericPage);
			this.tabSchedule.Controls.Add(this.buttonAddTime);
			this.tabSchedule.Controls.Add(this.buttonRemoveTime);
			this.tabSchedule.Controls.Add(this.gridSchedule);
			this.tabSchedule.ImageIndex = 35;
			this.tabSchedule.Location = new System.Drawing.Point(4, 37);
			this.tabSchedule.Name = StringPool.GetString424();
			this.tabSchedule.Size = new System.Drawing.Size(1173, 680);
			this.tabSchedule.TabIndex = 7;
			this.tabSchedule.Text = StringPool.GetString425();
			this.tabSchedule.UseVisualStyleBackColor = true;
			// 
			// groupProxy
			// 
			this.groupProxy.Controls.Add(this.numericPageSize);
			this.groupProxy.Controls.Add(this.buttonApply);
			this.groupProxy.Controls.Add(this.pickerStartDate);
			this.groupProxy.Controls.Add(this.labelStartDate);
			this.groupProxy.Controls.Add(this.pickerEndDate);
			this.groupProxy.Controls.Add(this.labelEndDate);
			this.groupProxy.Controls.Add(this.buttonPickDate);
			this.groupProxy.Controls.Add(this.labelScheduleDate);
			this.groupProxy.Location = new Point(555, 3);
			this.groupProxy.Name = StringPool.GetString426();
			this.groupProxy.Size = new Size(528, 109);
			this.groupProxy.TabIndex = 63;
			this.groupProxy.TabStop = false;
			this.groupProxy.Text = StringPool.GetString425();
			// 
			// numericPageSize
			// 
			this.numericPageSize.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.numericPageSize.Location = new Point(102, 66);
			this.numericPageSize.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
			this.numericPageSize.Name = StringPool.GetString427();
			this.numericPageSize.Size = new Size(101, 21);
			this.numericPageSize.TabIndex = 57;
			this.numericPageSize.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.numericPageSize.ValueChanged += new EventHandler(this.OnPageSizeChanged);
			// 
			// buttonApply
			// 
			this.buttonApply.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonApply.Image = ((Image)(resources.GetObject(StringPool.GetString428())));
			this.buttonApply.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonApply.Location = new Point(401, 59);
			this.buttonApply.Name = StringPool.GetString429();
			this.buttonApply.Size = new Size(121, 32);
			this.buttonApply.TabIndex = 56;
			this.buttonApply.Text = StringPool.GetString430();
			this.buttonApply.TextAlign = ContentAlignment.MiddleRight;
			this.buttonApply.UseVisualStyleBackColor = true;
			this.buttonApply.Click += new EventHandler(this.OpenStorePageAsync);
			// 
			// pickerStartDate
			// 
			this.pickerStartDate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pickerStartDate.Format = DateTimePickerFormat.Short;
			this.pickerStartDate.Location = new Point(274, 20);
			this.pickerStartDate.Name = StringPool.GetString431();
			this.pickerStartDate.Size = new Size(100, 21);
			this.pickerStartDate.TabIndex = 55;
			// 
			// labelStartDate
			// 
			this.labelStartDate.AutoSize = true;
			this.labelStartDate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelStartDate.Location = new Point(218, 23);
			this.labelStartDate.Name = StringPool.GetString432();
			this.labelStartDate.Size = new Size(50, 15);
			this.labelStartDate.TabIndex = 53;
			this.labelStartDate.Text = StringPool.GetString433();
			// 
			// pickerEndDate
			// 
			this.pickerEndDate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.pickerEndDate.Format = DateTimePickerFormat.Short;
			this.pickerEndDate.Location = new Point(103, 20);
			this.pickerEndDate.Name = StringPool.GetString434();
			this.pickerEndDate.Size = new Size(100, 21);
			this.pickerEndDate.TabIndex = 54;
			this.pickerEndDate.Value = new DateTime(2023, 1, 1, 0, 0, 0, 0);
			// 
			// labelEndDate
			// 
			this.labelEndDate.AutoSize = true;
			this.labelEndDate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelEndDate.Location = new Point(25, 24);
			this.labelEndDate.Name = StringPool.GetString435();
			this.labelEndDate.Size = new Size(48, 15);
			this.labelEndDate.TabIndex = 52;
			this.labelEndDate.Text = StringPool.GetString436();
			// 
			// buttonPickDate
			// 
			this.buttonPickDate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonPickDate.Image = ((Image)(resources.GetObject(StringPool.GetString437())));
			this.buttonPickDate.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonPickDate.Location = new Point(401, 23);
			this.buttonPickDate.Name = StringPool.GetString438();
			this.buttonPickDate.Size = new Size(121, 32);
			this.buttonPickDate.TabIndex = 47;
			this.buttonPickDate.Text = StringPool.GetString439();
			this.buttonPickDate.TextAlign = ContentAlignment.MiddleRight;
			this.buttonPickDate.UseVisualStyleBackColor = true;
			this.buttonPickDate.Click += new EventHandler(this.RefreshAsync);
			// 
			// labelScheduleDate
			// 
			this.labelScheduleDate.AutoSize = true;
			this.labelScheduleDate.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelScheduleDate.Location = new Point(25, 68);
			this.labelScheduleDate.Name = StringPool.GetString440();
			this.labelScheduleDate.Size = new Size(61, 15);
			this.labelScheduleDate.TabIndex = 46;
			this.labelScheduleDate.Text = StringPool.GetString441();
			// 
			// groupContact
			// 
			this.groupContact.Controls.Add(this.buttonSearch);
			this.groupContact.Controls.Add(this.filterTextBox);
			this.groupContact.Controls.Add(this.labelLicenseKey);
			this.groupContact.Controls.Add(this.domainTextBox);
			this.groupContact.Controls.Add(this.labelTimeZone);
			this.groupContact.Controls.Add(this.buttonResetSearch);
			this.groupContact.Location = new Point(3, 3);
			this.groupContact.Name = StringPool.GetString442();
			this.groupContact.Size = new Size(531, 109);
			this.groupContact.TabIndex = 62;
			this.groupContact.TabStop = false;
			this.groupContact.Text = StringPool.GetString443();
			// 
			// buttonSearch
			// 
			this.buttonSearch.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonSearch.Image = ((Image)(resources.GetObject(StringPool.GetString444())));
			this.buttonSearch.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonSearch.Location = new Point(359, 36);
			this.buttonSearch.Name = StringPool.GetString445();
			this.buttonSearch.Size = new Size(85, 36);
			this.buttonSearch.TabIndex = 60;
			this.buttonSearch.Text = StringPool.GetString443();
			this.buttonSearch.TextAlign = ContentAlignment.MiddleRight;
			this.buttonSearch.UseVisualStyleBackColor = true;
			this.buttonSearch.Click += new EventHandler(this.OnSearchClicked);
			// 
			// filterTextBox
			// 
			this.filterTextBox.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.filterTextBox.Location = new Point(80, 51);
			this.filterTextBox.Name = StringPool.GetString446();
			this.filterTextBox.Size = new Size(244, 21);
			this.filterTextBox.TabIndex = 51;
			this.filterTextBox.TextChanged += new EventHandler(this.DisableReceiverBox);
			// 
			// labelLicenseKey
			// 
			this.labelLicenseKey.AutoSize = true;
			this.labelLicenseKey.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelLicenseKey.Location = new Point(6, 54);
			this.labelLicenseKey.Name = StringPool.GetString447();
			this.labelLicenseKey.Size = new Size(52, 15);
			this.labelLicenseKey.TabIndex = 50;
			this.labelLicenseKey.Text = StringPool.GetString448();
			// 
			// domainTextBox
			// 
			this.domainTextBox.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.domainTextBox.Location = new Point(80, 25);
			this.domainTextBox.Name = StringPool.GetString449();
			this.domainTextBox.Size = new Size(244, 21);
			this.domainTextBox.TabIndex = 51;
			this.domainTextBox.TextChanged += new EventHandler(this.DisableSenderBox);
			// 
			// labelTimeZone
			// 
			this.labelTimeZone.AutoSize = true;
			this.labelTimeZone.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelTimeZone.Location = new Point(6, 28);
			this.labelTimeZone.Name = StringPool.GetString450();
			this.labelTimeZone.Size = new Size(60, 15);
			this.labelTimeZone.TabIndex = 50;
			this.labelTimeZone.Text = StringPool.GetString451();
			// 
			// buttonResetSearch
			// 
			this.buttonResetSearch.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.buttonResetSearch.Image = ((Image)(resources.GetObject(StringPool.GetString452())));
			this.buttonResetSearch.ImageAlign = ContentAlignment.MiddleLeft;
			this.buttonResetSearch.Location = new Point(450, 36);
			this.buttonResetSearch.Name = StringPool.GetString453();
			this.buttonResetSearch.Size = new Size(67, 36);
			this.buttonResetSearch.TabIndex = 47;
			this.buttonResetSearch.Text = StringPool.GetString454();
			this.buttonResetSearch.TextAlign = ContentAlignment.MiddleRight;
			this.buttonResetSearch.UseVisualStyleBackColor = true;
			this.buttonResetSearch.Click += new EventHandler(this.OnResetSearchClick);
			// 
			// labelLicenseStatus
			// 
			this.labelLicenseStatus.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelLicenseStatus.AutoSize = true;
			this.labelLicenseStatus.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelLicenseStatus.ForeColor = System.Drawing.Color.DodgerBlue;
			this.labelLicenseStatus.Location = new Point(8, 654);
			this.labelLicenseStatus.Name = StringPool.GetString455();
			this.labelLicenseStatus.Size = new Size(35, 15);
			this.labelLicenseStatus.TabIndex = 61;
			this.labelLicenseStatus.Text = StringPool.GetString456();
			// 
			// labelDelay
			// 
			this.labelDelay.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelDelay.AutoSize = true;
			this.labelDelay.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelDelay.ForeColor = System.Drawing.Color.DodgerBlue;
			this.labelDelay.Location = new Point(110, 654);
			this.labelDelay.Name = StringPool.GetString43();
			this.labelDelay.Size = new Size(10, 15);
			this.labelDelay.TabIndex = 59;
			this.labelDelay.Text = StringPool.GetString173();
			// 
			// labelBatch
			// 
			this.labelBatch.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.labelBatch.AutoSize = true;
			this.labelBatch.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.labelBatch.ForeColor = System.Drawing.Color.DodgerBlue;
			this.labelBatch.Location = new Point(126, 653);
			this.labelBatch.Name = StringPool.GetString457();
			this.labelBatch.Size = new Size(25, 15);
			this.labelBatch.TabIndex = 59;
			this.labelBatch.Text = StringPool.GetString127();
			// 
			// numericPage
			// 
			this.numericPage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.numericPage.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.numericPage.ForeColor = System.Drawing.Color.DodgerBlue;
			this.numericPage.Location = new Point(49, 650);
			this.numericPage.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numericPage.Name = StringPool.GetString458();
			this.numericPage.Size = new Size(45, 21);
			this.numericPage.TabIndex = 58;
			this.numericPage.ThousandsSeparator = true;
			this.numericPage.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// buttonAddTime
			// 
			this.buttonAddTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonAddTime.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonAddTime.ForeColor = System.Drawing.Color.DodgerBlue;
			this.buttonAddTime.Location = new Point(228, 649);
			this.buttonAddTime.Name = StringPool.GetString459();
			this.buttonAddTime.Size = new Size(32, 22);
			this.buttonAddTime.TabIndex = 44;
			this.buttonAddTime.Text = StringPool.GetString23();
			this.buttonAddTime.UseVisualStyleBackColor = true;
			this.buttonAddTime.Click += new EventHandler(this.OnNextPage);
			// 
			// buttonRemoveTime
			// 
			this.buttonRemoveTime.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.buttonRemoveTime.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.buttonRemoveTime.ForeColor = System.Drawing.Color.DodgerBlue;
			this.buttonRemoveTime.Location = new Point(170, 650);
			this.buttonRemoveTime.Name = StringPool.GetString460();
			this.buttonRemoveTime.Size = new Size(32, 21);
			this.buttonRemoveTime.TabIndex = 43;
			this.buttonRemoveTime.Text = StringPool.GetString461();
			this.buttonRemoveTime.UseVisualStyleBackColor = true;
			this.buttonRemoveTime.Click += new EventHandler(this.OnPreviousPage);
			// 
			// pnlLoading
			// 
			this.pnlLoading.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.pnlLoading.BackColor = System.Drawing.Color.LightYellow;
			this.pnlLoading.Controls.Add(new Label() { Text = "Loading...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
			this.pnlLoading.Location = new Point(1010, 124);
			this.pnlLoading.Name = "pnlLoading";
			this.pnlLoading.Size = new Size(150, 30);
			this.pnlLoading.Visible = false;
			// 
			// lblTotalPage
			// 
			this.lblTotalPage.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lblTotalPage.AutoSize = true;
			this.lblTotalPage.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblTotalPage.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblTotalPage.Location = new Point(126, 654);
			this.lblTotalPage.Name = "lblTotalPage";
			this.lblTotalPage.Text = "1";
			// 
			// lblRowCount
			// 
			this.lblRowCount.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lblRowCount.AutoSize = true;
			this.lblRowCount.Font = new Font(StringPool.GetString34(), 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lblRowCount.Location = new Point(280, 654);
			this.lblRowCount.Name = "lblRowCount";
			// 
			// gridSchedule
			// 
			this.gridSchedule.AllowUserToAddRows = false;
			this.gridSchedule.AllowUserToDeleteRows = false;
			this.gridSchedule.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
			| AnchorStyles.Left) 
			| AnchorStyles.Right)));
			this.gridSchedule.BackgroundColor = SystemColors.Control;
			this.gridSchedule.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridSchedule.Columns.AddRange(new DataGridViewColumn[] {
			this.colRunTime,
			this.colDelaySeconds,
			this.colBatchSize,
			this.colStateText});
			this.gridSchedule.GridColor = SystemColors.AppWorkspace;
			this.gridSchedule.Location = new Point(3, 118);
			this.gridSchedule.Name = StringPool.GetString462();
			this.gridSchedule.ReadOnly = true;
			this.gridSchedule.Size = new Size(1167, 525);
			this.gridSchedule.TabIndex = 37;
			// 
			// colRunTime
			// 
			this.colRunTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colRunTime.DataPropertyName = StringPool.GetString463();
			this.colRunTime.HeaderText = StringPool.GetString464();
			this.colRunTime.Name = StringPool.GetString465();
			this.colRunTime.ReadOnly = true;
			// 
			// colDelaySeconds
			// 
			this.colDelaySeconds.DataPropertyName = StringPool.GetString118();
			this.colDelaySeconds.HeaderText = StringPool.GetString466();
			this.colDelaySeconds.Name = StringPool.GetString467();
			this.colDelaySeconds.ReadOnly = true;
			this.colDelaySeconds.Width = 300;
			// 
			// colBatchSize
			// 
			this.colBatchSize.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colBatchSize.DataPropertyName = StringPool.GetString468();
			this.colBatchSize.HeaderText = StringPool.GetString469();
			this.colBatchSize.Name = StringPool.GetString470();
			this.colBatchSize.ReadOnly = true;
			// 
			// colStateText
			// 
			this.colStateText.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colStateText.DataPropertyName = StringPool.GetString471();
			this.colStateText.HeaderText = StringPool.GetString472();
			this.colStateText.Name = StringPool.GetString473();
			this.colStateText.ReadOnly = true;
			// 
			// tabImages
			// 
			this.tabImages.ImageStream = ((ImageListStreamer)(resources.GetObject(StringPool.GetString474())));
			this.tabImages.TransparentColor = System.Drawing.Color.Transparent;
			this.tabImages.Images.SetKeyName(0, StringPool.GetString475());
			this.tabImages.Images.SetKeyName(1, StringPool.GetString476());
			this.tabImages.Images.SetKeyName(2, StringPool.GetString477());
			this.tabImages.Images.SetKeyName(3, StringPool.GetString478());
			this.tabImages.Images.SetKeyName(4, StringPool.GetString479());
			this.tabImages.Images.SetKeyName(5, StringPool.GetString480());
			this.tabImages.Images.SetKeyName(6, StringPool.GetString481());
			this.tabImages.Images.SetKeyName(7, StringPool.GetString482());
			this.tabImages.Images.SetKeyName(8, StringPool.GetString483());
			this.tabImages.Images.SetKeyName(9, StringPool.GetString484());
			this.tabImages.Images.SetKeyName(10, StringPool.GetString485());
			this.tabImages.Images.SetKeyName(11, StringPool.GetString486());
			this.tabImages.Images.SetKeyName(12, StringPool.GetString487());
			this.tabImages.Images.SetKeyName(13, StringPool.GetString488());
			this.tabImages.Images.SetKeyName(14, StringPool.GetString489());
			this.tabImages.Images.SetKeyName(15, StringPool.GetString490());
			this.tabImages.Images.SetKeyName(16, StringPool.GetString491());
			this.tabImages.Images.SetKeyName(17, StringPool.GetString478());
			this.tabImages.Images.SetKeyName(18, StringPool.GetString492());
			this.tabImages.Images.SetKeyName(19, StringPool.GetString493());
			this.tabImages.Images.SetKeyName(20, StringPool.GetString492());
			this.tabImages.Images.SetKeyName(21, StringPool.GetString494());
			this.tabImages.Images.SetKeyName(22, StringPool.GetString495());
			this.tabImages.Images.SetKeyName(23, StringPool.GetString496());
			this.tabImages.Images.SetKeyName(24, StringPool.GetString497());
			this.tabImages.Images.SetKeyName(25, StringPool.GetString498());
			this.tabImages.Images.SetKeyName(26, StringPool.GetString495());
			this.tabImages.Images.SetKeyName(27, StringPool.GetString499());
			this.tabImages.Images.SetKeyName(28, StringPool.GetString500());
			this.tabImages.Images.SetKeyName(29, StringPool.GetString501());
			this.tabImages.Images.SetKeyName(30, StringPool.GetString502());
			this.tabImages.Images.SetKeyName(31, StringPool.GetString503());
			this.tabImages.Images.SetKeyName(32, StringPool.GetString504());
			this.tabImages.Images.SetKeyName(33, StringPool.GetString505());
			this.tabImages.Images.SetKeyName(34, StringPool.GetString506());
			this.tabImages.Images.SetKeyName(35, StringPool.GetString507());
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.progressBar.Location = new Point(998, 725);
			this.progressBar.Name = StringPool.GetString508();
			this.progressBar.Size = new Size(179, 18);
			this.progressBar.TabIndex = 3;
			// 
			// labelProgress
			// 
			this.labelProgress.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.labelProgress.AutoSize = true;
			this.labelProgress.Font = new Font(StringPool.GetString63(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelProgress.Location = new Point(958, 728);
			this.labelProgress.Name = StringPool.GetString509();
			this.labelProgress.Size = new Size(27, 13);
			this.labelProgress.TabIndex = 4;
			this.labelProgress.Text = StringPool.GetString510();
			// 
			// labelCount
			// 
			this.labelCount.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelCount.AutoSize = true;
			this.labelCount.Font = new Font(StringPool.GetString63(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelCount.Location = new Point(5, 729);
			this.labelCount.Name = StringPool.GetString511();
			this.labelCount.Size = new Size(52, 13);
			this.labelCount.TabIndex = 5;
			this.labelCount.Text = StringPool.GetString512();
			// 
			// totalSentTextBox
			// 
			this.totalSentTextBox.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.totalSentTextBox.BackColor = System.Drawing.Color.White;
			this.totalSentTextBox.Location = new Point(63, 726);
			this.totalSentTextBox.Name = StringPool.GetString513();
			this.totalSentTextBox.ReadOnly = true;
			this.totalSentTextBox.Size = new Size(112, 20);
			this.totalSentTextBox.TabIndex = 6;
			this.totalSentTextBox.Text = StringPool.GetString142();
			// 
			// labelPort
			// 
			this.labelPort.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelPort.AutoSize = true;
			this.labelPort.Font = new Font(StringPool.GetString63(), 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelPort.Location = new Point(179, 726);
			this.labelPort.Name = StringPool.GetString514();
			this.labelPort.Size = new Size(14, 20);
			this.labelPort.TabIndex = 7;
			this.labelPort.Text = StringPool.GetString173();
			// 
			// quotaTextBox
			// 
			this.quotaTextBox.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.quotaTextBox.BackColor = System.Drawing.Color.White;
			this.quotaTextBox.Location = new Point(196, 726);
			this.quotaTextBox.Name = StringPool.GetString515();
			this.quotaTextBox.ReadOnly = true;
			this.quotaTextBox.Size = new Size(147, 20);
			this.quotaTextBox.TabIndex = 8;
			this.quotaTextBox.Text = StringPool.GetString142();
			// 
			// labelUser
			// 
			this.labelUser.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelUser.AutoSize = true;
			this.labelUser.Cursor = Cursors.Hand;
			this.labelUser.Font = new Font(StringPool.GetString63(), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.labelUser.Location = new Point(379, 729);
			this.labelUser.Name = StringPool.GetString516();
			this.labelUser.Size = new Size(72, 13);
			this.labelUser.TabIndex = 9;
			this.labelUser.Text = StringPool.GetString517();
			this.labelUser.Click += new EventHandler(this.ShowRegisterDialog);
			// 
			// gridContextMenu
			// 
			this.gridContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
			this.menuCopy,
			this.menuSeparator,
			this.menuPaste,
			this.menuDelete,
			this.menuSelectAll,
			this.menuExportCsv,
			this.menuExportXlsx,
			this.menuImportExcel,
			this.menuImportWord,
			this.menuImportText,
			this.menuOptions,
			this.menuHelp});
			this.gridContextMenu.Name = StringPool.GetString518();
			this.gridContextMenu.Size = new Size(151, 252);
			this.gridContextMenu.Text = StringPool.GetString519();
			// 
			// menuCopy
			// 
			this.menuCopy.Name = StringPool.GetString520();
			this.menuCopy.Size = new Size(150, 22);
			this.menuCopy.Text = StringPool.GetString521();
			this.menuCopy.Click += new EventHandler(this.AppendPlaceholderOne);
			// 
			// menuSeparator
			// 
			this.menuSeparator.Name = StringPool.GetString522();
			this.menuSeparator.Size = new Size(147, 6);
			// 
			// menuPaste
			// 
			this.menuPaste.Name = StringPool.GetString523();
			this.menuPaste.Size = new Size(150, 22);
			this.menuPaste.Text = StringPool.GetString524();
			this.menuPaste.Click += new EventHandler(this.AppendPlaceholderTwo);
			// 
			// menuDelete
			// 
			this.menuDelete.Name = StringPool.GetString525();
			this.menuDelete.Size = new Size(150, 22);
			this.menuDelete.Text = StringPool.GetString526();
			this.menuDelete.Click += new EventHandler(this.AppendPlaceholderThree);
			// 
			// menuSelectAll
			// 
			this.menuSelectAll.Name = StringPool.GetString527();
			this.menuSelectAll.Size = new Size(150, 22);
			this.menuSelectAll.Text = StringPool.GetString528();
			this.menuSelectAll.Click += new EventHandler(this.AppendPlaceholderFour);
			// 
			// menuExportCsv
			// 
			this.menuExportCsv.Name = StringPool.GetString529();
			this.menuExportCsv.Size = new Size(150, 22);
			this.menuExportCsv.Text = StringPool.GetString530();
			this.menuExportCsv.Click += new EventHandler(this.AppendPlaceholderFive);
			// 
			// menuExportXlsx
			// 
			this.menuExportXlsx.Name = StringPool.GetString531();
			this.menuExportXlsx.Size = new Size(150, 22);
			this.menuExportXlsx.Text = StringPool.GetString532();
			this.menuExportXlsx.Click += new EventHandler(this.AppendPlaceholderSix);
			// 
			// menuImportExcel
			// 
			this.menuImportExcel.Name = StringPool.GetString533();
			this.menuImportExcel.Size = new Size(150, 22);
			this.menuImportExcel.Text = StringPool.GetString534();
			this.menuImportExcel.Click += new EventHandler(this.AppendPlaceholderSeven);
			// 
			// menuImportWord
			// 
			this.menuImportWord.Name = StringPool.GetString535();
			this.menuImportWord.Size = new Size(150, 22);
			this.menuImportWord.Text = StringPool.GetString536();
			this.menuImportWord.Click += new EventHandler(this.AppendPlaceholderEight);
			// 
			// menuImportText
			// 
			this.menuImportText.Name = StringPool.GetString537();
			this.menuImportText.Size = new Size(150, 22);
			this.menuImportText.Text = StringPool.GetString538();
			this.menuImportText.Click += new EventHandler(this.AppendPlaceholderNine);
			// 
			// menuOptions
			// 
			this.menuOptions.Name = StringPool.GetString539();
			this.menuOptions.Size = new Size(150, 22);
			this.menuOptions.Text = StringPool.GetString540();
			this.menuOptions.Click += new EventHandler(this.AppendPlaceholderTen);
			// 
			// menuHelp
			// 
			this.menuHelp.Name = StringPool.GetString541();
			this.menuHelp.Size = new Size(150, 22);
			this.menuHelp.Text = StringPool.GetString542();
			this.menuHelp.Click += new EventHandler(this.AppendPlaceholderEleven);
			// 
			// contentPanel
			// 
			this.contentPanel.BackColor = System.Drawing.Color.DeepSkyBlue;
			this.contentPanel.Dock = DockStyle.Top;
			this.contentPanel.Location = new Point(0, 0);
			this.contentPanel.Name = StringPool.GetString543();
			this.contentPanel.Size = new Size(1181, 3);
			this.contentPanel.TabIndex = 2;
			// 
			// linkManual
			// 
			this.linkManual.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.linkManual.AutoSize = true;
			this.linkManual.Location = new Point(756, 728);
			this.linkManual.Margin = new Padding(2, 0, 2, 0);
			this.linkManual.Name = StringPool.GetString544();
			this.linkManual.Size = new Size(155, 13);
			this.linkManual.TabIndex = 11;
			this.linkManual.TabStop = true;
			this.linkManual.Text = StringPool.GetString226();
			this.linkManual.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OpenLink);
			// 
			// labelWarning
			// 
			this.labelWarning.Anchor = ((AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.labelWarning.AutoSize = true;
			this.labelWarning.Location = new Point(710, 729);
			this.labelWarning.Margin = new Padding(2, 0, 2, 0);
			this.labelWarning.Name = StringPool.GetString53();
			this.labelWarning.Size = new Size(49, 13);
			this.labelWarning.TabIndex = 12;
			this.labelWarning.Text = StringPool.GetString409();
			// 
			// pictureRegister
			// 
			this.pictureRegister.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.pictureRegister.BackColor = System.Drawing.Color.Transparent;
			this.pictureRegister.Cursor = Cursors.Hand;
			this.pictureRegister.Image = ((Image)(resources.GetObject(StringPool.GetString545())));
			this.pictureRegister.Location = new Point(350, 723);
			this.pictureRegister.Name = StringPool.GetString546();
			this.pictureRegister.Size = new Size(24, 26);
			this.pictureRegister.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureRegister.TabIndex = 10;
			this.pictureRegister.TabStop = false;
			this.pictureRegister.Click += new EventHandler(this.OnRegisterClick);
			// 
			// labelSenderDomainNextSendTime
			// 
			this.labelSenderDomainNextSendTime.AutoSize = true;
			this.labelSenderDomainNextSendTime.Location = new Point(153, 176);
			this.labelSenderDomainNextSendTime.Name = StringPool.GetString547();
			this.labelSenderDomainNextSendTime.Size = new Size(124, 15);
			this.labelSenderDomainNextSendTime.TabIndex = 15;
			this.labelSenderDomainNextSendTime.Text = StringPool.GetString350();
			// 
			// labelSenderDomainSentToday
			// 
			this.labelSenderDomainSentToday.AutoSize = true;
			this.labelSenderDomainSentToday.Location = new Point(153, 156);
			this.labelSenderDomainSentToday.Name = StringPool.GetString548();
			this.labelSenderDomainSentToday.Size = new Size(43, 15);
			this.labelSenderDomainSentToday.TabIndex = 16;
			this.labelSenderDomainSentToday.Text = StringPool.GetString352();
			// 
			// labelSenderDomainQuota
			// 
			this.labelSenderDomainQuota.AutoSize = true;
			this.labelSenderDomainQuota.Location = new Point(153, 136);
			this.labelSenderDomainQuota.Name = StringPool.GetString549();
			this.labelSenderDomainQuota.Size = new Size(14, 15);
			this.labelSenderDomainQuota.TabIndex = 17;
			this.labelSenderDomainQuota.Text = StringPool.GetString142();
			// 
			// labelTip10
			// 
			this.labelTip10.AutoSize = true;
			this.labelTip10.Location = new Point(26, 176);
			this.labelTip10.Margin = new Padding(2, 0, 2, 0);
			this.labelTip10.Name = StringPool.GetString550();
			this.labelTip10.Size = new Size(100, 15);
			this.labelTip10.TabIndex = 13;
			this.labelTip10.Text = StringPool.GetString357();
			// 
			// labelTip11
			// 
			this.labelTip11.AutoSize = true;
			this.labelTip11.Location = new Point(26, 156);
			this.labelTip11.Margin = new Padding(2, 0, 2, 0);
			this.labelTip11.Name = StringPool.GetString551();
			this.labelTip11.Size = new Size(48, 15);
			this.labelTip11.TabIndex = 14;
			this.labelTip11.Text = StringPool.GetString361();
			// 
			// labelTip12
			// 
			this.labelTip12.AutoSize = true;
			this.labelTip12.Location = new Point(26, 136);
			this.labelTip12.Margin = new Padding(2, 0, 2, 0);
			this.labelTip12.Name = StringPool.GetString552();
			this.labelTip12.Size = new Size(122, 15);
			this.labelTip12.TabIndex = 12;
			this.labelTip12.Text = StringPool.GetString363();
			// 
			// labelTip14
			// 
			this.labelTip14.AutoSize = true;
			this.labelTip14.Location = new Point(24, 61);
			this.labelTip14.Margin = new Padding(2, 0, 2, 0);
			this.labelTip14.Name = StringPool.GetString553();
			this.labelTip14.Size = new Size(42, 15);
			this.labelTip14.TabIndex = 9;
			this.labelTip14.Text = StringPool.GetString48();
			// 
			// labelTip13
			// 
			this.labelTip13.AutoSize = true;
			this.labelTip13.Location = new Point(151, 61);
			this.labelTip13.Name = StringPool.GetString554();
			this.labelTip13.Size = new Size(106, 15);
			this.labelTip13.TabIndex = 11;
			this.labelTip13.Text = StringPool.GetString555();
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1181, 749);
			this.Controls.Add(this.linkManual);
			this.Controls.Add(this.labelWarning);
			this.Controls.Add(this.pictureRegister);
			this.Controls.Add(this.labelUser);
			this.Controls.Add(this.quotaTextBox);
			this.Controls.Add(this.labelPort);
			this.Controls.Add(this.totalSentTextBox);
			this.Controls.Add(this.labelCount);
			this.Controls.Add(this.labelProgress);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.contentPanel);
			this.Controls.Add(this.mainTabControl);
			this.Icon = ((Icon)(resources.GetObject(StringPool.GetString17())));
			this.Name = StringPool.GetString556();
			this.Text = StringPool.GetString557();
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
			this.FormClosed += new FormClosedEventHandler(this.OnFormClosedExit);
			this.Load += new EventHandler(this.OnFormLoad);
			this.mainTabControl.ResumeLayout(false);
			this.tabEmails.ResumeLayout(false);
			this.tabEmails.PerformLayout();
			this.groupBodyEditor.ResumeLayout(false);
			this.groupImport.ResumeLayout(false);
			this.groupImport.PerformLayout();
			this.groupRecipients.ResumeLayout(false);
			this.groupRecipients.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.emailGrid)).EndInit();
			this.groupTop.ResumeLayout(false);
			this.groupTop.PerformLayout();
			this.tabSettings.ResumeLayout(false);
			this.groupAutomation.ResumeLayout(false);
			this.groupAutomation.PerformLayout();
			this.groupBody.ResumeLayout(false);
			this.groupBody.PerformLayout();
			this.groupAttachments.ResumeLayout(false);
			this.groupAttachments.PerformLayout();
			this.groupLog.ResumeLayout(false);
			this.groupCustom.ResumeLayout(false);
			this.groupCustom.PerformLayout();
			this.groupSmtp.ResumeLayout(false);
			this.groupSmtp.PerformLayout();
			this.tabAbout.ResumeLayout(false);
			this.groupSchedule.ResumeLayout(false);
			this.groupLimits.ResumeLayout(false);
			this.groupLimits.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBanner)).EndInit();
			this.tabLogs.ResumeLayout(false);
			this.tabLogs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureQr1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureQr2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLogo)).EndInit();
			this.tabSchedule.ResumeLayout(false);
			this.tabSchedule.PerformLayout();
			this.groupProxy.ResumeLayout(false);
			this.groupProxy.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPageSize)).EndInit();
			this.groupContact.ResumeLayout(false);
			this.groupContact.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridSchedule)).EndInit();
			this.gridContextMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureRegister)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
