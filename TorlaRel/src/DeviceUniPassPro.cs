/*
 * Describes the TorlaRel UniPass Pro terminal. It has network, relay, diagnostic and child-search
 * features, and Children starts empty. Firmware is updated by URL. Enrollment uses the
 * DSDK_TF_PB_PVS3 format at minimum quality 65. The parameter table has one entry, id 1, the card
 * bit width, chosen from a fixed list.
 */
using System;
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    class DeviceUniPassPro : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_UniPass_Pro; }
        }

        public DeviceUniPassPro(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // This pattern is lowercase with hyphens. Because ".*" follows the version, it also
            // matches UniPass Pro 2 file names: "torlarel-unipass-pro-2-1.0.0.bin" fails only if
            // the "2-" part cannot be taken as digits. In that example it cannot, so the match
            // fails, but a name like "torlarel-unipass-pro-2.0.0.bin" would match.
            FirmwarePattern = @"(torlarel-unipass-pro-\d+\.\d+\.\d+).*\.bin";
            Children = new List<AbstractDevice>();
        }

        /// <summary>
        /// Firmware updates go through UpdateFirmwareUrl; plain UpdateFirmware is absent, unlike
        /// UniPass 2. Schedule and Relay are present.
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
                case Features.LogCache:
                case Features.Schedule:
                case Features.User:
                case Features.BlockUser:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Relay:
                case Features.Diagnostic:
                case Features.SetIdentMode:
                case Features.SearchChildren:
                case Features.FreePassMode:
                case Features.BlockPassMode:
                case Features.UpdateFirmwareUrl:
                    return true;
                default:
                    return false;
            }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel UniPass Pro";
            if (!String.IsNullOrEmpty(Address))
                name += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            return name;
        }

        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_PB_PVS3 };
        }

        public override int EnrollMinTemplateQuality()
        {
            // The same minimum as the other DSDK_TF_PB_PVS3 devices, PalmJet and UniPass Pro 2.
            return 65;
        }

        // params of device
        public override Boolean SysIsReadOnly(UInt32 id)
        {
            // Every id, named or not, is reported writable.
            return false;
        }

        public override String SysParamName(UInt32 id)
        {
            // Id 1 is the card bit width. Any other id returns string.Empty, and SysParamValues
            // gives it an empty list.
            switch (id)
            {
                case 1:
                    return "Битность карты";
            }

            return string.Empty;
        }

        public override List<Tuple<Int32, String>> SysParamValues(UInt32 id)
        {
            var v = new List<Tuple<Int32, String>>();

            switch (id)
            {
                case 1:
                    // Here the Int32 is the bit count itself, not an index, so choosing "32-bit"
                    // yields 32 rather than 1.
                    v.Add(Tuple.Create<Int32, String>(24, "24-bit"));
                    v.Add(Tuple.Create<Int32, String>(32, "32-bit"));
                    v.Add(Tuple.Create<Int32, String>(64, "64-bit"));
                    break;
            }
            return v;
        }

        public override Tuple<Int32, Int32> SysRanges(UInt32 id)
        {
            // No parameter has a numeric range, so id 1 can only take the listed values 24, 32 or
            // 64.
            return null;
        }
    }
}
