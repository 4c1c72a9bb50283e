/*
 * Turns a 16-bit log event code into English text for display. One static method does all the work
 * with a single switch. Each listed code returns a fixed sentence, and any other code falls
 * through to a hexadecimal rendering, so the result is never null or empty. The class keeps no
 * state and needs no setup, so calls can come in any order.
 */
using System.Linq;

namespace TorlaRel
{
    /// <summary>
    /// Holds only a static member, so no instance is needed to call it.
    /// </summary>
    public class LogUtils
    {
        /// <summary>
        /// Matches event_code exactly, with no range handling, so neighbouring codes such as 0x0027
        /// and 0x0028 give unrelated texts. For example, EventName(0x0028) returns the card success
        /// sentence, while EventName(0x0400) is not listed, reaches the default and returns
        /// "0x0400".
        /// </summary>
        public static string EventName(ushort event_code)
        {
            // Case order has no effect on the result, because C# rejects duplicate case labels at
            // compile time and so each code maps to at most one text. The labels below are not
            // kept in numeric order: for example, 0x00ed sits before 0x00e4, and 0x0039 comes
            // after 0x0102.
            switch (event_code)
            {
                case 0x0001:
                    return "Controller not responding";
                case 0x0002:
                    return "Employee fired";
                // 0x0024 to 0x0030 are the card versions of the schedule, block and holiday
                // outcomes. The same outcomes appear again without a medium at 0x006d to 0x0071.
                case 0x0017:
                    return "Adding employee successfully";
                case 0x0018:
                    return "Adding employee failed";
                case 0x0024:
                    return "Access schedules error (card)";
                case 0x0025:
                    return "Identification failed - an employee is blocked by an access schedule (by card)";
                case 0x0026:
                    return "Identification failed - employee blocked (card)";
                case 0x0027:
                    return "Employee identification failed (card)";
                case 0x0028:
                    return "Employee identification successful (card)";
                case 0x0029:
                    return "Holiday not found (card)";
                // The labels are hex, so 0x0030 is 48 and not the number after 0x0029, which is
                // 41. Codes 0x002a to 0x002f are not listed and come back from the default as hex
                // strings.
                case 0x0030:
                    return "Identification failed - an employee is blocked by a holiday (card)";
                case 0x0031:
                    return "Identification failed - code error (magnetic card)";
                case 0x0032:
                    return "Employee identification successful (magnetic card)";
                case 0x0033:
                    return "Employee identification failed (magnetic card)";
                // Unlike the card, magnetic card, palm and face pairs around them, these two texts
                // name no identification method.
                case 0x0037:
                    return "Employee identification successful";
                case 0x0038:
                    return "Employee identification failed";
                case 0x0040:
                    return "Employee identification successful (palm)";
                case 0x0041:
                    return "Employee identification failed (palm)";
                case 0x0044:
                    return "Employee identification successful (face)";
                case 0x0045:
                    return "Employee identification failed (face)";
                case 0x0047:
                    return "Employee deleted successfully";
                case 0x0048:
                    return "Employee deletion failed";
                case 0x0050:
                    return "Invalid code entered";
                case 0x0051:
                    return "The code is not found in the database on controller";
                case 0x0052:
                    return "The base of prints is empty";
                case 0x0053:
                    return "Code identification failed";
                case 0x0054:
                    return "Group code added";
                case 0x0055:
                    return "Group code deleted";
                case 0x0056:
                    return "Group code assigned to employee";
                case 0x0057:
                    return "Employee blocked successful";
                case 0x0058:
                    return "Employee blocking failed";
                case 0x0059:
                    return "Group code canceled";
                case 0x0064:
                    return "Exit by button (N1)";
                case 0x0067:
                    return "Employee unblocked successfully";
                case 0x0068:
                    return "Employee unblocking failed";
                case 0x0069:
                    return "Server is not responding";
                case 0x006a:
                    return "System restart";
                case 0x006d:
                    return "Identification failed - employee blocked by access schedule";
                case 0x006f:
                    return "Holiday not found";
                case 0x0070:
                    return "Identification failed - employee blocked";
                case 0x0071:
                    return "Identification failed - employee blocked by holiday";
                case 0x0072:
                    return "Server connection reestablished";
                case 0x0073:
                    return "Server connection terminated";
                case 0x0074:
                    return "Error connecting to server";
                case 0x0075:
                    return "Zflex blocked";
                case 0x0076:
                    return "Fingerprint scanner hardware error";
                case 0x0080:
                    return "Remote open (from PC)";
                case 0x0081:
                    return "Remote close (from PC)";
                // These are the generic enter and exit events. 0x0099/0x009a, 0x0014/0x0015 and
                // 0x0105/0x0106, further down, are the card, manually added and external versions.
                case 0x0097:
                    return "Employee enter";
                case 0x0098:
                    return "Employee exit";
                case 0x00a3:
                    return "The case is opened";
                case 0x00b0:
                    return "Assign an access schedule to employee";
                case 0x00b1:
                    return "Delete employee access schedule";
                case 0x00b2:
                    return "Zflex communication error";
                case 0x00b3:
                    return "SK-24 communication error";
                case 0x00bd:
                    return "Disarm the room (initiated by TorlaRel)";
                case 0x00bf:
                    return "Arming the room (initiated by TorlaRel)";
                case 0x00c0:
                    return "Turnstile broken";
                case 0x00c1:
                    return "Turnstile is not opened";
                case 0x00c2:
                    return "Turnstile is not closed";
                case 0x00e1:
                    return "Access denial (Anti-Passback)";
                case 0x00e2:
                    return "Free passage mode enabled";
                case 0x00e3:
                    return "Normal passage mode enabled";
                // 0x00ed sits out of numeric order next to 0x00e2 and 0x00e3, the other passage
                // mode events. Its position has no effect on lookup.
                case 0x00ed:
                    return "Block passage mode enabled";
                case 0x00e4:
                    return "The door was not closed";
                case 0x00e5:
                    return "Module blocked. Fingerprint hack attempt";
                case 0x00e6:
                    return "Module blocked. Card hack attempt";
                case 0x00e7:
                    return "Module unblocked";
                case 0x00e8:
                    return "The door was not opened";
                case 0x00e9:
                    return "Door broken";
                case 0x00ea:
                    return "Deposit box communication error";
                case 0x00f0:
                    return "Controller initialization";
                case 0x00f4:
                    return "Charging is on";
                case 0x00f5:
                    return "Charging off";
                case 0x00f8:
                    return "Error reading templates from card";
                case 0x00f9:
                    return "No access to card";
                case 0x00fa:
                    return "There are no templates on the card";
                case 0x00fb:
                    return "Mifare board error (hardware)";
                // Codes from 0x0101 up no longer fit in one byte, so they rely on event_code being
                // a ushort. The highest listed code is 0x0504.
                case 0x0101:
                    return "Lost connection with controller";
                case 0x0102:
                    return "Connected to the controller";
                // From here to the default, the entries fill gaps in the ranges above instead of
                // continuing them. For example, 0x0039 comes right after 0x0038 in value but is
                // listed after 0x0102.
                case 0x0039:
                    return "Identification successful. Passage failed";
                // This text and the one for 0x006d differ only in the dash character, so a
                // displayed message alone does not show which of the two codes was logged.
                case 0x006e:
                    return "Identification failed – employee blocked by access schedule";
                case 0x0099:
                    return "Employee entry (by card)";
                case 0x009a:
                    return "Employee exit (by card)";
                case 0x003a:
                    return "Attempt for identification by low quality fingerprint";
                case 0x003b:
                    return "Fingerprint identification timeout";
                case 0x0036:
                    return "Identification failed - employee blocked (from PC)";
                case 0x0014:
                    return "Employee entry (manually added)";
                case 0x0015:
                    return "Employee exit (manually added)";
                case 0x0013:
                    return "Alarm";
                case 0x001f:
                    return "Local fingerprint template added";
                case 0x003c:
                    return "Alarm palm identification";
                case 0x004f:
                    return "Employee identification successful (code)";
                case 0x00a4:
                    return "Detached from the wall ";
                case 0x00c3:
                    return "Attempt to open a deposit box";
                case 0x0103:
                    return "External employee template checked successfully";
                case 0x0104:
                    return "External employee template check failed";
                // Each meal check code is 0x0a below its missed-check partner: 0x0150 and 0x015a
                // for breakfast, 0x0151 and 0x015b for lunch, 0x0152 and 0x015c for dinner.
                case 0x0150:
                    return "Employee check (breakfast)";
                case 0x0151:
                    return "Employee check (lunch)";
                case 0x0152:
                    return "Employee check (dinner)";
                case 0x015a:
                    return "Employee did not check (breakfast)";
                case 0x015b:
                    return "Employee did not check (lunch)";
                case 0x015c:
                    return "Employee did not check (dinner)";
                case 0x0108:
                    return "Local user changes applied";
                case 0x00aa:
                    return "Ethernet controller error";
                case 0x00ab:
                    return "Keyboard controller error";
                case 0x00ac:
                    return "Fingerprint module error";
                case 0x0105:
                    return "External employee enter";
                case 0x0106:
                    return "External employee exit";
                case 0x0107:
                    return "External employee identification";
                case 0x00c4:
                    return "Alcohol test passed successfully";
                case 0x00c5:
                    return "Alcohol test failed";
                case 0x00c6:
                    return "Alcohol test error";
                // 0x0500 to 0x0504 cover temperature and fake-scan outcomes. Of these, only 0x0503
                // reports that passage was allowed.
                case 0x0500:
                    return "The allowable employee temperature has been exceeded";
                case 0x0501:
                    return "Employee temperature is too low";
                case 0x0502:
                    return "Failed Scan: Attempt to Fake";
                case 0x0503:
                    return "High temperature, passage is allowed";
                case 0x0504:
                    return "Temperature sensor error";
                // Unknown codes, including every gap between listed ones, come back as "0x"
                // followed by exactly four uppercase hex digits. X4 pads with zeros, and a ushort
                // never needs more than four digits. For example, 26 gives "0x001A" and 65535
                // gives "0xFFFF".
                default:
                    return $"0x{event_code.ToString("X4")}";
            }
        }
    }
}
