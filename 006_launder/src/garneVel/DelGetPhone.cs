using System;

namespace launder.garneVel
{
    /// <summary>
    /// 选中或输入电话时通知调用者：sender 为 SelInfo（选中）或文本框（输入）。
    /// </summary>
    public delegate void DelGetPhone(object sender, EventArgs e);

    /// <summary>
    /// 下拉表中选中的顾客
    /// </summary>
    public class SelInfo
    {
        public string SelKahao { get; set; }
        public string SelName { get; set; }
        public string SelPhone { get; set; }
    }
}
