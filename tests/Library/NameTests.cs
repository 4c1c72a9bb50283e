/*
 * Checks that the name lookups for log events, IO events, IO outputs and device types return a
 * known name for known codes and a fallback text for unknown ones.
 */
using TorlaRel;
using Xunit;
using static TorlaRel.DeviceSDK;

namespace TorlaRel.Tests
{
    public class NameTests
    {
        [Fact]
        public void EventAndOutputNamesFallBackForUnknownCodes()
        {
            Assert.Equal("Employee identification successful (card)", LogUtils.EventName(0x0028));
            // An unnamed event code falls back to its hex form, padded to four digits.
            Assert.Equal("0x0FFF", LogUtils.EventName(0x0FFF));
            Assert.Equal("Кнопка выхода", IOUtil.EventName(IOEvent.IOE_EXIT_BUTTON));
            Assert.Equal("unknown io event 99", IOUtil.EventName((IOEvent)99));
            Assert.Equal("Реле 1", IOUtil.OutName(IOOut.IOO_RELAY_1));
            // An enum member without a name falls back to text built from the member's own name,
            // not its number.
            Assert.Equal("unknown io out IOO_UNKNOWN", IOUtil.OutName(IOOut.IOO_UNKNOWN));
        }

        [Fact]
        public void TypeToStringNamesKnownTypesOnly()
        {
            Assert.Equal("Torlarel Quasar 7", DeviceInfo.TypeToString(DSDKTypes.DSDK_Type_Torlarel_Quasar_7));
            Assert.Equal("Unknown", DeviceInfo.TypeToString(DSDKTypes.DSDK_Type_Invalid));
        }
    }
}
