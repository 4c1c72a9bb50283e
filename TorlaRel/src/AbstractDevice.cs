/*
 * Wraps a native device SDK behind one object per device: each command passes the stored library
 * handle HLib and device handle HDevice to a matching DeviceSDK call, stores the returned code in
 * LastError and reports success as LastError == 0. Callers read LastError after a false result.
 * Subclasses such as DeviceBS4 fix the device Type, declare which Features they support, and
 * describe their system parameters, IO events, outputs and template formats, while the base class
 * returns empty or neutral answers for these. Connect records Address and Port only on success,
 * and DeviceName uses them to build ToString. Dispose and the finalizer share one teardown that
 * disposes child devices, then removes this device from the library and zeroes HDevice, so later
 * teardown calls remove nothing.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    /// <summary>
    /// Base for device wrappers; an instance holds the device handle HDevice and releases it
    /// through Dispose or the finalizer. Every command writes the same LastError property, so read
    /// a failure code before making the next call on the same object, or it is overwritten.
    /// </summary>
    public abstract class AbstractDevice : IIOConfig, IDisposable
    {
        // properties
        public abstract DeviceSDK.DSDKTypes Type { get; }

        /// <summary>
        /// Lets callers test a capability before calling a command. The base commands don't check
        /// it themselves, so an unsupported command still goes to the SDK and its error code lands
        /// in LastError.
        /// </summary>
        public abstract bool HasFeature(Features feature);

        /// <summary>
        /// Only ToString reads this, so any place that prints a device shows this text.
        /// </summary>
        protected abstract string DeviceName();

        /// <summary>
        /// Both handles are stored as given, without checks; a HDevice of 0 is treated by teardown
        /// as already released. MaxLogCount starts at 30 and is the count that GetLogs and
        /// GetLogCache pass to the SDK.
        /// </summary>
        public AbstractDevice(IntPtr hlib, uint hdevice)
        {
            HLib = hlib;
            HDevice = hdevice;
            MaxLogCount = 30;
        }

        /// <summary>
        /// Library handle passed as the first argument to every DeviceSDK call here, including the
        /// removal in teardown.
        /// </summary>
        public IntPtr HLib { get; protected set; }
        /// <summary>
        /// Nonzero while the device is registered with the library. Teardown sets it to 0 after
        /// removing the device, and that is what stops a later Dispose or the finalizer from
        /// removing it again.
        /// </summary>
        public uint HDevice { get; protected set; }

        /// <summary>
        /// Code of the most recent SDK call made through this object; 0 means success, and each
        /// command's bool result is just LastError == 0.
        /// </summary>
        public DeviceSDK.BSSDKErrors LastError { get; protected set; }
        /// <summary>
        /// Only Connect and Disconnect set this. Other commands that fail leave it as it was, so it
        /// reflects the last connect or disconnect call, not the state of the link.
        /// </summary>
        public bool IsConnected { get; protected set; }

        /// <summary>
        /// Public and settable, so a caller can change it between calls; the new value applies from
        /// the next GetLogs or GetLogCache onward.
        /// </summary>
        public int MaxLogCount { get; set; }

        /// <summary>
        /// Regex that a subclass sets for matching firmware file names; the base class leaves it
        /// null.
        /// </summary>
        public String FirmwarePattern { get; set; }

        /// <summary>
        /// Filled only by a successful Connect; while it is null or empty, DeviceBS4's DeviceName
        /// prints just the model name.
        /// </summary>
        public String Address { get; set; }
        public UInt16 Port { get; set; }
        /// <summary>
        /// No code here assigns it, so it stays 0 until a caller sets it, for example from the
        /// value GetSerial returns.
        /// </summary>
        public UInt32 Serial { get; set; }

        // commands
        public virtual bool Connect(string address, UInt16 port, UInt16 timeout)
        {
            // On failure IsConnected becomes false, but Address and Port keep their earlier
            // values, so a failed connect to a new address still shows the old one in ToString.
            LastError = DeviceSDK.dsdk_connect(HLib, HDevice, address, port, timeout);
            IsConnected = (LastError == 0);
            if (IsConnected)
            {
                Address = address;
                Port = port;
            }
            return IsConnected;
        }

        public virtual bool Connect(string address, UInt16 port, ref DeviceSDK.DSDK_CONNECT_OPTIONS connect_options)
        {
            // Same flow as the timeout overload; the options struct goes by ref, so whatever the
            // SDK writes into it ends up in the caller's variable.
            LastError = DeviceSDK.dsdk_connect_opt(HLib, HDevice, address, port, ref connect_options);
            IsConnected = (LastError == 0);
            if (IsConnected)
            {
                Address = address;
                Port = port;
            }
            return IsConnected;
        }

        public virtual bool Disconnect()
        {
            // IsConnected is cleared even when the SDK reports an error, so after a failed
            // Disconnect the flag reads false while the method also returns false.
            LastError = DeviceSDK.dsdk_disconnect(HLib, HDevice);
            IsConnected = false;
            return LastError == 0;
        }

        public virtual bool Init()
        {
            // Only the result code is kept; no local state changes, whatever the outcome.
            LastError = DeviceSDK.dsdk_init_device(HLib, HDevice);
            return LastError == 0;
        }

        public virtual bool GetFirmware(out string version)
        {
            // version is an out parameter filled by the SDK call; check the bool result before
            // relying on its value.
            LastError = DeviceSDK.dsdk_get_firmware_version(HLib, HDevice, out version);
            return LastError == 0;
        }

        public virtual bool GetSerial(out UInt32 serial)
        {
            // Serial is not updated here; a caller that wants it in ToString must copy the value
            // into Serial itself.
            LastError = DeviceSDK.dsdk_get_serial(HLib, HDevice, out serial);
            return LastError == 0;
        }

        public virtual bool SetTime(DateTime dt)
        {
            LastError = DeviceSDK.dsdk_set_time(HLib, HDevice, dt);
            return LastError == 0;
        }

        public bool GetLogs(ref List<DeviceSDK.DSDK_LOG_RECORD> logs)
        {
            // Non-virtual, unlike most commands, so subclasses can't change how logs are fetched.
            // MaxLogCount goes to the SDK as the count argument, 30 unless a caller changed it.
            LastError = DeviceSDK.dsdk_get_logs(HLib, HDevice, MaxLogCount, ref logs);
            return LastError == 0;
        }

        public virtual bool GetSystemParameters(ref List<DeviceSDK.DSDK_SYS_PARAMETER> parameters)
        {
            // The caller's list goes by ref so the SDK call can fill or replace it;
            // SetSystemParameters takes a list back, so a read-edit-write cycle calls this first.
            LastError = DeviceSDK.dsdk_get_system_parameters(HLib, HDevice, ref parameters);
            return LastError == 0;
        }

        public virtual bool SetSystemParameters(List<DeviceSDK.DSDK_SYS_PARAMETER> parameters)
        {
            // The list is passed by value of reference, and the result code is the only thing
            // recorded locally.
            LastError = DeviceSDK.dsdk_set_system_parameters(HLib, HDevice, parameters);
            return LastError == 0;
        }

        public virtual bool Reset()
        {
            // Reset leaves IsConnected as it was; a caller that reconnects afterwards must call
            // Connect again to update it.
            LastError = DeviceSDK.dsdk_reset_device(HLib, HDevice);
            return LastError == 0;
        }

        public virtual bool GetIOConfig(ref List<DeviceSDK.DSDK_IO_EVENT> events)
        {
            // GetIOConfig and SetIOConfig work as a pair: Get fills the caller's list by ref, and
            // Set sends a list to the device, so an edit reads, changes the list, then writes.
            LastError = DeviceSDK.dsdk_get_io_config(HLib, HDevice, ref events);
            return LastError == 0;
        }

        public virtual bool SetIOConfig(List<DeviceSDK.DSDK_IO_EVENT> events)
        {
            LastError = DeviceSDK.dsdk_set_io_config(HLib, HDevice, events);
            return LastError == 0;
        }

        public virtual bool GetLogCache(ref List<DeviceSDK.DSDK_LOG_RECORD> logs, ref DeviceSDK.DSDK_RELAY_STATE relays_state)
        {
            // Passes MaxLogCount like GetLogs and also fills the relay state by ref in the same
            // SDK call.
            LastError = DeviceSDK.dsdk_get_log_cache(HLib, HDevice, MaxLogCount, ref logs, ref relays_state);
            return LastError == 0;
        }

        public virtual bool AddSchedule(DeviceSDK.DSDK_SCHEDULE_DATA schedule)
        {
            // Add and remove both take the full schedule record rather than an id.
            LastError = DeviceSDK.dsdk_add_schedule(HLib, HDevice, schedule);
            return LastError == 0;
        }

        public virtual bool RemoveSchedule(DeviceSDK.DSDK_SCHEDULE_DATA schedule)
        {
            LastError = DeviceSDK.dsdk_remove_schedule(HLib, HDevice, schedule);
            return LastError == 0;
        }

        public virtual bool GetUserCount(out uint user_count, out uint biometric_count)
        {
            // Both counts come back as out parameters from one SDK call.
            LastError = DeviceSDK.dsdk_get_user_count(HLib, HDevice, out user_count, out biometric_count);
            return LastError == 0;
        }

        public virtual bool AddUser(DeviceSDK.DSDK_USER_DATA user, List<DeviceSDK.DSDK_USER_TEMPLATE> templates, List<uint> accesses)
        {
            // User data, its templates and its list of access ids go to the SDK in a single call.
            LastError = DeviceSDK.dsdk_add_user(HLib, HDevice, user, templates, accesses);
            return LastError == 0;
        }

        public virtual bool RemoveUser(DeviceSDK.DSDK_USER_DATA user)
        {
            LastError = DeviceSDK.dsdk_remove_user(HLib, HDevice, user);
            return LastError == 0;
        }

        public virtual bool BlockUser(DeviceSDK.DSDK_USER_DATA user)
        {
            // Block and unblock take the same user record as RemoveUser.
            LastError = DeviceSDK.dsdk_block_user(HLib, HDevice, user);
            return LastError == 0;
        }

        public virtual bool UnblockUser(DeviceSDK.DSDK_USER_DATA user)
        {
            LastError = DeviceSDK.dsdk_unblock_user(HLib, HDevice, user);
            return LastError == 0;
        }

        public virtual bool UpdateFirmware(byte[] firmware)
        {
            // Sends a whole firmware image as bytes, where UpdateFirmwareUrl below passes only a
            // URL string.
            LastError = DeviceSDK.dsdk_update_firmware(HLib, HDevice, firmware);
            return LastError == 0;
        }

        public virtual bool UpdateFirmwareUrl(string url)
        {
            LastError = DeviceSDK.dsdk_update_firmware_url(HLib, HDevice, url);
            return LastError == 0;
        }

        public virtual bool LoadConfiguration(byte[] configuration)
        {
            LastError = DeviceSDK.dsdk_load_configuration(HLib, HDevice, configuration);
            return LastError == 0;
        }

        public virtual bool GetUpdateFirmwareUrlStatus(ref DeviceSDK.DSDK_FIRMWARE_UPDATE_STATUS status)
        {
            // The status struct goes by ref and is filled by the SDK call.
            LastError = DeviceSDK.dsdk_get_update_firmware_status(HLib, HDevice, ref status);
            return LastError == 0;
        }

        public virtual bool GetNetworkConfigFull(out string address, out ushort port, out string mask, out string gate, out string mac)
        {
            // The full variant also returns mask, gateway and MAC as strings; GetNetworkConfig
            // below returns only address and port.
            LastError = DeviceSDK.dsdk_get_network_config_full(HLib, HDevice, out address, out port, out mask, out gate, out mac);
            return LastError == 0;
        }

        public virtual bool GetNetworkConfig(out string address, out ushort port)
        {
            LastError = DeviceSDK.dsdk_get_network_config(HLib, HDevice, out address, out port);
            return LastError == 0;
        }

        public virtual bool SetNetworkConfigFull(string address, ushort port, string mask, string gate, string mac)
        {
            // Nothing local changes here: Address and Port still hold the values from the last
            // successful Connect.
            LastError = DeviceSDK.dsdk_set_network_config_full(HLib, HDevice, address, port, mask, gate, mac);
            return LastError == 0;
        }

        public virtual bool SetNetworkConfig(string address, ushort port)
        {
            LastError = DeviceSDK.dsdk_set_network_config(HLib, HDevice, address, port);
            return LastError == 0;
        }

        public virtual bool CloseRelay()
        {
            // CloseRelay and OpenRelay each make one SDK call with no arguments beyond the
            // handles.
            LastError = DeviceSDK.dsdk_close_relay(HLib, HDevice);
            return LastError == 0;
        }

        public virtual bool SetPassMode(DeviceSDK.DSDKPassMode mode)
        {
            // The enum is cast to int because the SDK call takes the mode as a plain integer.
            LastError = DeviceSDK.dsdk_set_pass_mode(HLib, HDevice, (int)mode);
            return LastError == 0;
        }

        public virtual bool OpenRelay()
        {
            LastError = DeviceSDK.dsdk_open_relay(HLib, HDevice);
            return LastError == 0;
        }

        public virtual bool GetDiagnostics(ref List<DeviceSDK.DSDK_DIAGNOSTIC_PARAMETER> parameters)
        {
            // The diagnostics list goes by ref and is filled by the SDK.
            LastError = DeviceSDK.dsdk_get_diagnostics(HLib, HDevice, ref parameters);
            return LastError == 0;
        }

        public bool ScanCard(out ulong card)
        {
            // Non-virtual like GetLogs, so every device type scans cards the same way; the card
            // number comes back as an out ulong.
            LastError = DeviceSDK.dsdk_scan_card(HLib, HDevice, out card);
            return LastError == 0;
        }

        public virtual bool ScanBiometric(ref DeviceSDK.DSDK_SCAN_SETTINGS scan_settings, ref List<DeviceSDK.DSDK_USER_TEMPLATE> templs)
        {
            // Asks the virtual EnrollTemplateCount how many templates to capture. The base returns
            // 1 and DeviceBS4 doesn't override it, so a BS4 scan requests 1 template.
            var template_count = EnrollTemplateCount();

            // Both the scan settings and the template list go by ref, so the SDK call can write
            // results into the caller's variables.
            LastError = DeviceSDK.dsdk_scan_biometric(HLib, HDevice, ref scan_settings, template_count, ref templs);
            return LastError == 0;
        }

        public virtual bool GetIdentificationMode(out bool is_server_mode, out string srv_address, out ushort srv_port)
        {
            // Returns the server address and port along with the mode flag;
            // SetServerIdentificationMode and SetLocalIdentificationMode below are the two ways to
            // change it.
            LastError = DeviceSDK.dsdk_get_identification_mode(HLib, HDevice, out is_server_mode, out srv_address, out srv_port);
            return LastError == 0;
        }

        public virtual bool SetServerIdentificationMode(string srv_address, ushort srv_port)
        {
            LastError = DeviceSDK.dsdk_set_identification_mode(HLib, HDevice, srv_address, srv_port);
            return LastError == 0;
        }

        public virtual bool SetLocalIdentificationMode()
        {
            LastError = DeviceSDK.dsdk_set_local_identification_mode(HLib, HDevice);
            return LastError == 0;
        }

        public virtual bool SearchChild(ref List<uint> devices)
        {
            // Fills only the caller's list of ids; it does not create device objects and does not
            // touch Children.
            LastError = DeviceSDK.dsdk_search_child(HLib, HDevice, ref devices);
            return LastError == 0;
        }

        public virtual bool GetWorkModels(ref List<DeviceSDK.DSDK_WORK_MODEL> list)
        {
            LastError = DeviceSDK.dsdk_get_work_models_list(HLib, HDevice, ref list);
            return LastError == 0;
        }

        public virtual bool AddWorkModel(uint wmid, byte[] data)
        {
            // The work model is identified by wmid, and RemoveWorkModel later takes only that id.
            LastError = DeviceSDK.dsdk_add_work_model(HLib, HDevice, wmid, data);
            return LastError == 0;
        }

        public virtual bool RemoveWorkModel(uint wmid)
        {
            LastError = DeviceSDK.dsdk_remove_work_model(HLib, HDevice, wmid);
            return LastError == 0;
        }

        public virtual bool IdentifyCard(ulong card)
        {
            LastError = DeviceSDK.dsdk_identify_card(HLib, HDevice, card);
            return LastError == 0;
        }

        public virtual bool AddDeviceAction(ref DeviceSDK.DSDK_DEVICE_ACTION action)
        {
            // The action goes by ref, so the SDK call can write into the caller's struct;
            // RemoveDeviceAction takes only a numeric id.
            LastError = DeviceSDK.dsdk_add_device_action(HLib, HDevice, ref action);
            return LastError == 0;
        }

        public virtual bool RemoveDeviceAction(uint action_id)
        {
            LastError = DeviceSDK.dsdk_remove_device_action(HLib, HDevice, action_id);
            return LastError == 0;
        }

        public virtual bool GetLocalChanges(ref DeviceSDK.DSDK_USER_LOCAL_CHANGES changes)
        {
            LastError = DeviceSDK.dsdk_get_local_changes(HLib, HDevice, ref changes);
            return LastError == 0;
        }

        public virtual bool ResetLocalChanges(UInt32 user_id, UInt64 card = 0)
        {
            // card defaults to 0, so a caller that passes only a user id sends card 0 to the SDK.
            LastError = DeviceSDK.dsdk_reset_local_changes(HLib, HDevice, user_id, card);
            return LastError == 0;
        }

        public virtual bool GetLocalChangesNewUser(UInt32 user_id, ref DeviceSDK.DSDK_USER_LOCAL_CHANGES changes)
        {
            // Same changes struct as GetLocalChanges, filled by ref for one user id.
            LastError = DeviceSDK.dsdk_get_local_changes_new_user(HLib, HDevice, user_id, ref changes);
            return LastError == 0;
        }

        // virtual features
        public virtual int EnrollTemplateCount()
        {
            // Base default of one template per enrollment; ScanBiometric reads it on every call.
            return 1;
        }

        public virtual int EnrollMinTemplateQuality()
        {
            // Base default of 0; DeviceBS4 returns 75 instead.
            return 0;
        }

        // childrens
        public List<AbstractDevice> Children { get; protected set; }
        
        /// <summary>
        /// True when the numeric value of Type is 100 or more, so child device types must have enum
        /// values of 100 or above for this check to hold.
        /// </summary>
        public bool IsChildDevice
        {
            get { return (int)Type >= 100; }
        }

        public override string ToString()
        {
            // DeviceName is abstract, so each subclass decides what a device prints as.
            return DeviceName();
        }

        ~AbstractDevice()
        {
            // The finalizer and Dispose share uninit, and the HDevice guard there keeps a second
            // run from removing the device twice.
            uninit();
        }

        public void Dispose()
        {
            // Safe to repeat in the sense that uninit does nothing past its log line once HDevice
            // is 0.
            uninit();
        }

        private void uninit()
        {
            // Logged on every call, including repeat calls after the handle is already 0.
            Console.WriteLine(String.Format("AbstractDevice uninit {0}, {1}", Type, HDevice));

            // The guard makes teardown run once per handle: the first call removes the device and
            // zeroes HDevice, and any later call only logs.
            if (HDevice != 0)
            {
                // Children stays null unless a subclass assigns it, so the null check must come
                // before iterating.
                if ((Children != null) && (Children.Count > 0))
                {
                    foreach (var i in Children)
                    {
                        // Each child runs its own teardown, which removes the child from the
                        // library before the parent is removed below.
                        i.Dispose();
                    }
                    // Clearing the list drops references to children already disposed, so a later
                    // pass finds nothing to dispose.
                    Children.Clear();
                }
                
                // Removal happens after the children, so child handles are gone before the parent
                // handle.
                DeviceSDK.dsdk_remove_device(HLib, HDevice);
                HDevice = 0;
            }
        }

        // device system parameters support

        public virtual String SysParamName(uint id)
        {
            // An empty string means the id has no known name for this device.
            return String.Empty;
        }

        public virtual List<Tuple<int, String>> SysParamValues(uint id)
        {
            // An empty list means the parameter has no fixed set of choices; SysRanges may then
            // give a numeric range instead.
            return new List<Tuple<int, String>>();
        }

        public virtual bool SysIsReadOnly(uint id)
        {
            // Base default treats every parameter as writable.
            return false;
        }

        public virtual Tuple<int, int> SysRanges(uint id)
        {
            // null means no range is defined, so callers must check for null before reading Item1
            // or Item2.
            return null;
        }

        // device IO configuration support

        public virtual Dictionary<int, String> GetIOEventsDictionary()
        {
            // Keys are event codes as ints and values are display names; empty means the device
            // lists no IO events.
            return new Dictionary<int, String>();
        }

        public virtual Dictionary<int, String> GetIOOutsDictionary()
        {
            // Same shape as the events dictionary, for outputs.
            return new Dictionary<int, String>();
        }

        public bool hasIODevice()
        {
            // DeviceBS4's HasFeature has no case for IOConfigDevice, so this returns false for
            // that device.
            return HasFeature(Features.IOConfigDevice);
        }

        public bool hasIOLevel()
        {
            // DeviceBS4's HasFeature has no case for IOConfigLevel either, so this is also false
            // there.
            return HasFeature(Features.IOConfigLevel);
        }

        public virtual List<Int32> SupportedTemplFormatList()
        {
            // An empty list means no template formats are declared.
            return new List<Int32>();
        }
    }

    /// <summary>
    /// Wrapper for the TorlaRel 4 model: it fixes the type, lists its features, and supplies the
    /// names, value choices, read-only flags and ranges for its system parameters.
    /// </summary>
    internal class DeviceBS4 : AbstractDevice
    {
        public DeviceBS4(IntPtr hlib, uint hdevice)
            : base(hlib, hdevice)
        {
            // Group 1 captures the model prefix and version. For example,
            // "TORLAREL4_1_2b_release.bin" gives "TORLAREL4_1_2b". The file must end in ".bin".
            FirmwarePattern = @"(TORLAREL4_\d+_\d+[a-zA-Z]*).*\.bin";
        }

        public override DeviceSDK.DSDKTypes Type
        {
            // Its numeric enum value decides IsChildDevice for this class.
            get { return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_4; }
        }

        protected override string DeviceName()
        {
            string str = "TorlaRel 4";
            if (!String.IsNullOrEmpty(Address))
            {
                // Serial is printed as stored, so it shows 0 until a caller sets it.
                str += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            }
            return str;
        }

        public override bool HasFeature(Features feature)
        {
            // The listed cases all fall through to one return true; any feature not named here,
            // including IOConfigDevice and IOConfigLevel, returns false.
            switch (feature)
            {
                case Features.Connect:
                case Features.Init:
                case Features.Firmware:
                case Features.SetTime:
                case Features.Logs:
                case Features.GetSysParams:
                case Features.SetSysParams:
                case Features.Reset:
                case Features.IOConfig:
                case Features.LogCache:
                case Features.Schedule:
                case Features.User:
                case Features.BlockUser:
                case Features.UpdateFirmware:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Relay:
                case Features.ScanCard:
                case Features.ScanBiometric:
                case Features.SetIdentMode:
                case Features.FreePassMode:
                    return true;
            }
            return false;
        }

        public override List<Int32> SupportedTemplFormatList()
        {
            // Only the finger template format is declared.
            return new List<Int32>() { (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_FINGER };
        }

        public override int EnrollMinTemplateQuality()
        {
            // Raises the base minimum of 0 to 75.
            return 75;
        }

        public override Dictionary<int, String> GetIOEventsDictionary()
        {
            // Keys are the event enum values cast to int.
            Dictionary<int, String> events_list = new Dictionary<int, String>();
            foreach (var e in BS4Params.SupportedIOEvents())
            {
                // The indexer assigns rather than adds, so a duplicate event in the list
                // overwrites its earlier entry instead of throwing.
                events_list[(int)e] = IOUtil.EventName(e);
            }
            return events_list;
        }

        public override Dictionary<int, String> GetIOOutsDictionary()
        {
            // Built the same way as the events dictionary, from the supported outputs.
            Dictionary<int, String> outs_list = new Dictionary<int, String>();
            foreach (var e in BS4Params.SupportedIOOutputs())
            {
                outs_list[(int)e] = IOUtil.OutName(e);
            }
            return outs_list;
        }

        public override String SysParamName(uint id)
        {
            // Named ids run from 0x0000 to 0x0025 with no gaps; any other id returns an empty
            // string.
            switch (id)
            {
                case 0x0000: return "Тип идентификатора";
                case 0x0001: return "Режим работы";
                case 0x0002: return "Тип сканера";
                case 0x0003: return "Точность распознавания";
                case 0x0004: return "Допустимый угол поворота пальца";
                case 0x0005: return "Скорость распознавания";
                case 0x0006: return "Количество попыток взлома";
                case 0x0007: return "Таймер блокировки при взломе";
                case 0x0008: return "Контроль вскрытия корпуса";
                case 0x0009: return "Встроенный считыватель карт";
                case 0x000A: return "Подтверждение идентификации из мониторинга";
                case 0x000B: return "Направление прохода";
                case 0x000C: return "Чувствительность сенсора";
                case 0x000D: return "Доп. оборудование";
                case 0x000E: return "Режим Wiegand выхода";
                case 0x000F: return "Режим Wiegand входа";
                case 0x0010: return "Режим bypass";
                case 0x0011: return "Таймер bypass";
                case 0x0012: return "Выходное реле";
                case 0x0013: return "Таймер выходного реле";
                case 0x0014: return "Режим триггера";
                case 0x0015: return "Режим блокировки из мониторинга";
                case 0x0016: return "Вход";
                case 0x0017: return "Реле";
                case 0x0018: return "Таймер кнопки реле";
                case 0x0019: return "Датчик прохода";
                case 0x001A: return "Активное состояние";
                case 0x001B: return "Режим разблокировки выходного реле";
                case 0x001C: return "Учет рабочего времени по датчику";
                case 0x001D: return "Генерация события \"Взлом двери\"";
                case 0x001E: return "Таймер ожидания прохода";
                case 0x001F: return "Тип данных Wiegand";
                case 0x0020: return "Длительность импульса, мкс";
                case 0x0021: return "Период следования импульсов, мкс";
                case 0x0022: return "Проход без биометрической информации";
                case 0x0023: return "Доступ в режиме отпечаток на карте";
                case 0x0024: return "Facility code";
                case 0x0025: return "Вход датчика тревоги";
            }
            return String.Empty;
        }

        public override List<Tuple<int, String>> SysParamValues(uint id)
        {
            // Each tuple pairs the raw value stored on the device with its label. Values aren't
            // always consecutive: id 0x0000 offers 0, 1 and 4, so callers must send Item1, never
            // the list index.
            List<Tuple<int, String>> list = new List<Tuple<int, string>>();
            // Each id named by SysParamName gets either a value list here or a range in SysRanges,
            // never both; ids with a range fall through this switch and get an empty list.
            switch (id)
            {
                case 0x0000:
                    list.Add(new Tuple<int, string>(0, "Отпечаток или карта"));
                    list.Add(new Tuple<int, string>(1, "Карта + отпечаток"));
                    list.Add(new Tuple<int, string>(4, "Отпечаток на карте"));
                    break;
                case 0x0001:
                    list.Add(new Tuple<int, string>(1, "Автономный режим"));
                    list.Add(new Tuple<int, string>(2, "Серверная идентификация"));
                    break;
                case 0x0002:
                    list.Add(new Tuple<int, string>(0, "Сканер не определен"));
                    list.Add(new Tuple<int, string>(1, "Емкостной"));
                    list.Add(new Tuple<int, string>(2, "Оптический"));
                    break;
                case 0x0003:
                    list.Add(new Tuple<int, string>(51, "1/10,000"));
                    list.Add(new Tuple<int, string>(52, "1/100,000"));
                    list.Add(new Tuple<int, string>(53, "1/1,000,000"));
                    list.Add(new Tuple<int, string>(54, "1/10,000,000"));
                    list.Add(new Tuple<int, string>(55, "1/100,000,000"));
                    list.Add(new Tuple<int, string>(80, "Авто. Нормальный режим"));
                    list.Add(new Tuple<int, string>(81, "Авто. Строгий режим"));
                    list.Add(new Tuple<int, string>(82, "Авто. Строжайший режим"));
                    break;
                case 0x0004:
                    list.Add(new Tuple<int, string>(49, "15°"));
                    list.Add(new Tuple<int, string>(50, "30°"));
                    list.Add(new Tuple<int, string>(51, "45°"));
                    list.Add(new Tuple<int, string>(52, "60°"));
                    list.Add(new Tuple<int, string>(53, "75°"));
                    list.Add(new Tuple<int, string>(54, "90°"));
                    break;
                case 0x0005:
                    list.Add(new Tuple<int, string>(48, "Normal"));
                    list.Add(new Tuple<int, string>(49, "Fast Mode 1"));
                    list.Add(new Tuple<int, string>(50, "Fast Mode 2"));
                    list.Add(new Tuple<int, string>(51, "Fast Mode 3"));
                    list.Add(new Tuple<int, string>(52, "Fast Mode 4"));
                    list.Add(new Tuple<int, string>(53, "Fast Mode 5"));
                    list.Add(new Tuple<int, string>(54, "Auto"));
                    break;
                case 0x0008:
                    list.Add(new Tuple<int, string>(0, "Откл."));
                    list.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 0x0009:
                    // The labels for 0 and 1 are swapped relative to 0x0008, so for this id value
                    // 0 means on.
                    list.Add(new Tuple<int, string>(0, "Вкл."));
                    list.Add(new Tuple<int, string>(1, "Откл."));
                    break;
                case 0x000A:
                    list.Add(new Tuple<int, string>(0, "Откл."));
                    list.Add(new Tuple<int, string>(1, "Вкл."));
                    list.Add(new Tuple<int, string>(2, "Вкл. только по карте"));
                    break;
                case 0x000B:
                    list.Add(new Tuple<int, string>(0, "Не назначено"));
                    list.Add(new Tuple<int, string>(1, "Вход"));
                    list.Add(new Tuple<int, string>(2, "Выход"));
                    break;
                case 0x000C:
                    list.Add(new Tuple<int, string>(48, "Низкая"));
                    list.Add(new Tuple<int, string>(52, "Средняя"));
                    list.Add(new Tuple<int, string>(55, "Высокая"));
                    break;
                case 0x000D:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "TorlaRel БУР"));
                    list.Add(new Tuple<int, string>(2, "СК-24"));
                    list.Add(new Tuple<int, string>(3, "Кронверк"));
                    list.Add(new Tuple<int, string>(4, "TorlaRel BOX"));
                    list.Add(new Tuple<int, string>(5, "Perco"));
                    break;
                // Wiegand-32 is value 2 here but value 3 for the input mode below, so the same
                // label maps to different values depending on the id.
                case 0x000E:
                    list.Add(new Tuple<int, string>(0, "Не используется"));
                    list.Add(new Tuple<int, string>(1, "Wiegand-26 (W/P)"));
                    list.Add(new Tuple<int, string>(2, "Wiegand-32"));
                    break;
                case 0x000F:
                    list.Add(new Tuple<int, string>(0, "Не используется"));
                    list.Add(new Tuple<int, string>(1, "Wiegand-26"));
                    list.Add(new Tuple<int, string>(2, "Wiegand-26 (W/P)"));
                    list.Add(new Tuple<int, string>(3, "Wiegand-32"));
                    break;
                case 0x0010:
                    list.Add(new Tuple<int, string>(0, "Выкл."));
                    list.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 0x0012:
                    list.Add(new Tuple<int, string>(0, "Реле бортовое"));
                    list.Add(new Tuple<int, string>(1, "Реле №1 БУР"));
                    list.Add(new Tuple<int, string>(2, "Реле №2 БУР"));
                    break;
                case 0x0014:
                    list.Add(new Tuple<int, string>(0, "Откл."));
                    list.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 0x0015:
                    list.Add(new Tuple<int, string>(0, "По таймеру"));
                    list.Add(new Tuple<int, string>(1, "Ручной"));
                    break;
                case 0x0016:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "Вход бортовой"));
                    list.Add(new Tuple<int, string>(2, "Вход №1 БУР"));
                    list.Add(new Tuple<int, string>(3, "Вход №2 БУР"));
                    list.Add(new Tuple<int, string>(4, "Вход №3 БУР"));
                    list.Add(new Tuple<int, string>(5, "Вход №4 БУР"));
                    break;
                case 0x0017:
                    list.Add(new Tuple<int, string>(0, "Реле бортовое"));
                    list.Add(new Tuple<int, string>(1, "Реле №1 БУР"));
                    list.Add(new Tuple<int, string>(2, "Реле №2 БУР"));
                    break;
                // The passage sensor offers the same six input choices as 0x0016 and 0x0025.
                case 0x0019:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "Вход бортовой"));
                    list.Add(new Tuple<int, string>(2, "Вход №1 БУР"));
                    list.Add(new Tuple<int, string>(3, "Вход №2 БУР"));
                    list.Add(new Tuple<int, string>(4, "Вход №3 БУР"));
                    list.Add(new Tuple<int, string>(5, "Вход №4 БУР"));
                    break;
                case 0x001A:
                    list.Add(new Tuple<int, string>(0, "Высокий уровень"));
                    list.Add(new Tuple<int, string>(1, "Низкий уровень"));
                    break;
                case 0x001B:
                    list.Add(new Tuple<int, string>(0, "По открыванию двери"));
                    list.Add(new Tuple<int, string>(1, "По закрыванию двери"));
                    break;
                case 0x001C:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 0x001D:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 0x001F:
                    list.Add(new Tuple<int, string>(0, "UID"));
                    list.Add(new Tuple<int, string>(1, "UID/Card ID"));
                    break;
                case 0x0022:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 0x0023:
                    list.Add(new Tuple<int, string>(0, "Не назначен"));
                    list.Add(new Tuple<int, string>(1, "Назначен"));
                    break;
                case 0x0025:
                    list.Add(new Tuple<int, string>(0, "Нет"));
                    list.Add(new Tuple<int, string>(1, "Вход бортовой"));
                    list.Add(new Tuple<int, string>(2, "Вход №1 БУР"));
                    list.Add(new Tuple<int, string>(3, "Вход №2 БУР"));
                    list.Add(new Tuple<int, string>(4, "Вход №3 БУР"));
                    list.Add(new Tuple<int, string>(5, "Вход №4 БУР"));
                    break;
            }
            return list;
        }

        /// <summary>
        /// Ids 0x0001 and 0x0002 are read-only, though both still have value lists so their current
        /// value can be shown by label.
        /// </summary>
        public override bool SysIsReadOnly(uint id)
        {
            switch (id)
            {
                case 0x0001: return true;
                case 0x0002: return true;
            }
            return false;
        }

        public override Tuple<int, int> SysRanges(uint id)
        {
            // Bounds are inclusive pairs of minimum and maximum. 0x0020 and 0x0021 are the only
            // ranges with a nonzero minimum, 20 to 200 and 300 to 3000.
            switch (id)
            {
                case 0x0006: return new Tuple<int, int>(0, 255);
                case 0x0007: return new Tuple<int, int>(0, 255);
                case 0x0011: return new Tuple<int, int>(0, 65535);
                case 0x0013: return new Tuple<int, int>(0, 65535);
                case 0x0018: return new Tuple<int, int>(0, 65535);
                case 0x001E: return new Tuple<int, int>(0, 65535);
                case 0x0020: return new Tuple<int, int>(20, 200);
                case 0x0021: return new Tuple<int, int>(300, 3000);
                case 0x0024: return new Tuple<int, int>(0, 255);
            }
            // Ids that have a value list, or no name at all, get null here.
            return null;
        }
    }
}
