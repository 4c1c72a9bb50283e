using System;
using System.IO;
using static TorlaRel.DeviceSDK;

namespace TorlaRel.Tests
{
    /// <summary>
    /// Points the devicesdk5 stand-in at a devices file written by the test; the next
    /// DeviceManager reads it.
    /// </summary>
    internal static class Sim
    {
        /// <summary>
        /// The wrappers' finalizers write to the console, and those left for the test domain's
        /// unload may run after its console stream is closed.
        /// </summary>
        static Sim()
        {
            Console.SetOut(TextWriter.Null);
        }

        public const string Network =
            "device 2 1001 127.0.0.1 15001\nparam 1001 0x06 5\nparam 1001 0x20 50\n" +
            "device 6 1003 127.0.0.1 15003\ndevice 100 2001 - 0 1003\ndevice 101 2002 - 0 1003\n" +
            "device 5 1004 127.0.0.1 15004\ncard 1004 777\nlocal 1004 0 555 Ivan Petrov\n";

        public static DeviceManager Manager(string devices = Network)
        {
            UseNetwork(devices);
            return new DeviceManager();
        }

        public static void UseNetwork(string devices = Network)
        {
            string path = Path.Combine(Path.GetTempPath(), $"dsdk-{Guid.NewGuid():N}.txt");
            File.WriteAllText(path, devices);
            Environment.SetEnvironmentVariable("DSDK_STUB_DEVICES", path);
        }

        /// <summary>Adds the device to the manager, wraps it and connects it.</summary>
        public static AbstractDevice Open(DeviceManager dm, DSDKTypes type, uint serial, ushort port, bool connect = true)
        {
            var device = DeviceFactory.CreateDevice(type, dm.HLib, dm.AddDevice(type, serial));
            if (connect)
            {
                Xunit.Assert.True(device.Connect("127.0.0.1", port, 3), device.LastError.ToString());
            }
            return device;
        }
    }
}
