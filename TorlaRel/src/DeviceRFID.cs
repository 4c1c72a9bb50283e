/*
 * Describes the TorlaRel RFID reader. The serial is read from the SDK at construction. The reader
 * reports a card-only feature set and names itself from the stored serial. Its I/O event and
 * output dictionaries are built from RFIDParams on every call. It does not override the template
 * format or enrollment methods, so no biometric settings are defined in this class.
 */
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;
using System;

namespace TorlaRel
{
    internal class DeviceRFID : AbstractDevice
    {

        public DeviceRFID(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // Only digits are allowed between the underscores. "TORLARELR_3_7_x.bin" captures
            // "TORLARELR_3_7", while a name with letters in either version part does not match.
            FirmwarePattern = @"(TORLARELR_\d+_\d+).*\.bin";
            UInt32 outserial = 0;
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out outserial);
            Serial = outserial;
        }


        /// <summary>
        /// The same list as Mini without ScanBiometric, so the device has users and card scanning
        /// but no biometric capture.
        /// </summary>
        public override Boolean HasFeature(Features feature)
        {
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
                case Features.Relay:
                case Features.ScanCard:
                case Features.FreePassMode:
                    return true;
                default:
                    return false;
            }
        }

        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_RFID; }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel RFID";
            // Only the serial is added, in the form "(sn:serial)", and only when Address differs
            // from String.Empty.
            if (Address != String.Empty)
                name += String.Format(" (sn:{0})", Serial);
            return name;
        }

        public override Dictionary<int, string> GetIOEventsDictionary()
        {
            var dict = new Dictionary<Int32, String>();
            // The indexer overwrites on a repeated numeric value rather than throwing as Add
            // would.
            foreach (IOEvent e in RFIDParams.SupportedIOEvents())
                dict[(int)e] = IOUtil.EventName(e);
            return dict;
        }

        public override Dictionary<int, string> GetIOOutsDictionary()
        {
            var dict = new Dictionary<Int32, String>();
            foreach (IOOut o in RFIDParams.SupportedIOOutputs())
                dict[(int)o] = IOUtil.OutName(o);
            return dict;
        }
    }
}
