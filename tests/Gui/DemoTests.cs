/*
 * Drives the demo WinForms GUI end to end. Most tests create a Ui in a using block, take a device
 * tab from it, pass event handler names such as btnConnect_Click to Ui.Click, and then check two
 * things: the tab's controls, and the device state read directly through the library methods of
 * Ui.Device(page). Some tests write user, template and schedule files into the form's database
 * folder before the tab loads them. For failure paths, the expected messages are searched for in
 * ui.Log. The last two tests call static helpers directly and need no Ui.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Windows.Forms;
using DeviceSdkDemoGui;
using Xunit;
using static TorlaRel.DeviceSDK;

namespace TorlaRel.Tests
{
    public class DemoTests
    {
        /// <summary>
        /// The folder where DemoForm.FileUtils keeps user JSON, template and schedule files. Tests
        /// write files here so the form finds them as if it had saved them itself.
        /// </summary>
        private static string db => DemoForm.FileUtils.dbpath;

        /// <summary>
        /// The shared first step for every tab test. It gets the page for the grid row from
        /// ui.Open, fires the connect handler, and asserts the page's device is connected. ui.Log
        /// is passed as the assertion message, so a failed connect prints what the form logged.
        /// </summary>
        private static UserControl Connected(Ui ui, int row)
        {
            var page = ui.Open(row);
            Ui.Click(page, "btnConnect_Click");
            Assert.True(Ui.Device(page).IsConnected, ui.Log);
            return page;
        }

        [Fact]
        public void SearchAndOpenGiveATabOfTheRightModel()
        {
            using (var ui = new Ui())
            {
                var grid = Ui.Get<DataGridView>(ui.Form, "dgvDevices");
                // The search grid must hold three root devices. Row 2 is the PV-WTC2, and its tab
                // must carry that type along with the port and serial shown in the expected
                // string.
                Assert.Equal(3, grid.Rows.Count);
                Assert.Equal("Torlarel PV-WTC2", grid.Rows[2].Cells[0].Value);
                var device = Ui.Device(ui.Open(2));
                Assert.Equal(DSDKTypes.DSDK_Type_Torlarel_PVWTC2, device.Type);
                Assert.Equal("127.0.0.1:15004 1004", $"{device.Address}:{device.Port} {device.Serial}");
            }
        }

        [Fact]
        public void ConnectAndDisconnectFromTheTab()
        {
            using (var ui = new Ui())
            {
                var page = Connected(ui, 0);
                Assert.Equal("1.0.0", Ui.Get<Label>(page, "lblFWVersion").Text);
                Assert.Equal("Disconnect", Ui.Get<Button>(page, "btnConnect").Text);
                // The button text has switched to Disconnect, so the same handler now disconnects.
                Ui.Click(page, "btnConnect_Click");
                Assert.False(Ui.Device(page).IsConnected);

                // An address with only three parts is rejected before any connect attempt. The tab
                // stays disconnected and the exact message appears in the log.
                Ui.Get<TextBox>(page, "tbAddress").Text = "127.0.0";
                Ui.Click(page, "btnConnect_Click");
                Assert.False(Ui.Device(page).IsConnected);
                Assert.Contains("Wrong ip address format: 127.0.0", ui.Log);
            }
        }

        [Fact]
        public void SystemParametersReadIntoControlsAndSavedBack()
        {
            using (var ui = new Ui())
            {
                var page = Connected(ui, 0);
                Ui.Click(page, "tsBtnGetSysParams_Click");
                var panel = Ui.Get<TableLayoutPanel>(page, "sysParamsTableLayoutPanel");
                // Each parameter control holds its parameter id in Tag. Id 0x20 is shown as 50.
                // After the control is set to 120 and saved, the value is read back from the
                // device rather than from the control, which proves the save reached the device.
                var pulse = panel.Controls.OfType<NumericUpDown>().Single(c => (uint)c.Tag == 0x20);
                Assert.Equal(50, pulse.Value);
                pulse.Value = 120;
                Ui.Click(page, "tsBtnSetSysParams_Click");
                var read = new List<DSDK_SYS_PARAMETER>();
                Ui.Device(page).GetSystemParameters(ref read);
                Assert.Equal(120u, read.Single(p => p.id == 0x20).value);
            }
            // A second Ui is built with its own setup string. Its single parameter is shown as a
            // TextBox rather than a NumericUpDown, and non-numeric text must be refused with a log
            // entry naming parameter 12.
            using (var ui = new Ui("device 4 1007 127.0.0.1 15007\nparam 1007 12 5\n"))
            {
                var page = Connected(ui, 0);
                Ui.Click(page, "tsBtnGetSysParams_Click");
                Ui.Get<TableLayoutPanel>(page, "sysParamsTableLayoutPanel").Controls.OfType<TextBox>().Single().Text = "12a";
                Ui.Click(page, "tsBtnSetSysParams_Click");
                Assert.Contains("wrong value 12a for 12", ui.Log);
            }
        }

        [Fact]
        public void IOTreeReadAndSaved()
        {
            using (var ui = new Ui())
            {
                var page = Connected(ui, 0);
                Ui.Click(page, "tsBtnGetIO_Click");
                // The first child of the first root node is an output node whose Tag is the output
                // code. The first child node of each of its first two children holds the period
                // text and the count text.
                var outNode = Ui.Get<TreeView>(page, "tvEvents").Nodes[0].Nodes[0];
                outNode.Nodes[0].Nodes[0].Text = "500";
                outNode.Nodes[1].Nodes[0].Text = "2";
                Ui.Click(page, "tsBtnSetIO_Click");
                var events = new List<DSDK_IO_EVENT>();
                Ui.Device(page).GetIOConfig(ref events);
                // Single() also asserts that the device holds exactly one IO event after the save.
                Assert.Equal("500 2", $"{events.Single().period} {events[0].count}");
                Assert.Equal((ushort)(int)outNode.Tag, events[0].out_code);
            }
        }

        [Fact]
        public void StoredUserAddedBlockedUnblockedRemoved()
        {
            using (var ui = new Ui())
            {
                // A 64-byte zero template and a user JSON that references it are written before
                // connecting. The tab's user grid then shows this user in row 0, ready to be
                // selected.
                File.WriteAllBytes(Path.Combine(db, "template1.bin"), new byte[64]);
                var user = new DeviceUser { UID = 5, FirstName = "Ivan", CardList = "777" };
                user.Templates.Add(new TemplData { TemplPath = Path.Combine(db, "template1.bin"), TemplFormat = 2001, PalmType = 1 });
                File.WriteAllText(Path.Combine(db, "user1.json"), JsonSerializer.Serialize(user));
                var page = Connected(ui, 0);
                Ui.Get<DataGridView>(page, "dgvUsers").Rows[0].Selected = true;
                var device = Ui.Device(page);

                // Adding the selected user must leave one user and one template on the device.
                // Blocking must still let card 777 identify.
                Ui.Click(page, "tsBtnAddUserToDevice_Click");
                device.GetUserCount(out uint users, out uint templates);
                Assert.Equal("1 1", $"{users} {templates}");
                Ui.Click(page, "tsBtnBlockUser_Click");
                Assert.True(device.IdentifyCard(777));
                Ui.Click(page, "tsBtnUnblockUser_Click");
                Ui.Click(page, "tsBtnRemoveUserFromDevice_Click");
                device.GetUserCount(out users, out templates);
                Assert.Equal(0u, users);

                var logs = new List<DSDK_LOG_RECORD>();
                device.GetLogs(ref logs);
                // The five actions produce five log records in this order. This is the same
                // sequence that UsersAddBlockUnblockRemove expects when it drives the library
                // directly.
                Assert.Equal(new ushort[] { 0x0017, 0x0057, 0x0026, 0x0067, 0x0047 }, logs.Select(l => l.event_code));
                // With the only row removed, the create button stays enabled, and Enter on the
                // empty grid must not throw.
                Ui.Get<DataGridView>(page, "dgvUsers").Rows.RemoveAt(0);
                Assert.True(Ui.Get<ToolStripButton>(page, "tsBtnCreateUser").Enabled);
                Ui.Click(page, "dgvUsers_KeyDown", new KeyEventArgs(Keys.Enter));
            }
        }

        [Fact]
        public void LocalChangesOfANewUserMergedAndReset()
        {
            using (var ui = new Ui())
            {
                // The device in row 2 starts with a pending new user. Fetching the local change
                // saves it as user1.json with UID 1 and card 555 and writes its template file. It
                // also adds the user to the device and leaves no change pending.
                var page = Connected(ui, 2);
                Ui.Click(page, "tsBtnGetLocalChanged_Click");
                var user = JsonSerializer.Deserialize<DeviceUser>(File.ReadAllText(Path.Combine(db, "user1.json")));
                Assert.Equal("1 555 1", $"{user.UID} {user.CardList} {user.FirstName}");
                Assert.True(File.Exists(user.Templates.Single().TemplPath));
                var device = Ui.Device(page);
                device.GetUserCount(out uint users, out _);
                Assert.Equal(1u, users);
                var changes = new DSDK_USER_LOCAL_CHANGES();
                device.GetLocalChanges(ref changes);
                Assert.Equal(DSDKLocalChangeStatus.DSDK_CHANGES_NONE, changes.status);
            }
        }

        [Fact]
        public void ChildSearchFillsTheChildGrid()
        {
            using (var ui = new Ui())
            {
                var page = Connected(ui, 1);
                // Enter on the still-empty child grid must not throw. Only the update button fills
                // the grid, with model and serial in the first two cells.
                Ui.Click(page, "dgvChildDevices_KeyDown", new KeyEventArgs(Keys.Enter));
                Ui.Click(page, "tsBtnUpdateChildList_Click");
                var rows = Ui.Get<DataGridView>(page, "dgvChildDevices").Rows.Cast<DataGridViewRow>();
                Assert.Equal(new[] { "Torlarel Mini 2001", "Torlarel RFID 2002" }, rows.Select(r => $"{r.Cells[0].Value} {r.Cells[1].Value}"));
            }
        }

        [Fact]
        public void IdentifyCardWorkModelsAndDeviceActions()
        {
            using (var ui = new Ui())
            {
                var page = Connected(ui, 2);
                var device = Ui.Device(page);
                // No user on this device holds card 778, so identification fails and logs
                // DSDK_ERR_NOT_FOUND.
                Ui.Get<NumericUpDown>(page, "numIdentifyCard").Value = 778;
                Ui.Click(page, "btnIdentifyCard_Click");
                Assert.Contains("failed with error DSDK_ERR_NOT_FOUND", ui.Log);

                // A work model added through the library appears in the combo after refresh as "id
                // - name". Removing the selected entry empties the device's list.
                device.AddWorkModel(4, new byte[10]);
                Ui.Click(page, "btnRefreshWorkModels_Click");
                Assert.Equal("4 - model 4 (10 bytes)", ((KeyValuePair<uint, string>)Ui.Get<ComboBox>(page, "cbWorkModel").SelectedItem).Value);
                Ui.Click(page, "btnRemoveWorkModel_Click");
                var models = new List<DSDK_WORK_MODEL>();
                device.GetWorkModels(ref models);
                Assert.Empty(models);

                // A default action gets its id from the device. Deleting that id through the form
                // must make a second removal through the library fail.
                var action = new DSDK_DEVICE_ACTION();
                device.AddDeviceAction(ref action);
                Ui.Get<NumericUpDown>(page, "numDeviceActionId").Value = action.action_id;
                Ui.Click(page, "btnDeleteDeviceAction_Click");
                Assert.Contains($"Remove device action {action.action_id} from device", ui.Log);
                Assert.False(device.RemoveDeviceAction(action.action_id));
            }
        }

        [Fact]
        public void SendSchedulesToTheSelectedTab()
        {
            using (var ui = new Ui())
            {
                // The first schedule runs from minute 540 to 1080 and is accepted. The second has
                // an end minute below its start, so the device rejects it with
                // DSDK_ERR_INVALID_ARGUMENT.
                File.WriteAllText(Path.Combine(db, "schedule1.json"), "{\"ID\": 1, \"Name\": \"Work week\", \"Days\": [{\"Intervals\": [{\"StartMinute\": 540, \"EndMinute\": 1080}]}]}");
                File.WriteAllText(Path.Combine(db, "schedule2.json"), "{\"ID\": 2, \"Name\": \"Night\", \"Days\": [{\"Intervals\": [{\"StartMinute\": 1380, \"EndMinute\": 60}]}]}");
                var device = Ui.Device(Connected(ui, 0));
                // The send handler belongs to the main form, not to the tab. It sends each
                // schedule file to the connected tab's device and logs one line per schedule.
                Ui.Click(ui.Form, "btnSendSchedules_Click");
                Assert.Contains("Sending schedule Work week to device", ui.Log);
                Assert.Contains("Sending schedule Night to device TorlaRel 4 (127.0.0.1:15001 sn:1001) is failed with error DSDK_ERR_INVALID_ARGUMENT", ui.Log);
                Assert.True(device.RemoveSchedule(new DSDK_SCHEDULE_DATA { id = 1 }));
            }
        }

        [Fact]
        public void UserDialogScansTemplatesIntoTheUser()
        {
            using (var ui = new Ui())
            {
                var device = Ui.Device(Connected(ui, 2));
                var user = new DeviceUser();
                // FillTemplFormatList runs before Show. The scan list then offers a left palm
                // entry and a right palm entry.
                using (var dialog = new UserDialog(user, device))
                {
                    var log = new List<string>();
                    dialog.LogNotify += log.Add;
                    dialog.FillTemplFormatList();
                    dialog.Show();
                    var items = Ui.Get<ListView>(dialog, "lvScanItems").Items;
                    Assert.Equal(new[] { "Left palm", "Right palm" }, items.Cast<ListViewItem>().Select(i => i.Text));
                    items[1].Selected = true;
                    // Scanning adds nothing to user.Templates yet. The templates and the typed UID
                    // reach the user only when OK is pressed, and one success line is logged.
                    Ui.Click(dialog, "btnScan_Click");
                    Assert.Empty(user.Templates);
                    Ui.Get<TextBox>(dialog, "tbUID").Text = "9";
                    Ui.Click(dialog, "btnOK_Click");
                    Assert.Contains("successfull, templates: 2", log.Single());
                }
                Assert.Equal(9u, user.UID);
                // Both templates carry format 2 and palm type 101, and each is saved to its own
                // 64-byte file.
                Assert.Equal(new[] { "2 101", "2 101" }, user.Templates.Select(t => $"{t.TemplFormat} {t.PalmType}"));
                Assert.All(user.Templates, t => Assert.Equal(64, File.ReadAllBytes(t.TemplPath).Length));
            }
        }

        [Fact]
        public void CardListKeepsOnlyNonZeroNumbers()
        {
            // The card list is split on semicolons. Empty, non-numeric and zero entries are
            // dropped, so "12;;abc;0;34" gives 12 and 34.
            var data = DeviceUser.ConvertToUserData(new DeviceUser { CardList = "12;;abc;0;34" });
            Assert.Equal(new ulong[] { 12, 34 }, data.cards);
        }

        [Fact]
        public void NextFileNameFollowsTheHighestNumber()
        {
            // A fresh folder ensures that no leftover files affect the numbering.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Assert.Equal("user1", DemoForm.FileUtils.NextFileName(dir, "user", "user*.json"));
            foreach (string name in new[] { "user2.json", "user10.json", "user9.json", "photo30.png" })
            {
                File.WriteAllText(Path.Combine(dir, name), "");
            }
            // Numbers are compared as numbers, not as text. user10 outranks user9, so the result
            // is user11. photo30.png does not match the pattern and is ignored.
            Assert.Equal("user11", DemoForm.FileUtils.NextFileName(dir, "user", "user*.json"));
        }
    }
}
