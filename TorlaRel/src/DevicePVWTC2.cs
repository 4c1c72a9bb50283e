/*
 * Describes the TorlaRel PV-WTC2 terminal and its system parameter table. Four lookups share one
 * numeric parameter id. SysParamName gives the Russian label, SysParamValues the choices for
 * enumerated parameters, SysRanges the minimum and maximum for numeric ones, and SysIsReadOnly the
 * ids that may not be written. No id has both a choice list and a range. The count ids 1 to 3 have
 * neither and are read-only. The constructor sets only the firmware file pattern; Serial is not
 * read there.
 */
using static TorlaRel.DeviceSDK;
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DevicePVWTC2 : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_PVWTC2; }
        }

        public DevicePVWTC2(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // The first capture group holds the model name and the three-part version. The dots
            // after "v" and "2" are unescaped, so they match any character. A file such as
            // "TORLAREL PV WTC 2 v. 1.2.3_build.bin" matches, and group 1 captures "TORLAREL PV WTC
            // 2 v. 1.2.3".
            FirmwarePattern = @"(TORLAREL PV WTC 2 v. \d+\.\d+\.\d+).*\.bin";
        }

        /// <summary>
        /// The broadest list here. It adds network configuration, identification mode, free and
        /// blocked pass modes, work models, card identification and LocalChanges, but leaves out
        /// IOConfig and Diagnostic.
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
                case Features.UpdateFirmware:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Relay:
                case Features.ScanCard:
                case Features.ScanBiometric:
                case Features.SetIdentMode:
                case Features.FreePassMode:
                case Features.BlockPassMode:
                case Features.WorkModels:
                case Features.IdentifyCard:
                case Features.LocalChanges:
                    return true;
                default:
                    return false;
            }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel PV-WTC2";
            // The address, port and serial are appended only when Address is set. A null Address,
            // as before the first connect, gives the bare model name too.
            if (!String.IsNullOrEmpty(Address))
                name += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            return name;
        }

        public override int EnrollTemplateCount()
        {
            // Enrollment collects two captures for each template.
            return 2; //SDK wants 2 shots of biometric
        }

        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_PB_PVS };
        }

        public override int EnrollMinTemplateQuality()
        {
            // The same minimum as PVWM and UniPass 2, below the 65 used for the DSDK_TF_PB_PVS3
            // devices.
            return 45;
        }

        //
        // System params
        public override string SysParamName(UInt32 id)
        {
            // Labels are keyed by this device's own parameter ids, and the order of the cases has
            // no effect. Ids without a case, such as 4, 5 or 9, fall through to String.Empty. For
            // example, id 22 is the sound volume in percent, and SysRanges(22) bounds it from 0 to
            // 100.
            switch (id)
            {
                case 1: return ("Максимальное количество пользователей");
                case 2: return ("Максимальное количество шаблонов");
                case 3: return ("Количество пользователей");
                case 6: return ("Количество шаблонов для пользователя");
                case 7: return ("Таймаут соединения со студией");
                case 8: return ("Номер выбранной рабочей модели");
                case 11: return ("Язык интерфейса экрана");
                case 12: return ("Блокировка клавиатуры");
                case 17: return ("Направление прохода");
                case 18: return ("Звуковые сигналы");
                case 20: return ("Код группы по умолчанию");
                case 22: return ("Громкость звука, %");
                case 19: return ("Режим работы");
                case 25: return ("Минимальное качество шаблона");
                case 27: return ("Антифейк");
                case 28: return ("Уровень строгости идентификации");
                case 29: return ("Отладочная информация");
                case 30: return ("Сохранять фото при идентификации");
                case 32: return ("Сохранение дополнительных шаблонов");
                case 33: return ("Время блокирования при антифейке");
                case 34: return ("Максимальное количество левых ладоней");
                case 35: return ("Максимальное количество правых ладоней");
                case 36: return ("Минимальное количество левых ладоней");
                case 37: return ("Минимальное количество правых ладоней");
                case 38: return ("Различать правую и левую руку");
                case 39: return ("Режим работы карточной считки");
                case 40: return ("Адрес UID на карте");
                case 31: return ("Датчик отрыва от стены");
            }

            return String.Empty;
        }

        public override List<Tuple<Int32, String>> SysParamValues(UInt32 id)
        {
            // A new list is built on every call. Ids with no enumerated choices get it empty
            // rather than null, which is the opposite convention to SysRanges.
            var v = new List<Tuple<Int32, String>>();
            switch (id)
            {
                // Id 8, the selected work model, offers 16 choices numbered 0 to 15. In each tuple
                // the Int32 is the parameter value and the string is its label.
                case 8:
                    v.Add(Tuple.Create<Int32, String>(0, "Ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(1, "Карта + ладонь"));
                    v.Add(Tuple.Create<Int32, String>(2, "Ладонь или пин-код"));
                    v.Add(Tuple.Create<Int32, String>(3, "Пин-код + ладонь"));
                    v.Add(Tuple.Create<Int32, String>(4, "Кн. вх/вых + код группы + ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(5, "Кн. вх/вых + ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(6, "Ладонь или карта или кнопка"));
                    v.Add(Tuple.Create<Int32, String>(7, "Кн. вх/вых + обед + ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(8, "Карта + ладонь или кнопка"));
                    v.Add(Tuple.Create<Int32, String>(9, "Вход по кнопкам + ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(10, "Выход по кнопкам + ладонь или карта"));
                    v.Add(Tuple.Create<Int32, String>(11, "Помещение для хранения ценностей"));
                    v.Add(Tuple.Create<Int32, String>(12, "Карта или пин-код + ладонь"));
                    v.Add(Tuple.Create<Int32, String>(13, "Ладонь или карта + действие"));
                    v.Add(Tuple.Create<Int32, String>(14, "Ладонь или карта алко"));
                    v.Add(Tuple.Create<Int32, String>(15, "Кн. вх/вых + ладонь или карта + алко"));
                    break;
                // Id 11 is the screen language. Each label is written in its own language, from 0
                // for Russian to 6 for Polish.
                case 11:
                    v.Add(Tuple.Create<Int32, String>(0, "русский"));
                    v.Add(Tuple.Create<Int32, String>(1, "English"));
                    v.Add(Tuple.Create<Int32, String>(2, "čeština"));
                    v.Add(Tuple.Create<Int32, String>(3, "deutsch"));
                    v.Add(Tuple.Create<Int32, String>(4, "український"));
                    v.Add(Tuple.Create<Int32, String>(5, "български"));
                    v.Add(Tuple.Create<Int32, String>(6, "polski"));
                    break;
                case 12:
                    v.Add(Tuple.Create<Int32, String>(0, "Разблокировано"));
                    v.Add(Tuple.Create<Int32, String>(1, "Заблокировано"));
                    break;
                case 17:
                    v.Add(Tuple.Create<Int32, String>(0, "Не назначено"));
                    v.Add(Tuple.Create<Int32, String>(1, "Вход"));
                    v.Add(Tuple.Create<Int32, String>(2, "Выход"));
                    break;
                case 18:
                    v.Add(Tuple.Create<Int32, String>(0, "Бипер вкл."));
                    v.Add(Tuple.Create<Int32, String>(1, "Бипер, выкл. звук кнопок"));
                    v.Add(Tuple.Create<Int32, String>(2, "Спикер вкл."));
                    v.Add(Tuple.Create<Int32, String>(3, "Спикер, выкл. звук кнопок"));
                    v.Add(Tuple.Create<Int32, String>(4, "Звук выкл."));
                    break;
                // Id 19 is the work mode: network, local or server identification. This list
                // labels its value, but SysIsReadOnly forbids writing it.
                case 19:
                    v.Add(Tuple.Create<Int32, String>(0, "Сетевой режим"));
                    v.Add(Tuple.Create<Int32, String>(1, "Локальный режим"));
                    v.Add(Tuple.Create<Int32, String>(2, "Серверная идентификация"));
                    break;
                case 27:
                    v.Add(Tuple.Create<Int32, String>(0, "Откл."));
                    v.Add(Tuple.Create<Int32, String>(1, "Вкл."));
                    break;
                case 29:
                    v.Add(Tuple.Create<Int32, String>(0, "Откл."));
                    v.Add(Tuple.Create<Int32, String>(1, "Вкл."));
                    break;
                // Id 28 runs from 0, the strictest identification level, to 5, the least strict,
                // so a larger value means looser matching.
                case 28:
                    v.Add(Tuple.Create<Int32, String>(0, "Повышенный"));
                    v.Add(Tuple.Create<Int32, String>(1, "Высокий"));
                    v.Add(Tuple.Create<Int32, String>(2, "Средний"));
                    v.Add(Tuple.Create<Int32, String>(3, "Пониженный"));
                    v.Add(Tuple.Create<Int32, String>(4, "Низкий"));
                    v.Add(Tuple.Create<Int32, String>(5, "Очень низкий"));
                    break;
                case 30:
                    v.Add(Tuple.Create<Int32, String>(0, "Не сохранять"));
                    v.Add(Tuple.Create<Int32, String>(1, "Сохранять"));
                    break;
                case 32:
                    v.Add(Tuple.Create<Int32, String>(0, "Не сохранять"));
                    v.Add(Tuple.Create<Int32, String>(1, "Сохранять"));
                    break;
                case 38:
                    v.Add(Tuple.Create<Int32, String>(0, "Не различать"));
                    v.Add(Tuple.Create<Int32, String>(1, "Различать"));
                    break;
                // Id 39 selects the card reader mode: read the UID, a template on the card, or a
                // UID on the card. Its neighbour id 40, the UID address on the card, is a numeric
                // range and not a list.
                case 39:
                    v.Add(Tuple.Create<Int32, String>(0, "Считывание UID"));
                    v.Add(Tuple.Create<Int32, String>(1, "Шаблон на карте"));
                    v.Add(Tuple.Create<Int32, String>(2, "UID на карте"));
                    break;
                case 31:
                    v.Add(Tuple.Create<Int32, String>(0, "Не используется"));
                    v.Add(Tuple.Create<Int32, String>(1, "Используется"));
                    break;
            }

            return v;
        }

        public override Boolean SysIsReadOnly(UInt32 id)
        {
            // Ids 1 to 3 are the maximum user, maximum template and current user counts, and 19 is
            // the work mode. Any other id, named or not, is reported writable.
            switch (id)
            {
                case 1:
                case 2:
                case 3:
                case 19:
                case 26:
                    return true;
                default:
                    return false;
            }
        }

        public override Tuple<Int32, Int32> SysRanges(UInt32 id)
        {
            // Each pair is (minimum, maximum). Templates per user and the four left and right palm
            // limits stop at 10. The two timeouts stop at 255, and the group code stops at 9999.
            // Id 40 uses Int32.MaxValue, the largest bound the Int32 pair can hold.
            switch (id)
            {
                case 6:
                    return Tuple.Create<Int32, Int32>(0, 10);
                case 7:
                    return Tuple.Create<Int32, Int32>(0, 255);
                case 20:
                    return Tuple.Create<Int32, Int32>(0, 9999);
                case 22:
                    return Tuple.Create<Int32, Int32>(0, 100);
                case 25:
                    return Tuple.Create<Int32, Int32>(0, 100);
                case 33:
                    return Tuple.Create<Int32, Int32>(0, 255);
                case 34:
                    return Tuple.Create<Int32, Int32>(0, 10);
                case 35:
                    return Tuple.Create<Int32, Int32>(0, 10);
                case 36:
                    return Tuple.Create<Int32, Int32>(0, 10);
                case 37:
                    return Tuple.Create<Int32, Int32>(0, 10);
                case 40:
                    return Tuple.Create<Int32, Int32>(0, Int32.MaxValue);
            }

            // Null means the id has no numeric range. Enumerated ids such as 8 and the count ids 1
            // to 3 end up here, so a result must be checked before its Item1 or Item2 is read.
            return null;
        }

    }
}
