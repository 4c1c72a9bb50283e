/*
 * Describes the TorlaRel PalmJet 2. It has the same feature set, template format DSDK_TF_PB_PVS3,
 * minimum quality 65 and six-capture enrollment as the PalmJet class. It differs only in its Type
 * value and display label. The serial is read from the SDK once at construction.
 */
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DevicePalmJet2 : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_PJ_2; }
        }

        public DevicePalmJet2(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            UInt32 outserial = 0;
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out outserial);
            Serial = outserial;
        }

        /// <summary>
        /// The same six features as PalmJet. Connect, Init, users and card scanning all return
        /// false.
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
            String name = "TorlaRel PalmJet 2";

            // A zero serial leaves the bare label. Serial 77 gives "TorlaRel PalmJet 2 sn:77".
            // Address plays no part in the name.
            if (Serial == 0)
                return name;
            else
                return name + " sn:" + Serial.ToString();
        }

        public override int EnrollTemplateCount()
        {
            // Enrollment needs six captures for each template, as on the first PalmJet.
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
