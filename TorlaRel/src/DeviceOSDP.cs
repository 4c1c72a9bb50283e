/*
 * Describes the TorlaRel OSDP model. It reads its serial from the SDK when it is built and offers
 * a small feature set without Connect or Init. It also exposes one editable system parameter, pass
 * direction, with three choices.
 */
using System;
using System.Collections.Generic;

namespace TorlaRel
{
    class DeviceOSDP : AbstractDevice
    {
        public override DeviceSDK.DSDKTypes Type
        {
            get
            {
                return DeviceSDK.DSDKTypes.DSDK_Type_Torlarel_OSDP;
            }
        }
        public DeviceOSDP(IntPtr hlib, uint hdevice) : base(hlib, hdevice)
        {
            uint ser = 0;
            // The SDK call's return value is ignored. ser starts at 0, and DeviceName shows no
            // serial while Serial is 0.
            DeviceSDK.dsdk_get_serial(hlib, hdevice, out ser);
            Serial = ser;
        }

        override public bool HasFeature(Features feature)
        {
            switch (feature)
            {
                case Features.Firmware:
                case Features.GetSysParams:
                case Features.SetSysParams:
                case Features.Relay:
                case Features.ScanCard:
                case Features.FreePassMode:
                case Features.BlockPassMode:
                    return true;
                default:
                    return false;
            }
        }
        protected override string DeviceName()
        {
            var res = "TorlaRel OSDP";
            if (this.Serial > 0)
            {
                res += " sn:" + Serial.ToString();
            }
            return res;           
        }

        /// <summary>
        /// No parameter is read-only on this model, whatever the id.
        /// </summary>
        public override bool SysIsReadOnly(uint id)
        {
            return false;
        }
        public override string SysParamName(uint id)
        {
            // Id 1 is the only named parameter; every other id gets an empty name.
            switch (id)
            {
                case 1:
                    return "Направление прохода";
                default:
                    return "";
            }
        }
        public override List<Tuple<int, string>> SysParamValues(uint id)
        {
            var values = new List<Tuple<int, string>>();
            // Only id 1 has a value list: 0 for unassigned, 1 for entry and 2 for exit. Every
            // other id gets an empty list.
            if (id == 1)
            {
                values.Add(new Tuple<int, string>(0, "Не назначено"));
                values.Add(new Tuple<int, string>(1, "Вход"));
                values.Add(new Tuple<int, string>(2, "Выход"));
            }
            return values;
        }

        /// <summary>
        /// Null for every id means no numeric range applies. Parameter 1 is picked from the list in
        /// SysParamValues instead.
        /// </summary>
        public override Tuple<int, int> SysRanges(uint id)
        {
            return null;
        }
    }
}
