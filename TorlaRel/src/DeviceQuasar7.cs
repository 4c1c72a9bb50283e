/*
 * Describes the TorlaRel Quasar 7 model: SDK type, firmware file pattern, features, display name,
 * template formats, enrollment quality and its own system parameter table. Its parameter ids do
 * not match the Quasar ones. Here id 2 is the read-only identification mode, and 9 to 12 cover
 * operating mode, dropping the low byte, pass direction and card length. There is no SysRanges or
 * EnrollTemplateCount override, so those come from AbstractDevice.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DeviceQuasar7 : AbstractDevice
    {
        public override DeviceSDK.DSDKTypes Type
        {
            get
            {
                return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_Quasar_7;
            }
        }
        public DeviceQuasar7(IntPtr hlib, uint hdevice) : base(hlib, hdevice)
        {
            // Matches names such as "torlarel-quasar-lite-1.2.3.bin"; the capture keeps the name
            // and version without the extension.
            FirmwarePattern = "(torlarel-quasar-lite-\\d+\\.\\d+\\.\\d+).*\\.bin";
        }

        /// <summary>
        /// Compared with the Quasar set, this adds Diagnostic and LoadConfiguration but drops Relay
        /// and ScanBiometric.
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
                case Features.Reset:
                case Features.LogCache:
                case Features.Schedule:
                case Features.User:
                case Features.BlockUser:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Diagnostic:
                case Features.SetIdentMode:
                case Features.UpdateFirmwareUrl:
                case Features.LocalChanges:
                case Features.LoadConfiguration:
                    return true;
                default:
                    return false;
            }
        }

        protected override string DeviceName()
        {
            var res = "TorlaRel Quasar 7";
            if (!String.IsNullOrEmpty(Address))
            {
                res += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            }
            return res;
        }

        /// <summary>
        /// Lists DSDK_TF_PB_PVS3 first, ahead of the three Quasar formats. A new list is built on
        /// each call.
        /// </summary>
        public override List<int> SupportedTemplFormatList()
        {
            return new List<int>()
            {
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_PB_PVS3,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_FACE,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_3DiVi,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_Image
            };
        }
        public override int EnrollMinTemplateQuality()
        {
            return 50;
        }
        
        /// <summary>
        /// Only id 2 is read-only. Its codes start at 1 (1 local, 2 server), unlike Quasar id 20,
        /// whose codes start at 0.
        /// </summary>
        public override bool SysIsReadOnly(uint id)
        {
            if (id == 2)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Ids 0, 1, 3 to 8 and anything above 12 have no name and return an empty string.
        /// </summary>
        public override string SysParamName(uint id)
        {
            switch (id)
            {
                case 2:
                    return "Режим идентификации";
                case 9:
                    return "Режим работы";
                case 10:
                    return "Отбрасывать младший байт";
                case 11:
                    return "Направление прохода";
                
                case 12:
                    return "Длина карты";
                default:
                    return "";
            }
        }
        public override List<Tuple<int, string>> SysParamValues(uint id)
        {
            var values = new List<Tuple<int, string>>();
            switch (id)
            {
                case 2:
                    values.Add(new Tuple<int, string>(1, "локальная"));
                    values.Add(new Tuple<int, string>(2, "серверная"));
                    break;
                // Combinations of card, face and palm: codes 0 and 4 accept either factor, while 1
                // to 3 require both.
                case 9:
                    values.Add(new Tuple<int, string>(0, "Карта или лицо"));
                    values.Add(new Tuple<int, string>(1, "Карта и лицо"));
                    values.Add(new Tuple<int, string>(2, "Карта и ладонь"));
                    values.Add(new Tuple<int, string>(3, "Лицо и ладонь"));
                    values.Add(new Tuple<int, string>(4, "Лицо или ладонь"));
                    break;
                // An on/off switch: 0 is disabled and 1 is enabled.
                case 10:
                    values.Add(new Tuple<int, string>(0, "Отключено"));
                    values.Add(new Tuple<int, string>(1, "Включено"));
                    break;
                case 11:
                    values.Add(new Tuple<int, string>(0, "Не назначено"));
                    values.Add(new Tuple<int, string>(1, "Вход"));
                    values.Add(new Tuple<int, string>(2, "Выход"));
                    break;
                // Each code equals the bit length itself, so 35 means 35-bit. Quasar Wiegand mode
                // codes differ; there, 8 means WIEGAND64.
                case 12:
                    values.Add(new Tuple<int, string>(24, "24-bit"));
                    values.Add(new Tuple<int, string>(32, "32-bit"));
                    values.Add(new Tuple<int, string>(35, "35-bit"));
                    values.Add(new Tuple<int, string>(40, "40-bit"));
                    values.Add(new Tuple<int, string>(48, "48-bit"));
                    values.Add(new Tuple<int, string>(58, "58-bit"));
                    values.Add(new Tuple<int, string>(64, "64-bit"));
                    break;
            }

            // Ids without a case return an empty list, and with no SysRanges override here, no
            // numeric range is defined for them in this class.
            return values;
        }
    }
}
