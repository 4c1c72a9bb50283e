/*
 * Describes the TorlaRel UniPass 2 terminal. It has network and diagnostic features, child search
 * with an initially empty Children list, and enrollment in the DSDK_TF_PB_PVS format at minimum
 * quality 45. It also has its own small parameter table. SysParamName, SysParamValues, SysRanges
 * and SysIsReadOnly share one set of ids, but that numbering is separate from PV-WTC2's. The work
 * model, for example, is id 11 here and id 8 there.
 */
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DeviceUniPass2 : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_UniPass2; }
        }

        public DeviceUniPass2(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // Unlike PV-WTC2, there is no space after "v." here, so a name such as "TORLAREL
            // UNIPASS 2 v. 1.2.3.bin" with a space does not match.
            FirmwarePattern = @"(TORLAREL UNIPASS 2 v.\d+\.\d+\.\d+).*\.bin";
            // Children starts as an empty list, not null, before any child search runs.
            Children = new List<AbstractDevice>();
        }

        /// <summary>
        /// Adds Diagnostic and WorkModels, but has no Schedule, Relay, ScanCard or ScanBiometric.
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
                case Features.User:
                case Features.BlockUser:
                case Features.UpdateFirmware:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Diagnostic:
                case Features.SetIdentMode:
                case Features.SearchChildren:
                case Features.FreePassMode:
                case Features.BlockPassMode:
                case Features.WorkModels:
                    return true;
                default:
                    return false;
            }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel UniPass";
            if (!String.IsNullOrEmpty(Address))
                name += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            return name;
        }

        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_PB_PVS };
        }

        public override int EnrollMinTemplateQuality()
        {
            // The same minimum as PV-WTC2, which uses the same DSDK_TF_PB_PVS format.
            return 45;
        }

        // params of device
        public override Boolean SysIsReadOnly(UInt32 id)
        {
            // Ids 1 to 3 are counts, 12 is the math options and 14 is the work mode. Every other
            // id is reported writable.
            switch (id)
            {
                case 1:
                case 2:
                case 3:
                case 12:
                case 14:
                    return true;
                default:
                    return false;
            }
        }

        public override String SysParamName(UInt32 id)
        {
            // Numbers belong to this device: templates per user is 4 here, not 6, and the studio
            // timeout is 5, not 7. Ids with no case return string.Empty.
            switch (id)
            {
                case 1:
                    return "Максимальное количество пользователей";
                case 3:
                    return "Количество пользователей";
                case 4:
                    return "Количество шаблонов для пользователя";
                case 5:
                    return "Таймаут соединения со студией";
                case 11:
                    return "Номер выбранной рабочей модели";
                case 12:
                    return "Опции математики";
                case 14:
                    return "Режим работы";
                case 13:
                    return "Отладочная информация";
            }

            return string.Empty;
        }

        public override List<Tuple<Int32, String>> SysParamValues(UInt32 id)
        {
            var v = new List<Tuple<Int32, String>>();

            switch (id)
            {
                // Id 11 offers six work models, 0 to 5, from palm or card up to card plus palm
                // with Wiegand output.
                case 11:
                    v.Add(Tuple.Create<Int32, String>(0, "Ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(1, "Турникет упрощенный"));
                    v.Add(Tuple.Create<Int32, String>(2, "Турникет с датчиками прохода"));
                    v.Add(Tuple.Create<Int32, String>(3, "Карта + ладонь"));
                    v.Add(Tuple.Create<Int32, String>(4, "Шаблон на карте"));
                    v.Add(Tuple.Create<Int32, String>(5, "Карта + ладонь + Wiegand Out"));
                    break;
                // Id 8 carries the entry and exit direction labels that PV-WTC2 puts under id 17.
                case 8:
                    v.Add(Tuple.Create<Int32, String>(0, "Не назначено"));
                    v.Add(Tuple.Create<Int32, String>(1, "Вход"));
                    v.Add(Tuple.Create<Int32, String>(2, "Выход"));
                    break;
                // Id 14 uses the same three mode labels as PV-WTC2's id 19 and, like it, is
                // read-only.
                case 14:
                    v.Add(Tuple.Create<Int32, String>(0, "Сетевой режим"));
                    v.Add(Tuple.Create<Int32, String>(1, "Локальный режим"));
                    v.Add(Tuple.Create<Int32, String>(2, "Серверная идентификация"));
                    break;
                case 13:
                    v.Add(Tuple.Create<Int32, String>(0, "Откл."));
                    v.Add(Tuple.Create<Int32, String>(1, "Вкл."));
                    break;
            }
            return v;
        }

        public override Tuple<Int32, Int32> SysRanges(UInt32 id)
        {
            // Only id 4, templates per user from 0 to 10, and id 5, timeout from 0 to 255, have
            // ranges. Every other id, including the enumerated 11, 13 and 14, gives null.
            switch (id)
            {
                case 4:
                    return Tuple.Create<Int32, Int32>(0, 10);
                case 5:
                    return Tuple.Create<Int32, Int32>(0, 255);
            }

            return null;
        }
    }
}
