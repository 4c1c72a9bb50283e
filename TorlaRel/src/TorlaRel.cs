using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using static TorlaRel.DeviceSDK;

//Платы фирмы TorlaRel
namespace TorlaRel
{
	//Класс, описывающий параметры Bis 3+2
	//*****************************************************
	public class ProxEParams
	{
		//Системные параметры
		public enum SystemParametersKeys
		{
			/// <summary>
			/// Each key has an explicit value, so the enum name is only a label for the number.
			/// Changing a value changes which parameter the name refers to, while reordering the
			/// members changes nothing.
			/// </summary>
			SYS_KEY_IDENT_MODE 				= 0x00,					//Режим работы ProxE
			SYS_KEY_SHELL_BREAK_CTL 		= 0x01,					//Управление взломом оболочки ProxE
			SYS_KEY_BREAK_COUNT 			= 0x02,					//Количество вскрытий
			SYS_KEY_BREAK_TIMER 			= 0x03,					//Время блокировки
			SYS_KEY_DOOR_BREAK_CTL 			= 0x04,					//Взлом двери
			SYS_KEY_FIRE_ALARM_MODE 		= 0x05,					//Реакция на пожарный шлейф
			SYS_KEY_RELAY_BLOCK_FROM_HOST 	= 0x06,					//Реле в режиме блокировки от другого устройства
			SYS_KEY_WOUT_MODE 				= 0x07,					//Значения на выходах WO1 и WO2
			SYS_KEY_BYPASS_MODE 			= 0x08,					//Сквозной проход
			SYS_KEY_ACCESS_TYPE 			= 0x09					//Тип подключения
		};
		//Поддерживаемые события
		public static List<IOEvent> SupportedIOEvents()
		{
			// A new list is built on every call, so a caller can add or remove items without
			// affecting other callers. The list holds exactly the events IOUtil.EventName gives a
			// Russian name for.
			return new List<IOEvent>()
			{
				IOEvent.IOE_HACK_CASE,
				IOEvent.IOE_POWER_SUPPLY_FAILED,
				IOEvent.IOE_FIRE_ALARM,
				IOEvent.IOE_BATTERY_LOW
			};
		}
		//Поддерживаемые выходы
		public static List<IOOut> SupportedIOOutputs()
		{
			// A new list is built on every call. Every output listed here also has a case in
			// IOUtil.OutName, so none of them falls through to the "unknown io out" text.
			return new List<IOOut>()
			{
				IOOut.IOO_RELAY_1,
				IOOut.IOO_RELAY_2,
				IOOut.IOO_RELAY_BUR_1,
				IOOut.IOO_RELAY_BUR_2
			};
		}
	}
	//*****************************************************
	//Класс, описывающий параметры Mini
	//*****************************************************
	public class MiniParams
	{
		//Системные параметры
		public enum SystemParametersKeys
		{
			/// <summary>
			/// Numbering starts at 0x0A, right after the ProxE keys, rather than at zero. Keep new
			/// reader keys clear of both the ProxE range and the RFID value 0x1F.
			/// </summary>
			SYS_KEY_RDR_SERIAL 				= 0x0A,									//Серийный номер
			SYS_KEY_RDR_TYPE 				= 0x0B,									//Тип считывателя
			SYS_KEY_RDR_DIRECTION 			= 0x0C,									//Направление прохода
			SYS_KEY_RDR_INPUT 				= 0x0D,									//Тип входного сигнала
			SYS_KEY_RDR_PASS_ALL 			= 0x0E,									//Пропускать-не-пропускать
			/// <summary>
			/// The comment on the next line describes this key. It has nothing to do with
			/// SYS_KEY_RDR_CLOSE_MODE.
			/// </summary>
			SYS_KEY_RDR_ID_LENGTH 			= 0x0F,
			//Длина номера карты, различная для разных типов
			SYS_KEY_RDR_CLOSE_MODE 			= 0x10,									//Контакт БУР
			SYS_KEY_RDR_TRIGGER_MODE 		= 0x11,									//Режим срабатывания выхода Wiegand 
			SYS_KEY_RDR_VERIFY_FROM_HOST 	= 0x12,									//Запрос на подтверждение прохода от другого устройства
			SYS_KEY_RDR_MINI_IDENT_TYPE 	= 0x13,									//Идентификация по отпечатку/Карточка
			SYS_KEY_RDR_MINI_SENSOR_TYPE 	= 0x14,									//Тип датчика отпечатков
			SYS_KEY_RDR_MINI_SCAN_FAR 		= 0x15,									//Полнота контроля
			SYS_KEY_RDR_MINI_SCAN_FINGER_ROTATE = 0x16,								//Поворот отпечатка при записи
			SYS_KEY_RDR_MINI_SCAN_SPEED 	= 0x17,									//Скорость сбора информации об отпечатке
			SYS_KEY_RDR_MINI_SENSITIVITY 	= 0x18,									//Чувствительнось датчика нажатия
			SYS_KEY_RDR_MINI_RFID_ENABLED 	= 0x19,									//RFID (работает автоматически, если есть защитное стекло с антенной)

		};
		//Поддерживаемые события
		public static List<IOEvent> SupportedIOEvents()
		{
			// Mini and RFID report the same seven events and the same nine outputs. Of the ProxE
			// events, only door hacking carries over here, and case hacking does not.
			return new List<IOEvent>()
			{
				IOEvent.IOE_IDENTIFICATION_SUCCESSED,
				IOEvent.IOE_IDENTIFICATION_FAILED,
				IOEvent.IOE_DOOR_WAS_NOT_CLOSED,
				IOEvent.IOE_HACK_DOOR,
				IOEvent.IOE_USER_BLOCKED,
				IOEvent.IOE_USER_BLOCKED_SCHEDULE,
				IOEvent.IOE_USER_ANTI_PASSBACK
			};
		}
		//Поддерживаемые выходы
		public static List<IOOut> SupportedIOOutputs()
		{
			return new List<IOOut>()
			{
				IOOut.IOO_LED_RED,
				IOOut.IOO_LED_GREEN,
				IOOut.IOO_SPEAKER,
				IOOut.IOO_RELAY_1,
				IOOut.IOO_RELAY_2,
				IOOut.IOO_WIEGAND_1,
				IOOut.IOO_WIEGAND_2,
				IOOut.IOO_RELAY_BUR_1,
				IOOut.IOO_RELAY_BUR_2
			};
		}
	}
	//*****************************************************
	//Класс, описывающий параметры RFID
	//*****************************************************
	public class RFIDParams
	{
		//Системные параметры
		public enum SystemParametersKeys
		{
			SYS_KEY_RDR_SERIAL 				= 0x0A,									//Серийный номер
			SYS_KEY_RDR_TYPE 				= 0x0B,									//Тип считывателя
			SYS_KEY_RDR_DIRECTION 			= 0x0C,									//Направление прохода
			SYS_KEY_RDR_INPUT 				= 0x0D,									//Тип входного сигнала
			SYS_KEY_RDR_PASS_ALL 			= 0x0E,									//Пропускать-не-пропускать
			/// <summary>
			/// The comment on the next line describes this key.
			/// </summary>
			SYS_KEY_RDR_ID_LENGTH 			= 0x0F,
			//Длина номера карты, различная для разных типов
			SYS_KEY_RDR_CLOSE_MODE 			= 0x10,									//Контакт БУР
			SYS_KEY_RDR_TRIGGER_MODE 		= 0x11,									//Режим срабатывания выхода Wiegand 
			SYS_KEY_RDR_VERIFY_FROM_HOST 	= 0x12,									//Запрос на подтверждение прохода от другого устройства
			/// <summary>
			/// 0x1F leaves a gap after 0x12. The values in between belong to Mini, so a shared key
			/// table must not reuse them for RFID.
			/// </summary>
			SYS_KEY_RDR_OTHER_IDENT_TYPE 	= 0x1F									//Другой тип идентификации
		};
		//Поддерживаемые события
		public static List<IOEvent> SupportedIOEvents()
		{
			return new List<IOEvent>()
			{
				IOEvent.IOE_IDENTIFICATION_SUCCESSED,
				IOEvent.IOE_IDENTIFICATION_FAILED,
				IOEvent.IOE_DOOR_WAS_NOT_CLOSED,
				IOEvent.IOE_HACK_DOOR,
				IOEvent.IOE_USER_BLOCKED,
				IOEvent.IOE_USER_BLOCKED_SCHEDULE,
				IOEvent.IOE_USER_ANTI_PASSBACK
			};
		}
		//Поддерживаемые выходы
		public static List<IOOut> SupportedIOOutputs()
		{
			return new List<IOOut>()
			{
				IOOut.IOO_LED_RED,
				IOOut.IOO_LED_GREEN,
				IOOut.IOO_SPEAKER,
				IOOut.IOO_RELAY_1,
				IOOut.IOO_RELAY_2,
				IOOut.IOO_WIEGAND_1,
				IOOut.IOO_WIEGAND_2,
				IOOut.IOO_RELAY_BUR_1,
				IOOut.IOO_RELAY_BUR_2
			};
		}
	}
	//*****************************************************
	//Класс, описывающий параметры PVWTC2
	//*****************************************************
	public class PVWTC2Params
	{
		//Системные параметры
		public enum SystemParametersKeys
		{
			/// <summary>
			/// The codes are not contiguous: 0x04, 0x05, 0x09, 0x0A and several others are skipped.
			/// Code that loops over a numeric range would hit undefined keys, so iterate with
			/// Enum.GetValues instead.
			/// </summary>
			SYS_KEY_SERIAL                  = 0x00,   //Серийный номер (read only)
			SYS_KEY_USER_MAX                = 0x01,   //Максимальное количество пользователей (read only)
			SYS_KEY_TEMPLATE_MAX            = 0x02,   //Максимальное количество шаблонов отпечатков (read only)
			SYS_KEY_USER_EXIST              = 0x03,   //Количество зарегистрированных пользователей (read only)
			/// <summary>
			/// The read-only keys (0x00 to 0x03 and 0x06) are reports from the device, so writes
			/// should not target them.
			/// </summary>
			SYS_KEY_TEMPLATES_PER_USER_MAX  = 0x06,   //Максимальное количество отпечатков пользователя (read only)
			SYS_KEY_PING_LIVE_MAX           = 0x07,   //Максимальное количество попыток пинга пальца для живости.
			SYS_KEY_IDENT_TYPE              = 0x08,   //Тип идентификации
			SYS_KEY_DISPLAY_LANGUAGE        = 0x0B,   //Язык интерфейса
			SYS_KEY_KEYBOARD_LOCK           = 0x0C,   //Блокировка клавиатуры
			SYS_KEY_DIRECTION               = 0x11,   //Направление прохода
			SYS_KEY_SPEAKER_MODE            = 0x12,   //Режим озвучивания
			SYS_KEY_IDENT_MODE              = 0x13,   //Режим идентификации
			SYS_KEY_DEFAULT_GROUP_PIN       = 0x14,   //Номер группы по умолчанию для идентификации
			SYS_KEY_VOLUME                  = 0x16,   //Громкость
			SYS_KEY_MIN_QUALITY             = 0x19,   //Минимально допустимое качество изображения
			SYS_KEY_MATH_OPTIONS            = 0x1A,   //Режим идентификации по отпечаткам пальцев
			SYS_KEY_PVS_ENROLL_ANTIFAKE     = 0x1B,   //Использовать антифейк при регистрации
			SYS_KEY_PVS_MATCHING_LEVEL      = 0x1C,   //Уровень безопасности сравнения оттисков
			SYS_KEY_SAVE_LOG_IMAGE          = 0x1D,   //Сохранение изображений пальцев в журнале
			SYS_KEY_SAVE_CAMERA_IMAGE       = 0x1E,   //Сохранение изображения камеры в журнале
			SYS_KEY_WALL_TAMPER_ENABLED     = 0x1F,   //Тампер вскрытия настенного коннектора
			SYS_KEY_SAVE_ADDITIONAL_TEMPL   = 0x20,   //Возможность добавления дополнительных шаблонов отпечатков
			SYS_KEY_BLOCK_TIMEOUT           = 0x21,   //Задержка при блокировке пользователя
			/// <summary>
			/// Keys 0x22 to 0x25 give the bounds of the face box as pairs. Each MIN key is expected
			/// to be no greater than its matching MAX key.
			/// </summary>
			SYS_KEY_MAX_LEFT                = 0x22,   //Наибольшее значение левой координаты лица, заносимого в шаблон лица
			SYS_KEY_MAX_RIGHT               = 0x23,   //Наибольшее значение правой координаты лица, заносимого в шаблон лица
			SYS_KEY_MIN_LEFT                = 0x24,   //Наименьшее значение левой координаты лица, заносимого в шаблон лица
			SYS_KEY_MIN_RIGHT               = 0x25,   //Наименьшее значение правой координаты лица, заносимого в шаблон лица
			SYS_KEY_PVS_HAND_KIND           = 0x26,   //Нахождение руки под терминалом при идентификации по отпечатку пальца
			SYS_KEY_RFID_MODE               = 0x27,   //Идентификция по номеру карты или данным в блоках памяти
			SYS_KEY_RFID_UID_ADDR           = 0x28,   //Блок памяти, в котором находится UID карты
		}
		//Коды направлений прохода
		public enum DIRECTION
		{
			DIRECTION_NONE                  = 0x00,   //Направление прохода не задано
			DIRECTION_IN                    = 0x01,   //Вход
			DIRECTION_OUT                   = 0x02,   //Выход
		}
		//Коды языка интерфейса
		public enum DISPLAY_LANGUAGE
		{
			DISPLAY_LANGUAGE_RU             = 0x00,   //Русский
			DISPLAY_LANGUAGE_EN             = 0x01,   //Английский
			DISPLAY_LANGUAGE_CZ             = 0x02,   //Чешский
			DISPLAY_LANGUAGE_DE             = 0x03,   //Немецкий
			DISPLAY_LANGUAGE_UA             = 0x04,   //Украинский
			DISPLAY_LANGUAGE_BG             = 0x05,   //Болгарский
			DISPLAY_LANGUAGE_PL             = 0x06,   //Польский
		}
		//Коды режимов идентификации
		public enum IDENT_MODE
		{
			/// <summary>
			/// The values match UniPass2 and Quasar-7, where LOCAL is 1. In QuasarParams, LOCAL is
			/// 0, so these enums cannot be cast into one another.
			/// </summary>
			IDENT_MODE_NETWORK              = 0x00,
			IDENT_MODE_LOCAL                = 0x01,
			IDENT_MODE_SERVER               = 0x02,
		}
		//Типы идентификации
		public enum IDENT_TYPE
		{
			IDENT_TYPE_PALM_OR_CARD         = 0x00,   //Пальцем или картой, регистрация отпечатка обязательна
			IDENT_TYPE_PALM_AND_CARD        = 0x01,   //Пальцем и картой, регистрация отпечатка обязательна
			IDENT_TYPE_PALM_OR_PIN          = 0x02,   //Пальцем или ПИН-кодом, регистрация отпечатка и ПИН-кода обязательна
			IDENT_TYPE_PALM_AND_PIN         = 0x03,   //Пальцем и ПИН-кодом, регистрация отпечатка и ПИН-кода обязательна
		}
		//Вид блокировки клавиатуры
		public enum KEYBOARD_LOCK
		{
			KEYBOARD_LOCK_OFF               = 0x00,   //Блокировка отключена
			KEYBOARD_LOCK_ON                = 0x01,   //Блокировка включена
		}
		//Режим идентификации по отпечаткам (аппаратные опции)
		public enum MATH_OPTIONS
		{
			/// <summary>
			/// 0x04 and 0x08 are single bits, and 0x03, 0x05 to 0x07 have no names. Only the named
			/// values are defined here.
			/// </summary>
			MATH_OPTIONS_DISABLED           = 0x00,   //Антифейк выключен
			MATH_OPTIONS_ANTIFAKE           = 0x01,   //Включен антифейк
			MATH_OPTIONS_ANTIFAKE_WAHITEPAPER    = 0x02,   //Включен антифейк и работа с белой бумагой
			MATH_OPTIONS_MATCH_BOTH         = 0x04,   //Включено сопоставление с шаблонами и образцом в ОЗУ (полное, только в Search&Match)
			MATH_OPTIONS_MATCH_FULL         = 0x08,   //Включено сопоставление с шаблонами и образцом в ОЗУ (неполное, только в Search&Match)
		}
		//Опция "Использовать антифейк при регистрации"
		public enum PVS_ENROLL_ANTIFAKE
		{
			/// <summary>
			/// The comments spell "Анализ" without its first "л"; match the text as written when
			/// searching.
			/// </summary>
			PVS_ENROLL_ANTIFAKE_OFF         = 0x00,   //Анаиз на фейк при регистрации выключен
			PVS_ENROLL_ANTIFAKE_ON          = 0x01,   //Анаиз на фейк при регистрации включен
		}
		//Опция "Нахождение руки под терминалом при идентификации по отпечатку пальца"
		public enum PVS_HAND_KIND
		{
			PVS_HAND_KIND_OFF               = 0x00,   //Рука под терминалом
			PVS_HAND_KIND_ON                = 0x01,   //Рука вне терминала
		}
		//Уровни безопасности сравнения оттисков
		public enum PVS_MATCHING_LEVEL
		{
			/// <summary>
			/// Strictness falls as the code rises, from 0 (highest) to 5.
			/// QuasarParams.MATCHING_LEVEL uses a different order, so codes do not carry across.
			/// </summary>
			PVS_MATCHING_LEVEL_HIGHEST      = 0x00,   //Максимальный
			PVS_MATCHING_LEVEL_HIGH         = 0x01,   //Высокий
			PVS_MATCHING_LEVEL_NORMAL       = 0x02,   //Нормальный
			PVS_MATCHING_LEVEL_LOW          = 0x03,   //Низкий
			PVS_MATCHING_LEVEL_LOWEST       = 0x04,   //Минимальный
			PVS_MATCHING_LEVEL_LOWEST_2     = 0x05,   //Минимальный 2
		}
		//Идентификция по номеру карты или данным в блоках памяти
		public enum RFID_MODE
		{
			/// <summary>
			/// In card-number mode the ID is 4, 7 or 10 bytes, per ISO 14443-A. Consumers must
			/// accept all three lengths.
			/// </summary>
			RFID_MODE_CARDID                = 0x00,   //Номер карты (4, 7 или 10 байт в соответствии со стандартом ISO 14443-A)
			RFID_MODE_MEMTEMPLS             = 0x01,   //UID карты и шаблоны отпечатков в блоках памяти
			RFID_MODE_MEMID                 = 0x02,   //UID карты и номер пользователя в одном блоке
		}
		//Опция "Возможность добавления дополнительных шаблонов отпечатков"
		public enum SAVE_ADDITIONAL_TEMPL
		{
			SAVE_ADDITIONAL_TEMPL_OFF       = 0x00,   //Добавление дополнительных шаблонов выключено
			SAVE_ADDITIONAL_TEMPL_ON        = 0x01,   //Добавление дополнительных шаблонов включено
		}
		//Опция "Сохранение изображения камеры в журнале"
		public enum SAVE_CAMERA_IMAGE
		{
			SAVE_CAMERA_IMAGE_OFF           = 0x00,   //Сохранение изображений выключено
			SAVE_CAMERA_IMAGE_ON            = 0x01,   //Сохранение изображений включено
		}
		//Опция "Сохранение изображений пальцев в журнале"
		public enum SAVE_LOG_IMAGE
		{
			SAVE_LOG_IMAGE_OFF              = 0x00,   //Не сохранять изображения
			SAVE_LOG_IMAGE_ON               = 0x01,   //Сохранять изображения
		}
		//Типы озвучивания
		public enum SPEAKER_MODE
		{
			/// <summary>
			/// The code packs two choices, beeps or voice and the info button on or off. Even codes
			/// have the button on, odd codes have it off, and 4 switches sound off entirely.
			/// </summary>
			SPEAKER_MODE_BEEP               = 0x00,   //Звуки, регулируемая громкость, информационная кнопка вкл.
			SPEAKER_MODE_BEEP_KEY_OFF       = 0x01,   //Звуки, регулируемая громкость, информационная кнопка выкл.
			SPEAKER_MODE_SPEAKER            = 0x02,   //Голос, регулируемая громкость, информационная кнопка вкл.
			SPEAKER_MODE_SPEAKER_KEY_OFF    = 0x03,   //Голос, регулируемая громкость, информационная кнопка выкл.
			SPEAKER_MODE_OFF                = 0x04,   //Отключены
		}
		//Опция "Возможность обнаружения вскрытия настенного коннектора"
		public enum WALL_TAMPER_ENABLED
		{
			WALL_TAMPER_ENABLED_OFF         = 0x00,   //Тампер выключен
			WALL_TAMPER_ENABLED_ON          = 0x01,   //Тампер включен
		}
	}
	//Класс, описывающий параметры QUASAR
	//*****************************************************
	public class QuasarParams
	{
		//Коды направлений прохода
		public enum DIRECTION
		{
			DIRECTION_NONE = 0x00,						//Направление прохода не задано
			DIRECTION_IN                    = 0x01,						//Вход
			DIRECTION_OUT                   = 0x02,						//Выход
		}
		//Коды режимов идентификации
		public enum IDENT_MODE
		{
			/// <summary>
			/// LOCAL is 0 and SERVER is 1 here, one lower than in PVWTC2 and Quasar-7. Map between
			/// models by name, not by value.
			/// </summary>
			IDENT_MODE_LOCAL                = 0x00,     //Идентификация в режиме внутреннего обучения 
			IDENT_MODE_SERVER               = 0x01,     //Идентификация совместно с сервером (внешним программным обеспечением)
		}
		//Коды уровней сопоставления
		public enum MATCHING_LEVEL
		{
			/// <summary>
			/// Codes are not ordered by strictness. 0 is normal (1 in 10,000), 1 and 2 are
			/// stricter, and 3 and 4 are looser, so "code greater means stricter" is false. Sort by
			/// the false-accept ratio if levels must be compared.
			/// </summary>
			MATCHING_LEVEL_NORMAL           = 0,					//Нормальный (1 на 10.000)
			MATCHING_LEVEL_HIGH             = 1,					//Высокий (1 на 100.000)
			MATCHING_LEVEL_HIGEST           = 2,					//Максимальный (1 на 1.000.000)
			MATCHING_LEVEL_LOW              = 3,					//Низкий (1 на 1.000)
			MATCHING_LEVEL_LOWEST           = 4,					//Минимальный (1 на 100)
		}
		//Типы математического ядра
		public enum MATH_TYPE
		{
			MATH_TYPE_TORLAREL              = 0x00,     //Математическое ядро TorlaRel
			MATH_TYPE_3DIVI                 = 0x01,     //Математическое ядро 3Divi
		}
		//Режимы работы реле
		public enum RELAY
		{
			/// <summary>
			/// NONE is 0, so an unset or zeroed value means the relay is not used.
			/// </summary>
			RELAY_NONE                      = 0x00,     //Не используется
			RELAY_RELAY1                    = 0x01,     //Реле 1
			RELAY_RELAY2                    = 0x02,     //Реле 2
		}

		//Системные параметры
		public enum SystemParametersKeys
		{
			/// <summary>
			/// Codes 0x04 to 0x07 are skipped. Each Wiegand channel has five keys in the same
			/// order: 0x0A to 0x0E for channel 0 and 0x0F to 0x13 for channel 1, so channel 1 is
			/// channel 0 plus 5 (0x0C + 5 = 0x11 for pulse length).
			/// </summary>
			SYS_KEY_WORK_MODE               = 0x00,   //(Read only) Режим работы терминала
			SYS_KEY_PIN_LENGTH              = 0x01,   //Длина ПИН-кода
			/// <summary>
			/// Write-only, so reading this key back cannot confirm the stored PIN.
			/// </summary>
			SYS_KEY_PIN                     = 0x02,   //(Write only) Предопределенный ПИН-код
			SYS_KEY_MATCHING_LEVEL          = 0x03,   //Уровень безопасности
			SYS_KEY_RELAY                   = 0x08,   //Режим работы реле
			SYS_KEY_RELAY_INTERVAL          = 0x09,   //Удержание реле
			SYS_KEY_WIEGAND0_DIRECTION      = 0x0A,   //Wiegand 0: направление передачи данных
			SYS_KEY_WIEGAND0_MODE           = 0x0B,   //Wiegand 0: формат передачи данных
			SYS_KEY_WIEGAND0_PULSE          = 0x0C,   //Wiegand 0: длительность импульсов
			SYS_KEY_WIEGAND0_INTERVAL       = 0x0D,   //Wiegand 0: интервал между посылками
			SYS_KEY_WIEGAND0_TYPE           = 0x0E,   //Wiegand 0: тип передачи данных
			SYS_KEY_WIEGAND1_DIRECTION      = 0x0F,   //Wiegand 1: направление передачи данных
			SYS_KEY_WIEGAND1_MODE           = 0x10,   //Wiegand 1: формат передачи данных
			SYS_KEY_WIEGAND1_PULSE          = 0x11,   //Wiegand 1: длительность импульсов
			SYS_KEY_WIEGAND1_INTERVAL       = 0x12,   //Wiegand 1: интервал между посылками
			SYS_KEY_WIEGAND1_TYPE           = 0x13,   //Wiegand 1: тип передачи данных
			SYS_KEY_IDENT_MODE              = 0x14,   //Режим идентификации
			SYS_KEY_DIRECTION               = 0x15,   //Направление идентификации
			SYS_KEY_MATH_TYPE               = 0x16,   //Тип математического ядра
		}
		//Коды форматов передачи данных
		public enum WIEGAND_DIRECTION
		{
			WIEGAND_DIR_NONE                = 0x00,   //Не используется
			WIEGAND_DIR_OUT                 = 0x01,   //Выход
			WIEGAND_DIR_IN                  = 0x02,   //Вход
		}
		//Коды форматов передачи данных
		public enum WIEGAND_MODE
		{
			/// <summary>
			/// Codes are not sorted by bit count. W64 is 0x08 and comes before W50, W56 and W58, so
			/// the bit length cannot be computed from the code.
			/// </summary>
			WIEGAND_MODE_NONE               = 0x00,   //Не используется
			WIEGAND_MODE_W26                = 0x01,   //Формат Wiegand26
			WIEGAND_MODE_W32                = 0x02,   //Формат Wiegand32
			WIEGAND_MODE_W34                = 0x03,   //Формат Wiegand34
			WIEGAND_MODE_W37                = 0x04,   //Формат Wiegand37
			WIEGAND_MODE_W40                = 0x05,   //Формат Wiegand40
			WIEGAND_MODE_W42                = 0x06,   //Формат Wiegand42
			WIEGAND_MODE_W48                = 0x07,   //Формат Wiegand48
			WIEGAND_MODE_W64                = 0x08,   //Формат Wiegand64
			WIEGAND_MODE_W50                = 0x09,   //Формат Wiegand50
			WIEGAND_MODE_W56                = 0x0A,   //Формат Wiegand56
			WIEGAND_MODE_W58                = 0x0B,   //Формат Wiegand58
		}
		//Коды типов передачи данных
		public enum WIEGAND_TYPE
		{
			WIEGAND_TYPE_CARD               = 0x00,   //Card
			WIEGAND_TYPE_BSID               = 0x01,   //BSID
		}
		//Коды режимов работы
		public enum WORK_MODE
		{							
			/// <summary>
			/// The underlying type is int. 0x100 is 256, which does not fit in a single byte, so a
			/// one-byte field would truncate it to 0 (face mode).
			/// </summary>
			WORK_MODE_FACE                  = 0x00,   //Контроль доступа по лицу
			WORK_MODE_ENTER_EXIT            = 0x01,   //Учет рабочего времени
			WORK_MODE_RTLAB                 = 0x02,   //Режим RealTime LAB
			WORK_MODE_CARD_AND_FACE         = 0x03,   //Контроль доступа с проверкой карты и лица
			WORK_MODE_REST                  = 0x04,   //Режим Rest
			WORK_MODE_REST_RT               = 0x05,   //Режим Rest RT
			WORK_MODE_REST_BF               = 0x06,   //Режим Rest BF
			WORK_MODE_ENTER_EXIT_CABINET    = 0x100,  //Учет рабочего времени и Контроль доступа в шкафчики
		}
	}
	//Класс, описывающий параметры QUASAR-7
	//*****************************************************
	public class Quasar7Params
	{
		//Коды направлений прохода
		public enum DIRECTION
		{
			DIRECTION_NONE = 0x00,						//Направление прохода не задано
			DIRECTION_IN                    = 0x01,						//Вход
			DIRECTION_OUT                   = 0x02,						//Выход
		}
		//Коды режимов идентификации
		public enum IDENT_MODE
		{
			/// <summary>
			/// Starts at 1 and has no zero member, so default(IDENT_MODE) is not a named mode.
			/// </summary>
			IDENT_MODE_LOCAL                = 0x01,     //Идентификация в режиме внутреннего обучения 
			IDENT_MODE_SERVER               = 0x02,     //Идентификация совместно с сервером (внешним программным обеспечением)
		}
		//Длина номера карты
		public enum CARD_NUMBER_LENGTH
		{
			/// <summary>
			/// Each value equals the card number length in bits, so (int)CARD_NUMBER_LENGTH_35
			/// gives 35 directly. Adding a member requires that same identity.
			/// </summary>
			CARD_NUMBER_LENGTH_24 = 24,
			CARD_NUMBER_LENGTH_32 = 32,
			CARD_NUMBER_LENGTH_35 = 35,
			CARD_NUMBER_LENGTH_40 = 40,
			CARD_NUMBER_LENGTH_48 = 48,
			CARD_NUMBER_LENGTH_58 = 58,
			CARD_NUMBER_LENGTH_64 = 64,
		};
		//Системные параметры
		public enum SystemParametersKeys
		{
			/// <summary>
			/// Quasar-7 keys are numbered independently of QuasarParams: 0x0B is direction here,
			/// while in QuasarParams it is the Wiegand 0 mode.
			/// </summary>
			SYS_KEY_IDENT_MODE                  = 0x02,     //Режим идентификации
			SYS_KEY_WORK_MODEL                  = 0x09,     //Модель работы
			SYS_KEY_RFID_SHIFT_LSB              = 0x0A,     //Формат RFID-карт
			SYS_KEY_DIRECTION                   = 0x0B,     //Направление идентификации
			SYS_KEY_CARD_NUMBER_LENGTH          = 0x0C,     //Длина номера карты
		}
		//Идентификция по номеру карты или данным в блоках памяти
		public enum RFID_SHIFT_LSB
		{
			/// <summary>
			/// 0 turns the option off, so a zeroed value leaves it disabled.
			/// </summary>
			RFID_LSB_DISABLE                    = 0x00,     //Выключен
			RFID_LSB_ENABLE                     = 0x01,     //Включен
		}
		//Модель работы 
		public enum WORK_MODEL
		{
			WORK_MODEL_CARD_OR_FACE             = 0x00,     //По-очереди
			WORK_MODEL_CARD_PLUS_FACE           = 0x01,     //Карта + лицо
			WORK_MODEL_CARD_PLUS_PALM           = 0x02,     //Карта + ладонь
			WORK_MODEL_FACE_PLUS_PALM           = 0x03,     //Ладонь + лицо
			WORK_MODEL_PALM_OR_FACE             = 0x04,     //Ладонь или лицо
		}
	}
	//Класс, описывающий параметры UniPass2
	//*****************************************************
	public class UniPass2Params
	{
		//Коды направлений прохода
		public enum DIRECTION
		{
			DIRECTION_NONE = 0x00,						//Направление прохода не задано
			DIRECTION_IN                    = 0x01,						//Вход
			DIRECTION_OUT                   = 0x02,						//Выход
		}
		//Коды режимов идентификации
		public enum IDENT_MODE
		{
			/// <summary>
			/// Names and comments disagree: LOCAL is described as COM-port client-server and SERVER
			/// as Wiegand. Go by the numeric code.
			/// </summary>
			IDENT_MODE_NETWORK              = 0x00,     //Работа совместно с сервером (Client-Server) через TCP/IP соединение
			IDENT_MODE_LOCAL                = 0x01,     //Работа совместно с сервером (Client-Server) через COM-порт
			IDENT_MODE_SERVER               = 0x02,     //По Wiegand
		}
		//Режим идентификации по отпечаткам (аппаратные опции)
		public enum MATH_OPTIONS
		{
			MATH_OPTIONS_DISABLED           = 0x00,     //Антифейк выключен
			MATH_OPTIONS_ANTIFAKE           = 0x01,     //Включен антифейк
			MATH_OPTIONS_ANTIFAKE_WAHITEPAPER = 0x02,     //Включен антифейк и работа с белой бумагой
			MATH_OPTIONS_MATCH_BOTH         = 0x04,     //Включено сопоставление с шаблонами и образцом в ОЗУ (полное, только в Search&Match)
			MATH_OPTIONS_MATCH_FULL         = 0x08,     //Включено сопоставление с шаблонами и образцом в ОЗУ (неполное, только в Search&Match)
		}
		//Системные параметры
		public enum SystemParametersKeys
		{
			/// <summary>
			/// 0x04 and 0x05 hold the per-user template limit and ping count here, not 0x06 and
			/// 0x07 as in PVWTC2. The keys look alike but the codes differ.
			/// </summary>
			SYS_KEY_SERIAL                  = 0x00,   //Серийный номер (read only)
			SYS_KEY_USER_MAX                = 0x01,   //Максимальное количество пользователей (read only)
			SYS_KEY_TEMPLATE_MAX            = 0x02,   //Максимальное количество шаблонов отпечатков (read only)
			SYS_KEY_USER_EXIST              = 0x03,   //Количество зарегистрированных пользователей (read only)
			SYS_KEY_TEMPLATES_PER_USER_MAX  = 0x04,   //Максимальное количество отпечатков пользователя (read only)
			SYS_KEY_PING_LIVE_MAX           = 0x05,   //Максимальное количество попыток пинга пальца для живости.
			SYS_KEY_IGNORE_TEMPLATE         = 0x06,   //Игнорировать процедуру сравнения шаблонов
			/// <summary>
			/// Allowed range is 0 to 30 seconds.
			/// </summary>
			SYS_KEY_SCAN_TIMEOUT            = 0x07,   //Таймаут idle loop в секундах (0-30)
			/// <summary>
			/// Bit 0 means in and 1 means out. It applies only in Wiegand-out mode, and these
			/// values do not follow the DIRECTION enum above, where IN is 1.
			/// </summary>
			SYS_KEY_DIRECTION               = 0x08,   //Direction bit in (0) / out (1). Only for Wiegand Out
			SYS_KEY_WORK_MODEL              = 0x0B,   //Модель работы
			SYS_KEY_PVS_MATH_OPTION         = 0x0C,   //Режим идентификации по отпечаткам
			SYS_KEY_SAVE_LOG_IMAGE          = 0x0D,   //Сохранять изображения в журнале
			SYS_KEY_IDENT_MODE              = 0x0E,   //Режим идентификации UniPass
			SYS_KEY_PROTOCOL_VERSION        = 0x0F,   //Используемая версия протокола связи
		}
		//Модель работы
		public enum WORK_MODEL
		{
			WORK_MODEL_PALM_OR_CARD         = 0x00,   //Поиск по шаблонам + поиск по ключам
			WORK_MODEL_TURNSTILE_SIMPLE     = 0x01,   //Поиск по шаблонам с управлением по реле.
			WORK_MODEL_TURNSTILE_WITH_SENSORS = 0x02,   //Поиск по шаблонам с управлением по реле и от сенсоров
			/// <summary>
			/// Models 3 and 5 differ only in which earlier model is sent to the port, 1 or 2.
			/// </summary>
			WORK_MODEL_CARD_AND_PALM        = 0x03,   //Поиск по ключам + поиск по шаблонам, вывод в порт модели работы 1
			WORK_MODEL_TEMPLATE_ON_CARD     = 0x04,   //Поиск шаблонов на картах
			WORK_MODEL_CARD_AND_PALM_AND_WIEGAND_OUT  = 0x05,   //Поиск по ключам + поиск по шаблонам, вывод в порт модели работы 2
		}
	}
	//Класс, описывающий параметры UniPass2 Pro
	//*****************************************************
	public class UniPassProParams
	{
		//Длина номера карты
		public enum CARD_NUMBER_LENGTH
		{
			/// <summary>
			/// Each value is the length in bits, so the cast to int gives 24, 32 or 64. The same
			/// holds in UniPassPro2Params, which has identical codes.
			/// </summary>
			LENGTH_24BIT = 24,
			LENGTH_32BIT = 32,
			LENGTH_64BIT = 64,
		};
		//Системные параметры
		public enum SystemParametersKeys
		{
			SYS_KEY_CARD_NUMBER_LENGTH          = 0x01,     //Длина номера карты
		}
	}
	//Класс, описывающий параметры Proxy-Base
	//*****************************************************
	public class UniPassPro2Params
	{
		//Длина номера карты
		public enum CARD_NUMBER_LENGTH
		{
			LENGTH_24BIT = 24,
			LENGTH_32BIT = 32,
			LENGTH_64BIT = 64,
		};
		//Системные параметры
		public enum SystemParametersKeys
		{
			SYS_KEY_CARD_NUMBER_LENGTH          = 0x01,     //Длина номера карты
		}
	}
	// Первая редакция платы OSDP Torlarel
	//*****************************************************
	public class OSDPParams
	{
		//Коды направлений прохода
		public enum DIRECTION
		{
			DIRECTION_NONE = 0x00,						//Направление прохода не задано
			DIRECTION_IN                    = 0x01,						//Вход
			DIRECTION_OUT                   = 0x02,						//Выход
		}
		//Системные параметры
		public enum SystemParametersKeys
		{
			SYS_KEY_DIRECTION               = 0x01,						//Направление прохода
		}
	}
	//Класс, описывающий параметры BIS
	//*****************************************************
	public class BISParams
	{
		/// <summary>
		/// BIS keys start at 0x00 and overlap other models' codes.
		/// </summary>
		public enum SystemParametersKeys
		{
			SYS_KEY_USER_MAX = 0x00,   //Максимальное количество пользователей (read only)
			SYS_KEY_APB = 0x01,   //Проверка anti-passback
			SYS_KEY_FPMATH_MIN_QUALITY = 0x02,   //минимальный порог качества изображения отпечатка
			SYS_KEY_FPMATH_FAR = 0x03,   //Уровень безопасности ФАР
			SYS_KEY_FPMATH_FAST_MODE = 0x04,   //Сокращать время idle loop на 2 секунды если есть сигнал с датчика нажатия
			/// <summary>
			/// Allowed range is 0 to 10 seconds.
			/// </summary>
			SYS_KEY_FPMATH_IDENT_TIMEOUT = 0x05,   //Таймаут сбора отпечатка в секундах (0-10) в режиме идентификации.
			SYS_KEY_FPMATH_THREAD_MODE = 0x06,   //Режим использование второго потока при идентификации (0 - выкл, 2 - информационный, 3 - полный)
			SYS_KEY_SEND_AREA_USERS = 0x07,   //Отсылка шаблонов отпечатков пользоваелей текущей области.
			SYS_KEY_PVMATH_USE_AUTOFAR = 0x08,   //Использовать AUTOFAR при регистрации (0 - выкл, 1 - вкл)
			SYS_KEY_PVMATH_USE_PRESELECT = 0x09,   //Использовать Преселект при идентификации. (0 - выкл, 1 - вкл).
			SYS_KEY_PVMATH_VERSION = 0x0A,   //Вернуть версию математического ядра.
			SYS_KEY_FACEMATH_PRESELECT_MATCH_SCORE = 0x0B,   //Верхний порог отбора в преселекте для лица
			/// <summary>
			/// A value of 0 turns the reset timer off. Any other value is a number of seconds.
			/// </summary>
			SYS_KEY_APB_DROP_TIME = 0x0C,   //Таймер сброса события ход по anti-passback (в секундах, если 0 - выключено)
		}
	}
}
