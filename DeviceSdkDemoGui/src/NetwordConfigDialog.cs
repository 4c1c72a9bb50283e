/*
 * Shows a device's network settings in boxes; each property reads or writes its box directly, so a
 * read returns whatever text is there, with no format check.
 */
using System.Windows.Forms;

namespace DeviceSdkDemoGui
{
	/// <summary>
	/// Edits a device's network configuration; the values are shown in and read back from the
	/// boxes.
	/// </summary>
	public class NetwordConfigDialog : Form
	{
		private TextBox tbHost = new TextBox();
		/// <summary>
		/// Capped at ushort.MaxValue, so the cast in NetworkPort can't overflow and any ushort can
		/// be set as Value.
		/// </summary>
		private NumericUpDown nudPort = DialogLayout.Number(ushort.MaxValue);
		private TextBox tbMask = new TextBox();
		private TextBox tbGate = new TextBox();
		private TextBox tbMac = new TextBox();

		public NetwordConfigDialog()
		{
			InitializeComponent();
		}

		public string NetworkHost { get { return tbHost.Text; } set { tbHost.Text = value; } }
		public ushort NetworkPort { get { return (ushort)nudPort.Value; } set { nudPort.Value = value; } }
		public string NetworkMask { get { return tbMask.Text; } set { tbMask.Text = value; } }
		public string NetworkGate { get { return tbGate.Text; } set { tbGate.Text = value; } }
		public string MacAddress { get { return tbMac.Text; } set { tbMac.Text = value; } }

		private void InitializeComponent()
		{
			TableLayoutPanel table = DialogLayout.Create(this, "Network settings");
			DialogLayout.AddRow(table, "Address", tbHost);
			DialogLayout.AddRow(table, "Port", nudPort);
			DialogLayout.AddRow(table, "Mask", tbMask);
			DialogLayout.AddRow(table, "Gate", tbGate);
			DialogLayout.AddRow(table, "MAC address", tbMac);
			DialogLayout.AddButtons(table, this);
		}
	}
}
