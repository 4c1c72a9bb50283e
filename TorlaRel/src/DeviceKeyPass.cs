/*
 * Describes the TorlaRel KeyPass model: its SDK type, a firmware file pattern, a list for child
 * devices, a feature set wider than the IS model and its display name.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DeviceKeyPass : AbstractDevice
    {
        public override DeviceSDK.DSDKTypes Type
        {
            get
            {
                return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_KeyPass;
            }
        }
        public DeviceKeyPass(IntPtr hlib, uint hdevice) : base(hlib, hdevice)
        {
            FirmwarePattern = "(bs_[a-zA-Z]*[_]*keypass_\\d+\\.\\d+\\.\\d+.\\d+).*\\.bin";
            // Starts empty, so code that reads the children gets an empty list rather than null.
            // This model reports SearchChildren in HasFeature.
            Children = new List<AbstractDevice>();
        }

        override public bool HasFeature(Features feature)
        {
            switch (feature)
            {
                case Features.Connect:
                case Features.Init:
                case Features.Firmware:
                case Features.SetTime:
                case Features.Logs:
                case Features.Reset:
                case Features.LogCache:
                case Features.Schedule:
                case Features.User:
                case Features.BlockUser:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Diagnostic:
                case Features.SetIdentMode:
                case Features.SearchChildren:
                case Features.FreePassMode:
                case Features.BlockPassMode:
                case Features.UpdateFirmwareUrl:
                case Features.DeviceAction:
                    return true;
                default:
                    return false;
            }
        }
        protected override string DeviceName()
        {
            var res = "TorlaRel KeyPass";
            if (!String.IsNullOrEmpty(Address))
            {
                res += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            }
            return res;
        }
    }
}
