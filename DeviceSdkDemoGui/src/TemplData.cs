namespace DeviceSdkDemoGui
{
    /// <summary>
    /// One biometric template file of a user, as stored in the user's JSON record.
    /// </summary>
    public class TemplData
    {
        public string TemplPath { get; set; }
        public int TemplFormat { get; set; }
        public int PalmType { get; set; }
    }
}
