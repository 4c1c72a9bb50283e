/*
 * Describes the TorlaRel PVWM. The serial is read from the SDK at construction, and the device
 * reports a narrow feature set. Enrollment uses the DSDK_TF_PB_PVS format with minimum quality 45
 * and two captures per template.
 */
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DevicePVWM : AbstractDevice
    {
        public DevicePVWM(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            UInt32 outserial = 0;
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out outserial);
            Serial = outserial;
        }

        /// <summary>
        /// Only logs, relay, card and biometric scanning, and card identification are reported.
        /// Connect, Init, Firmware and parameter access all return false.
        /// </summary>
        public override Boolean HasFeature(Features feature)
        {
            switch (feature)
            {
                case Features.Logs:
                case Features.Relay:
                case Features.ScanCard:
                case Features.ScanBiometric:
                case Features.IdentifyCard:
                    return true;
                default:
                    return false;
            }
        }

        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_PVWM; }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel PVWM";
            // Unlike Mini and RFID, the serial appears without an "sn:" label: serial 1234 gives
            // "TorlaRel PVWM (1234)".
            if (Address != String.Empty)
                name += String.Format(" ({0})", Serial);
            return name;
        }

        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_PB_PVS };
        }
        public override int EnrollMinTemplateQuality()
        {
            return 45;
        }

        public override int EnrollTemplateCount()
        {
            // The same two-capture count as PV-WTC2. The PalmJet classes ask for six.
            return 2; //SDK wants 2 shots of biometric
        }
    }
}
