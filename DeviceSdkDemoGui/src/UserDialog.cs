/*
 * Edits a copy of a DeviceUser's fields and template list, writing them back to the user only when
 * OK passes its number check. Scan items come from FillTemplFormatList, which the constructor
 * doesn't call. Scan sends the chosen item to the device, saves each returned template at once as
 * a numbered .bin file in the db folder and adds it to the working list. Results and failures go
 * out through LogNotify.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TorlaRel;
using static TorlaRel.DeviceSDK;

namespace DeviceSdkDemoGui
{
	/// <summary>
	/// Edits a user record and scans its biometric templates on the device. The user it was
	/// given is changed only on OK.
	/// </summary>
	public class UserDialog : Form
	{
		public event Action<string> LogNotify;

		private AbstractDevice device;
		private List<TemplData> templates;
		private TextBox tbUID = new TextBox();
		private TextBox tbLastName = new TextBox();
		private TextBox tbFirstName = new TextBox();
		private TextBox tbMiddleName = new TextBox();
		private TextBox tbPin = new TextBox();
		private TextBox tbCardList = new TextBox();
		private TextBox tbScheduleId = new TextBox();
		private TextBox tbSnils = new TextBox();
		private TextBox tbPhotoPath = new TextBox();
		private Button btnPhoto = new Button() { Text = "Browse..." };
		private ListBox lbTemplates = new ListBox() { DisplayMember = "TemplPath", Height = 80 };
		private Button btnRemoveTemplate = new Button() { Text = "Remove" };
		private ListView lvScanItems = new ListView() { View = View.List, MultiSelect = false, Height = 120, SmallImageList = new ImageList() };
		private Button btnScan = new Button() { Text = "Scan" };

		public UserDialog(DeviceUser user, AbstractDevice device)
		{
			User = user;
			this.device = device;
			// A new list, so scans and removals before OK leave user.Templates untouched, though
			// the TemplData objects themselves are shared. A null user.Templates throws here.
			templates = new List<TemplData>(user.Templates);
			InitializeComponent();
			tbUID.Text = user.UID.ToString();
			tbLastName.Text = user.LastName;
			tbFirstName.Text = user.FirstName;
			tbMiddleName.Text = user.MiddleName;
			tbPin.Text = user.Pin.ToString();
			tbCardList.Text = user.CardList;
			tbScheduleId.Text = user.ScheduleId.ToString();
			tbSnils.Text = user.Snils;
			tbPhotoPath.Text = user.PhotoPath;
			lbTemplates.Items.AddRange(templates.ToArray());
		}

		public DeviceUser User { get; private set; }

		/// <summary>
		/// Lists what the device can scan for each template format it supports.
		/// </summary>
		public void FillTemplFormatList()
		{
			// Items are cleared but images are not, so a second call appends new images; the index
			// taken below still points at the image just added.
			lvScanItems.Items.Clear();
			List<ScanItemInfo> items = new List<ScanItemInfo>();
			foreach (int format in device.SupportedTemplFormatList())
			{
				switch ((DSDKTemplateFormat)format)
				{
					case DSDKTemplateFormat.DSDK_TF_FINGER:
						// Fingers 1 to 10 go into FingerNo; palm and face items carry SDK
						// constants there instead, and formats without a case add nothing.
						for (int finger = 1; finger <= 10; finger++)
						{
							items.Add(new ScanItemInfo($"Finger {finger}", format, finger, Properties.Resources.template_finger));
						}
						break;
					case DSDKTemplateFormat.DSDK_TF_PB_PVS:
					case DSDKTemplateFormat.DSDK_TF_PB_PVS3:
						items.Add(new ScanItemInfo("Left palm", format, DSDK_PALM_LEFT, Properties.Resources.template_palm));
						items.Add(new ScanItemInfo("Right palm", format, DSDK_PALM_RIGHT, Properties.Resources.template_palm));
						break;
					case DSDKTemplateFormat.DSDK_TF_FACE:
					case DSDKTemplateFormat.DSDK_TF_3DiVi:
					case DSDKTemplateFormat.DSDK_TF_Image:
						// A device listing more than one face format gets one Face entry per
						// format.
						items.Add(new ScanItemInfo("Face", format, DSDK_FACE, Properties.Resources.template_face));
						break;
				}
			}
			foreach (ScanItemInfo info in items)
			{
				lvScanItems.SmallImageList.Images.Add(info.icon);
				// Count - 1 is the image added just above: the third item on a fresh list uses
				// index 2.
				lvScanItems.Items.Add(new ListViewItem(info.Name, lvScanItems.SmallImageList.Images.Count - 1) { Tag = info });
			}
		}

		private void btnScan_Click(object sender, EventArgs e)
		{
			if (lvScanItems.SelectedItems.Count == 0)
			{
				return;
			}
			ScanItemInfo info = lvScanItems.SelectedItems[0].Tag as ScanItemInfo;
			// finger_id takes the item's FingerNo, and the quality comes from the device, which is
			// 75 for DeviceBS5M.
			DSDK_SCAN_SETTINGS settings = new DSDK_SCAN_SETTINGS() { finger_id = info.FingerNo, required_quality = device.EnrollMinTemplateQuality() };
			List<DSDK_USER_TEMPLATE> scanned = new List<DSDK_USER_TEMPLATE>();
			if (!device.ScanBiometric(ref settings, ref scanned))
			{
				LogNotify?.Invoke($"Scan {info.Name} on device {device} is failed with error {device.LastError}");
				return;
			}
			string dbpath = DemoForm.FileUtils.dbpath;
			foreach (DSDK_USER_TEMPLATE template in scanned)
			{
				// NextFileName runs once per template and sees the files already written, so with
				// template3.bin present, two scanned templates become template4.bin and
				// template5.bin.
				string path = Path.Combine(dbpath, DemoForm.FileUtils.NextFileName(dbpath, "template", "template*.bin") + ".bin");
				// The file is written now, before OK; a later Cancel or Remove leaves it in db.
				File.WriteAllBytes(path, template.data);
				// PalmType receives FingerNo whatever the format, so for a finger it holds the
				// finger number.
				TemplData templData = new TemplData() { TemplPath = path, TemplFormat = info.TemplFormat, PalmType = info.FingerNo };
				templates.Add(templData);
				lbTemplates.Items.Add(templData);
			}
			LogNotify?.Invoke($"Scan {info.Name} on device {device} is successfull, templates: {scanned.Count}");
		}

		private void btnRemoveTemplate_Click(object sender, EventArgs e)
		{
			if (lbTemplates.SelectedItem is TemplData templData)
			{
				templates.Remove(templData);
				lbTemplates.Items.Remove(templData);
			}
		}

		private void btnPhoto_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					tbPhotoPath.Text = dialog.FileName;
				}
			}
		}

		/// <summary>
		/// A number box holding no number keeps the dialog open; OK closes it only once all are
		/// numbers.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			uint uid, pin, scheduleId;
			if (!UInt32.TryParse(tbUID.Text, out uid) || !UInt32.TryParse(tbPin.Text, out pin) || !UInt32.TryParse(tbScheduleId.Text, out scheduleId))
			{
				MessageBox.Show(this, "UID, pin and schedule id must be numbers", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			User.UID = uid;
			User.Pin = pin;
			User.ScheduleId = scheduleId;
			User.LastName = tbLastName.Text;
			User.FirstName = tbFirstName.Text;
			User.MiddleName = tbMiddleName.Text;
			User.CardList = tbCardList.Text;
			User.Snils = tbSnils.Text;
			User.PhotoPath = tbPhotoPath.Text;
			// The dialog's own list becomes the user's, so templates added or removed here take
			// effect only now.
			User.Templates = templates;
			// Setting DialogResult closes the modal dialog; the early return above leaves it open.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			TableLayoutPanel table = DialogLayout.Create(this, "New user");
			DialogLayout.AddRow(table, "UID", tbUID);
			DialogLayout.AddRow(table, "Last name", tbLastName);
			DialogLayout.AddRow(table, "First name", tbFirstName);
			DialogLayout.AddRow(table, "Middle name", tbMiddleName);
			DialogLayout.AddRow(table, "Pin", tbPin);
			DialogLayout.AddRow(table, "Cards (;)", tbCardList);
			DialogLayout.AddRow(table, "Schedule id", tbScheduleId);
			DialogLayout.AddRow(table, "SNILS", tbSnils);
			DialogLayout.AddRow(table, "Photo", tbPhotoPath);
			DialogLayout.AddRow(table, "", btnPhoto);
			DialogLayout.AddRow(table, "Templates", lbTemplates);
			DialogLayout.AddRow(table, "", btnRemoveTemplate);
			DialogLayout.AddRow(table, "Scan", lvScanItems);
			DialogLayout.AddRow(table, "", btnScan);
			btnPhoto.Click += new EventHandler(btnPhoto_Click);
			btnRemoveTemplate.Click += new EventHandler(btnRemoveTemplate_Click);
			btnScan.Click += new EventHandler(btnScan_Click);
			Button btnOK = DialogLayout.AddButtons(table, this);
			btnOK.DialogResult = DialogResult.None;
			btnOK.Click += new EventHandler(btnOK_Click);
		}
	}
}
