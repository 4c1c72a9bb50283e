/*
 * Describes the TorlaRel IS device model on top of AbstractDevice. It reports its SDK type, the
 * fixed set of features callers may use, a display name and the biometric template formats it
 * accepts. The base constructor receives the library and device handles, and this class adds no
 * state of its own.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DeviceBIS : AbstractDevice
    {
        public override DeviceSDK.DSDKTypes Type
        {
            get
            {
                return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_IS;
            }
        }
        public DeviceBIS(IntPtr hlib, uint hdevice) : base(hlib, hdevice)
        {
        }
        /// <summary>
        /// Only the listed features return true. Every other Features value, such as Reset,
        /// SetNetworkConfig or Diagnostic, falls to the default and returns false.
        /// </summary>
        override public bool HasFeature(Features feature)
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
                case Features.Schedule:
                case Features.User:
                case Features.BlockUser:
                case Features.GetNetworkConfig:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Address, port and serial are appended only when Address is non-empty; without an address
        /// the name is just the model name.
        /// </summary>
        protected override string DeviceName()
        {
            var res = "TorlaRel IS";
            if (!String.IsNullOrEmpty(Address))
            {
                res += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            }
            return res;
        }
        /// <summary>
        /// A new list is built on each call, so a caller can change it without affecting later
        /// calls. The values are the enum members cast to int.
        /// </summary>
        public override List<int> SupportedTemplFormatList()
        {
            return new List<int>()
            {
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_FINGER,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_PB_PVS,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_PB_PVS3,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_FACE
            };
        }
    }
}
