using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    /// <summary>
    /// Codes for one WTC2 reader's settings. Members without an explicit value are numbered by
    /// position from 0, so inserting, removing or reordering a member changes the code of every
    /// member after it.
    /// </summary>
    public class WTC2Params
    {
        /// <summary>
        /// Values are 0, 1 and 2 by position. RFID_ON is 0, so an unset field reads as RFID
        /// identification switched on.
        /// </summary>
        public enum RFID_MODE
        {
            RFID_ON,  // Идентификация по RFID
            RFID_OFF,  // Идентификация по RFID отключена
            RFID_KABAUID,

        };

        /// <summary>
        /// The codes 0 to 2 are positional and line up with the same names in BS4Params; BS5MParams
        /// adds a 58-bit mode as 3.
        /// </summary>
        public enum WIEGAND_OUT_MODE
        {
            WIEGAND_OUT_MODE_NONE, // Не используется
            WIEGAND_OUT_MODE_26_WP, // Выход Wiegand 26 WP
            WIEGAND_OUT_MODE_32,    // Выход Wiegand 32
        };

        /// <summary>
        /// 0 means undefined, so a defaulted field carries no direction.
        /// </summary>
        public enum DIRECTION
        {
            DIR_UNDEFINED, // вход/выход не определен
            DIR_ENTER, // вход
            DIR_EXIT,  // выход
        }

        /// <summary>
        /// The built-in sensor is 1 and the BUR sensors are 2 to 5, so the BUR number is the code
        /// minus 1 (SENSOR_3_BUR = 4).
        /// </summary>
        public enum SENSOR
        {
            SENSOR_NONE,     // Не определен или не используется
            SENSOR_INTERNAL, // Встроенный датчик
            SENSOR_1_BUR,  // Датчик на БУР1, если есть
            SENSOR_2_BUR,
            SENSOR_3_BUR,
            SENSOR_4_BUR,
        }

        /// <summary>
        /// The name gives the level for an open door: HIGH (0) means an open door reads high.
        /// </summary>
        public enum SENSOR_MODE
        {
            SENSOR_MODE_HIGH, //  Closed = low level, open = high level 
            SENSOR_MODE_LOW,  //  Closed = high level, open = low level
        }


        public enum SENSOR_RELAY_MODE
        {
            SENSOR_RELAY_MODE_OPEN_DOOR,    // Действие = открытие двери
            SENSOR_RELAY_MODE_CLOSE_DOOR,   // Действие = закрытие двери
        }

        public enum SENSOR_WTC
        {
            SENSOR_WTC_NO,  // Не следить за состоянием двери
            SENSOR_WTC_YES, // Следить за состоянием двери
        }

        public enum SENSOR_CRACK_DOOR
        {
            SENSOR_CRACK_DOOR_ON_NO, // Событие «Взлом двери» не регистрируется. В этом случае если дверь не была открыта при поднесении нелегитимного RFID-клеером, то выхода событие «Зарегистрирован вход/выход без распознавания»
            SENSOR_CRACK_DOOR_ON_YES,// Событие «Взлом двери» регистрируется. В этом случае если дверь не была открыта при поднесении нелегитимного RFID-клеера, то генерируется событие «Попытка взлома двери»
        }

        public enum ACCESS_FINGER_ON_CARD
        {
            ACCESS_FINGER_ON_CARD_NO,   //  При идентификации по RFID-карте доступ разрешается без предъявления отпечатка пальца
            ACCESS_FINGER_ON_CARD_YES,  //  При идентификации по RFID-карте требуется предъявление отпечатка пальца
        }

        public enum DISPLAY_LANGUAGE
        {
            DISPLAY_LANGUAGE_RU,
            DISPLAY_LANGUAGE_EN,
        }

        public enum KEYBOARD_LOCK
        {
                KEYBOARD_LOCK_OFF,   // Клавиатура разблокирована
                KEYBOARD_LOCK_ON,    // Клавиатура заблокирована
        }

        public enum WALLPAPER_MODE
        {
                WALLPAPER_MODE_DEFAULT,           // Заставки (фото-слайды) встроенные (псевдостатичные)
                WALLPAPER_MODE_DEFAULT_DIR,       // Заставки (фото-слайды) встроенные из каталога
                WALLPAPER_MODE_USER,              // Заставки (фото-слайды) пользовательские
                WALLPAPER_MODE_USER_DIR,          // Заставки (фото-слайды) пользовательские из каталога
        }

        /// <summary>
        /// Codes are 0 and 1 by position; the member names and their comments should be read
        /// against each other before the values are used.
        /// </summary>
        public enum DISPLAY_SWITCH_ON
        {
                DISPLAY_SWITCH_ON_OFF,  // Дисплей включен
                DISPLAY_SWITCH_ON_ON,   // Дисплей выключен
        }

        /// <summary>
        /// Here ON is 0 and OFF is 1, which is the reverse of the ON/OFF enums above, so a zeroed
        /// field means the serial number is shown.
        /// </summary>
        public enum DISPLAY_SET_SERIAL_NUM
        {
                DISPLAY_SET_SERIAL_NUM_ON,   // Отображать Серийный номер в заставке
                DISPLAY_SET_SERIAL_NUM_OFF,  // Не отображать Серийный номер в заставке
        }


        public enum LOCK_UNCONNECTED
        {
            UNCONNECTED_UNLOCKED,	// 	Разблокировано c автоматическим закрытием при достижении кол-ва неудачных идентификаций заданного в параметре «Счетчик неудачных попыток».
            UNCONNECTED_LOCKED,	// 	Заблокировано
        }

        public enum LOCK_MODULE
        {
            MODULE_UNLOCKED,	// 	Разблокировано c возможностью идентификации
            MODULE_LOCKED,	// Заблокировано. Считыватель будет находиться в данном состоянии случайное время, а затем вернется в предыдущее состояние.
        }

        public enum INOUT_BUTTON_MODE
        {
            BM_OFF,     // Работа в обычном режиме.
            BM_ON,      //  Запуск процесса идентификации осуществляется в момент замыкания контактов (независимо от состояния оптопары на момент замыкания кнопки)
        }

        public enum TAMPER
        {
            TAMPER_OFF,	// Поведение тампера аналогично режиму охраны и не сгенерирует события
            TAMPER_ON,	// Поведение тампера будет влиять на состояние блокировки считывателя и генерировать события
        }

        public enum VERIFY_ID_FROM_HOST
        {
            VERIFY_OFF,	//Работа в обычном режиме, при этом работа оптопары происходит независимо.
            VERIFY_ON,	// Работа в обычном режиме, при этом оптопара будет замкнута в случае получения положительного решения об идентификации от хоста. Во время последующей работы оптопары будет проигнорирован сигнал от кнопки писка.
        }

        public enum PASS_WITHOUT_FINGERS
        {
            PASS_DENY,	//	Доступ по карте без проверки пальца запрещен.
            PASS_GRANT,	// 	Доступ по карте зависит от признака на карточке:  доступ необходимо подтверждать проверкой пальца или нет.
        }

        /// <summary>
        /// Starts at 0 in this class, but at 1 in BS4Params and BS5MParams; the same name does not
        /// carry the same code across models.
        /// </summary>
        public enum IDENT_MODE
        {
            IDENT_MODE_LOCAL,	// 	Локальный режим работы, сверка отпечатка на устройстве, обмен с хостом для получения кодов при RFID-аутентификации или обмен со свойством «VerifyIdFromHost». Синхронизация с хостом в этом режиме обязательна
            IDENT_MODE_SERVER,	// 	Серверный режим работы, когда на устройство отправляется слепок, а обработка полностью идёт на сервере
        }

        /// <summary>
        /// Codes are 0, 1, 2, 4 and 5; 3 belongs to no member, so a raw value of 3 read back will
        /// not match any name.
        /// </summary>
        public enum IDENT_TYPE
        {
            TEMPL_OR_CARD,	// 	Идентификация по шаблону отпечатка пальца, RFID-карте и ПИНу
            TEMPL_AND_CARD,	// 	Идентификация по шаблону отпечатка пальца, RFID-карте и ПИНу
            TEMPL_AND_CODE,	// 	Идентификация по шаблону отпечатка пальца и ПИНу
            /// <summary>
            /// The explicit 4 skips 3; TEMPL_OR_CODE then has to be set explicitly to stay at 5.
            /// </summary>
            TEMPL_ON_CARD = 4,	// 	Идентификация по шаблону отпечатка пальца, хранимого в RFID-карте
            TEMPL_OR_CODE = 5,	// 	Идентификация по шаблону отпечатка пальца или ПИНу
        }

        public enum SCAN_TYPE
        {
            ST_UNDEFINED,	// 	Тип сканера не определен
            ST_CAPACITIVE,	// 	Тип сканера – емкостный
            ST_OPTICAL,	// 	Тип сканера – оптический
        }

        /// <summary>
        /// Codes start at 51, not 0. A zeroed field or default(SCAN_FAR) is not a member, so a
        /// value must be set before it is sent.
        /// </summary>
        public enum SCAN_FAR
        {
            /// <summary>
            /// 51 to 55 run in step with the ratio: each step up divides the false-accept rate by
            /// ten, so 51 is 1:10 000 and 55 is 1:100 000 000.
            /// </summary>
            SF_1_10000 = 51,	// 	Норма ложных срабатываний - 1:10 000
            SF_1_100000 = 52,	// 	Норма ложных срабатываний - 1:100 000
            SF_1_1000000 = 53,	// 	Норма ложных срабатываний - 1:1 000 000
            SF_1_10000000 = 54,	// 	Норма ложных срабатываний - 1:10 000 000
            SF_1_100000000 = 55,	// 	Норма ложных срабатываний - 1:100 000 000
            /// <summary>
            /// The automatic modes jump to 80 to 82; nothing exists between 56 and 79.
            /// </summary>
            SF_AUTO_NORMAL = 80,	// 	Норма ложных срабатываний подбирается автоматически, обычная идентификация
            SF_AUTO_STRICT = 81,	// 	Норма ложных срабатываний подбирается автоматически, строгая идентификация
            SF_AUTO_STRICTEST = 82,	// 	Норма ложных срабатываний подбирается автоматически, крайне строгая идентификация
        }

        /// <summary>
        /// Codes 49 to 51 follow the angle in 15-degree steps: code = 48 + angle / 15, so 30
        /// degrees gives 50. BS4Params and BS5MParams continue the same rule up to 54 for 90
        /// degrees.
        /// </summary>
        public enum SCAN_FINGER_ROTATE
        {
            SR_15 = 49,	// 	Угол вращения пальца до 15 град.
            SR_30 = 50,	// 	Угол вращения пальца до 30 град.
            SR_45 = 51,	// 	Угол вращения пальца до 45 град.
        }

        /// <summary>
        /// 48 is normal speed, 49 to 53 are fast modes 1 to 5 (code = 48 + mode), and 54 is
        /// automatic.
        /// </summary>
        public enum SCAN_SPEED
        {
            SS_NORMAL = 48,	// 	Нормальная скорость
            SS_FAST_1 = 49,	// 	Режим скоростного сканирования 1 (самый низкий список)
            SS_FAST_2 = 50,	// 	Режим скоростного сканирования 2
            SS_FAST_3 = 51,	// 	Режим скоростного сканирования 3
            SS_FAST_4 = 52,	// 	Режим скоростного сканирования 4
            SS_FAST_5 = 53,	// 	Режим скоростного сканирования 5 (самый верхний список)
            SS_AUTO = 54,	// 	Скорость определяется автоматически
        }

        /// <summary>
        /// Only 48, 52 and 55 are named. The values between them have no names, so a value read
        /// back from a device may have no matching member.
        /// </summary>
        public enum SENSITIVITY
        {
            SENSE_LOW = 48,
            SENSE_MID = 52,
            SENSE_HIGH = 55,
        }

        /// <summary>
        /// The values are given explicitly, so they stay 0 to 2 even if members are reordered.
        /// </summary>
        public enum WIEGAND_OUT_DATATYPE
        {
            WIEGAND_OUT_DATATYPE_UID = 0,
            WIEGAND_OUT_DATATYPE_UID_CARDID = 1,
            WIEGAND_OUT_DATATYPE_CARDID = 2,
        }

        /// <summary>
        /// 32-bit is 0, so an unset length means a 4-byte card number.
        /// </summary>
        public enum CARDID_LENGTH
        {
            CARD_32BIT,     // 4 байта
            CARD_24BIT,     // 3 байта
        }

        /// <summary>
        /// This input enum puts NONE at 0 and the built-in input at 1; BUTTON_RELAY below starts
        /// with the built-in relay at 0. A value from one cannot be passed as the other without
        /// shifting by one.
        /// </summary>
        public enum BUTTON_RELAY_INPUT
        {
            BUTTON_RELAY_INPUT_NONE,      // Не подключены
            BUTTON_RELAY_INPUT_INTERNAL,  // Встроенные подключены к кнопке «ВЫХОД»
            /// <summary>
            /// The BUR inputs take 2 to 5, so the BUR number is the code minus 1.
            /// </summary>
            BUTTON_RELAY_INPUT_1_BUR,   // Подключены к устройству 1-ВБУР-И.
            BUTTON_RELAY_INPUT_2_BUR,
            BUTTON_RELAY_INPUT_3_BUR,
            BUTTON_RELAY_INPUT_4_BUR,
        }

        public enum BUTTON_RELAY
        {
            BUTTON_RELAY_INTERNAL,  // Встроенные (кнопка «ВЫХОД» по умолчанию)
            BUTTON_RELAY_1_BUR,     // Подключены к устройству 1-ВБУР-И.
            BUTTON_RELAY_2_BUR,
        }

        /// <summary>
        /// The order differs from BS4Params: PERCO is 3 here and 5 there, and BS_BOX is 4 in both,
        /// so device codes must be mapped per model.
        /// </summary>
        public enum PORT_2_DEVICE
        {
            PORT_2_DEVICE_NONE,      // Не подключено
            PORT_2_DEVICE_BS_ZFLEX,  // Считыватель TorlaRel ZFlex
            PORT_2_DEVICE_KRONVERK,  // Считыватель Кронверк
            PORT_2_DEVICE_PERCO,     // Считыватель Perco
            PORT_2_DEVICE_BS_BOX,    // Считыватель TorlaRel Box
            PORT_2_DEVICE_KEYHOLDER, // Считыватель
            PORT_2_DEVICE_ALCO_DINGO, // Считыватель алкотестера Dingo
        }


        /// <summary>
        /// Built-in is 0 and the BUR relays are 1 and 2, so the BUR number equals the code.
        /// </summary>
        public enum RELAY_OUT
        {
            RELAY_OUT_INTERNAL, //  Встроенные реле в контроллер
            RELAY_OUT_1_BUR,    //  Подключены к устройству 1-ВБУР-И.
            RELAY_OUT_2_BUR,
        }

        /// <summary>
        /// Parameter keys numbered by position: IDENT_TYPE is 0 and DISPLAY_SET_SERIAL_NUM is 43.
        /// Adding a key inside the list moves every later key to a different setting on the device.
        /// </summary>
        public enum SystemParametersKeys
        {
            SYS_KEY_IDENT_TYPE, //      Базовые параметры | Режим идентификации
            SYS_KEY_IDENT_MODE,
            SYS_KEY_BUTTON_MODE,
            SYS_KEY_VERIFY_FROM_HOST,

            SYS_KEY_SCAN_TYPE,  //      Базовые параметры | Сенсор
            SYS_KEY_SCAN_FAR,
            SYS_KEY_SCAN_FINGER_ROTATE,
            SYS_KEY_SCAN_SPEED,
            SYS_KEY_SENSITIVITY,

            SYS_KEY_CRACK_COUNT,    //  Базовые параметры | Охрана
            SYS_KEY_CRACK_TIMEOUT,
            SYS_KEY_TAMPER_ON,

            /// <summary>
            /// RFID_MODE is key 12 here but key 9 in BS4Params and BS5MParams; a key name means a
            /// different number on each model.
            /// </summary>
            SYS_KEY_RFID_MODE,  //      Базовые параметры | RFID
            SYS_KEY_DIRECTION,
            SYS_KEY_USER_PASSWORD,
            SYS_KEY_CARD_ID_LENGTH,
            SYS_KEY_PASS_WITHOUT_FINGERS,
            SYS_KEY_VERIFY_FROM_HOST_TIMEOUT,
            SYS_KEY_BLOCK_DEVICE,   //   Блокировать считыватель если
            SYS_KEY_BLOCK_UNCONNECTED,
            SYS_KEY_PORT_2_DEVICE,


            SYS_KEY_WIEGAND_OUT_MODE, //        Базовые параметры | Выход wiegand
            SYS_KEY_BYPASS_MODE,
            SYS_KEY_BYPASS_TIMER,
            SYS_KEY_BUR_ADDRESS,

            SYS_KEY_RELAY_OUT,   // Базовые параметры | Выходное реле
            SYS_KEY_RELAY_OUT_TIMEOUT,
            SYS_KEY_RELAY_OUT_TRIGGER_MODE,
            SYS_KEY_RELAY_OUT_BLOCK_FROM_HOST,

            SYS_KEY_BUTTON_RELAY_INPUT,     // Базовые параметры | Кнопка "ВЫХОД"
            SYS_KEY_BUTTON_RELAY,
            SYS_KEY_BUTTON_RELAY_TIMEOUT,

            SYS_KEY_SENSOR,             // Базовые параметры | Датчик двери
            SYS_KEY_SENSOR_MODE,
            SYS_KEY_SENSOR_RELAY_MODE,
            SYS_KEY_SENSOR_WTC,
            SYS_KEY_SENSOR_CRACK_DOOR_ON,

            SYS_KEY_DISPLAY_LANGUAGE,
            SYS_KEY_KEYBOARD_LOCK,
            SYS_KEY_WALLPAPER_MODE,
            SYS_KEY_DISPLAY_OFF_TIMER,
            SYS_KEY_DISPLAY_SWITCH_ON,
            SYS_KEY_DISPLAY_SWITCH_ON_TIME,
            SYS_KEY_DISPLAY_SET_SERIAL_NUM,

            /// <summary>
            /// Forced to 45, so 44 belongs to no key. WIEGAND_OUT_DATATYPE is 46 and
            /// ACCESS_FINGER_ON_CARD is 47.
            /// </summary>
            SYS_KEY_CARDID_ADDR = 45,
            SYS_KEY_WIEGAND_OUT_DATATYPE,
            
            SYS_KEY_ACCESS_FINGER_ON_CARD,


        };


        /// <summary>
        /// Events this model can react to. Each call builds a new list, so a caller may change it
        /// without affecting other callers.
        /// </summary>
        public static List<IOEvent> SupportedIOEvents()
        {
            return new List<IOEvent>
            {
                IOEvent.IOE_SYSTEM_START,
                IOEvent.IOE_IDENTIFICATION_SUCCESSED,
                IOEvent.IOE_IDENTIFICATION_FAILED,
                IOEvent.IOE_WAIT_FINGERPRINT,
                IOEvent.IOE_WAIT_WIEGAND,

                IOEvent.IOE_USER_BLOCKED,
                IOEvent.IOE_IDENT_PROCESSING,

                IOEvent.IOE_HACK_CASE,
                IOEvent.IOE_FREE_EXIT,
                IOEvent.IOE_USER_ANTI_PASSBACK,
                IOEvent.IOE_HACK_DOOR,
                IOEvent.IOE_IN_BUTTON,
                IOEvent.IOE_OUT_BUTTON,
                IOEvent.IOE_ALCO_TEST_SUCCESS,
                IOEvent.IOE_ALCO_TEST_FAILED,


            };
        }

        /// <summary>
        /// Outputs this model drives: the optorelay, two BUR relays and the speaker, with no LEDs,
        /// unlike the other two models.
        /// </summary>
        public static List<IOOut> SupportedIOOutputs()
        {
            return new List<IOOut>
            {
                IOOut.IOO_OPTORELAY,
                IOOut.IOO_RELAY_BUR_1, 
                IOOut.IOO_RELAY_BUR_2,
                IOOut.IOO_SPEAKER,
            };
        }
    }
}
