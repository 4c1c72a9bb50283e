/*
 * Gathers the fields of a DSDK_DEVICE_ACTION from number boxes and a check box; each read of
 * DeviceAction builds a new value from the current box contents.
 */
using System.Windows.Forms;
using static TorlaRel.DeviceSDK;

namespace DeviceSdkDemoGui
{
	/// <summary>
	/// Builds a device action from its reader, relay and input settings; an action id of 0 lets
	/// the device choose one.
	/// </summary>
	public class DeviceActionDialog : Form
	{
		private NumericUpDown nudActionId = DialogLayout.Number();
		private NumericUpDown nudReaderSerial = DialogLayout.Number();
		private NumericUpDown nudRelaySerial = DialogLayout.Number();
		/// <summary>
		/// Boxes cast to int are capped at int.MaxValue and the rest at Number's default
		/// uint.MaxValue. With NumericUpDown's default minimum of 0, every cast in DeviceAction
		/// fits.
		/// </summary>
		private NumericUpDown nudRelayNumber = DialogLayout.Number(int.MaxValue);
		private NumericUpDown nudOpenTime = DialogLayout.Number(int.MaxValue);
		private NumericUpDown nudInputSerial = DialogLayout.Number();
		private NumericUpDown nudInputNumber = DialogLayout.Number(int.MaxValue);
		private CheckBox cbWaitPass = new CheckBox();

		public DeviceActionDialog()
		{
			InitializeComponent();
		}

		public DSDK_DEVICE_ACTION DeviceAction
		{
			get
			{
				return new DSDK_DEVICE_ACTION()
				{
					action_id = (uint)nudActionId.Value,
					reader = new DSDK_DEVICE_ACTION_READER() { serial = (uint)nudReaderSerial.Value },
					relay = new DSDK_DEVICE_ACTION_RELAY() { serial = (uint)nudRelaySerial.Value, number = (int)nudRelayNumber.Value, open_time = (int)nudOpenTime.Value },
					input = new DSDK_DEVICE_ACTION_INPUT() { serial = (uint)nudInputSerial.Value, number = (int)nudInputNumber.Value, wait_pass = cbWaitPass.Checked }
				};
			}
		}

		private void InitializeComponent()
		{
			TableLayoutPanel table = DialogLayout.Create(this, "Add device action");
			DialogLayout.AddRow(table, "Action id", nudActionId);
			DialogLayout.AddRow(table, "Reader serial", nudReaderSerial);
			DialogLayout.AddRow(table, "Relay serial", nudRelaySerial);
			DialogLayout.AddRow(table, "Relay number", nudRelayNumber);
			DialogLayout.AddRow(table, "Open time", nudOpenTime);
			DialogLayout.AddRow(table, "Input serial", nudInputSerial);
			DialogLayout.AddRow(table, "Input number", nudInputNumber);
			DialogLayout.AddRow(table, "Wait pass", cbWaitPass);
			DialogLayout.AddButtons(table, this);
		}
	}
}
