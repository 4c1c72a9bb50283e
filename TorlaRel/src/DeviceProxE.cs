/*
 * Describes the TorlaRel Prox-E controller. It supports connection, firmware, system parameters,
 * network configuration, I/O configuration and child search. Its Children list starts empty at
 * construction. It reports no User, card or biometric features and leaves the enrollment methods
 * to the base class. Its I/O event and output dictionaries are built from ProxEParams on each
 * call.
 */
using System;
using System.Collections.Generic;
using static TorlaRel.DeviceSDK;

namespace TorlaRel
{
    class DeviceProxE : AbstractDevice
    {
        public override DSDKTypes Type
        {
            get { return DSDKTypes.DSDK_Type_Torlarel_ProxE; }
        }

        public DeviceProxE(IntPtr hlib, UInt32 hdevice)
            : base(hlib, hdevice)
        {
            // \w also matches letters and underscores, so the backtracking regex puts extra
            // underscore-joined parts inside group 1. "TORLARELE_10_3.bin" captures
            // "TORLARELE_10_3", but "TORLARELE_10_3_rc.bin" captures "TORLARELE_10_3_rc".
            FirmwarePattern = @"(TORLARELE_\w+_\w+).*\.bin";
            // The list is empty rather than null, so enumerating Children before any child is
            // added yields zero items instead of throwing.
            Children = new List<AbstractDevice>();
        }

        /// <summary>
        /// The only feature set in this document that has both IOConfig and SearchChildren. It has
        /// no User, Relay or scan features.
        /// </summary>
        public override Boolean HasFeature(Features feature)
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
                case Features.Schedule:
                case Features.UpdateFirmware:
                case Features.GetNetworkConfig:
                case Features.SetNetworkConfig:
                case Features.SetIdentMode:
                case Features.SearchChildren:
                    return true;
                default:
                    return false;
            }
        }

        protected override string DeviceName()
        {
            String name = "TorlaRel Prox-E";
            // The name shows address, port and serial together, in the form "TorlaRel Prox-E
            // (address:port sn:serial)", once Address is non-empty.
            if (!String.IsNullOrEmpty(Address))
                name += String.Format(" ({0}:{1} sn:{2})", Address, Port, Serial);
            return name;
        }

        public override Dictionary<Int32, String> GetIOEventsDictionary()
        {
            var dict = new Dictionary<Int32, String>();
            foreach (IOEvent e in ProxEParams.SupportedIOEvents())
                dict[(int)e] = IOUtil.EventName(e);
            return dict;
        }

        public override Dictionary<Int32, String> GetIOOutsDictionary()
        {
            var dict = new Dictionary<Int32, String>();
            foreach (IOOut o in ProxEParams.SupportedIOOutputs())
                dict[(int)o] = IOUtil.OutName(o);
            return dict;
        }

    }
}
