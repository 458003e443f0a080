/*
 * A flat row of string properties with no logic, so the code that fills it must format every
 * number and time as text first; any property left unset stays null.
 */
namespace launder.XSPrint
{
    /// <summary>
    /// Print row for a card issue or top-up receipt (faka*.frx, xinyongka*.frx).
    /// </summary>
    public class VipBusiness
    {
        public string Vipkahao { get; set; }
        public string VipKaming { get; set; }
        public string Chongzhimoney { get; set; }
        public string Dianming { get; set; }
        public string Dazhebili { get; set; }
        public string Kaneimoney { get; set; }
        public string VipName { get; set; }
        public string Viphone { get; set; }
        public string Luming { get; set; }
        public string HuaikuaiTime { get; set; }
        public string BancardOrChongzhiTime { get; set; }
        public string Chongzhizengkuai { get; set; }
        public string Zengkuaimoney { get; set; }
        public string KeYongMoney { get; set; }
    }
}
