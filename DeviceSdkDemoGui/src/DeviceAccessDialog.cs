/*
 * Shows DeviceInfo items in a checked list and returns the serials of the checked ones, in list
 * order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorlaRel;

namespace DeviceSdkDemoGui
{
	/// <summary>
	/// Picks the terminals a user added on the identification server gets access to.
	/// </summary>
	public class DeviceAccessDialog : Form
	{
		private CheckedListBox clbDevices = new CheckedListBox() { Height = 200 };

		public DeviceAccessDialog()
		{
			InitializeComponent();
		}

		public void SetDeviceList(ref List<DeviceInfo> devices)
		{
			// Cleared first, so each call replaces the earlier list and its checks.
			clbDevices.Items.Clear();
			clbDevices.Items.AddRange(devices.ToArray());
		}

		public List<uint> CheckedSerials()
		{
			return clbDevices.CheckedItems.Cast<DeviceInfo>().Select(info => info.Device.serial).ToList();
		}

		private void InitializeComponent()
		{
			TableLayoutPanel table = DialogLayout.Create(this, "Device access");
			DialogLayout.AddRow(table, "Devices", clbDevices);
			DialogLayout.AddButtons(table, this);
		}
	}
}
