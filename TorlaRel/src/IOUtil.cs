/*
 * Maps the device SDK's IOEvent and IOOut values to short Russian display labels through two
 * static switch methods that share no state and can be called in any order. Each value without a
 * case gets an English "unknown ..." text that carries the value instead, so every call returns a
 * non-null string.
 */
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
//*****************************************************
public class IOUtil
{
 /// <summary>
 /// Each known event gets a fixed label. A new IOEvent member needs its own case here, or it is
 /// shown through the default branch.
 /// </summary>
 public static string EventName(IOEvent ioevent)
 {
  switch(ioevent)
  {
       case IOEvent.IOE_HACK_CASE:
            return  "Взлом корпуса";
        case IOEvent.IOE_POWER_SUPPLY_FAILED:
            return  "Отсутствие внешнего питания";
        case IOEvent.IOE_FIRE_ALARM:
            return  "Тревога";
        case IOEvent.IOE_BATTERY_LOW:
            return  "Разряд батареи";
        case IOEvent.IOE_IDENTIFICATION_SUCCESSED:
            return  "Идентификация успешна";
        case IOEvent.IOE_IDENTIFICATION_FAILED:
            return  "Идентификация неуспешна";
        case IOEvent.IOE_WAIT_FINGERPRINT:
            return  "Ожидание отпечатка/ладони";
        case IOEvent.IOE_HACK_DOOR:
            return  "Взлом двери";
        case IOEvent.IOE_USER_BLOCKED:
            return  "Блокировка пользователя";
        case IOEvent.IOE_USER_BLOCKED_SCHEDULE:
            return  "Блокировка пользователя (расписание)";
        case IOEvent.IOE_USER_ANTI_PASSBACK:
            return  "Anti-passback";
        case IOEvent.IOE_SYSTEM_START:
            return  "Старт системы";
        case IOEvent.IOE_WAIT_WIEGAND:
            return  "Ожидание Wiegand";
        case IOEvent.IOE_IDENT_PROCESSING:
            return  "Поиск отпечатков";
        case IOEvent.IOE_WAIT_FINGER_WIEGAND:
            return  "Ожидание отпечатка";
        case IOEvent.IOE_USER_BLOCKED_HOLIDAY:
            return  "Блокировка пользователя (праздник)";
        case IOEvent.IOE_FREE_EXIT:
            return  "Свободный проход";
        case IOEvent.IOE_IN_BUTTON:
            return  "Вход по кнопке";
        case IOEvent.IOE_OUT_BUTTON:
            return  "Выход по кнопке";
        case IOEvent.IOE_ALCO_TEST_SUCCESS:
            return  "Проверка на алкоголь успешна";
        case IOEvent.IOE_ALCO_TEST_FAILED:
            return  "Проверка на алкоголь неуспешна";
        case IOEvent.IOE_EXIT_BUTTON:
            return  "Кнопка выхода";
        case IOEvent.IOE_DOOR_WAS_NOT_CLOSED:
            return  "Дверь не была закрыта";
        default:
            // Formatting an enum prints the member name when one is defined, otherwise the number.
            // For example, (IOEvent)999 with no such member gives "unknown io event 999".
            return string.Format("unknown io event {0}", ioevent);
  }
 }
 /// <summary>
 /// Does the same for outputs. The two IOO_WIEGAND outputs get the short labels WO1 and WO2, and
 /// the IOO_RELAY_BUR relays get labels ending in БУР.
 /// </summary>
 public static string OutName(IOOut ioout)
 {
  switch(ioout)
  {
      case IOOut.IOO_OPTORELAY:
          return "Реле бортовое";
      case IOOut.IOO_RELAY_1:
          return "Реле 1";
      case IOOut.IOO_RELAY_2:
          return "Реле 2";
      case IOOut.IOO_LED_RED:
          return "Красный св.";
      case IOOut.IOO_LED_GREEN:
          return "Зеленый св.";
      case IOOut.IOO_LED_BLUE:
          return "Синий св.";
      case IOOut.IOO_SPEAKER:
          return "Звуковой сигнал";
      case IOOut.IOO_WIEGAND_1:
          return "WO1";
      case IOOut.IOO_WIEGAND_2:
          return "WO2";
      case IOOut.IOO_RELAY_BUR_1:
          return "Реле 1 БУР";
      case IOOut.IOO_RELAY_BUR_2:
          return "Реле 2 БУР";
      default:
          // This follows the same rule as the event default: a cast value with no member shows its
          // number, for example "unknown io out 42".
          return string.Format("unknown io out {0}", ioout);
  }
 }
}
}
