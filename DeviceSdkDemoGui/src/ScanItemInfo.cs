/*
 * Bundles a scanned item's name, template format, finger number and icon into public fields that
 * the constructor fills.
 */
using System.Drawing;

namespace DeviceSdkDemoGui
{
    public class ScanItemInfo
    {
        public string Name;
        public int TemplFormat;
        public int FingerNo;
        public Image icon;

        /// <summary>
        /// Stores the arguments unchanged without validation; the Image reference is shared, not
        /// copied.
        /// </summary>
        public ScanItemInfo(string Name, int TemplFormat, int FingerNo, Image icon)
        {
            this.Name = Name;
            this.TemplFormat = TemplFormat;
            this.FingerNo = FingerNo;
            this.icon = icon;
        }
    }
}
