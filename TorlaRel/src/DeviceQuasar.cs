/*
 * Describes the TorlaRel Quasar model: its SDK type, firmware file pattern, features, enrollment
 * settings, display name and template formats. Most of the file is a table of system parameters
 * keyed by numeric id. SysParamName gives the caption, SysParamValues the allowed choices,
 * SysRanges a numeric minimum and maximum, and SysIsReadOnly marks id 20. Each named id has either
 * a choice list or a range, never both. Ids with neither, such as 4 to 7, get an empty name and no
 * values.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DeviceQuasar : AbstractDevice
    {
        public override DeviceSDK.DSDKTypes Type
        {
            get
            {
                return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_Quasar;
            }
        }
        public DeviceQuasar(IntPtr hlib, uint hdevice) : base(hlib, hdevice)
        {
            // The first capture group takes the name and three-part version from a firmware file
            // name, e.g. "torlarel-quasar-1.2.3-rc.bin" gives "torlarel-quasar-1.2.3".
            FirmwarePattern = "(torlarel-quasar-\\d+\\.\\d+\\.\\d+).*\\.bin";
        }

        /// <summary>
        /// Covers Relay and ScanBiometric among others, but not Diagnostic or LoadConfiguration.
        /// Any value not listed returns false.
        /// </summary>
        public override bool HasFeature(Features feature)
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
                case Features.ScanBiometric:
                case Features.SetIdentMode:
                case Features.UpdateFirmwareUrl:
                case Features.LocalChanges:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns 4 as the number of templates for enrollment on this model.
        /// </summary>
        public override int EnrollTemplateCount()
        {
            return 4;
        }
        protected override string DeviceName()
        {
            var res = "TorlaRel Quasar";
            if (!string.IsNullOrEmpty(Address))
            {
                res += string.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            }
            return res;
        }
        /// <summary>
        /// Only these three formats are listed; DSDK_TF_FINGER and the PB formats accepted by the
        /// IS model are not. A new list is built on each call.
        /// </summary>
        public override List<int> SupportedTemplFormatList()
        {
            return new List<int>()
            {
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_FACE,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_3DiVi,
                (int)DeviceSDK.DSDKTemplateFormat.DSDK_TF_Image
            };
        }
        /// <summary>
        /// Minimum enrollment template quality of 50, the same value Quasar 7 returns.
        /// </summary>
        public override int EnrollMinTemplateQuality()
        {
            return 50;
        }

        /// <summary>
        /// Only id 20, the identification mode, is flagged read-only. Every other id, named or not,
        /// returns false.
        /// </summary>
        public override bool SysIsReadOnly(uint id)
        {
            if (id == 20)
            {
                return true;
            }
            return false;
        }
        public override string SysParamName(uint id)
        {
            // Ids form groups: 0 to 3 cover operating mode and PIN, 8 and 9 the relay, 10 to 14
            // the first Wiegand port, 15 to 19 the second, and 20 to 22 identification mode, pass
            // direction and matching type. The second Wiegand port keeps the same field order
            // offset by 5, so Wiegand1 type is 14 + 5 = 19.
            switch (id)
            {
                case 0:
                    return "Режим работы";
                case 1:
                    return "Длина пин-кода";
                case 2:
                    return "Пин-код";
                case 3:
                    return "Уровень строгости идентификации";
                case 10:
                    return "Wiegand0 direction";
                case 11:
                    return "Wiegand0 mode";
                case 12:
                    return "Wiegand0 pulse";
                case 13:
                    return "Wiegand0 interval";
                case 14:
                    return "Wiegand0 type";
                case 15:
                    return "Wiegand1 direction";
                case 16:
                    return "Wiegand1 mode";
                case 17:
                    return "Wiegand1 pulse";
                case 18:
                    return "Wiegand1 interval";
                case 19:
                    return "Wiegand1 type";
                case 8:
                    return "Номер реле";
                case 9:
                    return "Время сработки реле";
                case 20:
                    return "Режим идентификации";
                case 21:
                    return "Направление прохода";
                case 22:
                    return "Тип математики";
                default:
                    return "";
            }
        }
        public override List<Tuple<int, string>> SysParamValues(uint id)
        {
            var values = new List<Tuple<int, string>>();
            // Ids without a case, including the range-based ones 1, 2, 9, 12, 13, 17 and 18, fall
            // through and return an empty list.
            switch (id)
            {
                case 0:
                    // Codes 0 to 6 are consecutive, but the last mode uses 256. The stored value
                    // is the code, not the position in this list.
                    values.Add(new Tuple<int, string>(0, "Идентификация по лицу"));
                    values.Add(new Tuple<int, string>(1, "Вход/выход по кнопкам"));
                    values.Add(new Tuple<int, string>(2, "RTLab"));
                    values.Add(new Tuple<int, string>(3, "Карта + лицо"));
                    values.Add(new Tuple<int, string>(4, "Rest"));
                    values.Add(new Tuple<int, string>(5, "Rest RT"));
                    values.Add(new Tuple<int, string>(6, "Rest BF"));
                    values.Add(new Tuple<int, string>(256, "Вход/выход по кнопкам + кабинет"));
                    break;
                // Level codes do not rise with strictness: 0 is medium, 1 raised, 2 high, 3
                // lowered and 4 low.
                case 3:
                    values.Add(new Tuple<int, string>(0, "Средний"));
                    values.Add(new Tuple<int, string>(1, "Повышенный"));
                    values.Add(new Tuple<int, string>(2, "Высокий"));
                    values.Add(new Tuple<int, string>(3, "Пониженный"));
                    values.Add(new Tuple<int, string>(4, "Низкий"));
                    break;
                // Both Wiegand ports share one list per field, because their ids differ by 5 (10
                // and 15, 11 and 16, 14 and 19).
                case 10:
                case 15:
                    values.Add(new Tuple<int, string>(0, "Не задан"));
                    values.Add(new Tuple<int, string>(1, "Out"));
                    values.Add(new Tuple<int, string>(2, "In"));
                    break;
                // Codes are not in bit-length order. WIEGAND64 is 8, while WIEGAND50, 56 and 58
                // are 9, 10 and 11, so match on the code, never on the list index.
                case 11:
                case 16:
                    values.Add(new Tuple<int, string>(0, "Не задан"));
                    values.Add(new Tuple<int, string>(1, "WIEGAND26"));
                    values.Add(new Tuple<int, string>(2, "WIEGAND32"));
                    values.Add(new Tuple<int, string>(3, "WIEGAND34"));
                    values.Add(new Tuple<int, string>(4, "WIEGAND37"));
                    values.Add(new Tuple<int, string>(5, "WIEGAND40"));
                    values.Add(new Tuple<int, string>(6, "WIEGAND42"));
                    values.Add(new Tuple<int, string>(7, "WIEGAND48"));
                    values.Add(new Tuple<int, string>(9, "WIEGAND50"));
                    values.Add(new Tuple<int, string>(10, "WIEGAND56"));
                    values.Add(new Tuple<int, string>(11, "WIEGAND58"));
                    values.Add(new Tuple<int, string>(8, "WIEGAND64"));
                    break;
                case 14:
                case 19:
                    values.Add(new Tuple<int, string>(0, "CARD"));
                    values.Add(new Tuple<int, string>(1, "Torlarel ID"));
                    break;
                case 8:
                    values.Add(new Tuple<int, string>(0, "Не задан"));
                    values.Add(new Tuple<int, string>(1, "Relay1"));
                    values.Add(new Tuple<int, string>(2, "Relay2"));
                    break;
                // These choices exist for display, since SysIsReadOnly marks id 20 as read-only.
                case 20:
                    values.Add(new Tuple<int, string>(0, "локальная"));
                    values.Add(new Tuple<int, string>(1, "серверная"));
                    break;
                case 21:
                    values.Add(new Tuple<int, string>(0, "не задано"));
                    values.Add(new Tuple<int, string>(1, "Вход"));
                    values.Add(new Tuple<int, string>(2, "Выход"));
                    break;
                case 22:
                    values.Add(new Tuple<int, string>(0, "TorlaRel"));
                    values.Add(new Tuple<int, string>(1, "3DiVi"));
                    break;
            }

            return values;
        }
        /// <summary>
        /// Each tuple is (minimum, maximum). Ids without a case, including every choice-list id,
        /// return null.
        /// </summary>
        public override Tuple<int, int> SysRanges(uint id)
        {
            switch (id)
            {
                // PIN length runs from 4 to 10. The PIN itself runs from 0 to 99999999, which fits
                // in an int.
                case 1:
                    return new Tuple<int, int>(4, 10);
                case 2:
                    return new Tuple<int, int>(0, 99999999);
                // 0x0c and 0x11 are ids 12 and 17, the Wiegand0 and Wiegand1 pulse parameters from
                // SysParamName.
                case 0x0c:
                case 0x11:
                    return new Tuple<int, int>(0, 100000);
                case 13:
                case 18:
                    return new Tuple<int, int>(0, 100000);
                // Relay activation time shares the same 0 to 100000 limit as the Wiegand pulse and
                // interval fields.
                case 9:
                    return new Tuple<int, int>(0, 100000);
            }
            // Callers must handle a null result, meaning no numeric range exists for that id.
            return null;
        }
    }
}
