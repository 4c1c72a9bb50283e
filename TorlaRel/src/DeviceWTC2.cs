/*
 * Describes the WTC2 model to the shared device layer: which features it reports, its single
 * template format, its I/O event and output tables, and the labels, value lists and ranges of its
 * system parameters. The four parameter methods, SysParamName, SysParamValues, SysRanges and
 * SysIsReadOnly, all key on the same numeric id, so together they describe one parameter. Every id
 * that SysParamName names has exactly one of two shapes: a non-empty value list with null from
 * SysRanges, or a range with an empty value list. No method here talks to the device; the library
 * and device handles go straight to the base constructor, and DeviceName reads Address, Port and
 * Serial, which this class does not declare.
 */
using System;
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    #region TorlaRel WTC2

    /// <summary>
    /// Represents TorlaRel WTC2 device.
    /// </summary>
    internal class DeviceWTC2 : AbstractDevice
    {
        /// <summary>
        /// Abstract device type for specific implementation
        /// </summary>
        public override DSDKTypes Type { get { return DSDKTypes.DSDK_Type_Torlarel_WTC2; } }

        /// <summary>
        /// Got reference to device library instance and device handle.
        /// </summary>
        public DeviceWTC2(IntPtr hlib, uint hdevice) : base(hlib, hdevice) 
        {
            // Capture group 1 takes the leading name and version from a firmware file name ending
            // in ".bin". For example, "TORLAREL_WTC2_V3_12b_full.bin" gives "TORLAREL_WTC2_V3_12b".
            // The version is two underscore-separated number runs plus optional letters.
            this.FirmwarePattern = @"(TORLAREL_WTC2_V\d+_\d+[a-zA-Z]*).*\.bin";
        }

        /// <summary>
        /// Reports true for exactly the 23 features listed, which all fall through to one return;
        /// any other Features value reaches the default and gives false, so a capability this model
        /// gains must be added as a case here before it is reported.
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
                case Features.IOConfig:
                case Features.LogCache:
                case Features.Schedule:
                case Features.User:
                case Features.BlockUser:
                case Features.UpdateFirmware:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Relay:
                case Features.Diagnostic:
                case Features.ScanCard:
                case Features.ScanBiometric:
                case Features.SetIdentMode:
                case Features.FreePassMode:
                case Features.LocalChanges:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the display name from the fixed model text, appending " (address:port sn:serial)"
        /// through String.Format only when Address is non-empty, so Port and Serial print with
        /// their ToString.
        /// </summary>
        protected override string DeviceName()
        {
            string s = "TorlaRel WTC2";
            
            // A null Address, as before the first connect, also gives the bare model name.
            if (!String.IsNullOrEmpty(this.Address))
                return s + String.Format(" ({0}:{1} sn:{2})", this.Address, this.Port, this.Serial);
            else
                return s;
        }

        /// <summary>
        /// The only template format WTC2 reports is DSDK_TF_FINGER, the same as 5M.
        /// </summary>
        public override List<int> SupportedTemplFormatList()
        {
            // A new list is built on each call, so a caller that adds or removes entries does not
            // change what the next call returns.
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_FINGER };
        }

        /// <summary>
        /// A fixed threshold for this model; it does not depend on parameter values or on
        /// connection state.
        /// </summary>
        public override int EnrollMinTemplateQuality()
        {
            return 75;
        }

        /// <summary>
        /// Keys are the integer values of the IOEvent members from WTC2Params.SupportedIOEvents,
        /// and values are their names from IOUtil.EventName.
        /// </summary>
        public override Dictionary<int, string> GetIOEventsDictionary()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            List<IOEvent> ioev = WTC2Params.SupportedIOEvents();
            foreach (IOEvent ev in ioev)
            {
                // The indexer assignment means a member listed twice just overwrites its own entry
                // instead of throwing, as Dictionary.Add would.
                result[(int)ev] = IOUtil.EventName(ev);
            }

            return result;
        }

        /// <summary>
        /// Works like GetIOEventsDictionary but over WTC2Params.SupportedIOOutputs, with names from
        /// IOUtil.OutName and the same overwrite-on-duplicate behaviour.
        /// </summary>
        public override Dictionary<int, string> GetIOOutsDictionary()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            List<IOOut> ioouts = WTC2Params.SupportedIOOutputs();
            foreach (IOOut o in ioouts)
            {
                result[(int)o] = IOUtil.OutName(o);
            }
            return result;
        }


        /// <summary>
        /// Only parameter 1, which has two value codes in SysParamValues, is read-only; every other
        /// id, including ids that have no name in SysParamName, is reported writable.
        /// </summary>
        public override bool SysIsReadOnly(uint id)
        {
            if (id == 1) return true;
            
            return false;
        }

        /// <summary>
        /// Maps a parameter id to its display label. Ids with no case, such as 44 or anything above
        /// 47, fall to the default and return String.Empty, so callers get an empty label rather
        /// than null or an exception.
        /// </summary>
        public override string SysParamName(uint id)
        {
            switch (id)
            {
                case 0: return "Тип идентификатора";
                case 1: return "Режим работы";
                case 2: return "Вход/выход по кнопкам";
                case 3: return "Подтверждение идентификации из мониторинга";
                case 4: return "Тип сканера";
                case 5: return "Точность распознавания (FAR)";
                case 6: return "Допустимый угол поворота отпечатка";
                case 7: return "Скорость распознавания";
                case 8: return "Чувствительность сенсора отпечатков";
                case 9: return "Попыток взлома";
                case 10: return "Таймаут блокировки при взломе";
                case 11: return "Контроль вскрытия корпуса";
                case 12: return "Встроенный считыватель карт, режим работы";
                case 13: return "Направление прохода";
                case 14: return "Пароль администратора";
                case 15: return "Длина номера карты со встроенного считывателя";
                case 16: return "Пропускать пользователей без отпечатков";
                case 17: return "Время ожидания подтверждения из мониторинга, сек";
                case 18: return "Ручная блокировка модуля";
                case 19: return "Блокировать при отсутствии связи с хостом";
                case 20: return "Дополнительное оборудование";
                case 21: return "Wiegand выход";
                case 22: return "Режим bypass";
                case 23: return "Таймер bypass";
                case 24: return "Адрес для работы с БУР";
                case 25: return "Выходное реле/Реле";
                case 26: return "Выходное реле/Таймер, мс";
                case 27: return "Выходное реле/Режим триггера";
                case 28: return "Выходное реле/Режим блокировки из мониторинга";
                case 29: return "Кнопка управления реле/Вход";
                case 30: return "Кнопка управления реле/Реле";
                case 31: return "Кнопка управления реле/Таймер, мс";
                case 32: return "Датчик прохода/Вход";
                case 33: return "Датчик прохода/Активное состояние";
                case 34: return "Датчик прохода/Режим разблокировки выходного реле";
                case 35: return "Датчик прохода/Учитывать факт прохода";
                case 36: return "Датчик прохода/Учитывать взлом двери";
                case 37: return "Язык интерфейса экрана";
                case 38: return "Блокировка клавиатуры";
                case 39: return "Фон рабочего стола";
                case 40: return "Режим простоя/Таймер отключе-ния экрана, мин";
                case 41: return "Режим простоя/Включение экрана по времени";
                case 42: return "Режим простоя/Время включения экрана";
                case 43: return "Выводить на рабочий стол серийный номер";
                // Case order does not matter in a switch, so listing 46 before 45 changes nothing;
                // each id still matches only its own case.
                case 46: return "Тип данных Wiegand";
                case 45: return "Адрес ID в памяти карты";
                case 47: return "Доступ в режиме отпечаток на карте";
                default: break;
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns the allowed codes for list-type parameters, with Item1 as the stored code and
        /// Item2 as its label. Codes need not be consecutive or start at zero. An id without a case
        /// returns an empty list, never null, and every id that has a range in SysRanges ends up in
        /// that empty case.
        /// </summary>
        public override List<Tuple<int, string>> SysParamValues(uint id)
        {
            List<Tuple<int, string>> result = new List<Tuple<int, string>>();

            switch (id)
            {
                // Codes 0, 1, 2, 4 and 5 are offered; 3 is absent, so a device value of 3 has no
                // matching label in this list.
                case 0:
                    result.Add(new Tuple<int, string>(0, "Отпечаток или карта"));
                    result.Add(new Tuple<int, string>(1, "Карта + отпечаток"));
                    result.Add(new Tuple<int, string>(2, "Код + отпечаток"));
                    result.Add(new Tuple<int, string>(4, "Отпечаток на карте"));
                    result.Add(new Tuple<int, string>(5, "Код или отпечаток"));
                    break;
                case 1:
                    result.Add(new Tuple<int, string>(0, "Автономный"));
                    result.Add(new Tuple<int, string>(1, "Серверная идентификация"));
                    break;
                case 2:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 3:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 4:
                    result.Add(new Tuple<int, string>(0, "Сканер не определен"));
                    result.Add(new Tuple<int, string>(1, "Емкостной"));
                    result.Add(new Tuple<int, string>(2, "Оптический"));
                    break;
                // Codes 51 to 55 step the fixed rates by a factor of ten each, and 80 to 82 are
                // three automatic levels; no code between 55 and 80 is offered.
                case 5:
                    result.Add(new Tuple<int, string>(51, "1/10,000"));
                    result.Add(new Tuple<int, string>(52, "1/100,000"));
                    result.Add(new Tuple<int, string>(53, "1/1,000,000"));
                    result.Add(new Tuple<int, string>(54, "1/10,000,000"));
                    result.Add(new Tuple<int, string>(55, "1/100,000,000"));
                    result.Add(new Tuple<int, string>(80, "Авто. Нормальный режим"));
                    result.Add(new Tuple<int, string>(81, "Авто. Строгий режим"));
                    result.Add(new Tuple<int, string>(82, "Авто. Строжайший режим"));
                    break;
                // Codes start at 49 rather than 0, so a UI must send the code in Item1, not the
                // item's position in the list.
                case 6:
                    result.Add(new Tuple<int, string>(49, "15°"));
                    result.Add(new Tuple<int, string>(50, "30°"));
                    result.Add(new Tuple<int, string>(51, "45°"));
                    break;
                case 7:
                    result.Add(new Tuple<int, string>(48, "Normal"));
                    result.Add(new Tuple<int, string>(49, "Fast Mode 1"));
                    result.Add(new Tuple<int, string>(50, "Fast Mode 2"));
                    result.Add(new Tuple<int, string>(51, "Fast Mode 3"));
                    result.Add(new Tuple<int, string>(52, "Fast Mode 4"));
                    result.Add(new Tuple<int, string>(53, "Fast Mode 5 (Fastest)"));
                    result.Add(new Tuple<int, string>(54, "Auto"));
                    break;
                // Only three codes are offered, 48, 52 and 55, and the codes between them are left
                // out of the list.
                case 8:
                    result.Add(new Tuple<int, string>(48, "Низкая"));
                    result.Add(new Tuple<int, string>(52, "Средняя"));
                    result.Add(new Tuple<int, string>(55, "Высокая"));
                    break;
                case 11:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                // Here code 1 is the off setting and codes 0 and 2 choose what is read, so 0 does
                // not mean disabled as it does for ids 11 or 27.
                case 12:
                    result.Add(new Tuple<int, string>(0, "Чтение ID карты"));
                    result.Add(new Tuple<int, string>(1, "Откл."));
                    result.Add(new Tuple<int, string>(2, "Чтение KABA UID"));
                    break;
                case 13:
                    result.Add(new Tuple<int, string>(0, "Не определено"));
                    result.Add(new Tuple<int, string>(1, "Вход"));
                    result.Add(new Tuple<int, string>(2, "Выход"));
                    break;
                // Code 0 selects 32 bits and code 1 selects 24 bits, so the code is not the bit
                // count and the larger width has the smaller code.
                case 15:
                    result.Add(new Tuple<int, string>(0, "32 бита"));
                    result.Add(new Tuple<int, string>(1, "24 бита"));
                    break;
                case 16:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 18:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 19:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да, через 24 часа"));
                    break;
                // Seven codes, 0 to 6, where 0 means no extra equipment and each other code picks
                // one attached device type.
                case 20:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "TorlaRel БУР"));
                    result.Add(new Tuple<int, string>(2, "Кронверк"));
                    result.Add(new Tuple<int, string>(3, "Perco"));
                    result.Add(new Tuple<int, string>(4, "TorlaRel BOX"));
                    result.Add(new Tuple<int, string>(5, "Ключница"));
                    result.Add(new Tuple<int, string>(6, "Алкотестер Динго В-02"));
                    break;
                case 21:
                    result.Add(new Tuple<int, string>(0, "Не используется"));
                    result.Add(new Tuple<int, string>(1, "Wiegand-26 (W/P)"));
                    result.Add(new Tuple<int, string>(2, "Wiegand-32"));
                    break;
                case 22:
                    result.Add(new Tuple<int, string>(0, "Выкл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                // Ids 25 and 30 list the same three relay codes and labels, so editing one without
                // the other makes them differ.
                case 25:
                    result.Add(new Tuple<int, string>(0, "Реле бортовое"));
                    result.Add(new Tuple<int, string>(1, "Реле №1 БУР"));
                    result.Add(new Tuple<int, string>(2, "Реле №2 БУР"));
                    break;
                case 27:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 28:
                    result.Add(new Tuple<int, string>(0, "По таймеру"));
                    result.Add(new Tuple<int, string>(1, "Ручной"));
                    break;
                // Ids 29 and 32 share the same six input codes, 0 for none, 1 for the onboard
                // input and 2 to 5 for four external inputs; keep them matched when either
                // changes.
                case 29:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Вход бортовой"));
                    result.Add(new Tuple<int, string>(2, "Вход №1 БУР"));
                    result.Add(new Tuple<int, string>(3, "Вход №2 БУР"));
                    result.Add(new Tuple<int, string>(4, "Вход №3 БУР"));
                    result.Add(new Tuple<int, string>(5, "Вход №4 БУР"));
                    break;
                case 30:
                    result.Add(new Tuple<int, string>(0, "Реле бортовое"));
                    result.Add(new Tuple<int, string>(1, "Реле №1 БУР"));
                    result.Add(new Tuple<int, string>(2, "Реле №2 БУР"));
                    break;
                case 32:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Вход бортовой"));
                    result.Add(new Tuple<int, string>(2, "Вход №1 БУР"));
                    result.Add(new Tuple<int, string>(3, "Вход №2 БУР"));
                    result.Add(new Tuple<int, string>(4, "Вход №3 БУР"));
                    result.Add(new Tuple<int, string>(5, "Вход №4 БУР"));
                    break;
                // Code 0 is the high level and 1 the low level, which sets which signal level
                // counts as active.
                case 33:
                    result.Add(new Tuple<int, string>(0, "Высокий уровень"));
                    result.Add(new Tuple<int, string>(1, "Низкий уровень"));
                    break;
                case 34:
                    result.Add(new Tuple<int, string>(0, "По открыванию двери"));
                    result.Add(new Tuple<int, string>(1, "По закрыванию двери"));
                    break;
                case 35:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 36:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 37:
                    result.Add(new Tuple<int, string>(0, "Русский"));
                    result.Add(new Tuple<int, string>(1, "Английский"));
                    break;
                case 38:
                    result.Add(new Tuple<int, string>(0, "Выкл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 39:
                    result.Add(new Tuple<int, string>(0, "Стандартный, постоянный"));
                    result.Add(new Tuple<int, string>(1, "Стандартный, по направлению прохода"));
                    result.Add(new Tuple<int, string>(2, "Пользовательский, постоянный"));
                    result.Add(new Tuple<int, string>(3, "Пользовательский, по направлению прохода"));
                    break;
                case 41:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                // Code 0 carries the affirmative label and 1 the negative one, the reverse of ids
                // 16, 35 and 41.
                case 43:
                    result.Add(new Tuple<int, string>(0, "Да"));
                    result.Add(new Tuple<int, string>(1, "Нет"));
                    break;
                // Three codes choose what Wiegand carries: the employee ID, either employee or
                // card ID, or the card ID.
                case 46:
                    result.Add(new Tuple<int, string>(0, "ID сотрудника"));
                    result.Add(new Tuple<int, string>(1, "ID сотрудника или ID карты"));
                    result.Add(new Tuple<int, string>(2, "ID карты"));
                    break;
                case 47:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns a (min, max) pair for parameters entered as numbers instead of picked from a
        /// list. An id without a case returns null, which is what every list-type id in
        /// SysParamValues gets, so callers must check for null before reading Item1 or Item2.
        /// </summary>
        public override Tuple<int, int> SysRanges(uint id)
        {
            switch (id)
            {
                // The upper bounds used here are 65535, 255, 3 and int.MaxValue, and every lower
                // bound is 0.
                case 17: return new Tuple<int, int>(0, 65535);
                // Parameter 14 accepts any non-negative int, far wider than the 65535 or 255 caps
                // on the other numeric ids.
                case 14: return new Tuple<int, int>(0, int.MaxValue);
                case 10: return new Tuple<int, int>(0, 255);
                case 9: return new Tuple<int, int>(0, 255);
                case 26: return new Tuple<int, int>(0, 65535);
                case 23: return new Tuple<int, int>(0, 65535);
                // Parameter 24 has the narrowest range, 0 to 3, so it allows only four values.
                case 24: return new Tuple<int, int>(0, 3);
                case 31: return new Tuple<int, int>(0, 65535);
                case 40: return new Tuple<int, int>(0, 255);
                case 42: return new Tuple<int, int>(0, 255);
                case 45: return new Tuple<int, int>(0, 65535);
                default: break;
            }
            // Null rather than an empty tuple marks ids with no numeric range, including ids
            // SysParamName does not name at all.
            return null;
        }
    }
    #endregion
}
