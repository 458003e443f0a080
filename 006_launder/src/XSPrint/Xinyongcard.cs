/*
 * Holds one receipt's values as plain strings with no logic, so every numeric or date value is
 * formatted by the code that fills it, and any property left unset is null.
 */
namespace launder.XSPrint
{
    /// <summary>
    /// Print row for a credit-card repayment receipt.
    /// </summary>
    public class Xinyongcard
    {
        public string Dianming { get; set; }
        public string Luming { get; set; }
        public string VipName { get; set; }
        public string VipPhone { get; set; }
        public string VipKahao { get; set; }
        public string HuankuanMonth { get; set; }
        public string Kazhongname { get; set; }
        public string Xinyongedu { get; set; }
        public string Xinzuidibl { get; set; }
        public string Shangqiqiankuan { get; set; }
        public string Huankuandate { get; set; }
        public string Zuidijine { get; set; }
        public string YingHuanjine { get; set; }
        public string Shihuanjine { get; set; }
        public string Benqiqiankuan { get; set; }
        public string Fukuantype { get; set; }
        public string Dianyuan { get; set; }
    }
}
