/*
 * Owns one SDK library handle: the constructor creates it, AddDevice, Search and GetDeviceType
 * pass it to DeviceSDK, and Dispose or the finalizer releases it. Release runs at most once,
 * because uninit clears the handle afterwards and skips the SDK call when the handle is already
 * zero.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    
    /// <summary>
    /// Класс менеджера устройств
    /// </summary>
    public class DeviceManager : IDisposable
    {
        /// <summary>
        /// Идентификатор библиотеки
        /// </summary>
        public IntPtr HLib
        {
            get
            {
                return _hLib;
            }
            set
            {
                _hLib = value;
            }
        }
        private IntPtr _hLib = IntPtr.Zero;

        public DeviceManager()
        {
            HLib = DeviceSDK.dsdk_create();
        }
        public uint AddDevice(DeviceSDK.DSDKTypes type, uint serial = 0)
        {
            return DeviceSDK.dsdk_add_device(HLib, type, serial);
        }

        /// <summary>
        /// Последняя ошибка
        /// </summary>
        public DeviceSDK.BSSDKErrors LastError { get; private set; }


        /// <summary>
        /// Поиск устройств
        /// </summary>
        /// <param name="foundDevices">Найденные устройства</param>
        /// <returns>true - поиск завершен</returns>
        public bool Search(ref List<DeviceInfo> foundDevices)
        {
            var devs = new List<DeviceSDK.DSDK_DEVICE>();
            // The SDK fills devs. LastError keeps the returned code, so callers can read it after
            // Search returns false.
            LastError = DeviceSDK.dsdk_search_devices(HLib, ref devs);
            if (LastError != 0)
            {
                return false;
            }

            // Results are appended to whatever foundDevices already holds. On failure the list is
            // left unchanged.
            foreach (var dev in devs)
            {
                foundDevices.Add(new DeviceInfo(dev));
            }
            return true;
        }
        ~DeviceManager()
        {
            uninit();
        }

        private void uninit()
        {
            // Logs the handle value before release. A zero here means the handle was already
            // released or never set.
            System.Console.WriteLine(string.Format("DeviceManager uninit {0}", _hLib));
            if (_hLib != IntPtr.Zero)
            {
                DeviceSDK.dsdk_release(out _hLib);
            }
            // Cleared after release, so a later Dispose or the finalizer does not release the same
            // handle twice.
            _hLib = IntPtr.Zero;
        }

        public void Dispose()
        {
            uninit();
        }

        public DeviceSDK.DSDKTypes GetDeviceType(uint hdev)
        {
            return DeviceSDK.dsdk_get_type(HLib, hdev);
        }
    }
}
