/*
 * Describes the TorlaRel Mini to the rest of the program. The constructor reads the serial from
 * the SDK once. The class then reports which Features the device supports, builds its display name
 * from the stored serial, and gives its fingerprint template format. It also lists the I/O events
 * and outputs that MiniParams declares. The I/O dictionaries are rebuilt on every call, so each
 * caller gets its own new instance.
 */
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;
using System;

namespace TorlaRel
{
    internal class DeviceMini : AbstractDevice
    {

        public DeviceMini(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // Group 1 takes the prefix and two digit runs, and anything after them up to ".bin" is
            // dropped: "TORLARELS_2_15_beta.bin" captures "TORLARELS_2_15". A version with letters
            // does not match.
            FirmwarePattern = @"(TORLARELS_\d+_\d+).*\.bin";
            UInt32 outserial = 0;
            // The serial is read once here and kept in Serial. DeviceName shows this stored value
            // and does not query the device again.
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out outserial);
            Serial = outserial;
        }


        /// <summary>
        /// Supports users, I/O configuration, and card and fingerprint scanning. It has no network
        /// configuration, identification mode or child search.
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
                case Features.ScanBiometric:
                case Features.FreePassMode:
                    return true;
                default:
                    return false;
            }
        }

        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_Mini; }
        }


        protected override string DeviceName()
        {
            String name = "TorlaRel Mini";
            // The suffix holds only the serial, not the address or port, and it is left off when
            // Address equals String.Empty.
            if (Address != String.Empty)
                name += String.Format(" (sn:{0})", Serial);
            return name;
        }

        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_FINGER };
        }

        /// <summary>
        /// The minimum quality reported for enrolling a fingerprint template. The palm classes in
        /// this document report 45 or 65.
        /// </summary>
        public override int EnrollMinTemplateQuality()
        {
            return 75;
        }

        public override Dictionary<int, string> GetIOEventsDictionary()
        {
            var dict = new Dictionary<Int32, String>();
            foreach (IOEvent e in MiniParams.SupportedIOEvents())
                dict[(int)e] = IOUtil.EventName(e);
            return dict;
        }

        public override Dictionary<int, string> GetIOOutsDictionary()
        {
            var dict = new Dictionary<Int32, String>();
            foreach (IOOut o in MiniParams.SupportedIOOutputs())
                dict[(int)o] = IOUtil.OutName(o);
            return dict;
        }
    }
}
