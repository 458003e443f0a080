/*
 * Holds one record as private fields with pass-through public properties, in the same style as
 * t_shouyi_kaidan but smaller. Several field names repeat ones in that class, such as piaodanhao,
 * fukuan_type, yingshou_jine and quanxianjin through kafujiaxianjin, yet nothing here links,
 * copies or checks them against it. Decimal fields start at zero, huiyuan_id and yiwujianshu start
 * at 0, and the remaining strings and the date start null.
 */
using System;
namespace Ixdavel.Model
{
    /// <summary>
    /// t_xiaofei_jilu:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class t_xiaofei_jilu
    {
        public t_xiaofei_jilu()
        { }
        #region Model
        private long _id;
        /// <summary>
        /// Starts at 0 rather than null, unlike huiyuan_id in t_shouyi_kaidan, so HasValue is true
        /// on a new instance and 0 stands in for an unset id.
        /// </summary>
        private long? _huiyuan_id = 0;
        private string _huiyuan_name;
        private string _huiyuan_shouji;
        private string _huiyuan_kahao;
        private string _piaodanhao;
        /// <summary>
        /// An int? starting at 0, whereas jianshu in t_shouyi_kaidan is a decimal? starting at 1,
        /// so a fractional count such as 1.5 cannot be stored here.
        /// </summary>
        private int? _yiwujianshu = 0;
        private string _fukuan_type;
        /// <summary>
        /// _yingshou_jine and _xiaofei_jine are independent; setting one leaves the other
        /// unchanged, e.g. after yingshou_jine = 40, xiaofei_jine still reads 0.
        /// </summary>
        private decimal? _yingshou_jine = decimal.Zero;
        private decimal? _xiaofei_jine = decimal.Zero;
        /// <summary>
        /// Has no initializer, so it reads null until set; no current time is filled in.
        /// </summary>
        private DateTime? _xiaofeidate;
        private string _dianming;
        private string _shouyinyuan;
        private string _roadname;
        /// <summary>
        /// These five decimals share names and zero defaults with fields in t_shouyi_kaidan but are
        /// separate storage, so changing one object never changes the other.
        /// </summary>
        private decimal? _quanxianjin = decimal.Zero;
        private decimal? _xiyiquan = decimal.Zero;
        private decimal? _kaxianjin = decimal.Zero;
        private decimal? _kazengkuan = decimal.Zero;
        private decimal? _kafujiaxianjin = decimal.Zero;
        /// <summary>
        /// Both start at zero and are only stored; nothing here derives them from kaxianjin,
        /// kazengkuan or any other field.
        /// </summary>
        private decimal? _xfh_kaneiyue = decimal.Zero;
        private decimal? _xfh_zengkuanyue = decimal.Zero;
        private string _fuwu_name;
        /// <summary>
        /// _jifen_type reads null on a new instance, while _jifen starts at zero, so a record can
        /// report a zero value with no type set.
        /// </summary>
        private string _jifen_type;
        private decimal? _jifen = decimal.Zero;

        /// <summary>
        /// Like every property here, the setter stores the value as given with no checks and the
        /// getter returns it.
        /// </summary>
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public long? huiyuan_id
        {
            set { _huiyuan_id = value; }
            get { return _huiyuan_id; }
        }
        public string huiyuan_name
        {
            set { _huiyuan_name = value; }
            get { return _huiyuan_name; }
        }
        public string huiyuan_shouji
        {
            set { _huiyuan_shouji = value; }
            get { return _huiyuan_shouji; }
        }
        public string huiyuan_kahao
        {
            set { _huiyuan_kahao = value; }
            get { return _huiyuan_kahao; }
        }
        public string piaodanhao
        {
            set { _piaodanhao = value; }
            get { return _piaodanhao; }
        }
        public int? yiwujianshu
        {
            set { _yiwujianshu = value; }
            get { return _yiwujianshu; }
        }
        public string fukuan_type
        {
            set { _fukuan_type = value; }
            get { return _fukuan_type; }
        }
        public decimal? yingshou_jine
        {
            set { _yingshou_jine = value; }
            get { return _yingshou_jine; }
        }
        public decimal? xiaofei_jine
        {
            set { _xiaofei_jine = value; }
            get { return _xiaofei_jine; }
        }
        public DateTime? xiaofeidate
        {
            set { _xiaofeidate = value; }
            get { return _xiaofeidate; }
        }
        public string dianming
        {
            set { _dianming = value; }
            get { return _dianming; }
        }
        public string shouyinyuan
        {
            set { _shouyinyuan = value; }
            get { return _shouyinyuan; }
        }
        public string roadname
        {
            set { _roadname = value; }
            get { return _roadname; }
        }
        public decimal? quanxianjin
        {
            set { _quanxianjin = value; }
            get { return _quanxianjin; }
        }
        public decimal? xiyiquan
        {
            set { _xiyiquan = value; }
            get { return _xiyiquan; }
        }
        public decimal? kaxianjin
        {
            set { _kaxianjin = value; }
            get { return _kaxianjin; }
        }
        public decimal? kazengkuan
        {
            set { _kazengkuan = value; }
            get { return _kazengkuan; }
        }
        public decimal? kafujiaxianjin
        {
            set { _kafujiaxianjin = value; }
            get { return _kafujiaxianjin; }
        }
        public decimal? xfh_kaneiyue
        {
            set { _xfh_kaneiyue = value; }
            get { return _xfh_kaneiyue; }
        }
        public decimal? xfh_zengkuanyue
        {
            set { _xfh_zengkuanyue = value; }
            get { return _xfh_zengkuanyue; }
        }
        public string fuwu_name
        {
            set { _fuwu_name = value; }
            get { return _fuwu_name; }
        }
        public string jifen_type
        {
            set { _jifen_type = value; }
            get { return _jifen_type; }
        }
        public decimal? jifen
        {
            set { _jifen = value; }
            get { return _jifen; }
        }
        #endregion Model
    }
}
