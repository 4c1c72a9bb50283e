/*
 * Describes the TorlaRel PalmJet. The serial is read from the SDK at construction. The device
 * reports six features and none of Connect, Init or parameter access. Enrollment uses the
 * DSDK_TF_PB_PVS3 format with minimum quality 65 and six captures per template.
 */
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DevicePalmJet : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_PJ; }
        }

        public DevicePalmJet(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            UInt32 outserial = 0;
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out outserial);
            Serial = outserial;
        }

        /// <summary>
        /// Reports firmware, log cache, relay, biometric scanning and the free and blocked pass
        /// modes. It does not report card scanning or user management.
        /// </summary>
        public override Boolean HasFeature(Features feature)
        {
            switch (feature)
            {
                case Features.Firmware:
                case Features.LogCache:
                case Features.Relay:
                case Features.ScanBiometric:
                case Features.FreePassMode:
                case Features.BlockPassMode:
                    return true;
                default:
                    return false;
            }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel PalmJet";

            // The name depends on Serial alone, not on Address. A serial of 0 gives "TorlaRel
            // PalmJet", and 1234 gives "TorlaRel PalmJet sn:1234".
            if (Serial == 0)
                return name;
            else
                return name + " sn:" + Serial.ToString();
        }

        public override int EnrollTemplateCount()
        {
            // Six captures, three times the two used by PVWM and PV-WTC2.
            return 6; //SDK wants 6 shots of biometric
        }

        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_PB_PVS3 };
        }

        public override int EnrollMinTemplateQuality()
        {
            return 65;
        }
    }
}
