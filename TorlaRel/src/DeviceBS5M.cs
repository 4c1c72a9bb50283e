/*
 * Describes the TorlaRel 5M to the AbstractDevice layer: which features it supports, its display
 * name, its single finger template format and enroll quality, and its I/O events and outputs as
 * id-to-name maps. Its system parameters are ids 0 to 32, each with a Russian display name.
 * SysParamValues gives the allowed codes for list parameters, SysRanges gives the numeric bounds
 * for the others, and SysIsReadOnly marks id 1. Only id 12 gets neither a list nor a range.
 */
using System;
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    #region TorlaRel 5M

    /// <summary>
    /// Represents TorlaRel 5M device.
    /// </summary>
    internal class DeviceBS5M : AbstractDevice
    {
        /// <summary>
        /// Abstract device type for specific implementation
        /// </summary>
        public override DSDKTypes Type { get { return DSDKTypes.DSDK_Type_Torlarel_5M; } }

        /// <summary>
        /// Got reference to device library instance and device handle.
        /// </summary>
        public DeviceBS5M(IntPtr hlib, uint hdevice) : base(hlib, hdevice) 
        {
            // Unlike the WTC2 pattern, the 5M version uses a dot between the numbers and allows no
            // letter suffix. For example, "TORLAREL_5M_V1.25_release.bin" captures
            // "TORLAREL_5M_V1.25".
            this.FirmwarePattern = @"(TORLAREL_5M_V\d+\.\d+).*\.bin";
        }

        /// <summary>
        /// The 18 listed features return true and any other value returns false, so a feature added
        /// to Features stays off for this device until it gets a case here.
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
                case Features.User:
                case Features.BlockUser:
                case Features.UpdateFirmware:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.Relay:
                case Features.ScanCard:
                case Features.ScanBiometric:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// With an Address the name reads TorlaRel 5M (address:port sn:serial); an empty or null
        /// Address gives just TorlaRel 5M, whatever Port and Serial hold.
        /// </summary>
        protected override string DeviceName()
        {
            string s = "TorlaRel 5M";
            if (!String.IsNullOrEmpty(this.Address))
                return s + String.Format(" ({0}:{1} sn:{2})", this.Address, this.Port, this.Serial);
            else
                return s;
        }

        /// <summary>
        /// Only the finger format, so UserDialog's scan list for this device is ten finger entries
        /// and no palm or face items.
        /// </summary>
        public override List<int> SupportedTemplFormatList()
        {
            return new List<int> { (int)DSDKTemplateFormat.DSDK_TF_FINGER };
        }

        /// <summary>
        /// UserDialog passes this as required_quality in the scan settings when enrolling.
        /// </summary>
        public override int EnrollMinTemplateQuality()
        {
            return 75;
        }

        /// <summary>
        /// Keys are the IOEvent values as ints and names come from IOUtil. Assigning through the
        /// indexer means a repeated event overwrites its entry instead of throwing, as Add would.
        /// </summary>
        public override Dictionary<int, string> GetIOEventsDictionary()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            List<IOEvent> ioev = BS5MParams.SupportedIOEvents();
            foreach (IOEvent ev in ioev)
            {
                result[(int)ev] = IOUtil.EventName(ev);
            }

            return result;
        }

        /// <summary>
        /// Built the same way as the event map, from the output list in BS5MParams.
        /// </summary>
        public override Dictionary<int, string> GetIOOutsDictionary()
        {
            Dictionary<int, string> result = new Dictionary<int, string>();

            List<IOOut> ioouts = BS5MParams.SupportedIOOutputs();
            foreach (IOOut o in ioouts)
            {
                result[(int)o] = IOUtil.OutName(o);
            }
            return result;
        }


        /// <summary>
        /// Only parameter 1 is read-only; its value list offers the single code 1, so the shown
        /// value has no other choice.
        /// </summary>
        public override bool SysIsReadOnly(uint id)
        {
            if (id == 1) return true;
            
            return false;
        }


        /// <summary>
        /// Every id from 0 to 32 has a case, in grouped rather than numeric order; the switch
        /// matches by value, so the order has no effect.
        /// </summary>
        public override string SysParamName(uint id)
        {
            switch (id)
            {
                case 0: return "Тип идентификатора";
                case 1: return "Режим работы";
                case 4: return "Тип сканера";
                case 5: return "Точность распознавания";
                case 6: return "Допустимый угол поворота пальца";
                case 7: return "Скорость распознавания";
                case 14: return "Количество попыток взлома";
                case 15: return "Таймер блокировки при взломе";
                case 16: return "Контроль вскрытия корпуса";
                case 9: return "Встроенный считыватель карт";
                case 3: return "Подтверждение идентификации из мониторинга";
                case 2: return "Направление прохода";               
                case 8: return "Чувствительность сенсора";
                case 18: return "Режим Wiegand выхода";
                case 19: return "Режим bypass";
                case 20: return "Таймер выходного реле";
                case 21: return "Режим триггера";
                case 22: return "Режим блокировки из мониторинга";
                case 24: return "Реле";
                case 25: return "Таймер кнопки реле";
                case 26: return "Активное состояние";
                case 27: return "Режим разблокировки выходного реле";
                case 28: return "Учет рабочего времени по датчику";
                case 29: return "Генерация события \"Взлом двери\"";
                case 10: return "Длина номера карты";
                case 11: return "Адрес ID в памяти карты";
                case 12: return "Код авторизации карты";
                case 13: return "Пропускать пользователей без отпечатков";
                case 17: return "Пароль администратора";
                case 23: return "Режим работы дискретного входа";
                case 30: return "Время ожидания подтверждения";
                case 31: return "Представление данных";
                case 32: return "Инверсия";
                default: break;
            }
            // Ids above 32 fall through to String.Empty, which callers get instead of null.
            return String.Empty;
        }

        /// <summary>
        /// Builds a fresh list on each call; entries come in the order they are added within a
        /// case, not sorted by code.
        /// </summary>
        public override List<Tuple<int, string>> SysParamValues(uint id)
        {
            // Each tuple pairs the code stored for the parameter with its label. Codes are not
            // list positions: for example, id 5 starts at 51 and jumps from 55 to 80.
            List<Tuple<int, string>> result = new List<Tuple<int, string>>();
                        
            // Ids 11, 12, 14, 15, 17, 20, 25 and 30 have no case and return an empty list; all of
            // them except 12 have a range in SysRanges instead.
            switch (id)
            {
                case 0:
                    result.Add(new Tuple<int, string>(0, "Отпечаток или карта"));
                    result.Add(new Tuple<int, string>(1, "Карта + отпечаток"));
                    break;
                // The single entry matches SysIsReadOnly(1): the mode can be shown but offers no
                // other choice.
                case 1:
                    result.Add(new Tuple<int, string>(1, "Автономный режим"));
                    break;
                case 4:
                    result.Add(new Tuple<int, string>(0, "Сканер не определен"));
                    result.Add(new Tuple<int, string>(1, "Емкостной"));
                    result.Add(new Tuple<int, string>(2, "Оптический"));
                    break;
                // Codes 51 to 55 and 80 to 82 are the only values offered; 56 to 79 have no label.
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
                // Six angle choices coded 49 to 54, one per step of 15°.
                case 6:
                    result.Add(new Tuple<int, string>(49, "15°"));
                    result.Add(new Tuple<int, string>(50, "30°"));
                    result.Add(new Tuple<int, string>(51, "45°"));
                    result.Add(new Tuple<int, string>(52, "60°"));
                    result.Add(new Tuple<int, string>(53, "75°"));
                    result.Add(new Tuple<int, string>(54, "90°"));
                    break;
                // Speed codes run 48 to 54 without gaps, and the last one is labelled Auto.
                case 7:
                    result.Add(new Tuple<int, string>(48, "Normal"));
                    result.Add(new Tuple<int, string>(49, "Fast Mode 1"));
                    result.Add(new Tuple<int, string>(50, "Fast Mode 2"));
                    result.Add(new Tuple<int, string>(51, "Fast Mode 3"));
                    result.Add(new Tuple<int, string>(52, "Fast Mode 4"));
                    result.Add(new Tuple<int, string>(53, "Fast Mode 5"));
                    result.Add(new Tuple<int, string>(54, "Auto"));
                    break;
                // Ids 3, 21 and 32 build the same 0/1 list as this one, and 13, 28 and 29 share
                // another. Each is a separate case, so changing one label set means editing every
                // copy.
                case 16:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                // Codes skip 4: the reader choices are 0, 1, 2, 3 and 5.
                case 9:
                    result.Add(new Tuple<int, string>(0, "Чтение ID карты"));
                    result.Add(new Tuple<int, string>(1, "Отключен"));
                    result.Add(new Tuple<int, string>(2, "Чтение КАВА UID"));
                    result.Add(new Tuple<int, string>(3, "Чтение ID из памяти"));
                    result.Add(new Tuple<int, string>(5, "Чтение данных из памяти"));
                    break;
                case 3:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 2:
                    result.Add(new Tuple<int, string>(0, "Не назначено"));
                    result.Add(new Tuple<int, string>(1, "Вход"));
                    result.Add(new Tuple<int, string>(2, "Выход"));
                    break;
                // Three codes, 48, 52 and 55, with gaps between them.
                case 8:
                    result.Add(new Tuple<int, string>(48, "Низкая"));
                    result.Add(new Tuple<int, string>(52, "Средняя"));
                    result.Add(new Tuple<int, string>(55, "Высокая"));
                    break;
                // Four codes 0 to 3; codes 1 to 3 are labelled Wiegand-26, Wiegand-32 and
                // Wiegand-58.
                case 18:
                    result.Add(new Tuple<int, string>(0, "Не используется"));
                    result.Add(new Tuple<int, string>(1, "Wiegand-26 (W/P)"));
                    result.Add(new Tuple<int, string>(2, "Wiegand-32"));
                    result.Add(new Tuple<int, string>(3, "Wiegand-58"));
                    break;
                case 19:
                    result.Add(new Tuple<int, string>(0, "Выкл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 21:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                case 22:
                    result.Add(new Tuple<int, string>(0, "По таймеру"));
                    result.Add(new Tuple<int, string>(1, "Ручной"));
                    break;
                case 24:
                    result.Add(new Tuple<int, string>(0, "Реле бортовое"));
                    result.Add(new Tuple<int, string>(1, "Реле №1 БУР"));
                    result.Add(new Tuple<int, string>(2, "Реле №2 БУР"));
                    break;
                case 26:
                    result.Add(new Tuple<int, string>(0, "Высокий уровень"));
                    result.Add(new Tuple<int, string>(1, "Низкий уровень"));
                    break;
                case 27:
                    result.Add(new Tuple<int, string>(0, "По открыванию двери"));
                    result.Add(new Tuple<int, string>(1, "По закрыванию двери"));
                    break;
                case 28:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 29:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                // Code 0 is the 32-bit choice and 1 the 24-bit one, so the code doesn't rise with
                // the length.
                case 10:
                    result.Add(new Tuple<int, string>(0, "32 бита"));
                    result.Add(new Tuple<int, string>(1, "24 бита"));
                    break;
                case 13:
                    result.Add(new Tuple<int, string>(0, "Нет"));
                    result.Add(new Tuple<int, string>(1, "Да"));
                    break;
                case 23:
                    result.Add(new Tuple<int, string>(0, "Отключен"));
                    result.Add(new Tuple<int, string>(1, "Кнопка управления реле"));
                    result.Add(new Tuple<int, string>(2, "Датчик прохода"));
                    result.Add(new Tuple<int, string>(3, "Датчик тревоги"));
                    break;
                // Listed with 1 before 0, so code 1 comes first; anything matching these must
                // compare Item1, not the position.
                case 31:
                    result.Add(new Tuple<int, string>(1, "BigEndian"));
                    result.Add(new Tuple<int, string>(0, "LittleEndian"));
                    break;
                case 32:
                    result.Add(new Tuple<int, string>(0, "Откл."));
                    result.Add(new Tuple<int, string>(1, "Вкл."));
                    break;
                // Unlisted ids, including those with ranges, leave the list empty rather than
                // null.
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns a lower and upper bound for the seven numeric parameters and null for every
        /// other id, including list parameters and id 12, so callers must check for null.
        /// </summary>
        public override Tuple<int, int> SysRanges(uint id)
        {
            switch (id)
            {
                // Ids 14 and 15 fit a byte, 0 to 255.
                case 14: return new Tuple<int, int>(0, 255);
                case 15: return new Tuple<int, int>(0, 255);
                // Ids 20, 25, 11 and 30 share 0 to 65535, the range of a ushort.
                case 20: return new Tuple<int, int>(0, 65535);
                case 25: return new Tuple<int, int>(0, 65535);
                case 11: return new Tuple<int, int>(0, 65535);
                // The upper bound is the largest nine-digit number.
                case 17: return new Tuple<int, int>(0, 999999999);
                case 30: return new Tuple<int, int>(0, 65535);
                default: break;
            }
            return null;
        }
    }
    #endregion
}
