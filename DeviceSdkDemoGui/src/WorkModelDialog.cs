/*
 * Lets the user choose an id and a file whose bytes become Data; OK stays disabled until a file
 * has been read.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace DeviceSdkDemoGui
{
	/// <summary>
	/// Picks a work model file and its id; OK is enabled once the file is read.
	/// </summary>
	public class WorkModelDialog : Form
	{
		private NumericUpDown nudId = DialogLayout.Number();
		private Button btnFile = new Button() { Text = "Choose file..." };
		private Button btnOK;

		public WorkModelDialog()
		{
			InitializeComponent();
		}

		public uint Id { get { return (uint)nudId.Value; } }
		public byte[] Data { get; private set; }

		private void btnFile_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					Data = File.ReadAllBytes(dialog.FileName);
					btnFile.Text = Path.GetFileName(dialog.FileName);
					// Once enabled, OK stays enabled; cancelling a later file choice keeps the
					// earlier Data.
					btnOK.Enabled = true;
				}
			}
		}

		private void InitializeComponent()
		{
			TableLayoutPanel table = DialogLayout.Create(this, "Add work model");
			DialogLayout.AddRow(table, "Id", nudId);
			DialogLayout.AddRow(table, "File", btnFile);
			btnFile.Click += new EventHandler(btnFile_Click);
			btnOK = DialogLayout.AddButtons(table, this);
			btnOK.Enabled = false;
		}
	}
}
