/*
 * Describes the TorlaRel RM-21 model. It reads its serial from the SDK when built, reports no
 * features at all, and is named by its serial alone.
 */
using System;

namespace TorlaRel
{
    class DeviceRM21 : AbstractDevice
    {
        public override DeviceSDK.DSDKTypes Type
        {
            get
            {
                return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_RM_21;
            }
        }
        public DeviceRM21(IntPtr hlib, uint hdevice) : base(hlib, hdevice)
        {
            uint ser = 0;
            // The return value is ignored. DeviceName omits the serial while it is 0.
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out ser);
            Serial = ser;
        }

        /// <summary>
        /// Every feature query returns false, whatever the value.
        /// </summary>
        override public bool HasFeature(Features feature)
        {
            return false;
        }
        protected override string DeviceName()
        {
            var res = "TorlaRel RM-21";
            if (this.Serial > 0)
            {
                res += " sn:" + Serial.ToString();
            }
            return res;
        }
    }
}
