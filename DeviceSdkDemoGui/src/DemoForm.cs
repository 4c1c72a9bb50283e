/*
 * Runs the main window: a search through the shared DeviceManager fills the grid with one row per
 * DeviceInfo, kept in the row's Tag. Double-click, Enter or the right-click Open item hands a Tag
 * to openDevice, which wraps or reuses a device and shows it in a wired DeviceTabPage. Toolbar
 * buttons act on the selected page, and closing the form disposes the wrappers made here, then the
 * manager.
 */
using TorlaRel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DeviceSdkDemoGui
{
	/// <summary>
	/// Main window: searches the network, opens each device in its own tab and keeps the log.
	/// </summary>
	public partial class DemoForm : Form
	{
		/// <summary>
		/// Local store of users, templates, photos and schedules.
		/// </summary>
		public static class FileUtils
		{
			/// <summary>
			/// The folder "db" beside the executable, made when missing.
			/// </summary>
			public static string dbpath
			{
				get
				{
					// Read on every access, so the folder is made again if it was deleted while
					// running; CreateDirectory does nothing when it already exists.
					string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db");
					Directory.CreateDirectory(path);
					return path;
				}
			}

			/// <summary>
			/// The prefix followed by one more than the highest number after the prefix in the
			/// names of dir's files matching pattern: "user1" in an empty folder.
			/// </summary>
			public static string NextFileName(string dir, string prefix, string pattern)
			{
				int max = 0;
				foreach (string file in Directory.GetFiles(dir, pattern))
				{
					// Only the digits right after the prefix count: with user2.json and
					// user10.json, prefix user gives max 10 and returns user11. Names the regex
					// doesn't match are skipped, and a number beyond int range makes int.Parse
					// throw.
					Match match = Regex.Match(Path.GetFileName(file), "^" + Regex.Escape(prefix) + @"(\d+)");
					if (match.Success)
					{
						max = Math.Max(max, int.Parse(match.Groups[1].Value));
					}
				}
				return $"{prefix}{max + 1}";
			}
		}

		private DeviceManager dm = new DeviceManager();
		/// <summary>
		/// Only wrappers created in openDevice are kept here for disposal; children opened from a
		/// page are shown in tabs but not added.
		/// </summary>
		private List<AbstractDevice> devices = new List<AbstractDevice>();

		public DemoForm()
		{
			InitializeComponent();
		}

		private void addLogMessage(string message)
		{
			tbLog.AppendText(message + Environment.NewLine);
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			List<DeviceInfo> found = new List<DeviceInfo>();
			dgvDevices.Rows.Clear();
			if (!dm.Search(ref found))
			{
				addLogMessage($"Search devices is failed with error {dm.LastError}");
				return;
			}
			foreach (DeviceInfo info in found)
			{
				// Rows.Add returns the new row's index, which is used to attach the DeviceInfo
				// that openDevice reads back.
				dgvDevices.Rows[dgvDevices.Rows.Add(info.Type(), info.Ip(), info.Port(), info.Serial())].Tag = info;
			}
			addLogMessage($"Found {found.Count} devices");
		}

		/// <summary>
		/// A row's Tag is a DeviceInfo in the found-devices grid and an AbstractDevice in a page's
		/// child grid.
		/// </summary>
		private void openDevice(object tag)
		{
			if (tag is AbstractDevice child)
			{
				openTab(child);
				return;
			}
			DeviceInfo info = tag as DeviceInfo;
			if (info == null)
			{
				return;
			}
			uint handle = dm.AddDevice(info.Device.type, info.Device.serial);
			AbstractDevice device = DeviceFactory.CreateDevice(info.Device.type, dm.HLib, handle);
			if (device == null)
			{
				addLogMessage($"Device type {info.Type()} has no wrapper");
				return;
			}
			device.Address = info.Device.addr;
			device.Port = info.Device.port;
			device.Serial = info.Device.serial;
			devices.Add(device);
			openTab(device);
		}

		private void openTab(AbstractDevice device)
		{
			DeviceTabPage page = new DeviceTabPage(device, dm, device.ToString());
			// Page messages go into the log as they are, without the line break addLogMessage
			// adds.
			page.sendLogMessage += message => tbLog.AppendText(message);
			page.deviceConnectionChanged += () =>
			{
				page.updateConnectionStatus();
				page.updateDeviceSettings();
			};
			// A page raises createNewTab with a row Tag, so devices picked inside a page open in
			// further tabs through the same openDevice.
			page.createNewTab += openDevice;
			page.createDataGridViewContextMenu += showOpenMenu;
			page.setDataGridViewDevices(dgvDevices);
			page.updateDeviceSettings();
			page.updateConnectionStatus();
			tabDevices.TabPages.Add(page);
			tabDevices.SelectedTab = page;
		}

		/// <summary>
		/// The last row menu shown, disposed when the next one is made.
		/// </summary>
		private ContextMenuStrip openMenu;

		private void showOpenMenu(DataGridView grid, MouseEventArgs e)
		{
			int row = grid.HitTest(e.X, e.Y).RowIndex;
			if (e.Button != MouseButtons.Right || row < 0)
			{
				return;
			}
			// The menu is kept in a field so it lives while shown, and the earlier one is disposed
			// before a new one is made.
			openMenu?.Dispose();
			ContextMenuStrip strip = openMenu = new ContextMenuStrip();
			// The handler captures grid and row, so the Tag is read when Open is clicked, not when
			// the menu opens.
			strip.Items.Add("Open").Click += (s, a) => openDevice(grid.Rows[row].Tag);
			strip.Show(grid, e.Location);
		}

		private void dgvDevices_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				openDevice(dgvDevices.Rows[e.RowIndex].Tag);
			}
		}

		private void dgvDevices_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter && dgvDevices.CurrentRow != null)
			{
				openDevice(dgvDevices.CurrentRow.Tag);
				e.Handled = true;
			}
		}

		private void dgvDevices_MouseClick(object sender, MouseEventArgs e)
		{
			showOpenMenu(dgvDevices, e);
		}

		private void btnNetworkSettings_Click(object sender, EventArgs e)
		{
			(tabDevices.SelectedTab as DeviceTabPage)?.setNetworkConfig();
		}

		private void btnSendSchedules_Click(object sender, EventArgs e)
		{
			DeviceTabPage page = tabDevices.SelectedTab as DeviceTabPage;
			if (page == null)
			{
				return;
			}
			// Every schedule*.json file in db is sent in turn. A failed AddSchedule is logged and
			// the loop goes on, but a file JsonSerializer can't read throws and ends it.
			foreach (string file in Directory.GetFiles(FileUtils.dbpath, "schedule*.json"))
			{
				DeviceSchedule schedule = JsonSerializer.Deserialize<DeviceSchedule>(File.ReadAllText(file));
				if (page.CurrentDevice.AddSchedule(DeviceSchedule.ConvertToScheduleData(schedule)))
				{
					addLogMessage($"Sending schedule {schedule.Name} to device {page.CurrentDevice} is successfull");
				}
				else
				{
					addLogMessage($"Sending schedule {schedule.Name} to device {page.CurrentDevice} is failed with error {page.CurrentDevice.LastError}");
				}
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Wrappers are disposed before the manager that supplied their library handle and
			// device handles.
			foreach (AbstractDevice device in devices)
			{
				device.Dispose();
			}
			dm.Dispose();
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Docked controls are laid out from the last added: the toolbar takes the top, the log the
		/// bottom, the grid the left, and the tab control fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.btnSearch = new System.Windows.Forms.ToolStripButton();
			this.btnNetworkSettings = new System.Windows.Forms.ToolStripButton();
			this.btnSendSchedules = new System.Windows.Forms.ToolStripButton();
			this.dgvDevices = new System.Windows.Forms.DataGridView();
			this.tabDevices = new System.Windows.Forms.TabControl();
			this.tbLog = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnSearch, this.btnNetworkSettings, this.btnSendSchedules });
			this.btnSearch.Image = global::DeviceSdkDemoGui.Properties.Resources.action_update;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			this.btnNetworkSettings.Image = global::DeviceSdkDemoGui.Properties.Resources.common_sphere;
			this.btnNetworkSettings.Text = "Network settings";
			this.btnNetworkSettings.Click += new System.EventHandler(this.btnNetworkSettings_Click);
			this.btnSendSchedules.Image = global::DeviceSdkDemoGui.Properties.Resources.common_clock;
			this.btnSendSchedules.Text = "Send schedules";
			this.btnSendSchedules.Click += new System.EventHandler(this.btnSendSchedules_Click);
			// 
			// dgvDevices
			// 
			this.dgvDevices.AllowUserToAddRows = false;
			this.dgvDevices.AllowUserToDeleteRows = false;
			this.dgvDevices.ReadOnly = true;
			this.dgvDevices.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDevices.ColumnCount = 4;
			this.dgvDevices.Columns[0].HeaderText = "Type";
			this.dgvDevices.Columns[1].HeaderText = "Address";
			this.dgvDevices.Columns[2].HeaderText = "Port";
			this.dgvDevices.Columns[3].HeaderText = "Serial";
			this.dgvDevices.Dock = System.Windows.Forms.DockStyle.Left;
			this.dgvDevices.Width = 420;
			this.dgvDevices.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDevices_CellDoubleClick);
			this.dgvDevices.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvDevices_KeyDown);
			this.dgvDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvDevices_MouseClick);
			// 
			// tabDevices
			// 
			this.tabDevices.Dock = System.Windows.Forms.DockStyle.Fill;
			// 
			// tbLog
			// 
			this.tbLog.Multiline = true;
			this.tbLog.ReadOnly = true;
			this.tbLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbLog.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbLog.Height = 150;
			// 
			// DemoForm
			// 
			this.ClientSize = new System.Drawing.Size(1400, 900);
			this.Controls.Add(this.tabDevices);
			this.Controls.Add(this.dgvDevices);
			this.Controls.Add(this.tbLog);
			this.Controls.Add(this.toolStrip);
			this.Text = "Device SDK demo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton btnSearch;
		private System.Windows.Forms.ToolStripButton btnNetworkSettings;
		private System.Windows.Forms.ToolStripButton btnSendSchedules;
		private System.Windows.Forms.DataGridView dgvDevices;
		private System.Windows.Forms.TabControl tabDevices;
		private System.Windows.Forms.TextBox tbLog;
	}
}
