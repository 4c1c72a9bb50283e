/*
 * Shows one device's page as a tab by filling it with a DeviceTabPageForm built from that device
 * and the device manager. The page re-raises each of the form's four events as its own event, so
 * the owner subscribes to the page and never touches the form. Its public methods pass straight
 * through to the form.
 */
using System;
using System.Windows.Forms;
using TorlaRel;

namespace DeviceSdkDemoGui
{
    internal class DeviceTabPage: TabPage
    {
        private DeviceTabPageForm PageForm;
        /// <summary>
        /// Stores a reference to the device shown on this page.
        /// </summary>
        public AbstractDevice CurrentDevice;
        private DeviceManager dm;
        public event Action deviceConnectionChanged;
        public event Action<String> sendLogMessage;
        public event Action<Object> createNewTab;
        public event Action<DataGridView, MouseEventArgs> createDataGridViewContextMenu;

        public DeviceTabPage(AbstractDevice device, DeviceManager dm, string title)
        {
            CurrentDevice = device;
            this.dm = dm;
            this.Text = title;
            // CurrentDevice and dm are assigned first because InitializeComponent hands both to
            // the new form.
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.PageForm = new DeviceTabPageForm(this.CurrentDevice, this.dm);
            this.PageForm.Dock = DockStyle.Fill;

            this.initEvents();
            this.Controls.Add(this.PageForm);
        }

        private void initEvents()
        {
            // Each handler reads the page event when the form fires, so subscribers added after
            // construction still get it, and with none attached the event is dropped.
            this.PageForm.deviceConnectionChanged += () => deviceConnectionChanged?.Invoke();
            this.PageForm.sendLogMessage += message => sendLogMessage?.Invoke(message);
            this.PageForm.createNewTab += obj => createNewTab?.Invoke(obj);
            this.PageForm.createDataGridViewContextMenu += (dgv, marg) => createDataGridViewContextMenu?.Invoke(dgv, marg);
        }

        #region External functions
        /// <summary>
        /// These calls reach the form, which exists once the constructor has finished.
        /// </summary>
        public void setDataGridViewDevices(DataGridView devices)
        {
            this.PageForm.SetDataGridViewDevices(devices);
        }
        public void setNetworkConfig()
        {
            this.PageForm.SetNetworkConfig();
        }
        public void getFirmwareVersion()
        {
            this.PageForm.GetFirmwareVersion();
        }
        public void updateDeviceSettings()
        {
            this.PageForm.UpdateDeviceSettings();
        }
        public void updateConnectionStatus()
        {
            this.PageForm.UpdateConnectionStatus();
        }
        #endregion
    }
}
