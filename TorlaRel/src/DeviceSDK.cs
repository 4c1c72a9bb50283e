/*
 * Declares managed bindings for the native library devicesdk5.dll. It holds error and type
 * enumerations, size constants, public managed structures, private structures that mirror the
 * native memory layout, the DllImport entry points, and static wrappers for the entry points that
 * need buffers or conversions. Most imports take the IntPtr handle returned by dsdk_create plus a
 * uint device id, and they report a BSSDKErrors code. A wrapper usually allocates unmanaged memory
 * or a fixed-size array, calls the private import of the same name, copies the native result into
 * managed strings, lists or structures, and frees its own allocations in a finally block. Most
 * wrappers read output only on DSDK_ERR_OK, and lists passed by ref are appended to, never
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace TorlaRel
{
    /// <summary>
    /// Every member is static or a nested type, so the class holds no instance state; each call's
    /// context travels in its handle and device id arguments.
    /// </summary>
    public class DeviceSDK
    {
        #region Enumerations
        /// <summary>
        /// Status codes returned by the native calls and passed through unchanged by the wrappers.
        /// Values are implicit and run in order from DSDK_ERR_OK = 0, so DSDK_ERR_TIMEOUT is 1 and
        /// DSDK_ERR_RESOURCE_BUSY is 19. Inserting or reordering a member shifts every later value
        /// away from the numbers the native library returns. Some wrappers return
        /// DSDK_ERR_INVALID_ARGUMENT themselves, without a native call, for a non-positive log
        /// count or an oversized schedule.
        /// </summary>
        public enum BSSDKErrors
        {
            DSDK_ERR_OK = 0,
            DSDK_ERR_TIMEOUT,
            DSDK_ERR_NOT_OPENED,
            DSDK_ERR_COMMAND_ERROR,
            DSDK_ERR_INVALID_ARGUMENT,
            DSDK_ERR_UNKNOWN_ERROR,
            DSDK_ERR_TRY_AGAIN,
            DSDK_ERR_NOT_FOUND,
            DSDK_ERR_NOT_CONNECTED,
            DSDK_ERR_INVALID_PACKET,
            DSDK_ERR_TOO_BIG,
            DSDK_ERR_UNSUPPORTED,
            DSDK_ERR_MEM,
            DSDK_ERR_CONNECTION_ERROR,
            DSDK_ERR_BUSY,
            DSDK_ERR_LICENCE,
            DSDK_ERR_CHILD_NOT_FOUND,
            DSDK_ERR_EXISTS,
            DSDK_ERR_AUTH,
            DSDK_ERR_RESOURCE_BUSY
        };

        /// <summary>
        /// Device kinds returned by dsdk_get_type and taken by dsdk_add_device, the child-device
        /// calls and DSDK_DEVICE.type. The first group counts up from DSDK_Type_Invalid = 0 to
        /// DSDK_Type_Torlarel_UniPass_Pro_2 = 13. The second group restarts at an explicit 100, so
        /// DSDK_Type_Torlarel_RFID is 101 and DSDK_Type_Torlarel_RM_21 is 106. New members must
        /// leave these numbers intact.
        /// </summary>
        public enum DSDKTypes
        {
            DSDK_Type_Invalid = 0,
            DSDK_Type_Torlarel_WTC2,
            DSDK_Type_Torlarel_4,
            DSDK_Type_Torlarel_PVWTC,
            DSDK_Type_Torlarel_5M,
            DSDK_Type_Torlarel_PVWTC2,
            DSDK_Type_Torlarel_UniPass2,
            DSDK_Type_Torlarel_ProxE,
            DSDK_Type_Torlarel_Quasar,
            DSDK_Type_Torlarel_IS,
            DSDK_Type_Torlarel_UniPass_Pro,
            DSDK_Type_Torlarel_Quasar_7,
            DSDK_Type_Torlarel_KeyPass,
            DSDK_Type_Torlarel_UniPass_Pro_2,
            /// <summary>
            /// The explicit value starts a second numbering range, so the members after it continue
            /// from 100 rather than from 14.
            /// </summary>
            DSDK_Type_Torlarel_Mini = 100,
            DSDK_Type_Torlarel_RFID,
            DSDK_Type_Torlarel_PVWM,
            DSDK_Type_Torlarel_PJ,
            DSDK_Type_Torlarel_OSDP,
            DSDK_Type_Torlarel_PJ_2,
            DSDK_Type_Torlarel_RM_21
        };

        /// <summary>
        /// Firmware update phases. dsdk_get_update_firmware_status receives the state as a plain
        /// int and casts it, and its local state starts at 0, so DSDK_UFS_NONE is also the result
        /// when the native call writes no state.
        /// </summary>
        public enum DSDKFirwareUpdateState
        {
            DSDK_UFS_NONE = 0,
            DSDK_UFS_FAILED,
            DSDK_UFS_STARTED,
            DSDK_UFS_FINISHED,
            DSDK_UFS_UPDATING
        };

        /// <summary>
        /// Numbered events in declaration order, from IOE_UNKNOWN = 0 to IOE_DOOR_WAS_NOT_CLOSED =
        /// 23. No wrapper here converts to or from this enum; the structures keep event codes as
        /// ushort.
        /// </summary>
        public enum IOEvent
        {
            IOE_UNKNOWN = 0,
            IOE_HACK_CASE,
            IOE_POWER_SUPPLY_FAILED,
            IOE_FIRE_ALARM,
            IOE_BATTERY_LOW,
            IOE_IDENTIFICATION_SUCCESSED,
            IOE_IDENTIFICATION_FAILED,
            IOE_WAIT_FINGERPRINT,
            IOE_HACK_DOOR,
            IOE_USER_BLOCKED,
            IOE_USER_BLOCKED_SCHEDULE,
            IOE_USER_ANTI_PASSBACK,
            IOE_SYSTEM_START,
            IOE_WAIT_WIEGAND,
            IOE_IDENT_PROCESSING,
            IOE_WAIT_FINGER_WIEGAND,
            IOE_USER_BLOCKED_HOLIDAY,
            IOE_FREE_EXIT,
            IOE_IN_BUTTON,
            IOE_OUT_BUTTON,
            IOE_ALCO_TEST_SUCCESS,
            IOE_ALCO_TEST_FAILED,
            IOE_EXIT_BUTTON,
            IOE_DOOR_WAS_NOT_CLOSED
        };

        /// <summary>
        /// Outputs numbered in declaration order, from IOO_UNKNOWN = 0 to IOO_RELAY_BUR_2 = 11. The
        /// wrappers do not reference this enum; DSDK_IO_EVENT keeps its out_code as a ushort.
        /// </summary>
        public enum IOOut
        {
            IOO_UNKNOWN = 0,
            IOO_RELAY_1,
            IOO_RELAY_2,
            IOO_LED_RED,
            IOO_LED_GREEN,
            IOO_LED_BLUE,
            IOO_SPEAKER,
            IOO_WIEGAND_1,
            IOO_WIEGAND_2,
            IOO_OPTORELAY,
            IOO_RELAY_BUR_1,
            IOO_RELAY_BUR_2
        };

        /// <summary>
        /// Status of a local-changes record. The native record stores it as an Int32, and both
        /// local-changes wrappers cast that number to this enum without a range check, so an
        /// unknown number becomes an unnamed enum value.
        /// </summary>
        public enum DSDKLocalChangeStatus
        {
            DSDK_CHANGES_NONE = 0,
            DSDK_CHANGES_READ,
            DSDK_CHANGES_ERROR,
            DSDK_CHANGES_NEW
        };

        /// <summary>
        /// States of the door, relays, inputs and outputs inside DSDK_RELAY_STATE. Closed is pinned
        /// to 1 and Opened follows as 2, so a zero-filled structure reads as Unknown.
        /// </summary>
        public enum DSDKRelayState
        {
            DSDK_RelayState_Unknown = 0,
            DSDK_RelayState_Closed = 1,
            DSDK_RelayState_Opened
        };

        /// <summary>
        /// Pass modes with fixed values 0, 1 and 2. dsdk_set_pass_mode takes its mode as a plain
        /// int, so a member of this enum must be cast before it is passed.
        /// DSDK_RELAY_STATE.freepass reports the same type.
        /// </summary>
        public enum DSDKPassMode
        {
            DSDK_PASSMODE_NORMAL = 0,
            DSDK_PASSMODE_FREE = 1,
            DSDK_PASSMODE_BLOCKED = 2
        };

        /// <summary>
        /// Diagnostic identifiers 0 to 9. dsdk_get_diagnostics receives them as raw uint ids in
        /// DSDK_SYS_PARAMETER entries and casts each one, so an id outside 0..9 still comes through
        /// as an unnamed value.
        /// </summary>
        public enum DSDKDiagnostics
        {
            DSDK_DIAGNOSTICS_KEYBOARD_STATE = 0,
            DSDK_DIAGNOSTICS_ETHERNET_CTRL_STATE = 1,
            DSDK_DIAGNOSTICS_BIOMETRIC_READER_STATE = 2,
            DSDK_DIAGNOSTICS_FRAM_STATE = 3,
            DSDK_DIAGNOSTICS_FLASH_STATE = 4,
            DSDK_DIAGNOSTICS_SDRAM_STATE = 5,
            DSDK_DIAGNOSTICS_LINK_STATE = 6,
            DSDK_DIAGNOSTICS_IDENT_SERVER_CONNECTION = 7,
            DSDK_DIAGNOSTICS_STUDIO_CONNECTION = 8,
            DSDK_DIAGNOSTICS_IP_CONFLICT = 9
        };

        /// <summary>
        /// Template formats with explicit, non-contiguous values. DSDK_USER_TEMPLATE.format is a
        /// plain int, so a member must be cast when a template is built. No wrapper checks that a
        /// format is one of these values.
        /// </summary>
        public enum DSDKTemplateFormat
        {
            DSDK_TF_UNKNOWN = 0,
            DSDK_TF_PB_PVS = 2,
            DSDK_TF_PB_PVS3 = 3,
            DSDK_TF_FACE = 13,
            DSDK_TF_3DiVi = 400,
            DSDK_TF_FINGER = 2001,
            DSDK_TF_Image = 5000
        }
        #endregion

        #region Constants
        /// <summary>
        /// Plain integer constants 0 to 3 rather than an enum, so any int parameter accepts them
        /// without a cast.
        /// </summary>
        public const int DSDK_BGR_STANDARD = 0;
        public const int DSDK_BGR_ENTER = 1;
        public const int DSDK_BGR_EXIT = 2;
        public const int DSDK_BGR_BUTTON_MODE = 3;

        /// <summary>
        /// Size of the firmware text buffer. dsdk_get_firmware_version allocates and copies exactly
        /// 255 bytes, and DSDK_DEVICE.firmware uses the same number as its inline length, so
        /// changing it changes the entry layout that the device search reads.
        /// </summary>
        private const int DSDK_MAX_FIRMWARE_NAME_SIZE = 255;
        /// <summary>
        /// Fixed size of an address, mask or gateway text, both in DSDK_DEVICE.addr and in the
        /// network wrappers. Those wrappers pad or cut outgoing text to exactly 16 bytes and decode
        /// incoming text up to the first zero byte.
        /// </summary>
        private const int DSDK_MAX_HOST_ADDR_SIZE = 16;
        /// <summary>
        /// Byte length of a MAC address. The full network wrappers exchange it as six raw bytes and
        /// present it as six colon-separated hex pairs.
        /// </summary>
        private const int DSDK_MAC_ADDR_SIZE = 6;
        /// <summary>
        /// Byte length of each inline name buffer in _DSDK_USER_DATA and _DSDK_USER_LOCAL_CHANGES.
        /// dsdk_add_user cuts a name to half this many characters before UTF-8 encoding and copies
        /// at most this many bytes.
        /// </summary>
        private const int DSDK_USER_NAME_LENGTH = 64;
        /// <summary>
        /// Entry capacity of the arrays that the system-parameter and diagnostics reads hand to
        /// native code.
        /// </summary>
        private const int DSDK_MAX_PARAMETES_COUNT = 255;
        /// <summary>
        /// Entry capacity of the array that dsdk_get_io_config hands to native code.
        /// </summary>
        private const int DSDK_MAX_IO_EVENT_COUNT = 255;
        /// <summary>
        /// Capacity given to both device searches. It is also the count passed in by ref, and the
        /// native call may write back how many entries it filled.
        /// </summary>
        private const int DSDK_MAX_DEVICE_COUNT = 100;
        /// <summary>
        /// Number of card slots in _DSDK_USER_DATA.cards. Wrappers copy at most this many cards
        /// from a managed list; extra cards are ignored and unused slots stay zero.
        /// </summary>
        private const int DSDK_MAX_USER_CARD_COUNT = 10;
        /// <summary>
        /// Used as the byte length of a work-model name. It is also, separately, the entry capacity
        /// in dsdk_get_work_models_list and the byte size of the server address buffer in
        /// dsdk_get_identification_mode.
        /// </summary>
        private const int DSDK_WORK_MODEL_NAME_SIZE = 256;
        /// <summary>
        /// Number of template slots embedded in _DSDK_USER_LOCAL_CHANGES. The local-changes
        /// wrappers index this fixed array up to template_count.
        /// </summary>
        private const int DSDK_MAX_LOCAL_CHANGES_TEMPLATES = 20;

        /// <summary>
        /// Fixed byte length of the snils buffer in _DSDK_USER_DATA; dsdk_add_user copies at most
        /// this many ASCII bytes into it.
        /// </summary>
        private const int DSDK_SNILS_LENGTH = 20;

        /// <summary>
        /// Integer identifiers 0, 100, 101 and 200. The finger_id fields of DSDK_USER_TEMPLATE and
        /// DSDK_SCAN_SETTINGS are plain ints and accept them without a cast.
        /// </summary>
        public const int DSDK_FINGER_UNKNOWN = 0;
        public const int DSDK_PALM_LEFT = 100;
        public const int DSDK_PALM_RIGHT = 101;
        public const int DSDK_FACE = 200;

        /// <summary>
        /// Upper bounds for a schedule. dsdk_add_schedule rejects more than 7 days or more than 5
        /// intervals in a day, and the interop structures embed arrays of exactly these lengths.
        /// </summary>
        public const int DSDK_SCHEDULE_DAY_INTERVALS = 5;
        public const int DSDK_SCHEDULE_DAYS = 7;

        /// <summary>
        /// Length of each of the three inline arrays in DSDK_RELAY_STATE; the marshaled layout
        /// depends on it.
        /// </summary>
        public const int DSDK_RELAY_STATE_MAX = 6;
        #endregion

        #region Public Structures

        /// <summary>
        /// Relay and pass-mode snapshot filled through dsdk_get_log_cache. The three arrays are
        /// marshaled inline with six entries each, so the native structure holds one door value,
        /// three blocks of six states and then the pass mode, in that order.
        /// </summary>
        public struct DSDK_RELAY_STATE
        {
            public DSDKRelayState door;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_RELAY_STATE_MAX)]
            public DSDKRelayState[] relays;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_RELAY_STATE_MAX)]
            public DSDKRelayState[] out_state;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_RELAY_STATE_MAX)]
            public DSDKRelayState[] in_state;
            public DSDKPassMode freepass;
        };

        /// <summary>
        /// One entry of the device search result. Its string fields are fixed-size inline text
        /// rather than pointers, so dsdk_search_devices can step through the native block by
        /// Marshal.SizeOf(DSDK_DEVICE) and convert each slot with PtrToStructure.
        /// </summary>
        public struct DSDK_DEVICE
        {
            public DSDKTypes type;

            public uint serial;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DSDK_MAX_FIRMWARE_NAME_SIZE)]
            public string firmware;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = DSDK_MAX_HOST_ADDR_SIZE)]
            public string addr;

            public ushort port;
        };

        /// <summary>
        /// Id/value pair used for system parameters and for raw diagnostics. Both fields are uint,
        /// so an array of these is blittable and can be handed to native code by reference to its
        /// first element.
        /// </summary>
        public struct DSDK_SYS_PARAMETER
        {
            public uint id;
            public uint value;
        };

        /// <summary>
        /// Managed view of one diagnostic entry. dsdk_get_diagnostics builds it from a
        /// DSDK_SYS_PARAMETER by casting the id; it is never passed to native code.
        /// </summary>
        public struct DSDK_DIAGNOSTIC_PARAMETER
        {
            public DSDKDiagnostics id;
            public uint value;
        };

        /// <summary>
        /// One I/O configuration entry exchanged directly with native code. It holds a uint
        /// followed by five ushorts, all blittable, so arrays of it are passed by reference to
        /// element 0.
        /// </summary>
        public struct DSDK_IO_EVENT
        {
            public uint device;
            public ushort out_code;
            public ushort event_code;
            public ushort start_value;
            public ushort period;
            public ushort count;
        };

        /// <summary>
        /// Managed firmware-update status that dsdk_get_update_firmware_status fills from two ints
        /// returned by native code.
        /// </summary>
        public struct DSDK_FIRMWARE_UPDATE_STATUS
        {
            public DSDKFirwareUpdateState state;
            public int progress;
        };

        /// <summary>
        /// Managed log record built from _DSDK_LOG_RECORD. It replaces the separate date fields
        /// with one DateTime and is never marshaled itself.
        /// </summary>
        public struct DSDK_LOG_RECORD
        {
            public uint serial;
            public uint user;
            public ushort event_code;
            /// <summary>
            /// Built with DateTimeKind.Local from the native year-to-second fields; a record whose
            /// fields don't form a valid date is dropped and never reaches this structure.
            /// </summary>
            public DateTime date;
            public double temperature;
            public UInt64 card;
        };

        #region DSDK_SCHEDULE_INTERVAL
        /* Schedule interval */
        public struct DSDK_SCHEDULE_INTERVAL
        {
            /// <summary>
            /// Copied as-is into _DSDK_SCHEDULE_INTERVAL; dsdk_add_schedule checks neither their
            /// range nor that start precedes end.
            /// </summary>
            public uint start_minute;
            public uint end_minute;
        }
        #endregion

        #region DSDK_SCHEDULE_DAY
        /* Schedule day */
        public struct DSDK_SCHEDULE_DAY
        {
            /// <summary>
            /// At most 5 intervals. dsdk_add_schedule copies them into native slots 0 upwards and
            /// leaves the later slots zero.
            /// </summary>
            public List<DSDK_SCHEDULE_INTERVAL> intervals;
        }
        #endregion

        #region DSDK_SCHEDULE_DATA
        /* Schedule */
        public struct DSDK_SCHEDULE_DATA
        {
            /// <summary>
            /// Schedule identifier; it is the only field dsdk_remove_schedule sends.
            /// </summary>
            public UInt32 id;
            /// <summary>
            /// At most 7 days. Position i in this list becomes native day slot i, and days not
            /// present stay all zero.
            /// </summary>
            public List<DSDK_SCHEDULE_DAY> days;
        }
        #endregion

        public struct DSDK_DEVICE_ACTION_READER
        {
            public uint serial;
        };

        public struct DSDK_DEVICE_ACTION_RELAY
        {
            public uint serial;
            public int number;
            public int open_time;
        };

        public struct DSDK_DEVICE_ACTION_INPUT
        {
            public uint serial;
            public int number;
            /// <summary>
            /// A bool in a marshaled structure defaults to a 4-byte value, so this field takes four
            /// bytes in the native layout.
            /// </summary>
            public bool wait_pass;
        };

        /// <summary>
        /// Passed by reference to dsdk_add_device_action, with its three sub-structures laid out
        /// inline after action_id. dsdk_remove_device_action takes only the uint action id.
        /// </summary>
        public struct DSDK_DEVICE_ACTION
        {
            public uint action_id;
            public DSDK_DEVICE_ACTION_READER reader;
            public DSDK_DEVICE_ACTION_RELAY relay;
            public DSDK_DEVICE_ACTION_INPUT input;
        };

        /// <summary>
        /// Managed user record. dsdk_add_user copies it into _DSDK_USER_DATA: first_name goes to
        /// name, middle_name to midname and second_name to surname, at most 10 cards are kept, and
        /// locked becomes 1 or 0. The remove, block and unblock wrappers read only uid and cards.
        /// </summary>
        public struct DSDK_USER_DATA
        {
            public UInt32 uid;
            /// <summary>
            /// May be null; the wrappers then send ten zero card slots.
            /// </summary>
            public List<UInt64> cards;
            public UInt32 pin;
            public string first_name;
            public string second_name;
            public string middle_name;			
            public UInt32 schedule;
            public bool locked;
            /// <summary>
            /// Optional. When non-empty, dsdk_add_user copies it to unmanaged memory for the
            /// duration of the call and frees it afterwards.
            /// </summary>
            public byte[] photo;
            /// <summary>
            /// Encoded as ASCII and cut to 20 bytes; null leaves the native buffer all zero.
            /// </summary>
            public string snils;
        };

        /// <summary>
        /// Managed template. dsdk_add_user sends data, finger_id and format; the scan and
        /// local-changes reads fill data, finger_id and quality but not format.
        /// </summary>
        public struct DSDK_USER_TEMPLATE
        {
            public byte[] data;
            public int finger_id;
            public int quality;
            public int format;
        };

        /// <summary>
        /// Passed by reference to the native scan call; both fields are int, so the structure is
        /// blittable.
        /// </summary>
        public struct DSDK_SCAN_SETTINGS
        {
            public int finger_id;
            public int required_quality;
        };
    
        /// <summary>
        /// Managed copy of a native local-changes record. The native record carries a single card,
        /// which the wrappers turn into a list of zero or one entry, and up to 20 template slots,
        /// of which only those with a positive size are kept.
        /// </summary>
        public struct DSDK_USER_LOCAL_CHANGES
        {
            public DSDKLocalChangeStatus status;
            /// <summary>
            /// Converted from a native Int32; any nonzero value reads as true.
            /// </summary>
            public bool keep_templates;
            public uint uid;
            public List<UInt64> cards;
            public UInt32 pin;
            public string first_name;
            public string second_name;
            public string middle_name;
            public List<DSDK_USER_TEMPLATE> templates;
            /// <summary>
            /// Assigned only when the native photo size is positive. Otherwise it keeps whatever
            /// value the caller's structure already held, because the wrappers take changes by ref.
            /// </summary>
            public byte[] photo;
        };

        #region DSDK_WORK_MODEL
        /* Work model */
        public struct DSDK_WORK_MODEL
        {
            /// <summary>
            /// The name comes from a 256-byte UTF-8 buffer cut at its first zero byte.
            /// </summary>
            public uint id;
            public string name;
        }
        #endregion

        #region DSDK_CONNECT_OPTIONS
        /* Options for connection */
        public struct DSDK_CONNECT_OPTIONS
        {
            /* Device connection timeout in seconds */
            public ushort connect_timeout;

            /* Cmmands exchange timeout timeout in seconds */
            public ushort exchange_timeout;
        }
        #endregion

        #endregion

        #region Interop Structures to Marshal
        /// <summary>
        /// Native date-time layout for dsdk_set_time: a 16-bit year followed by five single bytes.
        /// </summary>
        private struct _DSDK_DATETIME
        {
            public ushort year;
            public byte month;
            public byte day;
            public byte hour;
            public byte minute;
            public byte second;
        };

        /* Log Record type */
        private struct _DSDK_LOG_RECORD
        {
            /// <summary>
            /// Native log record. The date is split into year-to-second fields, and an array of
            /// these is handed to native code by reference to its first element, so the field order
            /// and types must match the native layout exactly.
            /// </summary>
            public uint serial;
            public uint user;
            public ushort event_code;
            public ushort year;
            public byte month;
            public byte day;
            public byte hour;
            public byte minute;
            public byte second;
            public double temperature;
            public UInt64 card;
        }

        #region _DSDK_SCHEDULE_INTERVAL
        /* Schedule interval */
        private struct _DSDK_SCHEDULE_INTERVAL
        {
            /// <summary>
            /// Native interval slot; unused slots are sent with zero start and end.
            /// </summary>
            public uint start_minute;
            public uint end_minute;
        }
        #endregion
        #region _DSDK_SCHEDULE_DAY
        /* Schedule day */
        private struct _DSDK_SCHEDULE_DAY
        {
            /// <summary>
            /// Exactly 5 inline interval slots per day, however many the managed day holds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_SCHEDULE_DAY_INTERVALS)]
            public _DSDK_SCHEDULE_INTERVAL[] intervals;
        }
        #endregion
        #region _DSDK_SCHEDULE_DATA
        /* Schedule */
        private struct _DSDK_SCHEDULE_DATA
        {
            public UInt32 id;
            /// <summary>
            /// Exactly 7 inline day slots. dsdk_add_schedule creates all seven, each with five
            /// interval slots, because an embedded array whose length differs from SizeConst cannot
            /// be marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_SCHEDULE_DAYS)]
            public _DSDK_SCHEDULE_DAY[] days;
        }
        #endregion

        /// <summary>
        /// Access entry holding one serial; dsdk_add_user builds one for each uint in its accesses
        /// list.
        /// </summary>
        struct _DSDK_USER_ACCESS
        {
            public UInt32 serial;
        }

        /// <summary>
        /// Native user record. The name, midname, surname and snils fields are fixed inline byte
        /// arrays, while the photo travels as a pointer plus size, so the photo memory must stay
        /// allocated until the native call returns.
        /// </summary>
        private struct _DSDK_USER_DATA
        {
            public UInt32 uid;
            /// <summary>
            /// The wrappers leave this at zero and send cards only through the cards array below.
            /// </summary>
            public UInt32 card;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_MAX_USER_CARD_COUNT)]
            public UInt64[] cards;
            public UInt32 pin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_USER_NAME_LENGTH)]
            public byte[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_USER_NAME_LENGTH)]
            public byte[] midname;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_USER_NAME_LENGTH)]
            public byte[] surname;
            public UInt32 schedule;
            public UInt32 template_count;
            /// <summary>
            /// Int32 flag; dsdk_add_user writes 1 for a locked user and 0 otherwise.
            /// </summary>
            public int locked;
            public Int32 photo_size;
            public IntPtr photo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_SNILS_LENGTH)]
            public byte[] snils;
        };

        /// <summary>
        /// Native template: a byte size and a pointer to the bytes. Going in, dsdk_add_user
        /// allocates and frees the pointed memory itself. Coming out of scans and local changes,
        /// the pointer refers to native memory that the wrappers copy and then hand to the matching
        /// native free call.
        /// </summary>
        private struct _DSDK_USER_TEMPLATE
        {
            public Int32 size;
            public IntPtr data;
            public Int32 finger_id;
            public Int32 format;
            public Int32 id;
            public Int32 quality;
        };

        /// <summary>
        /// Native work-model entry with a fixed 256-byte name. dsdk_get_work_models_list reads an
        /// array of these at a stride of Marshal.SizeOf(_DSDK_WORK_MODEL).
        /// </summary>
        private struct _DSDK_WORK_MODEL
        {
            public uint id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_WORK_MODEL_NAME_SIZE)]
            public byte[] name;
        };

        /// <summary>
        /// Native local-changes record filled by the two local-changes imports. Its template and
        /// photo pointers refer to memory that the wrappers copy from and then release through
        /// dsdk_free_user_local_changes.
        /// </summary>
        private struct _DSDK_USER_LOCAL_CHANGES
        {
            public Int32 status;
            public Int32 keep_templates;
            public UInt32 uid;
            /// <summary>
            /// A single 64-bit card; the wrappers read zero as no card.
            /// </summary>
            public UInt64 card;
            public UInt32 pin;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_USER_NAME_LENGTH)]
            public byte[] name;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_USER_NAME_LENGTH)]
            public byte[] midname;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_USER_NAME_LENGTH)]
            public byte[] surname;
            public Int32 template_count;
            /// <summary>
            /// Fixed array of 20 template slots; template_count tells how many are in use.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = DSDK_MAX_LOCAL_CHANGES_TEMPLATES)]
            public _DSDK_USER_TEMPLATE[] templates;
            /// <summary>
            /// Photo byte count; the wrappers copy the photo only when it is positive.
            /// </summary>
            public Int32 photo_size;
            public IntPtr photo;
        }
        #endregion

        #region Interop Exports
        /// <summary>
        /// Signature of a native log callback: a 64-bit timestamp, ANSI strings for severity,
        /// function and file, a 64-bit line number and a UTF-16 message. A delegate given to
        /// dsdk_init_log_callback must stay referenced from managed code as long as native code may
        /// call it, or the garbage collector can reclaim it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void DsdkLogCallback(UInt64 timestamp,
                                             [MarshalAs(UnmanagedType.LPStr)] string severity,
                                             [MarshalAs(UnmanagedType.LPStr)] string func,
                                             Int64 line,
                                             [MarshalAs(UnmanagedType.LPStr)] string file,
                                             [MarshalAs(UnmanagedType.LPWStr)] string message
        );

        #region LOGGER
        /// <summary>
        /// Configures native logging from two ANSI strings, a severity and a destination.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void dsdk_init_log([MarshalAs(UnmanagedType.LPStr)]string severity,
                                                [MarshalAs(UnmanagedType.LPStr)]string dest);


        /// <summary>
        /// Registers a managed callback for native log output; the delegate is marshaled as a
        /// function pointer.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void dsdk_init_log_callback([MarshalAs(UnmanagedType.LPStr)]string severity,
                                                         DsdkLogCallback cb);
        #endregion

        #region HANDLING
        /// <summary>
        /// Creates the native context whose IntPtr is the handle argument of most calls here.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr dsdk_create();

        /// <summary>
        /// Takes the handle by out, which passes the address of the caller's variable so the native
        /// side can write to it.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void dsdk_release(out IntPtr handle);
        #endregion

        #region COMMON
        /// <summary>
        /// Returns the device type directly rather than an error code.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern DSDKTypes dsdk_get_type(IntPtr handle,
                                                     uint id);

        /// <summary>
        /// Private raw form. The caller supplies a block of DSDK_DEVICE slots and its capacity in
        /// count, which the native side may overwrite with the number found.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_search_devices(IntPtr handle,
                                                              IntPtr devices,
                                                              ref int count);

        /// <summary>
        /// Same capacity-in, count-out pattern as the device search, filling an array of uint ids.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_search_child(IntPtr handle,
                                                            uint id,
                                                            IntPtr devices,
                                                            ref int count);

        /// <summary>
        /// Registers a device of the given type and serial, and returns a uint rather than an error
        /// code.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern uint dsdk_add_device(IntPtr handle,
                                                  DSDKTypes type,
                                                  uint serial);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_remove_device(IntPtr handle,
                                                            uint id);

        /// <summary>
        /// Connects with the address as an ANSI string and a single 16-bit timeout;
        /// dsdk_connect_opt takes its timeouts from DSDK_CONNECT_OPTIONS instead.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_connect(IntPtr handle,
                                                      uint id,
                                                      [MarshalAs(UnmanagedType.LPStr)] string addr,
                                                      ushort port,
                                                      ushort timeout);

        /**
          * @brief dsdk_connect_opt опция устройства
          * @param handle указатель на объект обеспечения связи
          * @param id ID устройства
          * @param addr IP адрес устройства
          * @param port порт устройства
          * @param connect_options настройка соединения
          * @return код ошибки
          */
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_connect_opt(IntPtr handle,
                                                          uint id,
                                                          [MarshalAs(UnmanagedType.LPStr)] string addr,
                                                          ushort port,
                                                          ref DSDK_CONNECT_OPTIONS connect_options);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_disconnect(IntPtr handle,
                                                         uint id);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_init_device(IntPtr handle,
                                                          uint id);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_reset_device(IntPtr handle,
                                                           uint id);

        /// <summary>
        /// Private raw form that writes the version text into a caller-supplied buffer; the public
        /// wrapper provides 255 bytes.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_firmware_version(IntPtr handle,
                                                                    uint id,
                                                                    IntPtr version);

        /// <summary>
        /// Returns the serial through an out uint, so it needs no wrapper.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_get_serial(IntPtr handle,
                                                         uint id,
                                                         out uint serial);

        /// <summary>
        /// Private raw form that writes the address into the 16-byte buffer supplied by the
        /// wrapper.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_network_config(IntPtr handle,
                                                                  uint id,
                                                                  IntPtr addr,
                                                                  out ushort port);

        /// <summary>
        /// Private raw form that writes the address, mask and gateway into 16-byte buffers and the
        /// MAC into a 6-byte buffer.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_network_config_full(IntPtr handle,
                                                                       uint id,
                                                                       IntPtr addr,
                                                                       out ushort port,
                                                                       IntPtr mask,
                                                                       IntPtr gate,
                                                                       IntPtr mac);

        /// <summary>
        /// Public form taking the address as an ANSI string; the full variant needs fixed-size
        /// buffers and goes through a wrapper.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_set_network_config(IntPtr handle,
                                                                 uint id,
                                                                 [MarshalAs(UnmanagedType.LPStr)] string addr,
                                                                 ushort port);

        /// <summary>
        /// Private raw form that reads four buffers filled by the wrapper: three of 16 bytes and
        /// one of 6.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_set_network_config_full(IntPtr handle,
                                                                       uint id,
                                                                       IntPtr addr,
                                                                       ushort port,
                                                                       IntPtr mask,
                                                                       IntPtr gate,
                                                                       IntPtr mac);

        /// <summary>
        /// The action structure is passed by reference, so native code receives a pointer to its
        /// marshaled copy.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_add_device_action(IntPtr handle,
                                                                uint id,
                                                                ref DSDK_DEVICE_ACTION action);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_remove_device_action(IntPtr handle,
                                                                   uint id,
                                                                   uint action_id);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_set_time(IntPtr handle,
                                                        uint id,
                                                        ref _DSDK_DATETIME devtime);

        /// <summary>
        /// Private raw form. param refers to element 0 of an array, so native code can write
        /// consecutive entries, and count reports how many it wrote.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_system_parameters(IntPtr handle,
                                                                     uint id,
                                                                     ref DSDK_SYS_PARAMETER param,
                                                                     out int count);

        /// <summary>
        /// Private raw form that sends count consecutive entries, starting at the referenced
        /// element.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_set_system_parameters(IntPtr handle,
                                                                     uint id,
                                                                     ref DSDK_SYS_PARAMETER param,
                                                                     int count);

        /// <summary>
        /// Uses the DSDK_SYS_PARAMETER layout for raw diagnostics; the wrapper converts the entries
        /// afterwards.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_diagnostics(IntPtr handle,
                                                               uint id,
                                                               ref DSDK_SYS_PARAMETER param,
                                                               out int count);

        /// <summary>
        /// Same array-by-first-element pattern as the system parameters, with DSDK_IO_EVENT
        /// entries.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_io_config(IntPtr handle,
                                                             uint id,
                                                             ref DSDK_IO_EVENT events,
                                                             out int count);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_set_io_config(IntPtr handle,
                                                             uint id,
                                                             ref DSDK_IO_EVENT events,
                                                             int count);

        /// <summary>
        /// Private raw form taking a pointer to, and byte size of, a firmware image already copied
        /// into unmanaged memory.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_update_firmware(IntPtr handle,
                                                               uint id,
                                                               IntPtr data,
                                                               int size);

        /// <summary>
        /// Public form taking the firmware location as an ANSI string; no managed buffer is
        /// involved.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_update_firmware_url(IntPtr handle,
                                                                  uint device_id,
                                                                  [MarshalAs(UnmanagedType.LPStr)] string url);

        /// <summary>
        /// Reports state and progress as two ints by reference; the wrapper casts the state to
        /// DSDKFirwareUpdateState.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_update_firmware_status(IntPtr handle,
                                                                          uint device_id,
                                                                          ref int state,
                                                                          ref int progress);

        /// <summary>
        /// Same pointer-plus-size form as the firmware upload, carrying a configuration blob.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_load_configuration(IntPtr handle,
                                                                  uint id,
                                                                  IntPtr data,
                                                                  int size);

        /// <summary>
        /// Private raw form. logs refers to element 0 of an array of maxcount records, and count
        /// reports how many were filled.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_logs(IntPtr handle,
                                                        uint id,
                                                        int maxcount,
                                                        ref _DSDK_LOG_RECORD logs,
                                                        out int count);

        /// <summary>
        /// Like dsdk_get_logs, and also fills a DSDK_RELAY_STATE passed by reference.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_log_cache(IntPtr handle,
                                                        uint id,
                                                        int maxcount,
                                                        ref _DSDK_LOG_RECORD logs,
                                                        out int count,
                                                        ref DSDK_RELAY_STATE relays_state);

        /// <summary>
        /// Private raw form taking the fixed-layout schedule by reference.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_add_schedule(IntPtr handle,
                                                            uint id,
                                                            ref _DSDK_SCHEDULE_DATA scheduledata);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_remove_schedule(IntPtr handle,
                                                               uint id,
                                                               ref _DSDK_SCHEDULE_DATA scheduledata);

        /// <summary>
        /// Returns two counts through out parameters, so it needs no wrapper.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_get_user_count(IntPtr handle,
                                                             uint id,
                                                             out uint user_count,
                                                             out uint biometric_count);

        /// <summary>
        /// All four dsdk_add_user overloads bind to the same native entry point and differ only in
        /// how the template and access arrays travel. An IntPtr parameter allows a null pointer for
        /// an empty list, while ref passes element 0 of a non-empty array. The public wrapper picks
        /// the overload by which lists are empty.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_add_user(IntPtr handle,
                                                        uint id,
                                                        ref _DSDK_USER_DATA userdata,
                                                        Int32 tcount,
                                                        IntPtr templates,
                                                        Int32 acount,
                                                        IntPtr accesses);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_add_user(IntPtr handle,
                                                        uint id,
                                                        ref _DSDK_USER_DATA userdata,
                                                        Int32 tcount,
                                                        ref _DSDK_USER_TEMPLATE templates,
                                                        Int32 acount,
                                                        IntPtr accesses);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_add_user(IntPtr handle,
                                                        uint id,
                                                        ref _DSDK_USER_DATA userdata,
                                                        Int32 tcount,
                                                        IntPtr templates,
                                                        Int32 acount,
                                                        ref _DSDK_USER_ACCESS accesses);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_add_user(IntPtr handle,
                                                        uint id,
                                                        ref _DSDK_USER_DATA userdata,
                                                        Int32 tcount,
                                                        ref _DSDK_USER_TEMPLATE templates,
                                                        Int32 acount,
                                                        ref _DSDK_USER_ACCESS accesses);

        /// <summary>
        /// Private raw forms for remove, block and unblock. Each wrapper sends a _DSDK_USER_DATA
        /// with only uid and cards set.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_remove_user(IntPtr handle,
                                                           uint id,
                                                           ref _DSDK_USER_DATA userdata);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_block_user(IntPtr handle,
                                                          uint id,
                                                          ref _DSDK_USER_DATA userdata);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_unblock_user(IntPtr handle,
                                                            uint id,
                                                            ref _DSDK_USER_DATA userdata);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_open_relay(IntPtr handle,
                                                         uint id);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_close_relay(IntPtr handle,
                                                          uint id);

        /// <summary>
        /// Takes the mode as a plain int; DSDKPassMode values fit it after a cast.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_set_pass_mode(IntPtr handle,
                                                            uint id,
                                                            int mode);

        /// <summary>
        /// Public form taking an unmanaged pointer and size, so the caller must allocate, fill and
        /// free the data itself.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_set_background(IntPtr handle,
                                                             uint id,
                                                             int mode,
                                                             IntPtr data,
                                                             int size);

        /// <summary>
        /// Returns the scanned card number through an out UInt64.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_scan_card(IntPtr handle,
                                                        uint id,
                                                        out UInt64 card);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_identify_card(IntPtr handle,
                                                            uint id,
                                                            UInt64 card);

        /// <summary>
        /// Private raw form. templs points to a caller block of count _DSDK_USER_TEMPLATE slots,
        /// and readcount reports how many the native side filled.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_scan_biometric(IntPtr handle,
                                                              uint id,
                                                              ref DSDK_SCAN_SETTINGS scan_settings,
                                                              IntPtr templs,
                                                              int count,
                                                              out int readcount);

        /// <summary>
        /// Takes the slot block and the number of slots read, and is called after the wrapper has
        /// copied the slots' template bytes.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_free_biometric(IntPtr templs,
                                                              int count);

        /// <summary>
        /// Private raw form filling a _DSDK_USER_LOCAL_CHANGES by reference.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_local_changes(IntPtr handle,
                                                                 uint device_id,
                                                                 ref _DSDK_USER_LOCAL_CHANGES changes);

        /// <summary>
        /// Public form identifying the record by uid and card.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_reset_local_changes(IntPtr handle,
                                                                  uint device_id,
                                                                  UInt32 uid,
                                                                  UInt64 card);

        /// <summary>
        /// Like dsdk_get_local_changes, with the record selected by uid.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_local_changes_new_user(IntPtr handle,
                                                                          uint device_id,
                                                                          UInt32 uid,
                                                                          ref _DSDK_USER_LOCAL_CHANGES changes);

        /// <summary>
        /// Called by both local-changes wrappers after they have copied the templates and photo out
        /// of the record.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_free_user_local_changes(ref _DSDK_USER_LOCAL_CHANGES changes);

        /// <summary>
        /// Private raw form. It writes the server address into a caller buffer of the given length
        /// and returns the mode flag and port through out parameters.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_identification_mode(IntPtr handle,
                                                                       uint id,
                                                                       out bool is_server_mode,
                                                                       IntPtr srv_address,
                                                                       int srv_address_length,
                                                                       out ushort srv_port);

        /// <summary>
        /// Public form taking the server address as an ANSI string.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_set_identification_mode(IntPtr handle,
                                                                      uint id,
                                                                      [MarshalAs(UnmanagedType.LPStr)] string srv_address,
                                                                      ushort srv_port);

        /// <summary>
        /// Private overload taking the address as a raw pointer, which lets
        /// dsdk_set_local_identification_mode pass a null pointer.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_set_identification_mode(IntPtr handle,
                                                                       uint id,
                                                                       IntPtr srv_address,
                                                                       ushort srv_port);

        /// <summary>
        /// Adds a child device by input number; the next overload identifies it by serial instead.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_add_child_device(IntPtr handle,
                                                               uint id,
                                                               DSDKTypes type,
                                                               int input);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_add_child_device_by_serial(IntPtr handle,
                                                                         uint id,
                                                                         DSDKTypes type,
                                                                         uint serial);

        /// <summary>
        /// Private raw form. wmodels points to a caller block of entries, and count carries its
        /// capacity in and the number listed out.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_get_work_models_list(IntPtr handle,
                                                                    uint devid,
                                                                    IntPtr wmodels,
                                                                    ref int count);

        /// <summary>
        /// Takes the data size as UIntPtr, the pointer-sized unsigned type that matches a native
        /// size.
        /// </summary>
        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern BSSDKErrors dsdk_add_work_model(IntPtr handle,
                                                              uint devid,
                                                              uint wmid,
                                                              IntPtr data,
                                                              UIntPtr size);

        [DllImport("devicesdk5.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern BSSDKErrors dsdk_remove_work_model(IntPtr handle,
                                                                uint devid,
                                                                uint wmid);
        #endregion //COMMON
        #endregion

        #region Public Functions mapping
        /// <summary>
        /// Allocates room for 100 DSDK_DEVICE entries, lets native code fill them, then converts
        /// each filled slot into a managed DSDK_DEVICE and appends it to device_list. The unmanaged
        /// block is freed in finally, even when the native call or a conversion throws. device_list
        /// must be non-null, and entries already in it are kept.
        /// </summary>
        public static BSSDKErrors dsdk_search_devices(IntPtr handle,
                                                      ref List<DSDK_DEVICE> device_list)
        {
            // Capacity in and number found out: the same variable later bounds the conversion
            // loop.
            int count = DSDK_MAX_DEVICE_COUNT;
            IntPtr unmanagedArray = Marshal.AllocHGlobal(count * Marshal.SizeOf(typeof(DSDK_DEVICE)));
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            try
            {
                err = dsdk_search_devices(handle, unmanagedArray, ref count);
                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    IntPtr current = unmanagedArray;
                    for (int i = 0; i < count; i++)
                    {
                        // PtrToStructure builds the managed strings from each slot's inline text
                        // fields.
                        DSDK_DEVICE dev = (DSDK_DEVICE)Marshal.PtrToStructure(current, typeof(DSDK_DEVICE));
                        device_list.Add(dev);
                        // Advances by the marshaled size of one entry, which is the stride of the
                        // native array.
                        current += Marshal.SizeOf(typeof(DSDK_DEVICE));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedArray);
            }

            return err;
        }

        /// <summary>
        /// Same pattern as dsdk_search_devices, but reads bare uint ids and writes the number found
        /// to the console.
        /// </summary>
        internal static BSSDKErrors dsdk_search_child(IntPtr handle,
                                                      uint id,
                                                      ref List<uint> device_list)
        {
            int count = DSDK_MAX_DEVICE_COUNT;
            IntPtr unmanagedArray = Marshal.AllocHGlobal(count * Marshal.SizeOf(typeof(uint)));
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            try
            {
                err = dsdk_search_child(handle, id, unmanagedArray, ref count);
                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    Console.WriteLine("Found children device count: {0}", count);
                    IntPtr current = unmanagedArray;
                    for (int i = 0; i < count; i++)
                    {
                        var dev = (uint)Marshal.PtrToStructure(current, typeof(uint));
                        device_list.Add(dev);
                        current += Marshal.SizeOf(typeof(uint));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(unmanagedArray);
            }

            return err;
        }

        /// <summary>
        /// Gives native code a 255-byte buffer, copies it back and decodes it as ASCII up to the
        /// first zero byte. version stays empty unless the call succeeds, and the buffer is freed
        /// in finally.
        /// </summary>
        public static BSSDKErrors dsdk_get_firmware_version(IntPtr handle,
                                                            uint device_id,
                                                            out String version)
        {
            IntPtr member = Marshal.AllocHGlobal(DSDK_MAX_FIRMWARE_NAME_SIZE);
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;

            version = string.Empty;

            try
            {
                err = dsdk_get_firmware_version(handle, device_id, member);

                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    byte[] data = new byte[DSDK_MAX_FIRMWARE_NAME_SIZE];
                    // The whole buffer is copied regardless of the text length;
                    // stringFromASCIIBytes then cuts at the terminator.
                    Marshal.Copy(member, data, 0, DSDK_MAX_FIRMWARE_NAME_SIZE);

                    version = stringFromASCIIBytes(data);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(member);
            }

            return err;
        }

        /// <summary>
        /// Same buffer pattern as the firmware version, with a 16-byte address buffer. address
        /// stays empty on failure, while port is set to 0 first and then takes whatever the native
        /// call writes.
        /// </summary>
        public static BSSDKErrors dsdk_get_network_config(IntPtr handle,
                                                          uint device_id,
                                                          out String address,
                                                          out ushort port)
        {
            IntPtr member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);

            address = string.Empty;
            port = 0;

            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;

            try
            {
                err = dsdk_get_network_config(handle, device_id, member, out port);

                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    byte[] data = new byte[DSDK_MAX_HOST_ADDR_SIZE];
                    Marshal.Copy(member, data, 0, DSDK_MAX_HOST_ADDR_SIZE); ;

                    address = stringFromASCIIBytes(data);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(member);
            }

            return err;
        }

        /// <summary>
        /// Allocates four buffers, three of 16 bytes for text and one of 6 bytes for the MAC, and
        /// decodes them only on success. Text is read as ASCII up to the first zero byte. The MAC
        /// is formatted as uppercase hex pairs joined by colons, so bytes 0x0A and 0xFF become "0A"
        /// and "FF". All four buffers are freed in finally.
        /// </summary>
        public static BSSDKErrors dsdk_get_network_config_full(IntPtr handle,
                                                               uint device_id,
                                                               out String address,
                                                               out ushort port,
                                                               out String mask,
                                                               out String gate,
                                                               out String mac)
        {
            IntPtr member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);
            IntPtr mask_member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);
            IntPtr gate_member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);
            IntPtr mac_member = Marshal.AllocHGlobal(DSDK_MAC_ADDR_SIZE);

            address = mask = gate = mac = string.Empty;
            port = 0;

            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;

            try
            {
                err = dsdk_get_network_config_full(handle, device_id, member, out port, mask_member, gate_member, mac_member);
                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    byte[] data = new byte[DSDK_MAX_HOST_ADDR_SIZE];
                    Marshal.Copy(member, data, 0, DSDK_MAX_HOST_ADDR_SIZE);
                    address = stringFromASCIIBytes(data);

                    byte[] mask_data = new byte[DSDK_MAX_HOST_ADDR_SIZE];
                    Marshal.Copy(mask_member, mask_data, 0, DSDK_MAX_HOST_ADDR_SIZE);
                    mask = stringFromASCIIBytes(mask_data);

                    byte[] gate_data = new byte[DSDK_MAX_HOST_ADDR_SIZE];
                    Marshal.Copy(gate_member, gate_data, 0, DSDK_MAX_HOST_ADDR_SIZE);
                    gate = stringFromASCIIBytes(gate_data);

                    byte[] mac_data = new byte[DSDK_MAC_ADDR_SIZE];
                    Marshal.Copy(mac_member, mac_data, 0, DSDK_MAC_ADDR_SIZE);
                    // All six bytes are printed, zeros included, so the result is always 17
                    // characters: six pairs plus five colons.
                    mac = string.Join(":", mac_data.Select(x => x.ToString("X2")));
                }
            }
            finally
            {
                Marshal.FreeHGlobal(member);
                Marshal.FreeHGlobal(mask_member);
                Marshal.FreeHGlobal(gate_member);
                Marshal.FreeHGlobal(mac_member);
            }

            return err;
        }

        /// <summary>
        /// Converts each text argument to ASCII and forces it to a fixed length with Array.Resize,
        /// which pads with zero bytes or cuts the tail. An 11-character address becomes 11 bytes
        /// plus 5 zero bytes, while one of 16 or more characters is cut to 16 bytes with no
        /// terminating zero. A null address, mask, gate or mac throws before the native call.
        /// </summary>
        public static BSSDKErrors dsdk_set_network_config_full(IntPtr handle,
                                                                        uint id,
                                                                        string address,
                                                                        ushort port,
                                                                        string mask,
                                                                        string gate,
                                                                        string mac)
        {
            byte[] address_bytes = Encoding.ASCII.GetBytes(address);
            Array.Resize(ref address_bytes, DSDK_MAX_HOST_ADDR_SIZE);
            byte[] mask_bytes = Encoding.ASCII.GetBytes(mask);
            Array.Resize(ref mask_bytes, DSDK_MAX_HOST_ADDR_SIZE);
            byte[] gate_bytes = Encoding.ASCII.GetBytes(gate);
            Array.Resize(ref gate_bytes, DSDK_MAX_HOST_ADDR_SIZE);
            // Each colon-separated part is read as hex. For example, "0A:1B:2C:3D:4E:5F" gives the
            // bytes 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F. A part that is not valid hex throws before
            // any unmanaged memory is allocated.
            byte[] mac_bytes = mac.Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();
            // Fewer than six parts are padded with zero bytes and more than six are cut, so
            // "0A:1B" is sent as 0x0A, 0x1B and four zero bytes.
            Array.Resize(ref mac_bytes, DSDK_MAC_ADDR_SIZE);

            IntPtr address_member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);
            IntPtr mask_member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);
            IntPtr gate_member = Marshal.AllocHGlobal(DSDK_MAX_HOST_ADDR_SIZE);
            IntPtr mac_member = Marshal.AllocHGlobal(DSDK_MAC_ADDR_SIZE);
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;

            try
            {
                Marshal.Copy(address_bytes, 0, address_member, DSDK_MAX_HOST_ADDR_SIZE);
                Marshal.Copy(mask_bytes, 0, mask_member, DSDK_MAX_HOST_ADDR_SIZE);
                Marshal.Copy(gate_bytes, 0, gate_member, DSDK_MAX_HOST_ADDR_SIZE);
                Marshal.Copy(mac_bytes, 0, mac_member, DSDK_MAC_ADDR_SIZE);

                // The four buffers are freed in finally once the native call returns.
                err = dsdk_set_network_config_full(handle, id, address_member, port, mask_member, gate_member, mac_member);
            }
            finally
            {
                Marshal.FreeHGlobal(address_member);
                Marshal.FreeHGlobal(mask_member);
                Marshal.FreeHGlobal(gate_member);
                Marshal.FreeHGlobal(mac_member);
            }

            return err;
        }

        /// <summary>
        /// Copies the DateTime fields as they are, with no time-zone conversion, so the device
        /// receives whatever clock the caller's value uses. The year is narrowed to 16 bits and the
        /// other fields to single bytes.
        /// </summary>
        public static BSSDKErrors dsdk_set_time(IntPtr handle,
                                                uint device_id,
                                                DateTime dt)
        {
            var devtime = new _DSDK_DATETIME();
            devtime.year = (UInt16)dt.Year;
            devtime.month = (byte)dt.Month;
            devtime.day = (byte)dt.Day;
            devtime.hour = (byte)dt.Hour;
            devtime.minute = (byte)dt.Minute;
            devtime.second = (byte)dt.Second;

            return dsdk_set_time(handle, device_id, ref devtime);
        }

        /// <summary>
        /// Hands native code a 255-entry array by reference to element 0, then on success appends
        /// the first count entries to parameters.
        /// </summary>
        public static BSSDKErrors dsdk_get_system_parameters(IntPtr handle,
                                                             uint id,
                                                             ref List<DSDK_SYS_PARAMETER> parameters)
        {
            var param_arr = new DSDK_SYS_PARAMETER[DSDK_MAX_PARAMETES_COUNT];
            int count = DSDK_MAX_PARAMETES_COUNT;
            // A ref to an element of a blittable array pins the array for the call, so native code
            // writes straight into param_arr.
            BSSDKErrors err = dsdk_get_system_parameters(handle, id, ref param_arr[0], out count);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                for (int i = 0; i < count; i++)
                {
                    parameters.Add(param_arr[i]);
                }
            }

            return err;
        }

        /// <summary>
        /// Sends the list as one contiguous array. An empty list returns DSDK_ERR_OK without a
        /// native call, because param_arr[0] would throw IndexOutOfRangeException on an empty
        /// array.
        /// </summary>
        public static BSSDKErrors dsdk_set_system_parameters(IntPtr handle,
                                                             uint id,
                                                             List<DSDK_SYS_PARAMETER> parameters)
        {
            if (parameters.Count == 0)
                return BSSDKErrors.DSDK_ERR_OK;

            var param_arr = parameters.ToArray();
            return dsdk_set_system_parameters(handle, id, ref param_arr[0], param_arr.Length);
        }

        /// <summary>
        /// Reads raw id/value pairs into a 255-entry buffer and casts each id to DSDKDiagnostics.
        /// An id of 9 becomes DSDK_DIAGNOSTICS_IP_CONFLICT, while an id with no enum name is kept
        /// as its number.
        /// </summary>
        public static BSSDKErrors dsdk_get_diagnostics(IntPtr handle,
                                                       uint device_id,
                                                       ref List<DSDK_DIAGNOSTIC_PARAMETER> diagnostics)
        {
            var param_arr = new DSDK_SYS_PARAMETER[DSDK_MAX_PARAMETES_COUNT];
            int count = DSDK_MAX_PARAMETES_COUNT;
            BSSDKErrors err = dsdk_get_diagnostics(handle, device_id, ref param_arr[0], out count);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                for (int i = 0; i < count; i++)
                {
                    DSDK_DIAGNOSTIC_PARAMETER p;
                    p.id = (DSDKDiagnostics)param_arr[i].id;
                    p.value = param_arr[i].value;
                    diagnostics.Add(p);
                }
            }

            return err;
        }

        /// <summary>
        /// Same read pattern as the system parameters, with up to 255 DSDK_IO_EVENT entries
        /// appended to events on success.
        /// </summary>
        public static BSSDKErrors dsdk_get_io_config(IntPtr handle,
                                                     uint id,
                                                     ref List<DSDK_IO_EVENT> events)
        {
            var event_arr = new DSDK_IO_EVENT[DSDK_MAX_IO_EVENT_COUNT];
            int count = DSDK_MAX_IO_EVENT_COUNT;
            BSSDKErrors err = dsdk_get_io_config(handle, id, ref event_arr[0], out count);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                for (int i = 0; i < count; i++)
                {
                    events.Add(event_arr[i]);
                }
            }

            return err;
        }

        public static BSSDKErrors dsdk_set_io_config(IntPtr handle,
                                                     uint id,
                                                     List<DSDK_IO_EVENT> events)
        {
            // As with system parameters, an empty list returns success early, because event_arr[0]
            // needs at least one element.
            if (events.Count == 0)
                return BSSDKErrors.DSDK_ERR_OK;

            var event_arr = events.ToArray();
            return dsdk_set_io_config(handle, id, ref event_arr[0], event_arr.Length);
        }

        /// <summary>
        /// Copies the image into unmanaged memory of the same size and passes pointer and length;
        /// the copy is freed after the call returns. A null firmware array throws before the native
        /// call.
        /// </summary>
        public static BSSDKErrors dsdk_update_firmware(IntPtr handle,
                                                       uint device_id,
                                                       byte[] firmware)
        {
            IntPtr member_data = Marshal.AllocHGlobal(firmware.Length);
            Marshal.Copy(firmware, 0, member_data, firmware.Length);
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            try
            {
                err = dsdk_update_firmware(handle, device_id, member_data, firmware.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(member_data);
            }
            return err;
        }

        /// <summary>
        /// state and progress start at 0 and are written into status even when an error code comes
        /// back, so a failed call can still leave status reading as DSDK_UFS_NONE with progress 0.
        /// Callers should check the returned code before using status.
        /// </summary>
        public static BSSDKErrors dsdk_get_update_firmware_status(IntPtr handle,
                                                                  uint device_id,
                                                                  ref DSDK_FIRMWARE_UPDATE_STATUS status)
        {
            int state = 0;
            int progress = 0;
            var err = dsdk_get_update_firmware_status(handle, device_id, ref state, ref progress);
            status.state = (DSDKFirwareUpdateState)state;
            status.progress = progress;
            return err;
        }

        /// <summary>
        /// Same copy-in, call, free pattern as dsdk_update_firmware, for a configuration blob.
        /// </summary>
        public static BSSDKErrors dsdk_load_configuration(IntPtr handle,
                                                          uint device_id,
                                                          byte[] configuration)
        {
            IntPtr member_data = Marshal.AllocHGlobal(configuration.Length);
            Marshal.Copy(configuration, 0, member_data, configuration.Length);
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            try
            {
                err = dsdk_load_configuration(handle, device_id, member_data, configuration.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(member_data);
            }
            return err;
        }

        /// <summary>
        /// Allocates maxcount native records and lets native code fill up to count of them. Each
        /// filled record becomes a DSDK_LOG_RECORD with a local-kind DateTime and is appended to
        /// logs.
        /// </summary>
        public static BSSDKErrors dsdk_get_logs(IntPtr handle,
                                                uint device_id,
                                                int maxcount,
                                                ref List<DSDK_LOG_RECORD> logs)
        {
            // Rejects zero and negative counts before allocating, because logarr[0] needs at least
            // one element.
            if (maxcount <= 0)
            {
                return BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT;
            }

            var logarr = new _DSDK_LOG_RECORD[maxcount];
            int count = 0;
            var err = dsdk_get_logs(handle, device_id, maxcount, ref logarr[0], out count);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                for (int i = 0; i < count; i++)
                {
                    DSDK_LOG_RECORD l = new DSDK_LOG_RECORD();
                    l.serial = logarr[i].serial;
                    l.user = logarr[i].user;
                    l.event_code = logarr[i].event_code;
                    // A record whose fields don't form a valid date, such as month 0 or day 31 in
                    // April, throws here and is skipped by continue. logs can therefore gain fewer
                    // entries than count while the call still returns DSDK_ERR_OK.
                    try
                    {
                        l.date = new DateTime(logarr[i].year,
                                              logarr[i].month,
                                              logarr[i].day,
                                              logarr[i].hour,
                                              logarr[i].minute,
                                              logarr[i].second,
                                              DateTimeKind.Local);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        continue;
                    }
                    l.temperature = logarr[i].temperature;
                    l.card = logarr[i].card;
                    logs.Add(l);
                }
            }

            return err;
        }

        /// <summary>
        /// Same record conversion and invalid-date skipping as dsdk_get_logs; relays_state is
        /// filled by the same native call that returns the records.
        /// </summary>
        public static BSSDKErrors dsdk_get_log_cache(IntPtr handle,
                                                uint device_id,
                                                int maxcount,
                                                ref List<DSDK_LOG_RECORD> logs,
                                                ref DSDK_RELAY_STATE relays_state)
        {
            if (maxcount <= 0)
            {
                return BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT;
            }

            var logarr = new _DSDK_LOG_RECORD[maxcount];
            int count = 0;
            var err = dsdk_get_log_cache(handle, device_id, maxcount, ref logarr[0], out count, ref relays_state);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                for (int i = 0; i < count; i++)
                {
                    DSDK_LOG_RECORD l = new DSDK_LOG_RECORD();
                    l.serial = logarr[i].serial;
                    l.user = logarr[i].user;
                    l.event_code = logarr[i].event_code;
                    try
                    {
                        l.date = new DateTime(logarr[i].year,
                                              logarr[i].month,
                                              logarr[i].day,
                                              logarr[i].hour,
                                              logarr[i].minute,
                                              logarr[i].second,
                                              DateTimeKind.Local);
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        continue;
                    }
                    l.temperature = logarr[i].temperature;
                    l.card = logarr[i].card;
                    logs.Add(l);
                }
            }

            return err;
        }

        /// <summary>
        /// Validates sizes, then builds the fixed 7×5 native layout, where managed day i and
        /// interval j land in day slot i, interval slot j. For example, a schedule with one day
        /// holding two intervals fills days[0].intervals[0] and [1] and sends the other 33 slots as
        /// zeros. schedule.days and each day's intervals must be non-null.
        /// </summary>
        public static BSSDKErrors dsdk_add_schedule(IntPtr handle,
                                                    uint id,
                                                    DSDK_SCHEDULE_DATA schedule)
        {
            // More than 7 days returns DSDK_ERR_INVALID_ARGUMENT without a native call.
            if (schedule.days.Count < 0 || schedule.days.Count > DSDK_SCHEDULE_DAYS)
            {
                return BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT;
            }

            // A single day with more than 5 intervals rejects the whole schedule before anything
            // is sent.
            foreach (var day in schedule.days)
            {
                if (day.intervals.Count < 0 || day.intervals.Count > DSDK_SCHEDULE_DAY_INTERVALS)
                {
                    return BSSDKErrors.DSDK_ERR_INVALID_ARGUMENT;
                }
            }

            var sched_data = new _DSDK_SCHEDULE_DATA();
            // All seven days and their five interval slots are created up front, so the inline
            // arrays have their declared lengths even when the managed schedule is shorter.
            sched_data.days = new _DSDK_SCHEDULE_DAY[DSDK_SCHEDULE_DAYS];
            for (int i = 0; i < DSDK_SCHEDULE_DAYS; i++)
            {
                sched_data.days[i].intervals = new _DSDK_SCHEDULE_INTERVAL[DSDK_SCHEDULE_DAY_INTERVALS];
            }
            sched_data.id = schedule.id;

            for (int i = 0; i < schedule.days.Count; ++i)
            {
                for (int j = 0; j < schedule.days[i].intervals.Count; ++j)
                {
                    sched_data.days[i].intervals[j].start_minute = schedule.days[i].intervals[j].start_minute;
                    sched_data.days[i].intervals[j].end_minute = schedule.days[i].intervals[j].end_minute;
                }
            }

            return dsdk_add_schedule(handle, id, ref sched_data);
        }

        /// <summary>
        /// Only schedule.id is copied; the day and interval data of the argument are not sent.
        /// </summary>
        public static BSSDKErrors dsdk_remove_schedule(IntPtr handle,
                                                       uint id,
                                                       DSDK_SCHEDULE_DATA schedule)
        {
            var sched_data = new _DSDK_SCHEDULE_DATA();
            sched_data.id = schedule.id;

            return dsdk_remove_schedule(handle, id, ref sched_data);
        }

        /// <summary>
        /// Converts the managed user into _DSDK_USER_DATA, copies the photo and any templates into
        /// unmanaged memory, and calls the dsdk_add_user overload that matches which of templs and
        /// accesses are empty. Both lists must be non-null. Every unmanaged block is freed in the
        /// finally of the branch that ran, after the native call returns.
        /// </summary>
        public static BSSDKErrors dsdk_add_user(IntPtr handle,
                                                uint device_id,
                                                DSDK_USER_DATA user_data,
                                                List<DSDK_USER_TEMPLATE> templs,
                                                List<uint> accesses)
        {
            var userdata = new _DSDK_USER_DATA();
            userdata.uid = user_data.uid;
            // The inline arrays are created at their declared lengths so marshaling sees the sizes
            // the native layout uses; unused bytes stay zero.
            userdata.cards = new UInt64[DSDK_MAX_USER_CARD_COUNT];
            userdata.name = new byte[DSDK_USER_NAME_LENGTH];
            userdata.midname = new byte[DSDK_USER_NAME_LENGTH];
            userdata.surname = new byte[DSDK_USER_NAME_LENGTH];
            userdata.pin = user_data.pin;
            userdata.schedule = user_data.schedule;
            userdata.locked = user_data.locked ? 1 : 0;
            // Taken from templs, so it is 0 exactly in the branches that pass templates as a null
            // pointer.
            userdata.template_count = (uint)templs.Count();
            userdata.photo = IntPtr.Zero;
            userdata.photo_size = 0;
            userdata.snils = new byte[DSDK_SNILS_LENGTH];

            // need list copy to array for marshal helper function (like userdata.cards = user_data.cards.ToArray())
            if (user_data.cards != null)
            {
                // Only the first 10 cards are copied; with 12 cards the last two are dropped.
                for (int i = 0; (i < user_data.cards.Count()) && (i < DSDK_MAX_USER_CARD_COUNT); i++)
                {
                    userdata.cards[i] = user_data.cards[i];
                }
            }

            // A null or empty photo leaves the pointer at IntPtr.Zero and the size at 0, so no
            // unmanaged memory is taken for it.
            if (user_data.photo != null && user_data.photo.Count() > 0)
            {
                userdata.photo = Marshal.AllocHGlobal(user_data.photo.Count());
                userdata.photo_size = user_data.photo.Count();
                Marshal.Copy(user_data.photo, 0, userdata.photo, user_data.photo.Count());
            }

            // Writes a name as UTF-8 into a fixed buffer. It first cuts the text to max_length / 2
            // characters, 32 for a 64-byte buffer, then copies at most max_length bytes. A
            // 40-character ASCII name becomes 32 bytes followed by 32 zeros, while 32 characters
            // of two UTF-8 bytes each fill all 64 bytes with no zero after them. A null name
            // leaves the buffer all zero.
            var names_to_bytes = new Action<string, byte[], int>((name, dst, max_length) =>
            {
                if (name == null || dst == null)
                    return;
                if (name.Length > max_length / 2)
                    name = name.Substring(0, max_length / 2);
                byte[] name_utf8_array = Encoding.UTF8.GetBytes(name);
                Buffer.BlockCopy(name_utf8_array, 0, dst, 0, Math.Min(name_utf8_array.Length, max_length));
            });

            names_to_bytes(user_data.first_name, userdata.name, DSDK_USER_NAME_LENGTH);
            names_to_bytes(user_data.middle_name, userdata.midname, DSDK_USER_NAME_LENGTH);
            names_to_bytes(user_data.second_name, userdata.surname, DSDK_USER_NAME_LENGTH);

            if (user_data.snils != null)
            {
                // The snils string is encoded as ASCII and only its first 20 bytes are kept.
                byte[] snils_array = Encoding.ASCII.GetBytes(user_data.snils);
                Buffer.BlockCopy(snils_array, 0, userdata.snils, 0, Math.Min(snils_array.Length, DSDK_SNILS_LENGTH));
            }

            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            // Neither list has entries, so both arrays go as null pointers through the all-IntPtr
            // overload.
            if (templs.Count == 0 && accesses.Count == 0)
            {
                try
                {
                    err = dsdk_add_user(handle, device_id, ref userdata, 0, IntPtr.Zero, 0, IntPtr.Zero);
                }
                finally
                {
                    if (userdata.photo != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(userdata.photo);
                    }
                }
            }
            else if (accesses.Count == 0)
            {
                // Templates only: each template's bytes are copied into their own unmanaged block,
                // which the slot's data pointer refers to. A template with null data throws here.
                var templs_ptr = new _DSDK_USER_TEMPLATE[templs.Count()];
                for (int i = 0; i < templs.Count(); i++)
                {
                    templs_ptr[i].data = Marshal.AllocHGlobal(templs[i].data.Length);
                    templs_ptr[i].size = templs[i].data.Length;
                    templs_ptr[i].finger_id = templs[i].finger_id;
                    templs_ptr[i].format = templs[i].format;

                    Marshal.Copy(templs[i].data, 0, templs_ptr[i].data, templs[i].data.Length);
                }
                try
                {
                    // ref templs_ptr[0] hands native code the start of the contiguous template
                    // array of templs.Count() entries.
                    err = dsdk_add_user(handle, device_id, ref userdata, templs.Count(), ref templs_ptr[0], 0, IntPtr.Zero);
                }
                finally
                {
                    // Each template block is freed after the native call, whatever it returns.
                    for (int i = 0; i < templs.Count(); i++)
                    {
                        Marshal.FreeHGlobal(templs_ptr[i].data);
                    }
                    if (userdata.photo != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(userdata.photo);
                    }
                }
            }
            else if (templs.Count == 0)
            {
                // Accesses only: each uint serial becomes one _DSDK_USER_ACCESS entry.
                var access_ptr = new _DSDK_USER_ACCESS[accesses.Count];
                for (int i = 0; i < accesses.Count; i++)
                {
                    access_ptr[i].serial = accesses[i];
                }

                try
                {
                    err = dsdk_add_user(handle, device_id, ref userdata, 0, IntPtr.Zero, accesses.Count, ref access_ptr[0]);
                }
                finally
                {
                    if (userdata.photo != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(userdata.photo);
                    }
                }
            }
            else
            {
                // Both lists are non-empty: templates and accesses are built as in the two
                // branches above and passed together.
                var templs_ptr = new _DSDK_USER_TEMPLATE[templs.Count()];
                for (int i = 0; i < templs.Count(); i++)
                {
                    templs_ptr[i].data = Marshal.AllocHGlobal(templs[i].data.Length);
                    templs_ptr[i].size = templs[i].data.Length;
                    templs_ptr[i].finger_id = templs[i].finger_id;
                    templs_ptr[i].format = templs[i].format;

                    Marshal.Copy(templs[i].data, 0, templs_ptr[i].data, templs[i].data.Length);
                }
                var access_ptr = new _DSDK_USER_ACCESS[accesses.Count];
                for (int i = 0; i < accesses.Count; i++)
                {
                    access_ptr[i].serial = accesses[i];
                }

                try
                {
                    err = dsdk_add_user(handle, device_id, ref userdata, templs.Count(), ref templs_ptr[0], accesses.Count, ref access_ptr[0]);
                }
                finally
                {
                    for (int i = 0; i < templs.Count(); i++)
                    {
                        Marshal.FreeHGlobal(templs_ptr[i].data);
                    }
                    if (userdata.photo != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(userdata.photo);
                    }
                }
            }

            return err;
        }

        /// <summary>
        /// Sends uid and at most 10 cards; every other field of user_data is ignored.
        /// </summary>
        public static BSSDKErrors dsdk_remove_user(IntPtr handle,
                                                   uint id,
                                                   DSDK_USER_DATA user_data)
        {
            var userdata = new _DSDK_USER_DATA();
            userdata.uid = user_data.uid;
            userdata.cards = new UInt64[DSDK_MAX_USER_CARD_COUNT];
            if (user_data.cards != null)
            {
                for (int i = 0; (i < user_data.cards.Count()) && (i < DSDK_MAX_USER_CARD_COUNT); i++)
                {
                    userdata.cards[i] = user_data.cards[i];
                }
            }

            return dsdk_remove_user(handle, id, ref userdata);
        }

        /// <summary>
        /// Same as dsdk_remove_user: only uid and at most 10 cards reach native code.
        /// </summary>
        public static BSSDKErrors dsdk_block_user(IntPtr handle,
                                                  uint id,
                                                  DSDK_USER_DATA user_data)
        {
            var userdata = new _DSDK_USER_DATA();
            userdata.uid = user_data.uid;
            userdata.cards = new UInt64[DSDK_MAX_USER_CARD_COUNT];
            if (user_data.cards != null)
            {
                for (int i = 0; (i < user_data.cards.Count()) && (i < DSDK_MAX_USER_CARD_COUNT); i++)
                {
                    userdata.cards[i] = user_data.cards[i];
                }
            }

            return dsdk_block_user(handle, id, ref userdata);
        }

        /// <summary>
        /// Same as dsdk_remove_user: only uid and at most 10 cards reach native code.
        /// </summary>
        public static BSSDKErrors dsdk_unblock_user(IntPtr handle,
                                                    uint id,
                                                    DSDK_USER_DATA user_data)
        {
            var userdata = new _DSDK_USER_DATA();
            userdata.uid = user_data.uid;
            userdata.cards = new UInt64[DSDK_MAX_USER_CARD_COUNT];
            if (user_data.cards != null)
            {
                for (int i = 0; (i < user_data.cards.Count()) && (i < DSDK_MAX_USER_CARD_COUNT); i++)
                {
                    userdata.cards[i] = user_data.cards[i];
                }
            }

            return dsdk_unblock_user(handle, id, ref userdata);
        }

        /// <summary>
        /// Allocates count _DSDK_USER_TEMPLATE slots and lets native code fill up to count of them.
        /// The bytes of every slot with a positive size are copied into a new managed template that
        /// is appended to templs. The slots then go to dsdk_free_biometric with the number read,
        /// and the outer block is freed in finally.
        /// </summary>
        public static BSSDKErrors dsdk_scan_biometric(IntPtr handle,
                                                      uint id,
                                                      ref DSDK_SCAN_SETTINGS scan_settings,
                                                      int count,
                                                      ref List<DSDK_USER_TEMPLATE> templs)
        {
            IntPtr member = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(_DSDK_USER_TEMPLATE)) * count);
            int users = 0;
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            try
            {
                err = dsdk_scan_biometric(handle, id, ref scan_settings, member, count, out users);

                // When the call fails or reports zero templates, nothing is read and
                // dsdk_free_biometric is not called.
                if (err == BSSDKErrors.DSDK_ERR_OK && users != 0)
                {
                    IntPtr current_member = member;
                    for (int i = 0; i < users; i++)
                    {
                        _DSDK_USER_TEMPLATE tmpl = (_DSDK_USER_TEMPLATE)Marshal.PtrToStructure(current_member, typeof(_DSDK_USER_TEMPLATE));
                        // Slots with no bytes are skipped, so templs can gain fewer entries than
                        // users.
                        if (tmpl.size > 0)
                        {
                            DSDK_USER_TEMPLATE t = new DSDK_USER_TEMPLATE();
                            t.finger_id = tmpl.finger_id;
                            t.quality = tmpl.quality;
                            t.data = new byte[tmpl.size];
                            // Copies from the native pointer in the slot into a managed array of
                            // exactly size bytes.
                            Marshal.Copy(tmpl.data, t.data, 0, tmpl.size);
                            templs.Add(t);
                        }
                        current_member += Marshal.SizeOf(typeof(_DSDK_USER_TEMPLATE));
                    }

                    // Runs only after every slot has been copied, so no template data is read
                    // after this call.
                    dsdk_free_biometric(member, users);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(member);
            }

            return err;
        }

        /// <summary>
        /// On success, copies the native record into changes. Status and keep_templates are
        /// converted, a nonzero card becomes a one-entry list, names are decoded as UTF-8 up to the
        /// first zero byte, templates with a positive size are copied, and the photo is copied when
        /// its size is positive. The record then goes to dsdk_free_user_local_changes. On failure,
        /// changes is left untouched.
        /// </summary>
        public static BSSDKErrors dsdk_get_local_changes(IntPtr handle,
                                                         uint device_id,
                                                         ref DSDK_USER_LOCAL_CHANGES changes)
        {
            _DSDK_USER_LOCAL_CHANGES lchanges = new _DSDK_USER_LOCAL_CHANGES();
            var err = dsdk_get_local_changes(handle, device_id, ref lchanges);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                changes.status = (DSDKLocalChangeStatus)lchanges.status;
                changes.keep_templates = lchanges.keep_templates != 0;
                changes.uid = lchanges.uid;
                changes.pin = lchanges.pin;
                changes.cards = new List<UInt64>();
                // A card of zero yields an empty list rather than a list holding 0.
                if (lchanges.card != 0)
                    changes.cards.Add(lchanges.card);
                // name maps to first_name and surname to second_name, the same pairing
                // dsdk_add_user uses when sending.
                changes.first_name = stringFromUTF8Bytes(lchanges.name);
                changes.second_name = stringFromUTF8Bytes(lchanges.surname);
                changes.middle_name = stringFromUTF8Bytes(lchanges.midname);
                changes.templates = new List<DSDK_USER_TEMPLATE>();
                // template_count bounds the loop over the fixed array of 20 slots.
                for (int i = 0; i < lchanges.template_count; i++)
                {
                    if (lchanges.templates[i].size > 0)
                    {
                        DSDK_USER_TEMPLATE t = new DSDK_USER_TEMPLATE();
                        t.finger_id = lchanges.templates[i].finger_id;
                        t.quality = lchanges.templates[i].quality;
                        t.data = new byte[lchanges.templates[i].size];
                        Marshal.Copy(lchanges.templates[i].data, t.data, 0, lchanges.templates[i].size);
                        changes.templates.Add(t);
                    }
                }

                if (lchanges.photo_size > 0)
                {
                    changes.photo = new byte[lchanges.photo_size];
                    Marshal.Copy(lchanges.photo, changes.photo, 0, lchanges.photo_size);
                }
                // Called only after every template and the photo have been copied into managed
                // arrays.
                dsdk_free_user_local_changes(ref lchanges);
            }

            return err;
        }

        /// <summary>
        /// Same conversion as dsdk_get_local_changes, applied to the record the native call returns
        /// for the given uid.
        /// </summary>
        public static BSSDKErrors dsdk_get_local_changes_new_user(IntPtr handle,
                                                                  uint device_id,
                                                                  uint uid,
                                                                  ref DSDK_USER_LOCAL_CHANGES changes)
        {
            _DSDK_USER_LOCAL_CHANGES lchanges = new _DSDK_USER_LOCAL_CHANGES();
            var err = dsdk_get_local_changes_new_user(handle, device_id, uid, ref lchanges);
            if (err == BSSDKErrors.DSDK_ERR_OK)
            {
                changes.status = (DSDKLocalChangeStatus)lchanges.status;
                changes.keep_templates = lchanges.keep_templates != 0;
                changes.uid = lchanges.uid;
                changes.pin = lchanges.pin;
                changes.cards = new List<UInt64>();
                if (lchanges.card != 0)
                    changes.cards.Add(lchanges.card);
                changes.first_name = stringFromUTF8Bytes(lchanges.name);
                changes.second_name = stringFromUTF8Bytes(lchanges.surname);
                changes.middle_name = stringFromUTF8Bytes(lchanges.midname);
                changes.templates = new List<DSDK_USER_TEMPLATE>();
                for (int i = 0; i < lchanges.template_count; i++)
                {
                    if (lchanges.templates[i].size > 0)
                    {
                        DSDK_USER_TEMPLATE t = new DSDK_USER_TEMPLATE();
                        t.finger_id = lchanges.templates[i].finger_id;
                        t.quality = lchanges.templates[i].quality;
                        t.data = new byte[lchanges.templates[i].size];
                        Marshal.Copy(lchanges.templates[i].data, t.data, 0, lchanges.templates[i].size);
                        changes.templates.Add(t);
                    }
                }

                if (lchanges.photo_size > 0)
                {
                    changes.photo = new byte[lchanges.photo_size];
                    Marshal.Copy(lchanges.photo, changes.photo, 0, lchanges.photo_size);
                }
                dsdk_free_user_local_changes(ref lchanges);
            }

            return err;
        }

        /// <summary>
        /// The outputs start as false, empty and 0. The native call fills the flag and port
        /// directly and writes the address into a 256-byte buffer, which is decoded as ASCII up to
        /// the first zero byte.
        /// </summary>
        public static BSSDKErrors dsdk_get_identification_mode(IntPtr handle,
                                                               uint id,
                                                               out bool is_server_mode,
                                                               out string srv_address,
                                                               out ushort srv_port)
        {
            srv_address = string.Empty;
            srv_port = 0;
            is_server_mode = false;

            // The buffer size comes from DSDK_WORK_MODEL_NAME_SIZE, 256 bytes, and the same number
            // is passed to the native call as the length limit.
            IntPtr member = Marshal.AllocHGlobal(DSDK_WORK_MODEL_NAME_SIZE);
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;

            try
            {
                err = dsdk_get_identification_mode(handle, id, out is_server_mode, member, DSDK_WORK_MODEL_NAME_SIZE, out srv_port);
                // The buffer is read only when the call succeeds; otherwise srv_address stays empty.
                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    byte[] data = new byte[DSDK_WORK_MODEL_NAME_SIZE];
                    Marshal.Copy(member, data, 0, DSDK_WORK_MODEL_NAME_SIZE);
                    srv_address = stringFromASCIIBytes(data);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(member);
            }

            return err;
        }

        /// <summary>
        /// Selects local mode by sending a null address pointer and port 0 through the private
        /// IntPtr overload.
        /// </summary>
        public static BSSDKErrors dsdk_set_local_identification_mode(IntPtr handle,
                                                                     uint id)
        {
            return dsdk_set_identification_mode(handle, id, IntPtr.Zero, 0);
        }

        /// <summary>
        /// Allocates room for 256 work-model entries, passes that capacity in count, and converts
        /// the entries the native call reports. Each name is decoded as UTF-8 up to its first zero
        /// byte, and the block is freed in finally.
        /// </summary>
        public static BSSDKErrors dsdk_get_work_models_list(IntPtr handle,
                                                            uint devid,
                                                            ref List<DSDK_WORK_MODEL> list)
        {
            IntPtr member = Marshal.AllocHGlobal(DSDK_WORK_MODEL_NAME_SIZE * Marshal.SizeOf(typeof(_DSDK_WORK_MODEL)));
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;

            try
            {
                int count = DSDK_WORK_MODEL_NAME_SIZE;
                err = dsdk_get_work_models_list(handle, devid, member, ref count);
                if (err == BSSDKErrors.DSDK_ERR_OK)
                {
                    IntPtr current_member = member;
                    // Math.Min keeps the loop inside the allocated block even if count comes back
                    // above 256; a count of 300 reads 256 entries.
                    for (int i = 0; i < Math.Min(count, DSDK_WORK_MODEL_NAME_SIZE); i++)
                    {
                        _DSDK_WORK_MODEL info = (_DSDK_WORK_MODEL)Marshal.PtrToStructure(current_member, typeof(_DSDK_WORK_MODEL));
                        DSDK_WORK_MODEL model = new DSDK_WORK_MODEL();
                        model.id = info.id;
                        model.name = stringFromUTF8Bytes(info.name);
                        list.Add(model);
                        current_member += Marshal.SizeOf(typeof(_DSDK_WORK_MODEL));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(member);
            }

            return err;
        }

        /// <summary>
        /// Copies data into unmanaged memory of the same size, passes the length as UIntPtr and
        /// frees the copy after the call. A null data array throws before the native call.
        /// </summary>
        public static BSSDKErrors dsdk_add_work_model(IntPtr handle,
                                                      uint devid,
                                                      uint wmid,
                                                      byte[] data)
        {
            IntPtr member_data = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, member_data, data.Length);
            BSSDKErrors err = BSSDKErrors.DSDK_ERR_OK;
            try
            {
                err = dsdk_add_work_model(handle, devid, wmid, member_data, (UIntPtr)data.Length);
            }
            finally
            {
                Marshal.FreeHGlobal(member_data);
            }
            return err;
        }
        #endregion

        #region Local functions
        /// <summary>
        /// Decodes a fixed buffer up to its first zero byte. For {0x41, 0x42, 0, 0x43} the result
        /// is "AB", a buffer starting with zero gives an empty string, and a buffer with no zero is
        /// decoded in full. Bytes above 0x7F decode as '?'.
        /// </summary>
        private static string stringFromASCIIBytes(byte[] arr)
        {
            var zero_pos = Array.IndexOf(arr, (byte)0);
            if (zero_pos != -1)
            {
                if (zero_pos <= 0)
                    return string.Empty;
                return Encoding.ASCII.GetString(arr, 0, zero_pos);
            }
            else
            {
                return Encoding.ASCII.GetString(arr);
            }
        }

        /// <summary>
        /// Same cut at the first zero byte, decoding as UTF-8. A zero byte never occurs inside a
        /// multi-byte UTF-8 character, so the cut keeps every character whole; a buffer with no
        /// zero is decoded in full.
        /// </summary>
        private static string stringFromUTF8Bytes(byte[] arr)
        {
            var zero_pos = Array.IndexOf(arr, (byte)0);
            if (zero_pos != -1)
            {
                if (zero_pos <= 0)
                    return string.Empty;
                return Encoding.UTF8.GetString(arr, 0, zero_pos);
            }
            else
            {
                return Encoding.UTF8.GetString(arr);
            }
        }
        #endregion
    }
}
