using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    /// <summary>
    /// Codes for one BS4 reader's settings. Unset members are numbered by position, and the codes
    /// line up only partly with WTC2Params and BS5MParams.
    /// </summary>
    public class BS4Params
    {
        /// <summary>
        /// Only on (0) and off (1); there is no KABA UID mode as in WTC2Params.
        /// </summary>
        public enum RFID_MODE
        {
            RFID_MODE_ON,
            RFID_MODE_OFF,
        };

        public enum WIEGAND_OUT_MODE
        {
            WIEGAND_OUT_MODE_NONE,
            WIEGAND_OUT_MODE_26_WP,
            WIEGAND_OUT_MODE_32,
        };

        /// <summary>
        /// Input modes start with plain 26-bit at 1, so the codes differ from WIEGAND_OUT_MODE: 26
        /// WP is 2 here but 1 in the output enum.
        /// </summary>
        public enum WIEGAND_IN_MODE
        {
            WIEGAND_IN_MODE_NONE,
            WIEGAND_IN_MODE_26,
            WIEGAND_IN_MODE_26_WP,
            WIEGAND_IN_MODE_32,
        };

        public enum DIRECTION
        {
            DIRECTION_NONE, //  Вход/выход не определен
            DIRECTION_IN,   // Вход
            DIRECTION_OUT,  // Выход
        }

        /// <summary>
        /// The BUR number is the code minus 1, as in WTC2Params; a stray line break does not change
        /// the numbering, and SENSOR_2_BUR is 3.
        /// </summary>
        public enum SENSOR
        {
            SENSOR_NONE,    //  Не определен или не используется
            SENSOR_INTERNAL,    //  Встроенный датчик
            SENSOR_1_BUR
            , SENSOR_2_BUR,
            SENSOR_3_BUR,
            SENSOR_4_BUR,
        }

        public enum SENSOR_MODE
        {
            SENSOR_MODE_HIGH,   //  Замкнуто = низкий уровень
            SENSOR_MODE_LOW     //	Замкнуто = высокий уровень
        }

        public enum SENSOR_RELAY_MODE
        {
            SENSOR_RELAY_MODE_OPEN_DOOR,    //  Действие = открытие двери
            SENSOR_RELAY_MODE_CLOSE_DOOR,   //  Действие = закрытие двери

        }

        public enum SENSOR_WTC
        {
            SENSOR_WTC_NO, //   Не следить за состоянием двери
            SENSOR_WTC_YES, //  Следить за состоянием датчика            
        }

        public enum SENSOR_CRACK_DOOR_ON
        {
            SENSOR_CRACK_DOOR_ON_NO,    //	Событие «Взлом двери» не регистрируется. В этом случае если дверь не была открыта при поднесении нелегитимного RFID-клеером, то выхода событие «Зарегистрирован вход/выход без распознавания»
            SENSOR_CRACK_DOOR_ON_YES,   //  Событие «Взлом двери» регистрируется. В этом случае если дверь не была открыта при поднесении нелегитимного RFID-клеера, то генерируется событие «Попытка взлома двери»
        }

        public enum ACCESS_FINGER_ON_CARD
        {
            ACCESS_FINGER_ON_CARD_NO,   //  При идентификации по RFID-карте доступ разрешается без предъявления отпечатка пальца
            ACCESS_FINGER_ON_CARD_YES,  //  При идентификации по RFID-карте требуется предъявление отпечатка пальца
        }

        public enum TAMPER_ON
        {
            TAMPER_ON_OFF,
            TAMPER_ON_ON,
        }

        /// <summary>
        /// A third mode, 2, closes the optorelay on a host answer to a card alone; BS5MParams has
        /// only 0 and 1.
        /// </summary>
        public enum VERIFY_FROM_HOST
        {
            VERIFY_FROM_HOST_OFF,	//  Работа в обычном режиме, при этом работа оптопары происходит независимо.
            VERIFY_FROM_HOST_ON,    //  Работа в обычном режиме, при этом оптопара будет замкнута в случае получения положительного калича.
            VERIFY_FROM_HOST_ON_CARD,	//  Работа в обычном режиме, при этом оптопара будет замкнута в случае, если по карте (без проверки шаблона) был получен положительный результат об идентификации от хоста.
        }

        /// <summary>
        /// Starts at 1, so 0 (an unset field) is not a member.
        /// </summary>
        public enum IDENT_MODE
        {
            IDENT_MODE_LOCAL = 1, //Локальный режим работы, сверка отпечатка на устройстве, обмен с хостом для RFID-аутентификации или обмен со свойством «VerifyIdFromHost».
            IDENT_MODE_SERVER = 2, //Серверный режим работы, когда на устройство отправляется слепок, а все вычисления проходят на сервере
        }

        /// <summary>
        /// Codes are 0, 1 and 4; 2 and 3 are unused, so a TEMPL_AND_CODE value taken from
        /// WTC2Params has no counterpart here.
        /// </summary>
        public enum IDENT_TYPE
        {
            IDENT_TYPE_TEMPL_OR_CARD, //Идентификация по шаблону отпечатка пальца, RFID-карте и ПИНу
            IDENT_TYPE_TEMPL_AND_CARD, //Идентификация по шаблону отпечатка пальца, RFID-карте и ПИНу
            IDENT_TYPE_TEMPL_ON_CARD = 4, //Идентификация по шаблону отпечатка пальца, который хранится в RFID-карте
        }

        public enum SCAN_TYPE
        {
            SCAN_TYPE_UNKNOWN,      //  Тип сканера не определен
            SCAN_TYPE_CAPACITIVE,   // Тип сканера – емкостный
            SCAN_TYPE_OPTICAL,  // Тип сканера – оптический
        }

        /// <summary>
        /// Same codes as WTC2Params, 51 to 55 and 80 to 82; 0 is not a member.
        /// </summary>
        public enum SCAN_FAR
        {
            SCAN_FAR_10000 = 51,		//  Норма ложных срабатываний - 1:10 000
            SCAN_FAR_100000 = 52,       // 	Норма ложных срабатываний - 1:100 000
            SCAN_FAR_1000000 = 53,      // 	Норма ложных срабатываний - 1:1 000 000
            SCAN_FAR_10000000 = 54,    //     	Норма ложных срабатываний - 1:10 000 000
            SCAN_FAR_100000000 = 55,    // 	Норма ложных срабатываний - 1:100 000 000
            SCAN_FAR_AUTO_NORMAL = 80,  // 	Норма ложных срабатываний подбирается автоматически, обычная идентификация
            SCAN_FAR_AUTO_STRICT = 81,  // 	Норма ложных срабатываний подбирается автоматически, строгая идентификация
            SCAN_FAR_AUTO_STRICTEST = 82,   //  	Норма ложных срабатываний подбирается автоматически, крайне строгая идентификация
        }

        /// <summary>
        /// code = 48 + angle / 15, from 49 for 15 degrees to 54 for 90 degrees.
        /// </summary>
        public enum SCAN_FINGER_ROTATE
        {
            SCAN_FINGER_ROTATE_15 = 49, 	//  Угол вращения пальца до 15 град.
            SCAN_FINGER_ROTATE_30 = 50,		//  Угол вращения пальца до 30 град.
            SCAN_FINGER_ROTATE_45 = 51,		// 	Угол вращения пальца до 45 град.
            SCAN_FINGER_ROTATE_60 = 52,     // 	Угол вращения пальца до 60 град.
            SCAN_FINGER_ROTATE_75 = 53,     // 	Угол вращения пальца до 75 град.
            SCAN_FINGER_ROTATE_90 = 54,     // 	Угол вращения пальца до 90 град.
        }

        /// <summary>
        /// code = 48 + fast mode number, with 48 for normal and 54 for automatic.
        /// </summary>
        public enum SCAN_SPEED
        {
            SCAN_SPEED_NORMAL = 48,		//  Нормальная скорость
            SCAN_SPEED_FAST_MODE_1 = 49, 	//	Режим скоростного сканирования 1 (самый низкий список)
            SCAN_SPEED_FAST_MODE_2 = 50,    // 	Режим скоростного сканирования 2
            SCAN_SPEED_FAST_MODE_3 = 51,    // 	Режим скоростного сканирования 3
            SCAN_SPEED_FAST_MODE_4 = 52,    // 	Режим скоростного сканирования 4
            SCAN_SPEED_FAST_MODE_5 = 53,    // 	Режим скоростного сканирования 5 (самый верхний список)
            SCAN_SPEED_AUTO = 54,           // 	Скорость определяется автоматически
        }

        /// <summary>
        /// Only three of the codes from 48 to 55 are named.
        /// </summary>
        public enum SENSITIVITY
        {
            SENSITIVITY_LOW = 48,
            SENSITIVITY_MID = 52,
            SENSITIVITY_HIGH = 55,
        }

        /// <summary>
        /// Only 0 and 1 exist; the CARDID-only type 2 from WTC2Params has no counterpart here.
        /// </summary>
        public enum WIEGAND_OUT_DATATYPE
        {
            WIEGAND_OUT_DATATYPE_UID,
            WIEGAND_OUT_DATATYPE_UID_CARDID,
        }

        public enum IGNORE_TEMPLATE
        {
            IGNORE_TEMPLATE_NO = 0,
            IGNORE_TEMPLATE_YES = 1,
        }

        public enum RELAY_OUT
        {
            RELAY_OUT_INTERNAL, //  Встроенные реле в контроллер
            RELAY_OUT_1_BUR, //  Подключены к устройству 1-ВБУР-И.
            RELAY_OUT_2_BUR,
        }

        /// <summary>
        /// 0 switches on each trigger and 1 follows the state, going by the value comments.
        /// </summary>
        public enum RELAY_OUT_TRIGGER_MODE
        {
            RELAY_OUT_TRIGGER_MODE_OFF, //  По срабатыванию
            RELAY_OUT_TRIGGER_MODE_ON, //  По состоянию
        }

        public enum RELAY_OUT_BLOCK_FROM_HOST
        {
            RELAY_OUT_BLOCK_FROM_HOST_TIMER,    //  Таймер
            RELAY_OUT_BLOCK_FROM_HOST_MANUAL, //  Переключатель
        }

        /// <summary>
        /// NONE is 0 and the built-in input is 1, while BUTTON_RELAY starts with the built-in relay
        /// at 0; the two are not interchangeable.
        /// </summary>
        public enum BUTTON_RELAY_INPUT
        {
            BUTTON_RELAY_INPUT_NONE,  //Не подключены
            BUTTON_RELAY_INPUT_INTERNAL, // Встроенные подключены к кнопке «ВЫХОД»
            BUTTON_RELAY_INPUT_1_BUR, //  Подключены к устройству 1-ВБУР-И.
            BUTTON_RELAY_INPUT_2_BUR,
            BUTTON_RELAY_INPUT_3_BUR,
            BUTTON_RELAY_INPUT_4_BUR,
        }

        public enum BUTTON_RELAY
        {
            BUTTON_RELAY_INTERNAL, //  Встроенные (кнопка «ВЫХОД» по умолчанию)
            BUTTON_RELAY_1_BUR,  // Подключены к устройству 1-ВБУР-И.
            BUTTON_RELAY_2_BUR,
        }

        public enum BYPASS_MODE
        {
            BYPASS_MODE_OFF,    //  Откл.
            BYPASS_MODE_ON,     //  Вкл.
        }

        /// <summary>
        /// SK24 takes 2 here, which pushes KRONVERK to 3 and PERCO to 5, so these codes do not
        /// match WTC2Params.
        /// </summary>
        public enum PORT_2_DEVICE
        {
            PORT_2_DEVICE_NONE, // Не подключено
            PORT_2_DEVICE_BS_ZFLEX,   // Считыватель
            PORT_2_DEVICE_SK24,   //Считыватель SK24 v.2 домофонная
            PORT_2_DEVICE_KRONVERK,   //	Считыватель Кронверк
            PORT_2_DEVICE_BS_BOX, // Считыватель TorlaRel Box
            PORT_2_DEVICE_PERCO, //	Считыватель Perco
        }

        /// <summary>
        /// Positional keys from IDENT_TYPE = 0 up to FIRE_SENSOR = 37, with no gaps. SENSITIVITY is
        /// 12 here but 8 in the other two models.
        /// </summary>
        public enum SystemParametersKeys
        {
            SYS_KEY_IDENT_TYPE,           //  Базовые параметры | Режим идентификации
            SYS_KEY_IDENT_MODE,

            SYS_KEY_SCAN_TYPE,             //Базовые параметры | Сенсор
            SYS_KEY_SCAN_FAR,
            SYS_KEY_SCAN_FINGER_ROTATE,
            SYS_KEY_SCAN_SPEED,

            SYS_KEY_CRACK_COUNT,            //Базовые параметры | Охрана
            SYS_KEY_CRACK_TIMEOUT,
            SYS_KEY_TAMPER_ON,

            SYS_KEY_RFID_MODE,          //Базовые параметры | RFID
            SYS_KEY_VERIFY_FROM_HOST,
            SYS_KEY_DIRECTION,
            SYS_KEY_SENSITIVITY,
            SYS_KEY_PORT_2_DEVICE,

            SYS_KEY_WIEGAND_OUT_MODE,   //Базовые параметры | Выход Wiegand
            /// <summary>
            /// Key 15. Inserting this key moved every later key up by one compared with a list that
            /// has no Wiegand input.
            /// </summary>
            SYS_KEY_WIEGAND_IN_MODE,    //Базовые параметры | Вход Wiegand
            SYS_KEY_BYPASS_MODE,
            SYS_KEY_BYPASS_TIMER,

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

            SYS_KEY_SENSOR_TIMER,

            SYS_KEY_WIEGAND_OUT_DATATYPE,

            SYS_KEY_WIEGAND_OUT_PULSE_TIME,
            SYS_KEY_WIEGAND_OUT_PULSE_PERIOD,

            SYS_KEY_IGNORE_TEMPLATE,

            SYS_KEY_ACCESS_FINGER_ON_CARD,

            SYS_KEY_FACILITY_CODE_WIEGAND,

            SYS_KEY_FIRE_SENSOR,            // Базовые параметры | Датчик пожара
        };

        /// <summary>
        /// Adds fire alarm, finger-plus-Wiegand wait and schedule or holiday blocking; it has no
        /// button or alcohol-test events. The list is new on each call.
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

                IOEvent.IOE_WAIT_FINGER_WIEGAND,

                IOEvent.IOE_USER_BLOCKED_SCHEDULE,
                IOEvent.IOE_USER_BLOCKED_HOLIDAY,

                IOEvent.IOE_HACK_CASE,
                IOEvent.IOE_FREE_EXIT,
                IOEvent.IOE_USER_ANTI_PASSBACK,
                IOEvent.IOE_HACK_DOOR,

                IOEvent.IOE_FIRE_ALARM,
            };
        }

        /// <summary>
        /// This is the only model here that lists both the three LEDs and both BUR relays.
        /// </summary>
        public static List<IOOut> SupportedIOOutputs()
        {
            return new List<IOOut>
            {
                IOOut.IOO_LED_RED,
                IOOut.IOO_LED_GREEN,
                IOOut.IOO_LED_BLUE,

                IOOut.IOO_RELAY_BUR_1,
                IOOut.IOO_SPEAKER,
                IOOut.IOO_RELAY_BUR_2,
                IOOut.IOO_OPTORELAY,
            };
        }
    }
}
