namespace ATMeter
{
    /// <summary>
    /// 仪器名称
    /// </summary>
    public class Meter
    {
        // 由型号得到仪器名称, 如 "LCR-1100" -> "LCR-1100 LCR Meter"
        public static string GetName(string sModel)
        {
            return sModel.Trim() + " LCR Meter";
        }
    }
}
