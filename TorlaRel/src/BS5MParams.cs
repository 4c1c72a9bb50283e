using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    /// <summary>
    /// Codes for one BS5M reader's settings. Members without a value are numbered by position.
    /// </summary>
    public class BS5MParams
    {
        /// <summary>
        /// Values 0 to 3 are positional and MEMDATA is set to 5, so 4 is unused. 0 means
        /// identification by card ID, not off.
        /// </summary>
        public enum RFID_MODE
        {
            RFID_MODE_ON_CARDID,    //  Идентификация по RFID
            RFID_MODE_OFF,  // Идентификация по RFID выключена
            RFID_MODE_ON_KABAUID,
            RFID_MODE_ON_MEMID, //  Идентификация по идентификатору из памяти карты
            /// <summary>
            /// The explicit 5 keeps this code fixed however the members above it change.
            /// </summary>
            RFID_MODE_ON_MEMDATA = 5, // Режим 5. Идентификация по идентификатору, зашифрованному с использованием встроенного защищенного элемента. Идентификатор считывается из памяти карты. Пока не реализован.

        };

        /// <summary>
        /// Extends the shared 0 to 2 codes with the 58-bit output as 3.
        /// </summary>
        public enum WIEGAND_OUT_MODE
        {
            WIEGAND_OUT_MODE_NONE, // Не используется
            WIEGAND_OUT_MODE_26_WP, // Выход Wiegand 26 WP
            WIEGAND_OUT_MODE_32, //  Выход Wiegand 32
            WIEGAND_OUT_MODE_58,    //  Выход Wiegand 58
        };

        /// <summary>
        /// 0 is little-endian, so a zeroed setting sends bytes least significant first.
        /// </summary>
        public enum WIEGAND_BYTE_ORDER
        {
            WIEGAND_BYTE_ORDER_LE,  // Little-endian
            WIEGAND_BYTE_ORDER_BE,  // Big-endian
        }

        public enum DIRECTION
        {
            DIRECTION_NONE, // Вход/выход не определен
            DIRECTION_IN,   // Вход
            DIRECTION_OUT,  // Выход
        }

        /// <summary>
        /// The only member is 1; 0, the default, is not a valid mode, and there is no server mode.
        /// </summary>
        public enum IDENT_MODE
        {
            IDENT_MODE_LOCAL = 1, //Локальный режим работы, сверка отпечатка на устройстве, обмен со свойством «VerifyIdFromHost».
        }

        /// <summary>
        /// Only 0 and 1 are supported on this model.
        /// </summary>
        public enum IDENT_TYPE
        {
            IDENT_TYPE_TEMPL_OR_CARD, // Идентификация по шаблону отпечатка пальца, RFID-карте и ПИНу
            IDENT_TYPE_TEMPL_AND_CARD, // Идентификация по шаблону отпечатка пальца, RFID-карте и ПИНу
        }

        public enum SCAN_TYPE
        {
            SCAN_TYPE_UNKNOWN,      //  Тип сканера не определен
            SCAN_TYPE_CAPACITIVE,   // Тип сканера – емкостный
            SCAN_TYPE_OPTICAL,  // Тип сканера – оптический
        }

        /// <summary>
        /// Same 51 to 55 and 80 to 82 codes as the other models; 0 is not a member.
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
        /// code = 48 + angle / 15; for example, 45 degrees gives 51.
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
        /// 48 is normal, 49 to 53 are fast modes 1 to 5, and 54 is automatic.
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

        public enum SENSITIVITY
        {
            SENSITIVITY_LOW = 48,
            SENSITIVITY_MID = 52,
            SENSITIVITY_HIGH = 55,
        }

        /// <summary>
        /// Values are explicit: 32-bit is 0 and 24-bit is 1, matching CARDID_LENGTH in WTC2Params.
        /// </summary>
        public enum CARD_ID_LENGTH
        {
            CARD_ID_LENGTH_32BIT = 0,
            CARD_ID_LENGTH_24BIT = 1,
        }

        /// <summary>
        /// Explicit 0 for deny, so an unset field denies card access without a finger check.
        /// </summary>
        public enum PASS_WITHOUT_FINGERS
        {
            PASS_WITHOUT_FINGERS_DENIED = 0,
            PASS_WITHOUT_FINGERS_GRANTED = 1,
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
        /// 0 leaves the relay output as is, so a defaulted setting does not invert.
        /// </summary>
        public enum RELAY_OUT_INVERT
        {
            RELAY_OUT_INVERT_OFF,    //  Откл.
            RELAY_OUT_INVERT_ON,     //  Вкл.
        }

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
        /// One input (SNS) serves as button, door sensor or fire alarm. 0 leaves it unconnected, so
        /// only one of these roles can be active at a time.
        /// </summary>
        public enum INPUT_MODE
        {
            SENSOR_RELAY_OFF, //Не подключен
            SENSOR_RELAY_BUTTON, //  Кнопка ВЫХОД, сигнал НР при нажатии, устройство пропускает человека и переводит его в состояние Выход. Если устройство было переведено в тампер, то пропускает одного человека и выводит его из него же.
            SENSOR_RELAY_SENSOR, // Сигнал НР датчика положения двери, устройство пропускает человека до закрытия двери и инвертирует сигнал. Если устройство было переведено в тампер, то пропускает одного человека и выводит его из него же.
            SENSOR_RELAY_FIRE_ALARM, // Сигнал НР датчика пожара, устройство перестает блокировать выход и переводит все процессы в фоновый режим
        }


        /// <summary>
        /// HIGH (0) means closed is low level.
        /// </summary>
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

        /// <summary>
        /// Same codes as the other models, without the note on which event is raised instead.
        /// </summary>
        public enum SENSOR_CRACK_DOOR_ON
        {
            SENSOR_CRACK_DOOR_ON_NO,    //	Событие «Взлом двери» не регистрируется.
            SENSOR_CRACK_DOOR_ON_YES,   //  Событие «Взлом двери» регистрируется.
        }

        public enum TAMPER_ON
        {
            TAMPER_ON_OFF,
            TAMPER_ON_ON,
        }

        /// <summary>
        /// Only 0 and 1; the card-only mode 2 from BS4Params is not available.
        /// </summary>
        public enum VERIFY_FROM_HOST
        {
            VERIFY_FROM_HOST_OFF,	//  Работа в обычном режиме, при этом работа оптопары происходит независимо.
            VERIFY_FROM_HOST_ON,    //  Работа в обычном режиме, при этом оптопара будет замкнута в случае получения положительного калича.
        }

        /// <summary>
        /// Positional keys from IDENT_TYPE = 0 up to RELAY_OUT_INVERT = 32. Their order is unlike
        /// the other models, for example DIRECTION is 2 here.
        /// </summary>
        public enum SystemParametersKeys
        {
            SYS_KEY_IDENT_TYPE,           //  Базовые параметры | Режим идентификации
            SYS_KEY_IDENT_MODE,
            SYS_KEY_DIRECTION,
            SYS_KEY_VERIFY_FROM_HOST,

            SYS_KEY_SCAN_TYPE,             //Базовые параметры | Сенсор
            SYS_KEY_SCAN_FAR,
            SYS_KEY_SCAN_FINGER_ROTATE,
            SYS_KEY_SCAN_SPEED,
            SYS_KEY_SENSITIVITY,

            SYS_KEY_RFID_MODE,          //Базовые параметры | RFID
            SYS_KEY_CARD_ID_LENGTH,
            SYS_KEY_CARD_ID_ADDRESS,
            SYS_KEY_CARD_PASSWORD,
            SYS_KEY_PASS_WITHOUT_FINGERS,

            SYS_KEY_CRACK_COUNT,            //Базовые параметры | Охрана
            SYS_KEY_CRACK_TIMEOUT,
            SYS_KEY_TAMPER_ON,
            SYS_KEY_USER_PASSWORD,

            SYS_KEY_WIEGAND_OUT_MODE,   //Базовые параметры | Выход Wiegand
            SYS_KEY_BYPASS_MODE,

            /// <summary>
            /// There is no RELAY_OUT key, so the relay timeout is key 20 and the BUR relay choice
            /// cannot be set on this model.
            /// </summary>
            SYS_KEY_RELAY_OUT_TIMEOUT, // Базовые параметры | Выходное реле
            SYS_KEY_RELAY_OUT_TRIGGER_MODE,
            SYS_KEY_RELAY_OUT_BLOCK_FROM_HOST,

            /// <summary>
            /// Key 23, which takes the place of the separate sensor and button-input keys that the
            /// other models have.
            /// </summary>
            SYS_KEY_INPUT_MODE,          // Базовые параметры | Вход SNS
            SYS_KEY_BUTTON_RELAY,
            SYS_KEY_BUTTON_RELAY_TIMEOUT,

            SYS_KEY_SENSOR_MODE,             // Базовые параметры | Датчик двери
            SYS_KEY_SENSOR_RELAY_MODE,
            SYS_KEY_SENSOR_WTC,
            SYS_KEY_SENSOR_CRACK_DOOR_ON,
            SYS_KEY_VERIFY_FROM_HOST_TIMEOUT,

            /// <summary>
            /// The last two keys, 31 and 32, come after the timeout; adding a key before them moves
            /// them.
            /// </summary>
            SYS_KEY_WIEGAND_BYTE_ORDER,
            SYS_KEY_RELAY_OUT_INVERT,
        };

        /// <summary>
        /// Includes the exit-button event but no fire-alarm event, even though the input can be set
        /// to fire-alarm mode. A new list is returned on each call.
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

                IOEvent.IOE_USER_BLOCKED_SCHEDULE,
                IOEvent.IOE_USER_BLOCKED_HOLIDAY,

                IOEvent.IOE_HACK_CASE,
                IOEvent.IOE_FREE_EXIT,
                IOEvent.IOE_USER_ANTI_PASSBACK,
                IOEvent.IOE_HACK_DOOR,
                IOEvent.IOE_EXIT_BUTTON,
            };
        }

        /// <summary>
        /// No BUR relays are listed, in line with the missing RELAY_OUT key; the optorelay, the
        /// LEDs and the speaker remain.
        /// </summary>
        public static List<IOOut> SupportedIOOutputs()
        {
            return new List<IOOut>
            {
                IOOut.IOO_OPTORELAY,
                IOOut.IOO_LED_RED,
                IOOut.IOO_LED_GREEN,
                IOOut.IOO_LED_BLUE,
                IOOut.IOO_SPEAKER,
            };
        }
    }
}
