namespace DeviceSdkDemoGui
{
    partial class DeviceTabPageForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.deviceSettingsTabControl = new System.Windows.Forms.TabControl();
            this.SystemPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.sysParamsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnGetSysParams = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetSysParams = new System.Windows.Forms.ToolStripButton();
            this.IOPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tsBtnGetIO = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetIO = new System.Windows.Forms.ToolStripButton();
            this.tvEvents = new System.Windows.Forms.TreeView();
            this.UsersPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tsBtnCreateUser = new System.Windows.Forms.ToolStripButton();
            this.tsBtnEditUser = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDeleteUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnAddUserToDevice = new System.Windows.Forms.ToolStripButton();
            this.tsBtnRemoveUserFromDevice = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnBlockUser = new System.Windows.Forms.ToolStripButton();
            this.tsBtnUnblockUser = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsBtnGetLocalChanged = new System.Windows.Forms.ToolStripButton();
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.UID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SecondName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MiddleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChildsPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.tsBtnUpdateChildList = new System.Windows.Forms.ToolStripButton();
            this.dgvChildDevices = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MiscPage = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDeviceAction = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.numDeviceActionId = new System.Windows.Forms.NumericUpDown();
            this.btnDeleteDeviceAction = new System.Windows.Forms.Button();
            this.btnAddDeviceAction = new System.Windows.Forms.Button();
            this.gbWorkModel = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemoveWorkModel = new System.Windows.Forms.Button();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.cbWorkModel = new System.Windows.Forms.ComboBox();
            this.btnRefreshWorkModels = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.btnAddWorkModel = new System.Windows.Forms.Button();
            this.gbIdentifyCard = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.btnIdentifyCard = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.numIdentifyCard = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.gbConnectionSettings = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserCount = new System.Windows.Forms.Label();
            this.btnGetUserCount = new System.Windows.Forms.Button();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAddress = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGetFirmware = new System.Windows.Forms.Button();
            this.lblFWVersion = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGetSerial = new System.Windows.Forms.Button();
            this.lblSerial = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5.SuspendLayout();
            this.deviceSettingsTabControl.SuspendLayout();
            this.SystemPage.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.IOPage.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.UsersPage.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.ChildsPage.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChildDevices)).BeginInit();
            this.MiscPage.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.gbDeviceAction.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDeviceActionId)).BeginInit();
            this.gbWorkModel.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.gbIdentifyCard.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numIdentifyCard)).BeginInit();
            this.gbConnectionSettings.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            this.tableLayoutPanel16.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.deviceSettingsTabControl, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.gbConnectionSettings, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.MinimumSize = new System.Drawing.Size(800, 500);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.32999F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.67001F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(950, 697);
            this.tableLayoutPanel5.TabIndex = 11;
            // 
            // deviceSettingsTabControl
            // 
            this.deviceSettingsTabControl.Controls.Add(this.SystemPage);
            this.deviceSettingsTabControl.Controls.Add(this.IOPage);
            this.deviceSettingsTabControl.Controls.Add(this.UsersPage);
            this.deviceSettingsTabControl.Controls.Add(this.ChildsPage);
            this.deviceSettingsTabControl.Controls.Add(this.MiscPage);
            this.deviceSettingsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceSettingsTabControl.Enabled = false;
            this.deviceSettingsTabControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.deviceSettingsTabControl.Location = new System.Drawing.Point(0, 72);
            this.deviceSettingsTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.deviceSettingsTabControl.Name = "deviceSettingsTabControl";
            this.deviceSettingsTabControl.SelectedIndex = 0;
            this.deviceSettingsTabControl.Size = new System.Drawing.Size(950, 625);
            this.deviceSettingsTabControl.TabIndex = 11;
            // 
            // SystemPage
            // 
            this.SystemPage.AutoScroll = true;
            this.SystemPage.Controls.Add(this.tableLayoutPanel2);
            this.SystemPage.Location = new System.Drawing.Point(4, 22);
            this.SystemPage.Name = "SystemPage";
            this.SystemPage.Padding = new System.Windows.Forms.Padding(3);
            this.SystemPage.Size = new System.Drawing.Size(942, 599);
            this.SystemPage.TabIndex = 1;
            this.SystemPage.Text = "System";
            this.SystemPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.sysParamsTableLayoutPanel, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(936, 593);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // sysParamsTableLayoutPanel
            // 
            this.sysParamsTableLayoutPanel.AutoScroll = true;
            this.sysParamsTableLayoutPanel.ColumnCount = 2;
            this.sysParamsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sysParamsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.sysParamsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysParamsTableLayoutPanel.Location = new System.Drawing.Point(0, 31);
            this.sysParamsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.sysParamsTableLayoutPanel.Name = "sysParamsTableLayoutPanel";
            this.sysParamsTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.sysParamsTableLayoutPanel.RowCount = 1;
            this.sysParamsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.sysParamsTableLayoutPanel.Size = new System.Drawing.Size(936, 562);
            this.sysParamsTableLayoutPanel.TabIndex = 21;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnGetSysParams,
            this.tsBtnSetSysParams});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(936, 31);
            this.toolStrip1.TabIndex = 19;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsBtnGetSysParams
            // 
            this.tsBtnGetSysParams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnGetSysParams.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update;
            this.tsBtnGetSysParams.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnGetSysParams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnGetSysParams.Name = "tsBtnGetSysParams";
            this.tsBtnGetSysParams.Size = new System.Drawing.Size(28, 28);
            this.tsBtnGetSysParams.Text = "Get parameters";
            this.tsBtnGetSysParams.Click += new System.EventHandler(this.tsBtnGetSysParams_Click);
            // 
            // tsBtnSetSysParams
            // 
            this.tsBtnSetSysParams.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSetSysParams.Enabled = false;
            this.tsBtnSetSysParams.Image = global::DeviceSdkDemoGui.Properties.Resources.common_save;
            this.tsBtnSetSysParams.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnSetSysParams.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSetSysParams.Name = "tsBtnSetSysParams";
            this.tsBtnSetSysParams.Size = new System.Drawing.Size(28, 28);
            this.tsBtnSetSysParams.Text = "Set parameters";
            this.tsBtnSetSysParams.Click += new System.EventHandler(this.tsBtnSetSysParams_Click);
            // 
            // IOPage
            // 
            this.IOPage.Controls.Add(this.tableLayoutPanel3);
            this.IOPage.Location = new System.Drawing.Point(4, 22);
            this.IOPage.Name = "IOPage";
            this.IOPage.Padding = new System.Windows.Forms.Padding(3);
            this.IOPage.Size = new System.Drawing.Size(942, 599);
            this.IOPage.TabIndex = 2;
            this.IOPage.Text = "Input/Output";
            this.IOPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.toolStrip2, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tvEvents, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(936, 593);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnGetIO,
            this.tsBtnSetIO});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(936, 31);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tsBtnGetIO
            // 
            this.tsBtnGetIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnGetIO.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update;
            this.tsBtnGetIO.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnGetIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnGetIO.Name = "tsBtnGetIO";
            this.tsBtnGetIO.Size = new System.Drawing.Size(28, 28);
            this.tsBtnGetIO.Text = "Get IO";
            this.tsBtnGetIO.Click += new System.EventHandler(this.tsBtnGetIO_Click);
            // 
            // tsBtnSetIO
            // 
            this.tsBtnSetIO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSetIO.Enabled = false;
            this.tsBtnSetIO.Image = global::DeviceSdkDemoGui.Properties.Resources.common_save;
            this.tsBtnSetIO.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnSetIO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSetIO.Name = "tsBtnSetIO";
            this.tsBtnSetIO.Size = new System.Drawing.Size(28, 28);
            this.tsBtnSetIO.Text = "Set IO";
            this.tsBtnSetIO.Click += new System.EventHandler(this.tsBtnSetIO_Click);
            // 
            // tvEvents
            // 
            this.tvEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvEvents.Location = new System.Drawing.Point(3, 34);
            this.tvEvents.Name = "tvEvents";
            this.tvEvents.Size = new System.Drawing.Size(930, 556);
            this.tvEvents.TabIndex = 1;
            // 
            // UsersPage
            // 
            this.UsersPage.Controls.Add(this.tableLayoutPanel11);
            this.UsersPage.Location = new System.Drawing.Point(4, 22);
            this.UsersPage.Name = "UsersPage";
            this.UsersPage.Padding = new System.Windows.Forms.Padding(3);
            this.UsersPage.Size = new System.Drawing.Size(942, 599);
            this.UsersPage.TabIndex = 6;
            this.UsersPage.Text = "Users";
            this.UsersPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.ColumnCount = 1;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Controls.Add(this.toolStrip3, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.dgvUsers, 0, 1);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 2;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(936, 593);
            this.tableLayoutPanel11.TabIndex = 0;
            // 
            // toolStrip3
            // 
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnCreateUser,
            this.tsBtnEditUser,
            this.tsBtnDeleteUser,
            this.toolStripSeparator1,
            this.tsBtnAddUserToDevice,
            this.tsBtnRemoveUserFromDevice,
            this.toolStripSeparator2,
            this.tsBtnBlockUser,
            this.tsBtnUnblockUser,
            this.toolStripSeparator3,
            this.tsBtnGetLocalChanged});
            this.toolStrip3.Location = new System.Drawing.Point(0, 0);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(936, 31);
            this.toolStrip3.TabIndex = 14;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tsBtnCreateUser
            // 
            this.tsBtnCreateUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnCreateUser.Image = global::DeviceSdkDemoGui.Properties.Resources.object_OT_USER;
            this.tsBtnCreateUser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnCreateUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnCreateUser.Name = "tsBtnCreateUser";
            this.tsBtnCreateUser.Size = new System.Drawing.Size(28, 28);
            this.tsBtnCreateUser.Text = "Create user";
            this.tsBtnCreateUser.Click += new System.EventHandler(this.tsBtnCreateUser_Click);
            // 
            // tsBtnEditUser
            // 
            this.tsBtnEditUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnEditUser.Enabled = false;
            this.tsBtnEditUser.Image = global::DeviceSdkDemoGui.Properties.Resources.common_edit_24x24;
            this.tsBtnEditUser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnEditUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnEditUser.Name = "tsBtnEditUser";
            this.tsBtnEditUser.Size = new System.Drawing.Size(28, 28);
            this.tsBtnEditUser.Text = "Edit user";
            this.tsBtnEditUser.Click += new System.EventHandler(this.tsBtnEditUser_Click);
            // 
            // tsBtnDeleteUser
            // 
            this.tsBtnDeleteUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDeleteUser.Enabled = false;
            this.tsBtnDeleteUser.Image = global::DeviceSdkDemoGui.Properties.Resources.action_remove_24x24;
            this.tsBtnDeleteUser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnDeleteUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDeleteUser.Name = "tsBtnDeleteUser";
            this.tsBtnDeleteUser.Size = new System.Drawing.Size(28, 28);
            this.tsBtnDeleteUser.Text = "Delete user";
            this.tsBtnDeleteUser.Click += new System.EventHandler(this.tsBtnDeleteUser_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // tsBtnAddUserToDevice
            // 
            this.tsBtnAddUserToDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAddUserToDevice.Enabled = false;
            this.tsBtnAddUserToDevice.Image = global::DeviceSdkDemoGui.Properties.Resources.action_add_to_device_24x24;
            this.tsBtnAddUserToDevice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnAddUserToDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAddUserToDevice.Name = "tsBtnAddUserToDevice";
            this.tsBtnAddUserToDevice.Size = new System.Drawing.Size(28, 28);
            this.tsBtnAddUserToDevice.Text = "Upload user to device";
            this.tsBtnAddUserToDevice.Click += new System.EventHandler(this.tsBtnAddUserToDevice_Click);
            // 
            // tsBtnRemoveUserFromDevice
            // 
            this.tsBtnRemoveUserFromDevice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnRemoveUserFromDevice.Enabled = false;
            this.tsBtnRemoveUserFromDevice.Image = global::DeviceSdkDemoGui.Properties.Resources.action_remove_from_device;
            this.tsBtnRemoveUserFromDevice.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnRemoveUserFromDevice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnRemoveUserFromDevice.Name = "tsBtnRemoveUserFromDevice";
            this.tsBtnRemoveUserFromDevice.Size = new System.Drawing.Size(28, 28);
            this.tsBtnRemoveUserFromDevice.Text = "Remove user from device";
            this.tsBtnRemoveUserFromDevice.Click += new System.EventHandler(this.tsBtnRemoveUserFromDevice_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // tsBtnBlockUser
            // 
            this.tsBtnBlockUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnBlockUser.Enabled = false;
            this.tsBtnBlockUser.Image = global::DeviceSdkDemoGui.Properties.Resources.action_lock;
            this.tsBtnBlockUser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnBlockUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnBlockUser.Name = "tsBtnBlockUser";
            this.tsBtnBlockUser.Size = new System.Drawing.Size(28, 28);
            this.tsBtnBlockUser.Text = "Block user";
            this.tsBtnBlockUser.Click += new System.EventHandler(this.tsBtnBlockUser_Click);
            // 
            // tsBtnUnblockUser
            // 
            this.tsBtnUnblockUser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUnblockUser.Enabled = false;
            this.tsBtnUnblockUser.Image = global::DeviceSdkDemoGui.Properties.Resources.action_unlock;
            this.tsBtnUnblockUser.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnUnblockUser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnUnblockUser.Name = "tsBtnUnblockUser";
            this.tsBtnUnblockUser.Size = new System.Drawing.Size(28, 28);
            this.tsBtnUnblockUser.Text = "Unblock user";
            this.tsBtnUnblockUser.Click += new System.EventHandler(this.tsBtnUnblockUser_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // tsBtnGetLocalChanged
            // 
            this.tsBtnGetLocalChanged.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnGetLocalChanged.Enabled = false;
            this.tsBtnGetLocalChanged.Image = global::DeviceSdkDemoGui.Properties.Resources.action_get_local_changes;
            this.tsBtnGetLocalChanged.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnGetLocalChanged.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnGetLocalChanged.Name = "tsBtnGetLocalChanged";
            this.tsBtnGetLocalChanged.Size = new System.Drawing.Size(28, 28);
            this.tsBtnGetLocalChanged.Text = "Get local changes from device";
            this.tsBtnGetLocalChanged.Click += new System.EventHandler(this.tsBtnGetLocalChanged_Click);
            // 
            // dgvUsers
            // 
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.AllowUserToResizeRows = false;
            this.dgvUsers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvUsers.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.UID,
            this.SecondName,
            this.FirstName,
            this.MiddleName});
            this.dgvUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUsers.Location = new System.Drawing.Point(3, 34);
            this.dgvUsers.MultiSelect = false;
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.ReadOnly = true;
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsers.Size = new System.Drawing.Size(930, 556);
            this.dgvUsers.TabIndex = 15;
            this.dgvUsers.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUsers_CellDoubleClick);
            this.dgvUsers.SelectionChanged += new System.EventHandler(this.dgvUsers_SelectionChanged);
            this.dgvUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvUsers_KeyDown);
            this.dgvUsers.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvUsers_MouseClick);
            // 
            // UID
            // 
            this.UID.HeaderText = "UID";
            this.UID.Name = "UID";
            this.UID.ReadOnly = true;
            // 
            // SecondName
            // 
            this.SecondName.HeaderText = "Second name";
            this.SecondName.Name = "SecondName";
            this.SecondName.ReadOnly = true;
            // 
            // FirstName
            // 
            this.FirstName.HeaderText = "First name";
            this.FirstName.Name = "FirstName";
            this.FirstName.ReadOnly = true;
            // 
            // MiddleName
            // 
            this.MiddleName.HeaderText = "Middle name";
            this.MiddleName.Name = "MiddleName";
            this.MiddleName.ReadOnly = true;
            // 
            // ChildsPage
            // 
            this.ChildsPage.Controls.Add(this.tableLayoutPanel14);
            this.ChildsPage.Location = new System.Drawing.Point(4, 22);
            this.ChildsPage.Name = "ChildsPage";
            this.ChildsPage.Padding = new System.Windows.Forms.Padding(3);
            this.ChildsPage.Size = new System.Drawing.Size(942, 599);
            this.ChildsPage.TabIndex = 7;
            this.ChildsPage.Text = "Child devices";
            this.ChildsPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.toolStrip4, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.dgvChildDevices, 0, 1);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 2;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(936, 593);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnUpdateChildList});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(936, 31);
            this.toolStrip4.TabIndex = 18;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // tsBtnUpdateChildList
            // 
            this.tsBtnUpdateChildList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnUpdateChildList.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update;
            this.tsBtnUpdateChildList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsBtnUpdateChildList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnUpdateChildList.Name = "tsBtnUpdateChildList";
            this.tsBtnUpdateChildList.Size = new System.Drawing.Size(28, 28);
            this.tsBtnUpdateChildList.Text = "Update child list";
            this.tsBtnUpdateChildList.Click += new System.EventHandler(this.tsBtnUpdateChildList_Click);
            // 
            // dgvChildDevices
            // 
            this.dgvChildDevices.AllowUserToAddRows = false;
            this.dgvChildDevices.AllowUserToDeleteRows = false;
            this.dgvChildDevices.AllowUserToResizeRows = false;
            this.dgvChildDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvChildDevices.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChildDevices.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvChildDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChildDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.Serial});
            this.dgvChildDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChildDevices.Location = new System.Drawing.Point(3, 34);
            this.dgvChildDevices.MultiSelect = false;
            this.dgvChildDevices.Name = "dgvChildDevices";
            this.dgvChildDevices.ReadOnly = true;
            this.dgvChildDevices.RowHeadersVisible = false;
            this.dgvChildDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChildDevices.Size = new System.Drawing.Size(930, 556);
            this.dgvChildDevices.TabIndex = 17;
            this.dgvChildDevices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvChildDevices_CellDoubleClick);
            this.dgvChildDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvChildDevices_KeyDown);
            this.dgvChildDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvChildDevices_MouseClick);
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // Serial
            // 
            this.Serial.HeaderText = "Serial number";
            this.Serial.Name = "Serial";
            this.Serial.ReadOnly = true;
            // 
            // MiscPage
            // 
            this.MiscPage.Controls.Add(this.tableLayoutPanel13);
            this.MiscPage.Location = new System.Drawing.Point(4, 22);
            this.MiscPage.Name = "MiscPage";
            this.MiscPage.Padding = new System.Windows.Forms.Padding(3);
            this.MiscPage.Size = new System.Drawing.Size(942, 599);
            this.MiscPage.TabIndex = 0;
            this.MiscPage.Text = "Miscellaneous";
            this.MiscPage.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSize = true;
            this.tableLayoutPanel13.ColumnCount = 1;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.Controls.Add(this.gbDeviceAction, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.gbWorkModel, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.gbIdentifyCard, 0, 2);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 3;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel13.Size = new System.Drawing.Size(936, 593);
            this.tableLayoutPanel13.TabIndex = 1;
            // 
            // gbDeviceAction
            // 
            this.gbDeviceAction.AutoSize = true;
            this.gbDeviceAction.Controls.Add(this.tableLayoutPanel4);
            this.gbDeviceAction.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDeviceAction.Location = new System.Drawing.Point(3, 3);
            this.gbDeviceAction.Name = "gbDeviceAction";
            this.gbDeviceAction.Size = new System.Drawing.Size(930, 57);
            this.gbDeviceAction.TabIndex = 18;
            this.gbDeviceAction.TabStop = false;
            this.gbDeviceAction.Text = "Device action";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(924, 38);
            this.tableLayoutPanel4.TabIndex = 24;
            // 
            // tableLayoutPanel20
            // 
            this.tableLayoutPanel20.AutoSize = true;
            this.tableLayoutPanel20.ColumnCount = 3;
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel20.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel20.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.btnDeleteDeviceAction, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.btnAddDeviceAction, 1, 0);
            this.tableLayoutPanel20.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel20.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            this.tableLayoutPanel20.RowCount = 1;
            this.tableLayoutPanel20.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel20.Size = new System.Drawing.Size(548, 32);
            this.tableLayoutPanel20.TabIndex = 9;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSize = true;
            this.tableLayoutPanel7.ColumnCount = 2;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel7.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.numDeviceActionId, 1, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 1;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(322, 26);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(48, 13);
            this.label11.TabIndex = 9;
            this.label11.Text = "ActionID";
            // 
            // numDeviceActionId
            // 
            this.numDeviceActionId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numDeviceActionId.Location = new System.Drawing.Point(57, 3);
            this.numDeviceActionId.Maximum = new decimal(new int[] {
            -1,
            268435455,
            0,
            0});
            this.numDeviceActionId.Name = "numDeviceActionId";
            this.numDeviceActionId.Size = new System.Drawing.Size(265, 20);
            this.numDeviceActionId.TabIndex = 1;
            // 
            // btnDeleteDeviceAction
            // 
            this.btnDeleteDeviceAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteDeviceAction.Image = global::DeviceSdkDemoGui.Properties.Resources.action_remove;
            this.btnDeleteDeviceAction.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteDeviceAction.Location = new System.Drawing.Point(440, 3);
            this.btnDeleteDeviceAction.Name = "btnDeleteDeviceAction";
            this.btnDeleteDeviceAction.Size = new System.Drawing.Size(105, 25);
            this.btnDeleteDeviceAction.TabIndex = 8;
            this.btnDeleteDeviceAction.Text = "Remove";
            this.btnDeleteDeviceAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteDeviceAction.UseVisualStyleBackColor = true;
            this.btnDeleteDeviceAction.Click += new System.EventHandler(this.btnDeleteDeviceAction_Click);
            // 
            // btnAddDeviceAction
            // 
            this.btnAddDeviceAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddDeviceAction.Image = global::DeviceSdkDemoGui.Properties.Resources.action_add;
            this.btnAddDeviceAction.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddDeviceAction.Location = new System.Drawing.Point(331, 3);
            this.btnAddDeviceAction.Name = "btnAddDeviceAction";
            this.btnAddDeviceAction.Size = new System.Drawing.Size(103, 25);
            this.btnAddDeviceAction.TabIndex = 0;
            this.btnAddDeviceAction.Text = "Add";
            this.btnAddDeviceAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddDeviceAction.UseVisualStyleBackColor = true;
            this.btnAddDeviceAction.Click += new System.EventHandler(this.btnAddDeviceAction_Click);
            // 
            // gbWorkModel
            // 
            this.gbWorkModel.AutoSize = true;
            this.gbWorkModel.Controls.Add(this.tableLayoutPanel21);
            this.gbWorkModel.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbWorkModel.Location = new System.Drawing.Point(3, 66);
            this.gbWorkModel.Name = "gbWorkModel";
            this.gbWorkModel.Size = new System.Drawing.Size(930, 61);
            this.gbWorkModel.TabIndex = 22;
            this.gbWorkModel.TabStop = false;
            this.gbWorkModel.Text = "Work model";
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.AutoSize = true;
            this.tableLayoutPanel21.ColumnCount = 2;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel21.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel21.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel21.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 1;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel21.Size = new System.Drawing.Size(924, 42);
            this.tableLayoutPanel21.TabIndex = 0;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSize = true;
            this.tableLayoutPanel12.ColumnCount = 3;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel12.Controls.Add(this.btnRemoveWorkModel, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel22, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.btnAddWorkModel, 1, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel12.Size = new System.Drawing.Size(548, 36);
            this.tableLayoutPanel12.TabIndex = 24;
            // 
            // btnRemoveWorkModel
            // 
            this.btnRemoveWorkModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveWorkModel.Image = global::DeviceSdkDemoGui.Properties.Resources.action_remove;
            this.btnRemoveWorkModel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRemoveWorkModel.Location = new System.Drawing.Point(440, 5);
            this.btnRemoveWorkModel.Name = "btnRemoveWorkModel";
            this.btnRemoveWorkModel.Size = new System.Drawing.Size(105, 25);
            this.btnRemoveWorkModel.TabIndex = 4;
            this.btnRemoveWorkModel.Text = "Remove";
            this.btnRemoveWorkModel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRemoveWorkModel.UseVisualStyleBackColor = true;
            this.btnRemoveWorkModel.Click += new System.EventHandler(this.btnRemoveWorkModel_Click);
            // 
            // tableLayoutPanel22
            // 
            this.tableLayoutPanel22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel22.AutoSize = true;
            this.tableLayoutPanel22.ColumnCount = 3;
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel22.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel22.Controls.Add(this.cbWorkModel, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.btnRefreshWorkModels, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel22.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            this.tableLayoutPanel22.RowCount = 1;
            this.tableLayoutPanel22.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel22.Size = new System.Drawing.Size(322, 30);
            this.tableLayoutPanel22.TabIndex = 24;
            // 
            // cbWorkModel
            // 
            this.cbWorkModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbWorkModel.DisplayMember = "Value";
            this.cbWorkModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWorkModel.FormattingEnabled = true;
            this.cbWorkModel.Location = new System.Drawing.Point(57, 4);
            this.cbWorkModel.Name = "cbWorkModel";
            this.cbWorkModel.Size = new System.Drawing.Size(233, 21);
            this.cbWorkModel.TabIndex = 0;
            // 
            // btnRefreshWorkModels
            // 
            this.btnRefreshWorkModels.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRefreshWorkModels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRefreshWorkModels.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update_16x16;
            this.btnRefreshWorkModels.Location = new System.Drawing.Point(296, 3);
            this.btnRefreshWorkModels.Margin = new System.Windows.Forms.Padding(3, 3, 2, 3);
            this.btnRefreshWorkModels.Name = "btnRefreshWorkModels";
            this.btnRefreshWorkModels.Size = new System.Drawing.Size(24, 24);
            this.btnRefreshWorkModels.TabIndex = 1;
            this.btnRefreshWorkModels.UseVisualStyleBackColor = true;
            this.btnRefreshWorkModels.Click += new System.EventHandler(this.btnRefreshWorkModels_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.Location = new System.Drawing.Point(3, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Model";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAddWorkModel
            // 
            this.btnAddWorkModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddWorkModel.Image = global::DeviceSdkDemoGui.Properties.Resources.action_add;
            this.btnAddWorkModel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddWorkModel.Location = new System.Drawing.Point(331, 5);
            this.btnAddWorkModel.Name = "btnAddWorkModel";
            this.btnAddWorkModel.Size = new System.Drawing.Size(103, 25);
            this.btnAddWorkModel.TabIndex = 3;
            this.btnAddWorkModel.Text = "Add";
            this.btnAddWorkModel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddWorkModel.UseVisualStyleBackColor = true;
            this.btnAddWorkModel.Click += new System.EventHandler(this.btnAddWorkModel_Click);
            // 
            // gbIdentifyCard
            // 
            this.gbIdentifyCard.AutoSize = true;
            this.gbIdentifyCard.Controls.Add(this.tableLayoutPanel23);
            this.gbIdentifyCard.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbIdentifyCard.Location = new System.Drawing.Point(3, 133);
            this.gbIdentifyCard.Name = "gbIdentifyCard";
            this.gbIdentifyCard.Size = new System.Drawing.Size(930, 57);
            this.gbIdentifyCard.TabIndex = 23;
            this.gbIdentifyCard.TabStop = false;
            this.gbIdentifyCard.Text = "Identify card";
            // 
            // tableLayoutPanel23
            // 
            this.tableLayoutPanel23.AutoSize = true;
            this.tableLayoutPanel23.ColumnCount = 2;
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel23.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel23.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel23.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel23.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            this.tableLayoutPanel23.RowCount = 1;
            this.tableLayoutPanel23.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel23.Size = new System.Drawing.Size(924, 38);
            this.tableLayoutPanel23.TabIndex = 0;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSize = true;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel10.Controls.Add(this.btnIdentifyCard, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel10.Size = new System.Drawing.Size(548, 32);
            this.tableLayoutPanel10.TabIndex = 21;
            // 
            // btnIdentifyCard
            // 
            this.btnIdentifyCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIdentifyCard.Image = global::DeviceSdkDemoGui.Properties.Resources.action_add_card;
            this.btnIdentifyCard.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIdentifyCard.Location = new System.Drawing.Point(331, 3);
            this.btnIdentifyCard.Name = "btnIdentifyCard";
            this.btnIdentifyCard.Size = new System.Drawing.Size(214, 25);
            this.btnIdentifyCard.TabIndex = 21;
            this.btnIdentifyCard.Text = "Identify";
            this.btnIdentifyCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIdentifyCard.UseVisualStyleBackColor = true;
            this.btnIdentifyCard.Click += new System.EventHandler(this.btnIdentifyCard_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.numIdentifyCard, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(322, 26);
            this.tableLayoutPanel1.TabIndex = 22;
            // 
            // numIdentifyCard
            // 
            this.numIdentifyCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numIdentifyCard.Location = new System.Drawing.Point(57, 3);
            this.numIdentifyCard.Maximum = new decimal(new int[] {
            -1,
            268435455,
            0,
            0});
            this.numIdentifyCard.Name = "numIdentifyCard";
            this.numIdentifyCard.Size = new System.Drawing.Size(262, 20);
            this.numIdentifyCard.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Card";
            // 
            // gbConnectionSettings
            // 
            this.gbConnectionSettings.Controls.Add(this.tableLayoutPanel6);
            this.gbConnectionSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbConnectionSettings.Location = new System.Drawing.Point(3, 3);
            this.gbConnectionSettings.Name = "gbConnectionSettings";
            this.gbConnectionSettings.Size = new System.Drawing.Size(944, 66);
            this.gbConnectionSettings.TabIndex = 10;
            this.gbConnectionSettings.TabStop = false;
            this.gbConnectionSettings.Text = "Connection settings";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 83.04904F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.95096F));
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel17, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel18, 0, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(938, 47);
            this.tableLayoutPanel6.TabIndex = 20;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel17.AutoSize = true;
            this.tableLayoutPanel17.ColumnCount = 2;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel17.Controls.Add(this.tableLayoutPanel8, 1, 0);
            this.tableLayoutPanel17.Controls.Add(this.btnConnect, 0, 0);
            this.tableLayoutPanel17.Location = new System.Drawing.Point(782, 9);
            this.tableLayoutPanel17.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.RowCount = 1;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.Size = new System.Drawing.Size(153, 29);
            this.tableLayoutPanel17.TabIndex = 13;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel8.AutoSize = true;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel8.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.lblStatus, 1, 0);
            this.tableLayoutPanel8.Location = new System.Drawing.Point(91, 6);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(62, 16);
            this.tableLayoutPanel8.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Status:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatus.Image = global::DeviceSdkDemoGui.Properties.Resources.common_offline;
            this.lblStatus.Location = new System.Drawing.Point(43, 0);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblStatus.MinimumSize = new System.Drawing.Size(16, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(16, 16);
            this.lblStatus.TabIndex = 14;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnConnect.BackColor = System.Drawing.Color.Transparent;
            this.btnConnect.Location = new System.Drawing.Point(3, 3);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(85, 23);
            this.btnConnect.TabIndex = 11;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = false;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel18.AutoSize = true;
            this.tableLayoutPanel18.ColumnCount = 4;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel19, 3, 0);
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel16, 2, 0);
            this.tableLayoutPanel18.Controls.Add(this.tableLayoutPanel15, 1, 0);
            this.tableLayoutPanel18.Location = new System.Drawing.Point(3, 5);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.Size = new System.Drawing.Size(654, 36);
            this.tableLayoutPanel18.TabIndex = 14;
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel19.AutoSize = true;
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel19.Controls.Add(this.lblUserCount, 1, 0);
            this.tableLayoutPanel19.Controls.Add(this.btnGetUserCount, 0, 0);
            this.tableLayoutPanel19.Location = new System.Drawing.Point(562, 3);
            this.tableLayoutPanel19.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Size = new System.Drawing.Size(92, 30);
            this.tableLayoutPanel19.TabIndex = 14;
            // 
            // lblUserCount
            // 
            this.lblUserCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblUserCount.AutoSize = true;
            this.lblUserCount.Location = new System.Drawing.Point(30, 8);
            this.lblUserCount.Margin = new System.Windows.Forms.Padding(0);
            this.lblUserCount.Name = "lblUserCount";
            this.lblUserCount.Size = new System.Drawing.Size(62, 13);
            this.lblUserCount.TabIndex = 12;
            this.lblUserCount.Text = "User count:";
            // 
            // btnGetUserCount
            // 
            this.btnGetUserCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetUserCount.Enabled = false;
            this.btnGetUserCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetUserCount.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update_16x16;
            this.btnGetUserCount.Location = new System.Drawing.Point(3, 3);
            this.btnGetUserCount.Name = "btnGetUserCount";
            this.btnGetUserCount.Size = new System.Drawing.Size(24, 24);
            this.btnGetUserCount.TabIndex = 12;
            this.btnGetUserCount.UseVisualStyleBackColor = true;
            this.btnGetUserCount.Click += new System.EventHandler(this.btnGetUserCount_Click);
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel9.AutoSize = true;
            this.tableLayoutPanel9.ColumnCount = 4;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel9.Controls.Add(this.nudPort, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.tbAddress, 1, 0);
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 5);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(260, 26);
            this.tableLayoutPanel9.TabIndex = 12;
            // 
            // nudPort
            // 
            this.nudPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.nudPort.Location = new System.Drawing.Point(192, 3);
            this.nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPort.Name = "nudPort";
            this.nudPort.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.nudPort.Size = new System.Drawing.Size(65, 20);
            this.nudPort.TabIndex = 10;
            this.nudPort.Value = new decimal(new int[] {
            20002,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Location = new System.Drawing.Point(3, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 17);
            this.label3.TabIndex = 7;
            this.label3.Text = "IP address";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Port";
            // 
            // tbAddress
            // 
            this.tbAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbAddress.Location = new System.Drawing.Point(66, 3);
            this.tbAddress.Name = "tbAddress";
            this.tbAddress.Size = new System.Drawing.Size(91, 20);
            this.tbAddress.TabIndex = 8;
            this.tbAddress.Text = "127.127.127.127";
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel16.AutoSize = true;
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel16.Controls.Add(this.btnGetFirmware, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.lblFWVersion, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.label4, 1, 0);
            this.tableLayoutPanel16.Location = new System.Drawing.Point(378, 3);
            this.tableLayoutPanel16.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.RowCount = 1;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.Size = new System.Drawing.Size(178, 30);
            this.tableLayoutPanel16.TabIndex = 13;
            // 
            // btnGetFirmware
            // 
            this.btnGetFirmware.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetFirmware.Enabled = false;
            this.btnGetFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetFirmware.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update_16x16;
            this.btnGetFirmware.Location = new System.Drawing.Point(3, 3);
            this.btnGetFirmware.MinimumSize = new System.Drawing.Size(24, 24);
            this.btnGetFirmware.Name = "btnGetFirmware";
            this.btnGetFirmware.Size = new System.Drawing.Size(24, 24);
            this.btnGetFirmware.TabIndex = 0;
            this.btnGetFirmware.UseVisualStyleBackColor = true;
            this.btnGetFirmware.Click += new System.EventHandler(this.btnGetFirmware_Click);
            // 
            // lblFWVersion
            // 
            this.lblFWVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFWVersion.AutoSize = true;
            this.lblFWVersion.Location = new System.Drawing.Point(75, 8);
            this.lblFWVersion.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblFWVersion.MinimumSize = new System.Drawing.Size(100, 13);
            this.lblFWVersion.Name = "lblFWVersion";
            this.lblFWVersion.Size = new System.Drawing.Size(100, 13);
            this.lblFWVersion.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Location = new System.Drawing.Point(30, 8);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Version:";
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel15.AutoSize = true;
            this.tableLayoutPanel15.ColumnCount = 3;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel15.Controls.Add(this.btnGetSerial, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.lblSerial, 2, 0);
            this.tableLayoutPanel15.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel15.Location = new System.Drawing.Point(269, 3);
            this.tableLayoutPanel15.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 1;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(109, 30);
            this.tableLayoutPanel15.TabIndex = 14;
            // 
            // btnGetSerial
            // 
            this.btnGetSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnGetSerial.Enabled = false;
            this.btnGetSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnGetSerial.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update_16x16;
            this.btnGetSerial.Location = new System.Drawing.Point(3, 3);
            this.btnGetSerial.MinimumSize = new System.Drawing.Size(24, 24);
            this.btnGetSerial.Name = "btnGetSerial";
            this.btnGetSerial.Size = new System.Drawing.Size(24, 24);
            this.btnGetSerial.TabIndex = 5;
            this.btnGetSerial.UseVisualStyleBackColor = true;
            this.btnGetSerial.Click += new System.EventHandler(this.btnGetSerial_Click);
            // 
            // lblSerial
            // 
            this.lblSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new System.Drawing.Point(66, 8);
            this.lblSerial.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblSerial.MinimumSize = new System.Drawing.Size(40, 13);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Size = new System.Drawing.Size(40, 13);
            this.lblSerial.TabIndex = 7;
            this.lblSerial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.Location = new System.Drawing.Point(30, 8);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Serial:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeviceTabPageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel5);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "DeviceTabPageForm";
            this.Size = new System.Drawing.Size(950, 697);
            this.Load += new System.EventHandler(this.DeviceTabPageForm_Load);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.deviceSettingsTabControl.ResumeLayout(false);
            this.SystemPage.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.IOPage.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.UsersPage.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.ChildsPage.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChildDevices)).EndInit();
            this.MiscPage.ResumeLayout(false);
            this.MiscPage.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.gbDeviceAction.ResumeLayout(false);
            this.gbDeviceAction.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDeviceActionId)).EndInit();
            this.gbWorkModel.ResumeLayout(false);
            this.gbWorkModel.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel22.ResumeLayout(false);
            this.gbIdentifyCard.ResumeLayout(false);
            this.gbIdentifyCard.PerformLayout();
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numIdentifyCard)).EndInit();
            this.gbConnectionSettings.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgvDevices;
        public event System.Action deviceConnectionChanged;
        TorlaRel.DeviceManager dm;
        public event System.Action<string> sendLogMessage;
        public event System.Action<object> createNewTab;
        public event System.Action<System.Windows.Forms.DataGridView, System.Windows.Forms.MouseEventArgs> createDataGridViewContextMenu;
        const ushort CONNECT_TIMEOUT = 7;
        const ushort EXCHANGE_TIMEOUT = 7;
        TorlaRel.AbstractDevice CurrentDevice;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TabControl deviceSettingsTabControl;
        private System.Windows.Forms.TabPage MiscPage;
        private System.Windows.Forms.TabPage SystemPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TabPage IOPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox gbConnectionSettings;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAddress;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lblSerial;
        private System.Windows.Forms.TabPage UsersPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TabPage ChildsPage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnGetSerial;
        private System.Windows.Forms.DataGridView dgvChildDevices;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Serial;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnGetSysParams;
        private System.Windows.Forms.ToolStripButton tsBtnSetSysParams;
        private System.Windows.Forms.TableLayoutPanel sysParamsTableLayoutPanel;
        private System.Windows.Forms.TreeView tvEvents;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton tsBtnGetIO;
        private System.Windows.Forms.ToolStripButton tsBtnSetIO;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton tsBtnCreateUser;
        private System.Windows.Forms.ToolStripButton tsBtnEditUser;
        private System.Windows.Forms.ToolStripButton tsBtnDeleteUser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsBtnAddUserToDevice;
        private System.Windows.Forms.ToolStripButton tsBtnRemoveUserFromDevice;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsBtnBlockUser;
        private System.Windows.Forms.ToolStripButton tsBtnUnblockUser;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsBtnGetLocalChanged;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.Label lblUserCount;
        private System.Windows.Forms.Button btnGetUserCount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.Button btnGetFirmware;
        private System.Windows.Forms.Label lblFWVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn UID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SecondName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MiddleName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.GroupBox gbDeviceAction;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numDeviceActionId;
        private System.Windows.Forms.Button btnDeleteDeviceAction;
        private System.Windows.Forms.Button btnAddDeviceAction;
        private System.Windows.Forms.GroupBox gbWorkModel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.Button btnRemoveWorkModel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.ComboBox cbWorkModel;
        private System.Windows.Forms.Button btnRefreshWorkModels;
        private System.Windows.Forms.Button btnAddWorkModel;
        private System.Windows.Forms.GroupBox gbIdentifyCard;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.NumericUpDown numIdentifyCard;
        private System.Windows.Forms.Button btnIdentifyCard;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripButton tsBtnUpdateChildList;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label6;
    }
}
