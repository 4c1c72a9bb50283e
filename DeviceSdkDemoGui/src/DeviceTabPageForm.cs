/*
 * Hosts the controls for one device: it connects to and disconnects from CurrentDevice, reads and
 * writes its system parameters and IO map, manages work models, device actions, card
 * identification and child devices, and keeps a user list backed by user*.json files under dbpath
 * that it pushes to and pulls from the device. The tab control stays disabled until a connect
 * succeeds. Each handler then calls the device, logs through addLogMessage and refreshes button
 * states from HasFeature. Results go back to the host only through the sendLogMessage,
 * deviceConnectionChanged, createNewTab and createDataGridViewContextMenu events.
 * SetDataGridViewDevices must run before a user is uploaded to an identification-server device.
 */
using TorlaRel;
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DeviceSdkDemoGui
{
	public partial class DeviceTabPageForm : UserControl
	{
		/// <summary>
		/// The device and manager are stored before InitializeComponent, and removeUnusedTabs runs
		/// after it: the tab pages exist only once InitializeComponent has built them, and the
		/// feature checks need CurrentDevice.
		/// </summary>
		public DeviceTabPageForm(AbstractDevice device, DeviceManager dm)
		{
			CurrentDevice = device;
			this.dm = dm;
			InitializeComponent();
			removeUnusedTabs();            
		}

		/// <summary>
		/// Empty Load handler. It is wired in the designer code, so removing it means removing that
		/// subscription too.
		/// </summary>
		private void DeviceTabPageForm_Load(object sender, EventArgs e)
		{						
		}
		/// <summary>
		/// Removes a tab page when the device lacks every feature that page serves. Miscellaneous
		/// stays if any of WorkModels, DeviceAction or IdentifyCard is present. Users stays if any
		/// of User, LocalChanges or ScanBiometric is present. For example, a device with only
		/// IdentifyCard keeps Miscellaneous, and its work-model and action controls are then
		/// disabled by their own update methods.
		/// </summary>
		private void removeUnusedTabs()
		{
			if (!CurrentDevice.HasFeature(Features.GetSysParams))
			{
				deviceSettingsTabControl.TabPages.Remove(SystemPage);
			}

			if (!CurrentDevice.HasFeature(Features.IOConfig))
			{
				deviceSettingsTabControl.TabPages.Remove(IOPage);
			}
			if (!CurrentDevice.HasFeature(Features.SearchChildren))
			{
				deviceSettingsTabControl.TabPages.Remove(ChildsPage);
			}
			if (!CurrentDevice.HasFeature(Features.WorkModels) &&
				!CurrentDevice.HasFeature(Features.DeviceAction) &&
				!CurrentDevice.HasFeature(Features.IdentifyCard))
			{
				deviceSettingsTabControl.TabPages.Remove(MiscPage);
			}
			if (!CurrentDevice.HasFeature(Features.User) &&
				!CurrentDevice.HasFeature(Features.LocalChanges) &&
				!CurrentDevice.HasFeature(Features.ScanBiometric))
			{
				deviceSettingsTabControl.TabPages.Remove(UsersPage);
			}
		}

		/// <summary>
		/// Stores the host's device grid. Its row Tags are read as DeviceInfo when a user is
		/// uploaded to an identification-server device, so this must be called before that upload.
		/// </summary>
		public void SetDataGridViewDevices(DataGridView devices)
		{
			this.dgvDevices = devices;
		}

        /// <summary>
        /// Refreshes the connection fields and the feature-driven controls after a connect or
        /// disconnect. User toolbar buttons are refreshed separately on selection change, and the
        /// serial, firmware and user-count buttons by updateConnectionPanelButtonsState.
        /// </summary>
        public void UpdateDeviceSettings()
		{
			updateConnectionControlsState();
			updateIdentifyCardControlsState();
			updateSysParamControlsState();
			updateIOParamsControlsState();
			updateWorkModelControlsState();
			updateDeviceActionControlsState();
        }

		/// <summary>
		/// Runs on every selection change in the user grid. Create is always enabled. Edit and
		/// delete need only a selected row, while device-side actions also need the matching device
		/// feature, so a local-only user list stays editable on a device without Features.User.
		/// </summary>
		private void updateUserControlsState()
		{
			bool rowSelected = dgvUsers.SelectedRows.Count > 0;
			this.tsBtnCreateUser.Enabled = true;
			this.tsBtnEditUser.Enabled = rowSelected;
			this.tsBtnDeleteUser.Enabled = rowSelected;
			this.tsBtnAddUserToDevice.Enabled = this.tsBtnRemoveUserFromDevice.Enabled = rowSelected && CurrentDevice.HasFeature(Features.User);
			this.tsBtnBlockUser.Enabled = this.tsBtnUnblockUser.Enabled = rowSelected && CurrentDevice.HasFeature(Features.BlockUser);
			this.tsBtnGetLocalChanged.Enabled = rowSelected && CurrentDevice.HasFeature(Features.LocalChanges);
		}

		/// <summary>
		/// Rebuilds the child grid from CurrentDevice.Children, but only for a connected root
		/// device with SearchChildren. Otherwise the grid keeps its old rows. Each row's Tag holds
		/// the child device so double-click and Enter can pass it to createNewTab. Iterating over a
		/// ToArray copy keeps the loop independent of later changes to Children.
		/// </summary>
		private void updateChildDevicesList()
		{
			if (!CurrentDevice.IsChildDevice && CurrentDevice.HasFeature(Features.SearchChildren) && CurrentDevice.IsConnected)
			{
				dgvChildDevices.Rows.Clear();
				foreach (AbstractDevice childDevice in CurrentDevice.Children.ToArray())
				{
					string[] row = new string[] { DeviceInfo.TypeToString(childDevice.Type).ToString(), childDevice.Serial.ToString() };
                    dgvChildDevices.Rows[dgvChildDevices.Rows.Add(row)].Tag = childDevice;
                    this.addLogMessage($"\tfound child device: {childDevice.ToString()}");
				}
			}
		}
		/// <summary>
		/// Set stays disabled until a successful read has filled the parameter panel, so an empty
		/// list is never written back.
		/// </summary>
		private void updateSysParamControlsState()
		{
			this.tsBtnGetSysParams.Enabled = CurrentDevice.HasFeature(Features.GetSysParams);
			this.tsBtnSetSysParams.Enabled = CurrentDevice.HasFeature(Features.SetSysParams) && sysParamsTableLayoutPanel.Controls.Count > 0;
		}
		/// <summary>
		/// As with system parameters, Set needs a tree filled by a prior Get.
		/// </summary>
		private void updateIOParamsControlsState()
		{
			this.tsBtnGetIO.Enabled = CurrentDevice.HasFeature(Features.IOConfig);
			this.tsBtnSetIO.Enabled = CurrentDevice.HasFeature(Features.IOConfig) && tvEvents.Nodes.Count > 0;
		}
		/// <summary>
		/// Each button here needs a live connection; user count also needs the User feature,
		/// matching the check doConnect makes before calling getUserCount.
		/// </summary>
		private void updateConnectionPanelButtonsState()
		{
			this.btnGetFirmware.Enabled = CurrentDevice.IsConnected;
			this.btnGetSerial.Enabled = CurrentDevice.IsConnected;
			this.btnGetUserCount.Enabled = CurrentDevice.IsConnected && CurrentDevice.HasFeature(Features.User);
		}

		/// <summary>
		/// Folder that holds the user, photo and template files; every user-store method builds its
		/// paths from this value.
		/// </summary>
		private string dbpath => DemoForm.FileUtils.dbpath;

		/// <summary>
		/// Reloads the user grid from every user*.json file in dbpath. Files written without
		/// CardList get it from Card, so Card 12345 gives "12345" and Card 0 gives an empty string.
		/// A missing Templates list becomes empty so later loops over it need no null check. Each
		/// user keeps the path it was read from in JsonFile, which edit and delete use.
		/// </summary>
		private void updateUserList()
		{
			this.dgvUsers.Rows.Clear();
			DirectoryInfo di = new DirectoryInfo(this.dbpath);
			foreach (FileInfo file in di.GetFiles("user*.json"))
			{
				DeviceUser store = JsonSerializer.Deserialize<DeviceUser>(File.ReadAllText(file.FullName));
				store.JsonFile = file.FullName;
				if (store.CardList == null)
				{
					store.CardList = store.Card != 0 ? store.Card.ToString() : "";
				}
				if (store.Templates == null)
				{
					store.Templates = new List<TemplData>();
				}
				this.appendUserToList(store);
			}
		}

        private void updateIdentifyCardControlsState()
        {
			this.numIdentifyCard.Enabled = CurrentDevice.HasFeature(Features.IdentifyCard);
			this.btnIdentifyCard.Enabled = CurrentDevice.HasFeature(Features.IdentifyCard);
		}

		/// <summary>
		/// Public so the host can refresh the version. On failure the label keeps its previous text
		/// and only the error is logged.
		/// </summary>
		public void GetFirmwareVersion()
		{
			string firmwareVersion;
            if (CurrentDevice.GetFirmware(out firmwareVersion))
            {
                lblFWVersion.Text = firmwareVersion;
                addLogMessage("Get firmvare version: " + firmwareVersion);
            }
            else
            {
                addLogMessage("Error on get fermware version " + CurrentDevice.LastError + "!");
            }
        }

		/// <summary>
		/// Same pattern as the firmware read: the label changes only on success.
		/// </summary>
		private void getSerial()
		{
			uint serial;
            if (CurrentDevice.GetSerial(out serial))
            {
                lblSerial.Text = serial.ToString();
                addLogMessage($"Get serail number: {serial}");
            }
            else
            {
                addLogMessage("Error on get serial number " + CurrentDevice.LastError + "!");
            }
        }
		/// <summary>
		/// With no subscriber nothing is logged. Each message is sent as two calls, the text and
		/// then a newline, so a subscriber that just appends text gets one line per message.
		/// </summary>
		private void addLogMessage (string message)
		{
			if (sendLogMessage != null)
			{
				sendLogMessage(message);
				sendLogMessage(Environment.NewLine);
			}
		}
        /// <summary>
        /// Shows current and maximum users, for example 42 of 1000 as "User count: 42/1000".
        /// </summary>
        private void getUserCount()
        {
            uint userCount = 0, maxUserCount = 0;
			if (CurrentDevice.GetUserCount(out userCount, out maxUserCount))
			{
				lblUserCount.Text = $"User count: {userCount}/{maxUserCount}";
				addLogMessage($"Get user count: {userCount}/{maxUserCount}");
			}
			else
			{
				addLogMessage($"Error on get user count {CurrentDevice.LastError}!");
			}
        }
		/// <summary>
		/// Child devices get read-only address and port boxes, because doConnect ignores them for
		/// children when the text is not a valid IPv4 address. The boxes are reloaded from the
		/// device each time, so unsaved edits are replaced.
		/// </summary>
		private void updateConnectionControlsState()
		{
			this.tbAddress.ReadOnly = nudPort.ReadOnly = CurrentDevice.IsChildDevice;
            this.nudPort.Value = CurrentDevice.Port;
            this.tbAddress.Text = CurrentDevice.Address;

            if (CurrentDevice.IsConnected)
            {
                this.btnConnect.Text = "Disconnect";
            }
            else
            {               
                this.btnConnect.Text = "Connect";
            }
		}
        private void updateWorkModelControlsState()
        {
			this.cbWorkModel.Enabled = this.CurrentDevice.HasFeature(Features.WorkModels);
			this.btnRefreshWorkModels.Enabled = this.CurrentDevice.HasFeature(Features.WorkModels);
			this.btnAddWorkModel.Enabled = this.CurrentDevice.HasFeature(Features.WorkModels);
			this.btnRemoveWorkModel.Enabled = this.CurrentDevice.HasFeature(Features.WorkModels);
		}

		private void updateDeviceActionControlsState()
		{
			this.btnAddDeviceAction.Enabled = CurrentDevice.HasFeature(Features.DeviceAction);
			this.numDeviceActionId.Enabled = CurrentDevice.HasFeature(Features.DeviceAction);
			this.btnDeleteDeviceAction.Enabled = CurrentDevice.HasFeature(Features.DeviceAction);
		}		
        /// <summary>
        /// Connects using the address box. The button is disabled and a wait cursor shown for the
        /// blocking call, then both are restored on every path. After a successful connect the tabs
        /// are enabled and the user list, firmware, serial and, when supported, user count are
        /// loaded.
        /// </summary>
        private void doConnect()
        {
            btnConnect.Enabled = false;			
			this.Cursor = Cursors.WaitCursor;
            DSDK_CONNECT_OPTIONS opt = new DSDK_CONNECT_OPTIONS()
            {
                connect_timeout = CONNECT_TIMEOUT,
                exchange_timeout = EXCHANGE_TIMEOUT
            };
            // default ip Regex
            string IPRegex = @"^(?:(?:25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])\.){3}(?:25[0-5]|2[0-4][0-9]|1[0-9][0-9]|[1-9][0-9]|[0-9])$";
            Regex ip = new Regex(IPRegex);
            Match match = ip.Match(tbAddress.Text);
            // The IPv4 test comes first, so a child device whose address box holds a valid address
            // goes through this branch rather than the child branch below.
            if (match.Success)
            {
				addLogMessage($"Trying to connect to {tbAddress.Text}:{nudPort.Value} with connect timeout:{opt.connect_timeout}, exchange timeout:{opt.exchange_timeout}");
                if (CurrentDevice.Connect(tbAddress.Text, (ushort)nudPort.Value, ref opt))
                {
					addLogMessage($"Connection to {CurrentDevice.ToString()} is established!");
					deviceConnectionChanged?.Invoke();
				}
				else
				{
					addLogMessage($"Connection to {CurrentDevice.ToString()} is failed with error: {CurrentDevice.LastError}");
				}
            }
            else if (CurrentDevice.IsChildDevice)
            {
                // Children are reached through their parent, so an empty address and port 0 are
                // passed.
                if (CurrentDevice.Connect("", 0, ref opt))
                {
					addLogMessage($"Connection to {CurrentDevice.ToString()} is established!");
					deviceConnectionChanged?.Invoke();
				}
				else
				{
					addLogMessage($"Connection to {CurrentDevice.ToString()} is failed with error: {CurrentDevice.LastError}");
				}
            }
			else
			{
				addLogMessage($"Wrong ip address format: {tbAddress.Text}");
			}
			this.Cursor = Cursors.Default;
			btnConnect.Enabled = true;
            // IsConnected is read again instead of the Connect result, so the tabs also unlock if
            // the device was already connected.
            if (CurrentDevice.IsConnected)
            {
				this.deviceSettingsTabControl.Enabled = true;
                updateUserList();
				GetFirmwareVersion();
                getSerial();
				if (CurrentDevice.HasFeature(Features.User))
				{
					getUserCount();
				}
            }
            updateIdentifyCardControlsState();
        }
		/// <summary>
		/// Clears the child grid only for a root device, since a child's own grid is not filled.
		/// The firmware, serial and user-count labels are cleared even when the disconnect fails.
		/// </summary>
		private void doDisconnect()
		{       
			if (CurrentDevice.Disconnect())
			{
				addLogMessage($"Disconnect from {CurrentDevice.ToString()} successfully.");
				this.deviceSettingsTabControl.Enabled = false;
				if (!CurrentDevice.IsChildDevice)
				{
					dgvChildDevices.Rows.Clear();
				}
                deviceConnectionChanged?.Invoke();
            }
			else
			{
				addLogMessage($"Error on disconnect {CurrentDevice.LastError}.");
			}
            clearConnectionPanelLabels();
		}
		private void clearConnectionPanelLabels()
        {
			lblFWVersion.Text = "";
			lblSerial.Text = "";
			lblUserCount.Text = "";
		}
		/// <summary>
		/// Public so the host can refresh the online/offline icon after a connection change made
		/// elsewhere; it does nothing before a device is assigned.
		/// </summary>
		public void UpdateConnectionStatus()
		{
			if (CurrentDevice == null)
			{
				return;
			}
			if (CurrentDevice.IsConnected)
			{
				lblStatus.Image = Properties.Resources.common_online;
			}
			else
			{
				lblStatus.Image = Properties.Resources.common_offline;
			}
		}
		/// <summary>
		/// Toggles the connection from the current state, then refreshes settings, status icon and
		/// panel buttons in that order, whichever branch ran.
		/// </summary>
		private void btnConnect_Click(object sender, EventArgs e)
		{
			if (CurrentDevice.IsConnected)
			{
				doDisconnect();
			}
			else
			{
				doConnect();
			}						
			UpdateDeviceSettings();
			UpdateConnectionStatus();
			updateConnectionPanelButtonsState();
		}
		private void btnGetFirmware_Click(object sender, EventArgs e)
		{
            GetFirmwareVersion();
		}       
        /// <summary>
        /// Reads the full network configuration first and stops if that fails, so the dialog always
        /// opens with the device's current values. Only an OK result writes the edited values back.
        /// </summary>
        public void btnSetNetworkConfig_Click()
		{
			string host, mask, gate, macAddress; 
			ushort port;
			if (!CurrentDevice.GetNetworkConfigFull(out host, out port, out mask, out gate, out macAddress))
			{
                addLogMessage($"Read network configuration {tbAddress.Text}:{nudPort.Value} on device {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
                return;
			}
			NetwordConfigDialog networkDialog = new NetwordConfigDialog();
			networkDialog.NetworkHost = host;
			networkDialog.NetworkMask = mask;
			networkDialog.NetworkPort = port;
			networkDialog.NetworkGate = gate;
			networkDialog.MacAddress = macAddress;
			if (networkDialog.ShowDialog() == DialogResult.OK)
			{
				if (CurrentDevice.SetNetworkConfigFull(networkDialog.NetworkHost, networkDialog.NetworkPort, networkDialog.NetworkMask, networkDialog.NetworkGate, networkDialog.MacAddress))
				{
					addLogMessage($"Setting new network configuration {networkDialog.NetworkHost}:{networkDialog.NetworkPort} is successfull to device {CurrentDevice}");
				}
				else
				{
					addLogMessage($"Setting new network configuration {networkDialog.NetworkHost}:{networkDialog.NetworkPort} on device {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
				}
			}
		}


		/// <summary>
		/// Adds a named parameter node whose single child holds the editable value, starting at
		/// "0". The IO handlers reach values as Nodes[i].Nodes[0], so each parameter node must keep
		/// exactly this child.
		/// </summary>
		private static void addParam(TreeNode outNode, string paramName)
		{
			TreeNode paramNode = new TreeNode(paramName == null ? "" : paramName);
			paramNode.Nodes.Add("0");
			outNode.Nodes.Add(paramNode);
		}

		/// <summary>
		/// Returns 0 for text that is not an integer, writing the bad value to the console.
		/// tsBtnSetIO_Click treats 0 as "not configured", so bad input drops that pair.
		/// </summary>
		private int parseParam(string param)
		{
			int res = 0;
			try
			{
				res = Int32.Parse(param);
			}
			catch (System.FormatException)
			{
				Console.WriteLine("{0}: Bad Format", param);
			}

			return res;
		}

        #region Miscellaneous 
		private void btnGetSerial_Click(object sender, EventArgs e)
		{
			getSerial();
		}
        private void btnGetUserCount_Click(object sender, EventArgs e)
        {
            getUserCount();
        }
        /// <summary>
        /// Reloads the combo box only when the read succeeds, so a failed read keeps the old list.
        /// Each item pairs the model id with "id - name", for example id 3 named Day as "3 - Day".
        /// The combo box shows Value, and removal reads Key.
        /// </summary>
        private void btnRefreshWorkModels_Click(object sender, EventArgs e)
        {
			List<DSDK_WORK_MODEL> workModels = new List<DSDK_WORK_MODEL>();
			if (CurrentDevice.GetWorkModels(ref workModels))
			{
				addLogMessage($"Read work models from device {CurrentDevice} is successfull, count: {workModels.Count()}");
				cbWorkModel.Items.Clear();
				foreach (DSDK_WORK_MODEL model in workModels)
				{
					string value = $"{model.id} - {model.name}";
					cbWorkModel.Items.Add(new KeyValuePair<uint, string>(model.id, value));
					addLogMessage(value);
				}
				if (workModels.Count > 0)
				{
					cbWorkModel.SelectedIndex = 0;
				}
			}
			else
			{
				addLogMessage($"Read work models from device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}
		/// <summary>
		/// The combo box keeps the removed entry until the next refresh.
		/// </summary>
		private void btnRemoveWorkModel_Click(object sender, EventArgs e)
		{
			if (cbWorkModel.SelectedIndex == -1)
			{
				addLogMessage("Please select work model for remove");
				return;
			}
			uint id = ((KeyValuePair<uint, string>)cbWorkModel.SelectedItem).Key;
			if (CurrentDevice.RemoveWorkModel(id))
			{
				addLogMessage($"Remove work model from device {CurrentDevice} is successful");
			}
			else
			{
				addLogMessage($"Remove work model from device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}
		/// <summary>
		/// The id and data come from the dialog. Nothing is sent unless it closes with OK.
		/// </summary>
		private void btnAddWorkModel_Click(object sender, EventArgs e)
		{
			WorkModelDialog dialog = new WorkModelDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				if (CurrentDevice.AddWorkModel(dialog.Id, dialog.Data))
				{
					addLogMessage($"Add work model to device {CurrentDevice} is successfull");
				}
				else
				{
					addLogMessage($"Add work model to device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
				}
			}
		}
		private void btnIdentifyCard_Click(object sender, EventArgs e)
		{
			// The up-down value is a decimal, so it is converted to ulong for the device call.
			ulong card = (ulong)numIdentifyCard.Value;
			if (CurrentDevice.IdentifyCard(card))
            {
				addLogMessage($"Send identify card to device {CurrentDevice} is successfull");
			}
			else
            {
				addLogMessage($"Send identify card to device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}

		/// <summary>
		/// The action is passed by ref, and the success log reads action_id after the call, so it
		/// shows whatever value the call leaves there.
		/// </summary>
		private void btnAddDeviceAction_Click(object sender, EventArgs e)
		{
			DeviceActionDialog dialog = new DeviceActionDialog();
			if (dialog.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			DSDK_DEVICE_ACTION action = dialog.DeviceAction;
			if (CurrentDevice.AddDeviceAction(ref action))
            {
				addLogMessage($"Add device action {action.action_id} to device {CurrentDevice} is successfull");
			}
			else
            {
				addLogMessage($"Add device action to device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}

		/// <summary>
		/// Zero is rejected before the device is called.
		/// </summary>
		private void btnDeleteDeviceAction_Click(object sender, EventArgs e)
		{
			uint id = (uint)numDeviceActionId.Value;
			if (id == 0)
			{
				addLogMessage("Device action id must not be zero");
				return;
            }			
			if (CurrentDevice.RemoveDeviceAction(id))
            {
				addLogMessage($"Remove device action {id} from device {CurrentDevice} is successfull");
            }
			else
            {
				addLogMessage($"Remove device action from device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
            }
		}

		#endregion

		/// <summary>
		/// A double-click on the header row gives RowIndex -1 and is ignored. With full-row, single
		/// selection, the first selected row is the clicked one, and its Tag is the child device.
		/// </summary>
		private void dgvChildDevices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			this.createNewTab?.Invoke(this.dgvChildDevices.SelectedRows[0].Tag);
		}

		/// <summary>
		/// Context menus for the child grid are left to the host.
		/// </summary>
		private void dgvChildDevices_MouseClick(object sender, MouseEventArgs e)
		{
			this.createDataGridViewContextMenu?.Invoke(this.dgvChildDevices, e);
		}

		private void dgvChildDevices_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in a grid with no selected row opens nothing.
			if (e.KeyCode == Keys.Enter && dgvChildDevices.SelectedRows.Count > 0)
			{
				this.createNewTab?.Invoke(this.dgvChildDevices.SelectedRows[0].Tag);
				e.Handled = true;
			}
		}

		#region System parameters

		/// <summary>
		/// Rebuilds the parameter panel from the device. Parameters with an empty name are logged
		/// but get no controls. Every shown parameter adds a label and then exactly one value
		/// control, so the layout loop below can place them in label and value pairs. Each
		/// control's Tag holds the parameter id, which tsBtnSetSysParams_Click reads back. The Set
		/// button is re-evaluated on both success and failure.
		/// </summary>
		private void tsBtnGetSysParams_Click(object sender, EventArgs e)
		{
			sysParamsTableLayoutPanel.Controls.Clear();
			List<DSDK_SYS_PARAMETER> listParams = new List<DSDK_SYS_PARAMETER>();
			if (CurrentDevice.GetSystemParameters(ref listParams))
            {
				addLogMessage($"Getting system parameters from device {CurrentDevice} is successfull ");
				List<Control> listControls = new List<Control>();
				foreach (DSDK_SYS_PARAMETER param in listParams)
                {
					addLogMessage($"\tid {param.id}, value {param.value}");
                    if (CurrentDevice.SysParamName(param.id) == string.Empty)
                    {
                        continue;
                    }
					Label paramLabel = new Label();
					paramLabel.Dock = DockStyle.Fill;
					paramLabel.Anchor = AnchorStyles.Left;
					paramLabel.Text = CurrentDevice.SysParamName(param.id);
					paramLabel.Tag = param.id;
					paramLabel.Size = new Size(300, 21);
					listControls.Add(paramLabel);
					// Parameters with a list of allowed values get a combo box of those tuples.
					// The entry whose first item equals the current value is selected, and with no
					// match nothing is selected.
					var paramValues = CurrentDevice.SysParamValues(param.id);
					if (CurrentDevice.SysParamValues(param.id).Count > 0)
					{
						ComboBox paramVal = new ComboBox();
						paramVal.Size = new Size(300, 21);
						paramVal.Tag = param.id;
						foreach (var val in paramValues)
                        {
							paramVal.Items.Add(val);
							if (param.value == val.Item1)
							{
								paramVal.SelectedIndex = paramVal.Items.Count - 1;
							}
						}
                        if (CurrentDevice.SysIsReadOnly(param.id))
						{
							paramVal.Enabled = false;
						}
						listControls.Add(paramVal);
					}
					else
					{
						// With no value list, a known range gives a bounded up-down. Otherwise the
						// value goes in free text, and a read-only parameter becomes a read-only
						// text box that the save handler skips.
						Tuple<int, int> range = CurrentDevice.SysRanges(param.id);
						if (range != null)
						{
							NumericUpDown paramVal = new NumericUpDown();
							paramVal.Size = new Size(300, 21);
							// Minimum and Maximum are set before Value because NumericUpDown
							// rejects a Value outside its current range.
							paramVal.Minimum = range.Item1;
							paramVal.Maximum = range.Item2;
							paramVal.Value = param.value;
							paramVal.Tag = param.id;
							listControls.Add(paramVal);
						}
						else
						{
							TextBox paramVal = new TextBox();
							paramVal.Text = $"{param.value}";
							paramVal.Size = new Size(300, 21);
							if (CurrentDevice.SysIsReadOnly(param.id))
							{
								paramVal.ReadOnly = true;
							}
							paramVal.Tag = param.id;
							listControls.Add(paramVal);
						}
					}
				}
				// Places controls two per row, label in column 0 and value in column 1, adding
				// auto-size rows as needed. For example, three parameters give six controls on
				// rows 0 to 2. Controls.Clear does not reduce RowCount, so rows from a larger
				// earlier read stay in place.
				int col = 0, row = 0;
				foreach (Control control in listControls.ToArray())
                {
					if (sysParamsTableLayoutPanel.RowCount <= row)
                    {
						sysParamsTableLayoutPanel.RowCount++;
						RowStyle rowStyle = new RowStyle(SizeType.AutoSize);
						sysParamsTableLayoutPanel.RowStyles.Add(rowStyle);
					}
					if (control is Label)
					{
						(control as Label).TextAlign = ContentAlignment.MiddleLeft;
					}
					control.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					sysParamsTableLayoutPanel.Controls.Add(control, col, row);
					if (col == 1)
                    {
						col = 0;
						row++;
                    }
                    else
                    {
						col++;
                    }
                }
            }
			else
            {
				addLogMessage($"Getting system parameters from device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
			updateSysParamControlsState();
		}

		/// <summary>
		/// Collects the value controls into one list and sends it in one call. Labels and read-only
		/// text boxes are skipped. Text that does not parse, a combo box with no selection, or an
		/// unknown control type is logged and left out, while the other values are still sent.
		/// </summary>
		private void tsBtnSetSysParams_Click(object sender, EventArgs e)
		{
			List<DSDK_SYS_PARAMETER> listParams = new List<DSDK_SYS_PARAMETER>();
			foreach (Control control in sysParamsTableLayoutPanel.Controls)
			{
				if (control is Label)
				{
					continue;
				}
				DSDK_SYS_PARAMETER param = new DSDK_SYS_PARAMETER();
				if (control is TextBox)
				{
					if ((control as TextBox).ReadOnly)
					{
						continue;
					}
					param.id = (uint)control.Tag;
					// Text that is not an unsigned 32-bit number is logged and not sent.
					if (!UInt32.TryParse((control as TextBox).Text, out param.value))
					{
						addLogMessage($"wrong value {(control as TextBox).Text} for {param.id}");
						continue;
					}
					listParams.Add(param);
				}
				else if (control is NumericUpDown)
				{
					param.id = (uint)control.Tag;
					param.value = (uint)(control as NumericUpDown).Value;
					listParams.Add(param);
				}
				else if (control is ComboBox)
				{
					param.id = (uint)control.Tag;
					if ((control as ComboBox).SelectedItem == null)
					{
						addLogMessage($"empty item for {param.id}");
						addLogMessage($"wrong control type {param.id}, {control.GetType()}");
						continue;
					}
					// Combo box items are the tuples added when the panel was built, so the
					// selected tuple's first item is the raw value.
					param.value = (uint)((control as ComboBox).SelectedItem as Tuple<int, string>).Item1;
					listParams.Add(param);
				}
				else
				{
					addLogMessage($"wrong control type {(uint)control.Tag}, {control.GetType()}");
					continue;
				}
			}
			if (CurrentDevice.SetSystemParameters(listParams))
			{
				addLogMessage($"Setting system parameters to device {CurrentDevice} is successfull ");
				foreach (DSDK_SYS_PARAMETER param in listParams)
				{
					addLogMessage($"\tid: {param.id}, value: {param.value}");
				}
			}
			else
			{
				addLogMessage($"Setting system parameters to device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}

		/// <summary>
		/// Public entry for the host's network configuration command. It follows the same read,
		/// dialog and write sequence as btnSetNetworkConfig_Click.
		/// </summary>
		public void SetNetworkConfig()
		{
			string host, mask, gate, macAddress;
			ushort port;
			if (!CurrentDevice.GetNetworkConfigFull(out host, out port, out mask, out gate, out macAddress))
			{
				addLogMessage($"Read network configuration {tbAddress.Text}:{nudPort.Value} on device {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
				return;
			}
			NetwordConfigDialog networkDialog = new NetwordConfigDialog();
			networkDialog.NetworkHost = host;
			networkDialog.NetworkMask = mask;
			networkDialog.NetworkPort = port;
			networkDialog.NetworkGate = gate;
			networkDialog.MacAddress = macAddress;
			if (networkDialog.ShowDialog() == DialogResult.OK)
			{
				if (CurrentDevice.SetNetworkConfigFull(networkDialog.NetworkHost, networkDialog.NetworkPort, networkDialog.NetworkMask, networkDialog.NetworkGate, networkDialog.MacAddress))
				{
					addLogMessage($"Setting new network configuration {networkDialog.NetworkHost}:{networkDialog.NetworkPort} is successfull to device {CurrentDevice}");
				}
				else
				{
					addLogMessage($"Setting new network configuration {networkDialog.NetworkHost}:{networkDialog.NetworkPort} on device {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
				}
			}
		}
		#endregion

		#region IO
		/// <summary>
		/// Builds the IO tree as event, then output, then two parameter nodes, from the device's
		/// event and output dictionaries. Every event gets every output, with period and count at
		/// "0". The tree is rebuilt only when both dictionaries are non-empty. Next, each received
		/// entry fills the period and count of its event and output pair; entries whose codes are
		/// missing from the dictionaries are skipped. Label editing is turned on so values can be
		/// typed into the value nodes.
		/// </summary>
		private void tsBtnGetIO_Click(object sender, EventArgs e)
		{
			List<DSDK_IO_EVENT> outEvents = new List<DSDK_IO_EVENT>();
			if (CurrentDevice.GetIOConfig(ref outEvents))
            {
                var events = CurrentDevice.GetIOEventsDictionary();
				var outs = CurrentDevice.GetIOOutsDictionary();
				if (events.Count > 0 && outs.Count > 0)
				{
					tvEvents.BeginUpdate();
					tvEvents.Nodes.Clear();
					tvEvents.LabelEdit = true;
					foreach (int evKey in events.Keys)
					{
						TreeNode eventNode = new TreeNode(events[evKey] == null ? "" : events[evKey]);
						eventNode.Tag = evKey;
						foreach (int outKey in outs.Keys)
						{
							TreeNode outNode = new TreeNode(outs[outKey] == null ? "" : outs[outKey]);
							outNode.Tag = outKey;
							outNode.Checked = false;
							// The first parameter node holds the period and the second the count;
							// both Get and Set rely on this order.
							addParam(outNode, "время, мс");
							addParam(outNode, "количество");
							eventNode.Nodes.Add(outNode);
						}
						tvEvents.Nodes.Add(eventNode);
					}
					foreach (DSDK_IO_EVENT evt in outEvents)
					{
                        if (!events.ContainsKey(evt.event_code) || !outs.ContainsKey(evt.out_code))
                        {
                            continue;
                        }
						foreach (TreeNode eventNode in tvEvents.Nodes)
						{
							if ((int)eventNode.Tag != evt.event_code)
							{
								continue;
							}
							foreach (TreeNode outNode in eventNode.Nodes)
							{
								if ((int)outNode.Tag == evt.out_code)
								{
									outNode.Nodes[0].Nodes[0].Text = $"{evt.period}";
									outNode.Nodes[1].Nodes[0].Text = $"{evt.count}";
								}
							}
						}
					}
					tvEvents.EndUpdate();
				}
                addLogMessage($"Getting io config settings from device {CurrentDevice} is successfull ");
                addLogMessage($"Received {outEvents.Count} events ");
				foreach (DSDK_IO_EVENT evt in outEvents)
				{
					addLogMessage($"\t event:{evt.event_code}, out_code:{evt.out_code}, period:{evt.period}, count:{evt.count}, device:{evt.device}, val:{evt.start_value}");
				}
			}
            else
            {
                addLogMessage($"Getting io config settings from device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
            }
            updateIOParamsControlsState();
        }
		/// <summary>
		/// Turns the tree back into events. Nodes whose codes are no longer in the device
		/// dictionaries are skipped, and so is any pair whose period or count is 0 or not a number.
		/// Only pairs with both values set are sent. For example, period "500" with count "2" is
		/// sent, while period "500" with count "0" is dropped.
		/// </summary>
		private void tsBtnSetIO_Click(object sender, EventArgs e)
		{
			List<DSDK_IO_EVENT> events = new List<DSDK_IO_EVENT>();
            var evtDict = CurrentDevice.GetIOEventsDictionary();
            var outDict = CurrentDevice.GetIOOutsDictionary();
            foreach (TreeNode eventNode in tvEvents.Nodes)
            {
                if (!evtDict.ContainsKey((int)eventNode.Tag))
                {
                    continue;
                }
                foreach (TreeNode outNode in eventNode.Nodes)
                {
                    if (!outDict.ContainsKey((int)outNode.Tag))
                    {
                        continue;
                    }
                    int period = parseParam(outNode.Nodes[0].Nodes[0].Text);
                    int count = parseParam(outNode.Nodes[1].Nodes[0].Text);
                    if (period == 0 || count == 0)
                    {
                        continue;
                    }
                    DSDK_IO_EVENT evt = new DSDK_IO_EVENT()
                    {
                        event_code = (ushort)(int)eventNode.Tag,
                        out_code = (ushort)(int)outNode.Tag,
                        period = (ushort)period,
                        count = (ushort)count
                    };
                    events.Add(evt);
                }
            }

            if (CurrentDevice.SetIOConfig(events))
            {
                addLogMessage($"Setting io config settings to device {CurrentDevice} is successfull ");
				foreach (DSDK_IO_EVENT evt in events)
				{
					addLogMessage($"\t event:{evt.event_code}, out_code:{evt.out_code}, period:{evt.period}, count:{evt.count}, device:{evt.device}, val:{evt.start_value}");
				}
            }
			else
			{
				addLogMessage($"Setting io config settings to device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}
        #endregion

        #region users
        /// <summary>
        /// Starts a user with an empty template list and a fresh user*.json path under dbpath.
        /// Template formats are loaded only when the device scans biometrics. Nothing is written if
        /// the dialog is cancelled. On OK the dialog's user is saved as JSON and a grid row is
        /// added.
        /// </summary>
        private void tsBtnCreateUser_Click(object sender, EventArgs e)
        {
            DeviceUser user = new DeviceUser();
			user.Templates = new List<TemplData>();
			user.JsonFile = $"{this.dbpath}/{DemoForm.FileUtils.NextFileName(this.dbpath, "user", "user*.json")}.json";
            using (UserDialog dlg = new UserDialog(user, this.CurrentDevice))
            {
                dlg.LogNotify += addLogMessage;
				if (CurrentDevice.HasFeature(Features.ScanBiometric))
				{
					dlg.FillTemplFormatList();
				}
                if (dlg.ShowDialog() != DialogResult.OK)
				{
					this.addLogMessage("Cancel creating user!");
					return;
				}
				var userJson = JsonSerializer.Serialize<DeviceUser>(dlg.User);
				File.WriteAllText(dlg.User.JsonFile, userJson);
				this.appendUserToList(user);
				this.addLogMessage($"New user {dlg.User.ToString()} is created!");
			}
        }

		/// <summary>
		/// Row cells follow the grid columns UID, second name, first name and middle name. The row
		/// Tag keeps the DeviceUser object that the edit, delete and device actions read back. The
		/// returned index is used by the local-changes handler to select the row.
		/// </summary>
		private int appendUserToList(DeviceUser user)
		{
			string[] row = new string[] { user.UID.ToString(), user.LastName, user.FirstName, user.MiddleName };
			int rowIndex;
			this.dgvUsers.Rows[rowIndex = this.dgvUsers.Rows.Add(row)].Tag = user;
			return rowIndex;
		}
		private void updateUserInList(DeviceUser user, DataGridViewRow row)
        {
			string[] rowValues = new string[] { user.UID.ToString(), user.LastName, user.FirstName, user.MiddleName };
			row.SetValues(rowValues);
		}

		private void tsBtnEditUser_Click(object sender, EventArgs e)
		{
			this.editUser();
		}

		/// <summary>
		/// Edits the first selected row, the only one possible with MultiSelect off. Callers must
		/// make sure a row is selected. On OK the user's JSON file is rewritten, the row Tag is
		/// replaced with the dialog's user and the cells are refreshed.
		/// </summary>
		private void editUser()
		{
			DataGridViewRow row = this.dgvUsers.SelectedRows[0];
			var user = row.Tag as DeviceUser;
			using (UserDialog dlg = new UserDialog(user, this.CurrentDevice))
			{
				dlg.LogNotify += addLogMessage;
				dlg.FillTemplFormatList();
				dlg.Text = "Edit user";
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					this.addLogMessage("Cancel editing user!");
					return;
				}
				var userJson = JsonSerializer.Serialize<DeviceUser>(dlg.User);
				File.WriteAllText(dlg.User.JsonFile, userJson);
				dgvUsers.SelectedRows[0].Tag = dlg.User;
				this.updateUserInList(dlg.User, row);
				this.addLogMessage($"User {user.ToString()} is edited!");
			}
		}

		/// <summary>
		/// Removes only the user's JSON file and grid row, after a Yes confirmation.
		/// </summary>
		private void tsBtnDeleteUser_Click(object sender, EventArgs e)
		{
			if (dgvUsers.SelectedRows.Count != 1)
			{
				return;
			}
			DataGridViewRow row = dgvUsers.SelectedRows[0];
			DeviceUser user = row.Tag as DeviceUser;
			if (MessageBox.Show($"Are you sure that you want delete user {user.ToString()}?", "Delete user", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				this.addLogMessage("Cancel deleting user!");
				return;
			}
			Console.WriteLine(user.JsonFile);
			new FileInfo(user.JsonFile).Delete();
			this.dgvUsers.Rows.Remove(row);
		}

		/// <summary>
		/// Sends the selected user to the device with its cards, its templates in formats the
		/// device supports, and a list of serials. On an identification server the serials are
		/// those ticked in the access dialog, and cancelling that dialog stops the upload. With
		/// SearchChildren, every known child's serial is added as well.
		/// </summary>
		private void tsBtnAddUserToDevice_Click(object sender, EventArgs e)
		{
			if (dgvUsers.SelectedRows.Count != 1)
				return;
			DeviceUser user = dgvUsers.SelectedRows[0].Tag as DeviceUser;
			DSDK_USER_DATA userData = DeviceUser.ConvertToUserData(user);
			// log add user params to device
			this.addLogMessage($@"Try to add user {user}, photo file: ""{user.PhotoPath}""");

			List<uint> serials = new List<uint>();
			List<DSDK_USER_TEMPLATE> templates;
            // On the identification server (IS), the user picks which devices get access. The list
            // comes from the grid passed to SetDataGridViewDevices, which must have been called first.
            if (this.CurrentDevice.Type == DSDKTypes.DSDK_Type_Torlarel_IS)
            {
				DeviceAccessDialog deviceAccessDialog = new DeviceAccessDialog();
				List<DeviceInfo> deviceInfoList = new List<DeviceInfo>();
				for (int i = 0; i < this.dgvDevices.Rows.Count; i++)
				{
                    DeviceInfo current = this.dgvDevices.Rows[i].Tag as DeviceInfo;
                    deviceInfoList.Add(current);
				}
                deviceAccessDialog.SetDeviceList(ref deviceInfoList);
				if (deviceAccessDialog.ShowDialog(this) != DialogResult.OK)
                {
					return;
                }
                foreach (uint serial in deviceAccessDialog.CheckedSerials())
                {
					serials.Add(serial);
					this.addLogMessage($"\tadd child access: {serial}");
				}
			}
            foreach (ulong card in userData.cards)
            {
				this.addLogMessage($"\tcard: {card}");
			}
			templates = new List<DSDK_USER_TEMPLATE>();
			// Each template file is read whole before its format is checked. Templates in formats
			// the device does not list are skipped without a log line.
			foreach (TemplData userTempl in user.Templates)
			{
				DSDK_USER_TEMPLATE template = new DSDK_USER_TEMPLATE();
				using (BinaryReader br = new BinaryReader(File.Open(userTempl.TemplPath, FileMode.Open)))
				{
					template.data = br.ReadBytes((int)br.BaseStream.Length);
                    if (this.CurrentDevice.SupportedTemplFormatList().Contains(userTempl.TemplFormat))
                    {
						template.format = userTempl.TemplFormat;
						template.finger_id = userTempl.PalmType;
						templates.Add(template);
						this.addLogMessage($"\ttemplate file: \"{userTempl.TemplPath}\", format: {userTempl.TemplFormat}, finger_id: {userTempl.PalmType}, size: {template.data.Count()}");
					}
				}
			}
			if (CurrentDevice.HasFeature(Features.SearchChildren))
			{
				foreach (AbstractDevice child in CurrentDevice.Children)
				{
					serials.Add(child.Serial);
					this.addLogMessage($"\tadd child access: {child.Serial}");
				}
			}
            if (CurrentDevice.AddUser(userData, templates, serials))
            {
				this.addLogMessage($"Adding user {user} is successfull to device {CurrentDevice}");
			}
            else
			{
				this.addLogMessage($"Adding user {user} on {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
			}
		}

        /// <summary>
        /// Removal, block and unblock all send the converted user record of the single selected
        /// row.
        /// </summary>
        private void tsBtnRemoveUserFromDevice_Click(object sender, EventArgs e)
        {
			if (dgvUsers.SelectedRows.Count != 1)
			{
				return;
			}
			DeviceUser user = dgvUsers.SelectedRows[0].Tag as DeviceUser;
			DSDK_USER_DATA userData = DeviceUser.ConvertToUserData(user);
			if (CurrentDevice.RemoveUser(userData))
			{
                this.addLogMessage($"Removing user {user} is successfull to device {CurrentDevice}");
			}
			else
			{
				this.addLogMessage($"Removing user {user} on {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
			}
		}

        private void tsBtnBlockUser_Click(object sender, EventArgs e)
        {
			if (dgvUsers.SelectedRows.Count != 1)
			{
				return;
			}
			DeviceUser user = dgvUsers.SelectedRows[0].Tag as DeviceUser;
			DSDK_USER_DATA userData = DeviceUser.ConvertToUserData(user);
			if (CurrentDevice.BlockUser(userData))
			{
				this.addLogMessage($"Blocking user {user} is successfull to device {CurrentDevice}");
			}
			else
			{
				this.addLogMessage($"Blocking user {user} on {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
			}
		}

        private void tsBtnUnblockUser_Click(object sender, EventArgs e)
        {
			DeviceUser user = dgvUsers.SelectedRows[0].Tag as DeviceUser;
			DSDK_USER_DATA userData = DeviceUser.ConvertToUserData(user);
			if (CurrentDevice.UnblockUser(userData))
			{
				this.addLogMessage($"Unblocking user {user} is successfull to device {CurrentDevice}");
			}
			else
			{
				this.addLogMessage($"Unbocking user {user} on {CurrentDevice} is failed with error: {CurrentDevice.LastError}");
			}
		}

        /// <summary>
        /// Pulls one pending change made on the device itself and merges it into the local JSON
        /// store. Only the READ and NEW statuses are handled. Any other status is just logged.
        /// </summary>
        private void tsBtnGetLocalChanged_Click(object sender, EventArgs e)
        {
			// The row scan stops at the first UID match, so maxUID covers only the rows read until
			// then; with no match, rows with UIDs 3, 7 and 5 give 7.
			DSDK_USER_LOCAL_CHANGES changes = new DSDK_USER_LOCAL_CHANGES();
			if (CurrentDevice.GetLocalChanges(ref changes))
			{
				this.addLogMessage($"Get local changes from device {CurrentDevice} is successfull");
                addLogMessage($"\tstatus: {changes.status}");
                if (changes.status == DSDKLocalChangeStatus.DSDK_CHANGES_READ || changes.status == DSDKLocalChangeStatus.DSDK_CHANGES_NEW)
                {
					DeviceUser user = new DeviceUser();
                    uint maxUID = 0;
					int rowIndex = -1;
					for (int row = 0; row < this.dgvUsers.Rows.Count; row++)
					{
						DeviceUser cmpUser = this.dgvUsers.Rows[row].Tag as DeviceUser;
						maxUID = Math.Max(maxUID, cmpUser.UID);
						if (cmpUser.UID == changes.uid)
						{
							user = cmpUser;
							rowIndex = row;
							break;
						}
					}

					// A NEW change gets the next UID, 8 in that example, and the device is told
					// about it. changes is passed by ref, and user.UID is later set from
					// changes.uid, so the stored UID is whatever that call leaves in changes.
					if (changes.status == DSDKLocalChangeStatus.DSDK_CHANGES_NEW)
					{						
						user.UID = maxUID + 1;
						if (!this.CurrentDevice.GetLocalChangesNewUser(user.UID, ref changes))
						{
							this.addLogMessage($"Update user UID to device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
							return;
						}
                    }

					this.addLogMessage($"\tuid: {changes.uid}");
                    this.addLogMessage($"\tcards: " + string.Join(";", changes.cards));
					this.addLogMessage($"\tpin: {changes.pin}");
					this.addLogMessage($@"	first_name: ""{changes.first_name}""");
					this.addLogMessage($@"	second_name: ""{changes.second_name}""");
					this.addLogMessage($@"	middle_name: ""{changes.middle_name}""");
					this.addLogMessage($"	templates count: {changes.templates.Count()}");
					this.addLogMessage($"	photo size: {changes.photo?.Count()}");

					// Card gets the first card of the list, or 0 when there is none;
					// ResetLocalChanges is later sent this value.
					user.UID = changes.uid;
					user.CardList = string.Join<ulong>(";", changes.cards);
					user.Card = 0;
					if (changes.cards.Count > 0)
					{
						user.Card = changes.cards.First();
					}
					// Names are never taken from WTC2 or PV-WTC2 devices. On other types, only non-empty
					// names overwrite the local ones.
					if (this.CurrentDevice.Type != DSDKTypes.DSDK_Type_Torlarel_WTC2 && this.CurrentDevice.Type != DSDKTypes.DSDK_Type_Torlarel_PVWTC2)
					{
                        if (!string.IsNullOrEmpty(changes.first_name))
                        {
							user.FirstName = changes.first_name;
						}
						if (!string.IsNullOrEmpty(changes.second_name))
						{
							user.LastName = changes.second_name;
						}
						if (!string.IsNullOrEmpty(changes.middle_name))
						{
							user.MiddleName = changes.middle_name;
						}
					}
					// A user with no name at all is labelled with their UID so the grid row is not
					// blank.
					if (string.IsNullOrEmpty(user.FirstName) && 
						string.IsNullOrEmpty(user.LastName) && 
						string.IsNullOrEmpty(user.MiddleName))
					{
						user.FirstName = $"{user.UID}";
					}
					// A user with no JSON file gets a new name under dbpath and is written at
					// once; the same file is rewritten after photos and templates are handled.
					if (string.IsNullOrEmpty(user.JsonFile))
					{
						user.JsonFile = $@"{this.dbpath}/{DemoForm.FileUtils.NextFileName(this.dbpath, "user", "user*.json")}.json";
						File.WriteAllText(user.JsonFile, JsonSerializer.Serialize<DeviceUser>(user));
					}
					FileInfo file = new FileInfo(user.JsonFile);
					// The old photo path is dropped every time; a new photo file is written only
					// when the change carries photo data.
					user.PhotoPath = string.Empty;
					bool save = changes.photo?.Length > 0;
					if (save)
					{
						Image photo = null;
						string photoFormat;
						// The image is decoded only to learn its format and choose the file
						// extension: JPEG gives .jpg, PNG gives .png and anything else .bin. The
						// original bytes, not the decoded image, are then written.
						using (MemoryStream ms = new MemoryStream(changes.photo))
						{
							photo = Image.FromStream(ms);
							// get photo format
							if (ImageFormat.Jpeg.Equals(photo.RawFormat))
							{
								photoFormat = ".jpg";
							}
							else if (ImageFormat.Png.Equals(photo.RawFormat))
							{
								photoFormat = ".png";
							}
							else
							{
								photoFormat = ".bin";
							}
							photo.Dispose();
						}
						user.PhotoPath = $@"{this.dbpath}/{DemoForm.FileUtils.NextFileName(file.DirectoryName, "photo", $@"photo*{photoFormat}")}{photoFormat}";
						using (BinaryWriter bw = new BinaryWriter(File.Open(user.PhotoPath, FileMode.Create)))
						{
							bw.Write(changes.photo);
						}
					}

					// Unless the device asks to keep them, every local template file is deleted
					// and replaced by the templates in the change, each written to a new
					// template*.bin beside the JSON file.
					if (!changes.keep_templates)
					{
						foreach (TemplData removeTempl in user.Templates)
						{
							File.Delete(removeTempl.TemplPath);
						}
						user.Templates.Clear();
						foreach (DSDK_USER_TEMPLATE template in changes.templates)
						{
							string path = $@"{file.DirectoryName}\{DemoForm.FileUtils.NextFileName(file.DirectoryName, "template", "template*.bin")}.bin";
							using (BinaryWriter bw = new BinaryWriter(File.Open(path, FileMode.Create)))
							{
								bw.Write(template.data);
							}
							TemplData templData = new TemplData();
							templData.TemplPath = path;
							templData.TemplFormat = template.format;
							templData.PalmType = template.finger_id;
							user.Templates.Add(templData);
						}
					}
					// save json
					File.WriteAllText(user.JsonFile, JsonSerializer.Serialize<DeviceUser>(user));
                    // A user not found in the grid gets a new row, which is then made the only
                    // selection.
                    if (rowIndex == -1)
                    {
						rowIndex = appendUserToList(user);
                    }
					// select new user
					this.dgvUsers.ClearSelection();
					this.dgvUsers.Rows[rowIndex].Selected = true;
					// reset local changes
					if (!CurrentDevice.ResetLocalChanges(user.UID, user.Card))
					{
						this.addLogMessage($"Reset local changes on device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
					}
				}

			}
			else
			{
				this.addLogMessage($"Get local changes from device {CurrentDevice} is failed with error {CurrentDevice.LastError}");
			}
		}

		/// <summary>
		/// Keeps the user toolbar in step with the selection.
		/// </summary>
		private void dgvUsers_SelectionChanged(object sender, EventArgs e)
		{
			this.updateUserControlsState();
		}

		/// <summary>
		/// Each handle found is typed through the manager. Handles already in Children and unknown
		/// types are skipped and the rest are added to Children. The grid is rebuilt from Children
		/// even when the search fails.
		/// </summary>
		private void tsBtnUpdateChildList_Click(object sender, EventArgs e)
		{
			// The search result is merged into Children rather than replacing it, so children
			// found earlier stay listed. The wait cursor is restored after the grid refresh on
			// both paths.
			this.Cursor = Cursors.WaitCursor;
            addLogMessage("Searching child devices...");
            List<UInt32> childs = new List<uint>();
            if (CurrentDevice.SearchChild(ref childs))
            {
                foreach (UInt32 child in childs)
                {
                    AbstractDevice childDev = null;
                    // A child found by an earlier search is listed already.
                    if (CurrentDevice.Children.Any(c => c.HDevice == child))
                    {
                        continue;
                    }
                    // The manager types each handle. An invalid type is logged and skipped, and a
                    // null result from the factory is not added.
                    var device = dm.GetDeviceType(child);
                    if (device == DSDKTypes.DSDK_Type_Invalid)
                    {
                        addLogMessage($"wrong type for device handle {child}");
                        continue;
                    }
                    childDev = DeviceFactory.CreateDevice(device, dm.HLib, child);
                    if (childDev != null)
                    {
                        CurrentDevice.Children.Add(childDev);
                    }
                }
                foreach (AbstractDevice childDevice in CurrentDevice.Children)
                {
                    addLogMessage($"\tfound child device: {childDevice}");
                }
            }
            else
            {                
                addLogMessage($"Search child device {CurrentDevice.ToString()} is failed with error: {CurrentDevice.LastError}");
            }
            // Refilling the grid still needs a connected root device; see updateChildDevicesList.
            updateChildDevicesList();
            this.Cursor = Cursors.Default;
        }

		/// <summary>
		/// Header double-clicks are ignored; any other cell opens the edit dialog for the selected
		/// row.
		/// </summary>
		private void dgvUsers_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			this.editUser();
		}

		private void dgvUsers_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in a grid with no selected row opens nothing.
			if (e.KeyCode == Keys.Enter && dgvUsers.SelectedRows.Count > 0)
			{
				this.editUser();
				e.Handled = true;
			}
		}

		/// <summary>
		/// The last row menu shown, disposed when the next one is made.
		/// </summary>
		private ContextMenuStrip userMenu;

		/// <summary>
		/// A right-click on a row first makes that row the only selection, because editUser acts on
		/// the selection and not on the clicked point. The previous menu is disposed before a new
		/// one is made. The menu holds a single edit item whose Tag is the row's user, and clicks
		/// outside rows show nothing.
		/// </summary>
		private void dgvUsers_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				int clickedRow = dgvUsers.HitTest(e.X, e.Y).RowIndex;
				if (clickedRow != -1)
				{
					dgvUsers.ClearSelection();
					dgvUsers.Rows[clickedRow].Selected = true;
					userMenu?.Dispose();
					var strip = userMenu = new ContextMenuStrip();
					var editUserMenu = strip.Items.Add("Edit user", Properties.Resources.common_edit);
					editUserMenu.Tag = dgvUsers.SelectedRows[0].Tag;
					editUserMenu.Click += tool_strip_menu_item_clicked;
					strip.Show(this.dgvUsers, new Point(e.X, e.Y));
				}
			}
		}

		/// <summary>
		/// Edits through the grid selection set by the right-click, not through the menu item's
		/// Tag.
		/// </summary>
		private void tool_strip_menu_item_clicked(object sender, EventArgs e)
		{
			this.editUser();
		}
        #endregion
    }
}
