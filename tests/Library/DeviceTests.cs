/*
 * Exercises the library's device wrapper and device manager one feature at a time. Every test
 * takes a manager from Sim.Manager, and most also take a device from Sim.Open given a type, serial
 * and port; both are disposed by nested using blocks. Results are checked as returned booleans,
 * paired with LastError on failure paths, and several tests read the log queue afterwards to check
 * which event codes were recorded and in what order. The device states set up by Sim carry over
 * into expected values such as serials, ports, parameter defaults and pending local changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static TorlaRel.DeviceSDK;

namespace TorlaRel.Tests
{
    public class DeviceTests
    {
        [Fact]
        public void SearchListsRootDevices()
        {
            // Search must list three root devices in this order. ToString gives model, endpoint
            // and serial, and the first device reports firmware 1.0.0.
            using (var dm = Sim.Manager())
            {
                var found = new List<DeviceInfo>();
                Assert.True(dm.Search(ref found));
                Assert.Equal(new[] { "Torlarel 4 127.0.0.1:15001 sn:1001", "Torlarel UniPass2 127.0.0.1:15003 sn:1003", "Torlarel PV-WTC2 127.0.0.1:15004 sn:1004" },
                             found.Select(d => d.ToString()));
                Assert.Equal("1.0.0", found[0].Device.firmware);
            }
        }

        [Fact]
        public void FactoryMakesTheModelOfEachType()
        {
            using (var dm = Sim.Manager())
            {
                // Every enum value is tried, including Invalid. The factory returns null for
                // Invalid and for the first PV-WTC model. For every other value it returns a
                // device of that type, whose handle the manager maps back to the same type.
                foreach (DSDKTypes type in Enum.GetValues(typeof(DSDKTypes)))
                {
                    var device = DeviceFactory.CreateDevice(type, dm.HLib, dm.AddDevice(type));
                    if (type == DSDKTypes.DSDK_Type_Invalid || type == DSDKTypes.DSDK_Type_Torlarel_PVWTC)
                    {
                        Assert.Null(device);
                        continue;
                    }
                    Assert.Equal(type, device.Type);
                    Assert.Equal(type, dm.GetDeviceType(device.HDevice));
                }
                // An unknown handle maps to DSDK_Type_Invalid rather than failing.
                Assert.Equal(DSDKTypes.DSDK_Type_Invalid, dm.GetDeviceType(9999));
            }
        }

        [Fact]
        public void ConnectInitResetDisconnect()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                // Reset leaves exactly one log record, which LogUtils names System restart.
                // Disconnect then clears IsConnected.
                Assert.True(device.Init());
                Assert.True(device.Reset());
                var logs = new List<DSDK_LOG_RECORD>();
                Assert.True(device.GetLogs(ref logs));
                Assert.Equal("System restart", LogUtils.EventName(logs.Single().event_code));
                Assert.True(device.Disconnect());
                Assert.False(device.IsConnected);
                // The reconnect uses the overload that takes an options struct by ref, here with
                // explicit connect and exchange timeouts.
                var opt = new DSDK_CONNECT_OPTIONS { connect_timeout = 3, exchange_timeout = 5 };
                Assert.True(device.Connect("127.0.0.1", 15001, ref opt));
                Assert.True(device.IsConnected);
            }
        }

        [Fact]
        public void FirmwareSerialAndUserCount()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 0, 15001))
            {
                Assert.True(device.GetFirmware(out string version));
                Assert.Equal("1.0.0", version);
                Assert.True(device.GetSerial(out uint serial));
                Assert.Equal(1001u, serial);
                Assert.True(device.GetUserCount(out uint users, out uint templates));
                Assert.Equal(0u, users + templates);
            }
        }

        [Fact]
        public void SetTimeDatesLaterLogRecords()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                // Records logged after SetTime are dated from the time that was set, so the relay
                // record falls within one minute of it.
                Assert.True(device.SetTime(new DateTime(2020, 2, 29, 10, 30, 0)));
                device.OpenRelay();
                var logs = new List<DSDK_LOG_RECORD>();
                device.GetLogs(ref logs);
                Assert.InRange(logs[0].date, new DateTime(2020, 2, 29, 10, 30, 0), new DateTime(2020, 2, 29, 10, 31, 0));
            }
        }

        [Fact]
        public void LogsAndLogCacheReadTheirOwnQueues()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                device.OpenRelay();
                device.CloseRelay();
                device.OpenRelay();
                // MaxLogCount caps each GetLogs call. With a cap of 2, the first call returns two
                // of the three relay records. The second call adds the remaining one to the same
                // list, giving 3, which shows that the ref list is appended to rather than
                // cleared.
                device.MaxLogCount = 2;
                var logs = new List<DSDK_LOG_RECORD>();
                Assert.True(device.GetLogs(ref logs));
                Assert.Equal(new ushort[] { 0x0080, 0x0081 }, logs.Select(l => l.event_code));
                Assert.True(device.GetLogs(ref logs));
                Assert.Equal(3, logs.Count);

                var cache = new List<DSDK_LOG_RECORD>();
                var state = new DSDK_RELAY_STATE();
                // The log cache is a separate queue. Even after GetLogs has taken all three
                // records, GetLogCache still returns three. It also fills the relay state, where
                // both the door and relay 0 show opened from the last OpenRelay.
                device.MaxLogCount = 30;
                Assert.True(device.GetLogCache(ref cache, ref state));
                Assert.Equal(3, cache.Count);
                Assert.Equal(DSDKRelayState.DSDK_RelayState_Opened, state.door);
                Assert.Equal(DSDKRelayState.DSDK_RelayState_Opened, state.relays[0]);
            }
        }

        [Fact]
        public void SystemParametersRoundTrip()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                // Setting only 0x20 leaves the other parameter at 5. Two values come back, the
                // untouched one first.
                Assert.True(device.SetSystemParameters(new List<DSDK_SYS_PARAMETER> { new DSDK_SYS_PARAMETER { id = 0x20, value = 120 } }));
                var read = new List<DSDK_SYS_PARAMETER>();
                Assert.True(device.GetSystemParameters(ref read));
                Assert.Equal(new uint[] { 5, 120 }, read.Select(p => p.value));
            }
        }

        [Fact]
        public void IOConfigRoundTrip()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                var events = new List<DSDK_IO_EVENT> { new DSDK_IO_EVENT { event_code = 5, out_code = 1, period = 500, count = 2 } };
                Assert.True(device.SetIOConfig(events));
                var read = new List<DSDK_IO_EVENT>();
                Assert.True(device.GetIOConfig(ref read));
                // List equality compares each struct field by field, so every field of the one
                // event must survive the round trip.
                Assert.Equal(events, read);
            }
        }

        [Fact]
        public void SchedulesAddAndRemove()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                var day = new DSDK_SCHEDULE_DAY { intervals = new List<DSDK_SCHEDULE_INTERVAL> { new DSDK_SCHEDULE_INTERVAL { start_minute = 540, end_minute = 1080 } } };
                var schedule = new DSDK_SCHEDULE_DATA { id = 3, days = new List<DSDK_SCHEDULE_DAY> { day } };
                // A schedule can be removed once. The second removal fails with
                // DSDK_ERR_NOT_FOUND.
                Assert.True(device.AddSchedule(schedule));
                Assert.True(device.RemoveSchedule(schedule));
                Assert.False(device.RemoveSchedule(schedule));
                Assert.Equal(BSSDKErrors.DSDK_ERR_NOT_FOUND, device.LastError);
                // The intervals list is the same instance that schedule.days refers to, so
                // replacing the interval here changes what AddSchedule sends. An end minute below
                // the start gives DSDK_ERR_INVALID_ARGUMENT.
                day.intervals[0] = new DSDK_SCHEDULE_INTERVAL { start_minute = 600, end_minute = 500 };
                Assert.False(device.AddSchedule(schedule));
                Assert.Equal(BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT, device.LastError);
            }
        }

        [Fact]
        public void UsersAddBlockUnblockRemove()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                // A non-ASCII first name and a photo are included. Both templates use format 2001,
                // which is also the single entry in the format list passed as the third argument.
                var user = new DSDK_USER_DATA { uid = 7, cards = new List<ulong> { 777 }, first_name = "Иван", photo = new byte[] { 1, 2, 3 } };
                var templates = new List<DSDK_USER_TEMPLATE> { new DSDK_USER_TEMPLATE { data = new byte[64], format = 2001 }, new DSDK_USER_TEMPLATE { data = new byte[64], format = 2001 } };
                Assert.True(device.AddUser(user, templates, new List<uint> { 2001 }));
                device.GetUserCount(out uint users, out uint biometrics);
                Assert.Equal(1u, users);
                Assert.Equal(2u, biometrics);

                Assert.True(device.BlockUser(user));
                // A blocked user's card still identifies, and the blocked state does not stop
                // unblocking or removal.
                Assert.True(device.IdentifyCard(777));
                Assert.True(device.UnblockUser(user));
                Assert.True(device.RemoveUser(user));
                device.GetUserCount(out users, out biometrics);
                Assert.Equal(0u, users);

                var logs = new List<DSDK_LOG_RECORD>();
                device.GetLogs(ref logs);
                // Five records are written, one per action, in call order. Each one is attributed
                // to uid 7.
                Assert.Equal(new ushort[] { 0x0017, 0x0057, 0x0026, 0x0067, 0x0047 }, logs.Select(l => l.event_code));
                Assert.All(logs, l => Assert.Equal(7u, l.user));
            }
        }

        [Fact]
        public void FirmwareUpdatesRunToFinishedAndConfigurationLoads()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                // Before any update, the status reads DSDK_UFS_NONE.
                var status = new DSDK_FIRMWARE_UPDATE_STATUS();
                Assert.True(device.GetUpdateFirmwareUrlStatus(ref status));
                Assert.Equal(DSDKFirwareUpdateState.DSDK_UFS_NONE, status.state);
                Assert.True(device.UpdateFirmware(new byte[] { 1, 2 }));
                var seen = new List<DSDKFirwareUpdateState>();
                // Polls until FINISHED. The first two states seen must be STARTED and then
                // UPDATING, progress must end at 100, and the firmware version must move on by one
                // step.
                do
                {
                    Assert.True(device.GetUpdateFirmwareUrlStatus(ref status));
                    seen.Add(status.state);
                } while (status.state != DSDKFirwareUpdateState.DSDK_UFS_FINISHED);
                Assert.Equal(new[] { DSDKFirwareUpdateState.DSDK_UFS_STARTED, DSDKFirwareUpdateState.DSDK_UFS_UPDATING }, seen.Take(2).ToArray());
                Assert.Equal(100, status.progress);
                device.GetFirmware(out string version);
                Assert.Equal("1.0.1", version);

                // The URL update refuses the ftp scheme and accepts http.
                Assert.False(device.UpdateFirmwareUrl("ftp://host/fw.bin"));
                Assert.True(device.UpdateFirmwareUrl("http://127.0.0.1/fw.bin"));
                // The status can still read FINISHED from the previous update. Polling therefore
                // also waits for the version to change, and it stops only when both conditions
                // hold.
                while (status.state != DSDKFirwareUpdateState.DSDK_UFS_FINISHED || version == "1.0.1")
                {
                    device.GetUpdateFirmwareUrlStatus(ref status);
                    device.GetFirmware(out version);
                }
                Assert.Equal("1.0.2", version);

                // An empty configuration is refused. A single byte is enough to be accepted.
                Assert.False(device.LoadConfiguration(new byte[0]));
                Assert.True(device.LoadConfiguration(new byte[] { 1 }));
            }
        }

        [Fact]
        public void NetworkConfigPlainAndFull()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                Assert.True(device.GetNetworkConfigFull(out string address, out ushort port, out string mask, out string gate, out string mac));
                // The full config returns address, port, mask, gateway and MAC. After
                // SetNetworkConfigFull, all five read back as the new values.
                Assert.Equal(new object[] { "127.0.0.1", (ushort)15001, "255.255.255.0", "127.0.0.1", "02:00:00:00:03:E9" }, new object[] { address, port, mask, gate, mac });
                Assert.True(device.SetNetworkConfigFull("127.0.0.2", 16001, "255.0.0.0", "127.0.0.254", "0A:1B:2C:3D:4E:5F"));
                device.GetNetworkConfigFull(out address, out port, out mask, out gate, out mac);
                Assert.Equal(new object[] { "127.0.0.2", (ushort)16001, "255.0.0.0", "127.0.0.254", "0A:1B:2C:3D:4E:5F" }, new object[] { address, port, mask, gate, mac });

                // A host name in place of a dotted address is refused with
                // DSDK_ERR_INVALID_ARGUMENT. After a valid change, the device reports the new
                // address and port and accepts a connect on them.
                Assert.False(device.SetNetworkConfig("host.local", 1));
                Assert.Equal(BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT, device.LastError);
                Assert.True(device.SetNetworkConfig("127.0.0.3", 17001));
                Assert.True(device.GetNetworkConfig(out address, out port));
                Assert.Equal("127.0.0.3:17001", $"{address}:{port}");
                Assert.True(device.Connect("127.0.0.3", 17001, 3));
            }
        }

        [Fact]
        public void RelayAndPassMode()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                var logs = new List<DSDK_LOG_RECORD>();
                var state = new DSDK_RELAY_STATE();
                Assert.True(device.OpenRelay());
                Assert.True(device.CloseRelay());
                Assert.True(device.SetPassMode(DSDKPassMode.DSDK_PASSMODE_BLOCKED));
                // Pass mode 3 is outside the accepted values and fails. The relay state then shows
                // the door closed and the blocked mode from the earlier call that succeeded.
                Assert.False(device.SetPassMode((DSDKPassMode)3));
                device.GetLogCache(ref logs, ref state);
                Assert.Equal(DSDKRelayState.DSDK_RelayState_Closed, state.door);
                Assert.Equal(DSDKPassMode.DSDK_PASSMODE_BLOCKED, state.freepass);
            }
        }

        [Fact]
        public void DiagnosticsAndIdentificationMode()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001))
            {
                // In server mode, the device reports true with the given endpoint. Diagnostics
                // then list ten entries, and both link state and server connection read 1.
                Assert.True(device.SetServerIdentificationMode("127.0.0.1", 9000));
                Assert.True(device.GetIdentificationMode(out bool server, out string address, out ushort port));
                Assert.Equal("True 127.0.0.1:9000", $"{server} {address}:{port}");
                var diagnostics = new List<DSDK_DIAGNOSTIC_PARAMETER>();
                Assert.True(device.GetDiagnostics(ref diagnostics));
                Assert.Equal(10, diagnostics.Count);
                Assert.Equal(new uint[] { 1, 1 }, diagnostics.Where(d => d.id == DSDKDiagnostics.DSDK_DIAGNOSTICS_LINK_STATE || d.id == DSDKDiagnostics.DSDK_DIAGNOSTICS_IDENT_SERVER_CONNECTION).Select(d => d.value));

                // Switching to local mode clears the endpoint, which reads back as an empty
                // address and port 0.
                Assert.True(device.SetLocalIdentificationMode());
                device.GetIdentificationMode(out server, out address, out port);
                Assert.Equal("False :0", $"{server} {address}:{port}");
            }
        }

        [Fact]
        public void ScanCardScanBiometricIdentifyCard()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_PVWTC2, 1004, 15004))
            {
                // Only the first scan yields card 777. The next scan ends with DSDK_ERR_TIMEOUT.
                Assert.True(device.ScanCard(out ulong card));
                Assert.Equal(777ul, card);
                Assert.False(device.ScanCard(out card));
                Assert.Equal(BSSDKErrors.DSDK_ERR_TIMEOUT, device.LastError);

                // Starting at EnrollMinTemplateQuality, the scan returns EnrollTemplateCount
                // templates of 64 bytes at quality 80 for the left palm. Requiring 90 exceeds that
                // quality, so the scan fails with DSDK_ERR_TRY_AGAIN.
                var settings = new DSDK_SCAN_SETTINGS { finger_id = DSDK_PALM_LEFT, required_quality = device.EnrollMinTemplateQuality() };
                var templates = new List<DSDK_USER_TEMPLATE>();
                Assert.True(device.ScanBiometric(ref settings, ref templates));
                Assert.Equal(device.EnrollTemplateCount(), templates.Count);
                Assert.All(templates, t => Assert.Equal(new[] { 64, DSDK_PALM_LEFT, 80 }, new[] { t.data.Length, t.finger_id, t.quality }));
                settings.required_quality = 90;
                Assert.False(device.ScanBiometric(ref settings, ref templates));
                Assert.Equal(BSSDKErrors.DSDK_ERR_TRY_AGAIN, device.LastError);

                device.AddUser(new DSDK_USER_DATA { uid = 3, cards = new List<ulong> { 777 } }, new List<DSDK_USER_TEMPLATE>(), new List<uint>());
                Assert.True(device.IdentifyCard(777));
                Assert.False(device.IdentifyCard(778));
                var logs = new List<DSDK_LOG_RECORD>();
                device.GetLogs(ref logs);
                // Four records are expected in this order, and the second one is attributed to uid
                // 3, the user added above.
                Assert.Equal(new ushort[] { 0x0017, 0x0028, 0x0080, 0x0027 }, logs.Select(l => l.event_code));
                Assert.Equal(3u, logs[1].user);
            }
        }

        [Fact]
        public void ChildSearchGivesTypedHandles()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_UniPass2, 1003, 15003))
            {
                var children = new List<uint>();
                // Each SearchChild call appends the same two handles, so after two calls the last
                // two entries equal the first two.
                Assert.True(device.SearchChild(ref children));
                Assert.True(device.SearchChild(ref children));
                Assert.Equal(children.Take(2), children.Skip(2));
                // Child handles go through the same manager lookup and factory as root devices.
                // The Mini child reports IsChildDevice and serial 2001, and it connects with an
                // empty address and port 0.
                var mini = DeviceFactory.CreateDevice(dm.GetDeviceType(children[0]), dm.HLib, children[0]);
                Assert.Equal(DSDKTypes.DSDK_Type_Torlarel_Mini, mini.Type);
                Assert.True(mini.IsChildDevice);
                Assert.Equal(2001u, mini.Serial);
                Assert.True(mini.Connect("", 0, 3));
                Assert.Equal(DSDKTypes.DSDK_Type_Torlarel_RFID, dm.GetDeviceType(children[1]));
            }
        }

        [Fact]
        public void WorkModelsAndDeviceActions()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_PVWTC2, 1004, 15004))
            {
                Assert.True(device.AddWorkModel(4, new byte[10]));
                var models = new List<DSDK_WORK_MODEL>();
                Assert.True(device.GetWorkModels(ref models));
                // The model name reads "model <id> (<size> bytes)". Removing the same id a second
                // time fails.
                Assert.Equal("4 model 4 (10 bytes)", $"{models.Single().id} {models[0].name}");
                Assert.True(device.RemoveWorkModel(4));
                Assert.False(device.RemoveWorkModel(4));

                var action = new DSDK_DEVICE_ACTION { relay = new DSDK_DEVICE_ACTION_RELAY { number = 1, open_time = 3 } };
                // AddDeviceAction writes the new id back into action through ref. Adding the
                // action again, now carrying id 1, fails with DSDK_ERR_EXISTS.
                Assert.True(device.AddDeviceAction(ref action));
                Assert.Equal(1u, action.action_id);
                Assert.False(device.AddDeviceAction(ref action));
                Assert.Equal(BSSDKErrors.DSDK_ERR_EXISTS, device.LastError);
                Assert.True(device.RemoveDeviceAction(1));
                Assert.False(device.RemoveDeviceAction(1));
            }
        }

        [Fact]
        public void LocalChangeOfNewUserGetsUidAndIsReset()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_PVWTC2, 1004, 15004))
            {
                // The device starts with one pending new user who has one card and one template.
                // GetLocalChangesNewUser assigns uid 12.
                var changes = new DSDK_USER_LOCAL_CHANGES();
                Assert.True(device.GetLocalChanges(ref changes));
                Assert.Equal(DSDKLocalChangeStatus.DSDK_CHANGES_NEW, changes.status);
                Assert.Equal("Ivan Petrov 555", $"{changes.first_name} {changes.second_name} {changes.cards.Single()}");
                Assert.Single(changes.templates);
                Assert.True(device.GetLocalChangesNewUser(12, ref changes));
                Assert.Equal(12u, changes.uid);
                // Resetting with the uid and card stores the user and clears the pending status. A
                // second reset with nothing pending fails.
                Assert.True(device.ResetLocalChanges(12, 555));
                device.GetUserCount(out uint users, out uint templates);
                Assert.Equal(1u, users);
                device.GetLocalChanges(ref changes);
                Assert.Equal(DSDKLocalChangeStatus.DSDK_CHANGES_NONE, changes.status);
                Assert.False(device.ResetLocalChanges(12));
            }
        }

        [Fact]
        public void ErrorPaths()
        {
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001, connect: false))
            {
                // Before any connect, calls fail with DSDK_ERR_NOT_CONNECTED. Connecting to port
                // 15003, which is not this device's port, fails with DSDK_ERR_CONNECTION_ERROR and
                // leaves Address null.
                Assert.False(device.GetFirmware(out _));
                Assert.Equal(BSSDKErrors.DSDK_ERR_NOT_CONNECTED, device.LastError);

                Assert.False(device.Connect("127.0.0.1", 15003, 3));
                Assert.Equal(BSSDKErrors.DSDK_ERR_CONNECTION_ERROR, device.LastError);
                Assert.False(device.IsConnected);
                Assert.Null(device.Address);

                // A failed connect while already connected drops the connection but keeps the last
                // working Address and Port. A connect to the right port then succeeds again.
                Assert.True(device.Connect("127.0.0.1", 15001, 3));
                Assert.False(device.Connect("127.0.0.1", 15002, 3));
                Assert.False(device.IsConnected);
                Assert.Equal("127.0.0.1:15001", $"{device.Address}:{device.Port}");
                Assert.True(device.Connect("127.0.0.1", 15001, 3));

                // Blocking an unknown uid gives DSDK_ERR_NOT_FOUND. Adding default user data is
                // refused with DSDK_ERR_INVALID_ARGUMENT.
                Assert.False(device.BlockUser(new DSDK_USER_DATA { uid = 99 }));
                Assert.Equal(BSSDKErrors.DSDK_ERR_NOT_FOUND, device.LastError);
                Assert.False(device.AddUser(new DSDK_USER_DATA(), new List<DSDK_USER_TEMPLATE>(), new List<uint>()));
                Assert.Equal(BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT, device.LastError);

                // The unknown id 0x99 fails the whole batch. read[0] still holds 5 afterwards, as
                // it did before the call.
                Assert.False(device.SetSystemParameters(new List<DSDK_SYS_PARAMETER> { new DSDK_SYS_PARAMETER { id = 0x06, value = 9 }, new DSDK_SYS_PARAMETER { id = 0x99 } }));
                Assert.Equal(BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT, device.LastError);
                var read = new List<DSDK_SYS_PARAMETER>();
                device.GetSystemParameters(ref read);
                Assert.Equal(5u, read[0].value);
            }
        }

        [Fact]
        public void WrapperRefusesBeforeAnyNativeCall()
        {
            // Not connected: a native call would answer DSDK_ERR_NOT_CONNECTED instead.
            using (var dm = Sim.Manager())
            using (var device = Sim.Open(dm, DSDKTypes.DSDK_Type_Torlarel_4, 1001, 15001, connect: false))
            {
                // Zero is outside the accepted range for the log count.
                device.MaxLogCount = 0;
                var logs = new List<DSDK_LOG_RECORD>();
                Assert.False(device.GetLogs(ref logs));
                Assert.Equal(BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT, device.LastError);

                var day = new DSDK_SCHEDULE_DAY { intervals = new List<DSDK_SCHEDULE_INTERVAL>() };
                // Eight days is more than a week, so the schedule is refused with
                // DSDK_ERR_INVALID_ARGUMENT.
                var week = new DSDK_SCHEDULE_DATA { id = 1, days = Enumerable.Repeat(day, 8).ToList() };
                Assert.False(device.AddSchedule(week));
                Assert.Equal(BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT, device.LastError);
            }
        }
    }
}
