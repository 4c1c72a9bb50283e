/*
 * Describes the TorlaRel UniPass Pro 2. Its feature set, DSDK_TF_PB_PVS3 format, quality minimum
 * of 65 and one-entry parameter table match UniPass Pro. The Type value, display label and
 * firmware file pattern differ. Children is created empty at construction for child search.
 */
using System;
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    class DeviceUniPassPro2 : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_UniPass_Pro_2; }
        }

        public DeviceUniPassPro2(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // Requires the "-2-" segment before the version. For example,
            // "torlarel-unipass-pro-2-1.4.0.bin" captures "torlarel-unipass-pro-2-1.4.0".
            FirmwarePattern = @"(torlarel-unipass-pro-2-\d+\.\d+\.\d+).*\.bin";
            Children = new List<AbstractDevice>();
        }

        /// <summary>
        /// The same features as UniPass Pro: firmware is updated by URL, and there is no plain
        /// UpdateFirmware.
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
            String name = "TorlaRel UniPass Pro 2";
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
            return 65;
        }

        // params of device
        public override Boolean SysIsReadOnly(UInt32 id)
        {
            // No parameter is read-only, including ids with no name.
            return false;
        }

        public override String SysParamName(UInt32 id)
        {
            // Only id 1, the card bit width, has a label; all other ids give string.Empty.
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
                    // The stored choice is the width in bits. Picking "64-bit" yields 64, not the
                    // position 2.
                    v.Add(Tuple.Create<Int32, String>(24, "24-bit"));
                    v.Add(Tuple.Create<Int32, String>(32, "32-bit"));
                    v.Add(Tuple.Create<Int32, String>(64, "64-bit"));
                    break;
            }
            return v;
        }

        public override Tuple<Int32, Int32> SysRanges(UInt32 id)
        {
            // A null result for every id means no parameter is bounded by a range; id 1 relies on
            // its value list instead.
            return null;
        }
    }
}
