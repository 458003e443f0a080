/*
 * Holds one record as a flat set of private fields, each exposed through a public property whose
 * setter stores the value as given and whose getter returns it unchanged. No property computes,
 * validates or cross-checks another, so the many decimal fields stay consistent only if whoever
 * fills them keeps them so. Most decimal and int fields start at zero, the two bools start true,
 * jianshu and dangshi start at 1, and three strings start at fixed text; the rest start null. The
 * Serializable mark lets runtime formatters copy the private field state, and formatter-based
 * deserialization restores fields from the stream without running the constructor or these
 * initializers.
 */
using System;
namespace Ixdavel.Model
{
    /// <summary>
    /// t_shouyi_kaidan:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class t_shouyi_kaidan
    {
        /// <summary>
        /// The body is empty: every starting value comes from the field initializers, which run
        /// before it, so an instance made with new already holds jianshu 1, dangshi 1, dazhe and
        /// is_songxi true, and zero in most numeric fields.
        /// </summary>
        public t_shouyi_kaidan()
        { }
        #region Model
        /// <summary>
        /// A non-nullable long, so an instance whose id was never set reports 0, and that cannot be
        /// told apart from an id that was really set to 0.
        /// </summary>
        private long _id;
        private string _piaodanhao;
        /// <summary>
        /// No initializer, so this stays null until set; the field of the same name in
        /// t_xiaofei_jilu starts at 0 instead, so the two classes disagree on the empty value.
        /// </summary>
        private long? _huiyuan_id;
        private string _yiwuhao;
        private string _yiwu_dalei;
        private string _yiwu_name;
        private string _yiwu_pinpai;
        private string _yiwu_color;
        /// <summary>
        /// Starts at decimal.One rather than zero, so a new instance reads 1 here until assigned;
        /// being decimal? it also accepts fractions, negatives or null without complaint.
        /// </summary>
        private decimal? _jianshu = decimal.One;
        private string _yiwu_wangge;
        private string _yiwu_zhuangtai;
        private string _server_type;
        /// <summary>
        /// The zero default means a new instance reads 0 here rather than null, so a HasValue test
        /// is true before anything is assigned.
        /// </summary>
        private decimal? _yiwu_danjia = decimal.Zero;
        private string _yiwu_xiugai;
        private decimal? _yiwu_xiugai_jiage = decimal.Zero;
        private string _yiwu_fujian;
        /// <summary>
        /// This and _quyu_yijiahao start as the one-character text "0", not null or empty, so
        /// string.IsNullOrEmpty is false for both on a fresh instance.
        /// </summary>
        private string _quyu_mingcheng = "0";
        private string _quyu_yijiahao = "0";
        /// <summary>
        /// Nullable long with no initializer, so it reads null until set; no uniqueness or range
        /// rule is kept here.
        /// </summary>
        private long? _tiaoxingmahao;
        /// <summary>
        /// Stored as plain text, unlike the DateTime? fields further down, so no parsing or format
        /// check happens; whatever string is set comes back unchanged, including null or empty.
        /// </summary>
        private string _shouyi_date;
        private string _quyi_date;
        /// <summary>
        /// This, _shishou_jine and _zhaoling are independent fields that start at zero; setting one
        /// never updates another, so after yingshou_jine = 30 and shishou_jine = 50, zhaoling still
        /// reads 0 until it is assigned itself.
        /// </summary>
        private decimal? _yingshou_jine = decimal.Zero;
        private decimal? _shishou_jine = decimal.Zero;
        private decimal? _zhaoling = decimal.Zero;
        private string _fukuan_type;
        private string _xiyizhuangtai;
        private string _dianming;
        /// <summary>
        /// These four int? fields start at 0, so a fresh instance reads 0, not null; null appears
        /// only if a caller sets it explicitly.
        /// </summary>
        private int? _quzou = 0;
        private int? _fasong = 0;
        private int? _fanxi = 0;
        private int? _tuiyi = 0;
        /// <summary>
        /// _nian and _yue start at 0 and are not range-checked, so the setter accepts 0, 13 or a
        /// negative value alike.
        /// </summary>
        private int? _nian = 0;
        private int? _yue = 0;
        private string _shouyinyuan;
        private string _jiaojieyuan;
        private string _jieshouyuan;
        private string _quyiyuan;
        /// <summary>
        /// The three DateTime? fields have no initializer and read null until set, so HasValue is
        /// false on a new instance.
        /// </summary>
        private DateTime? _quyi_shijian;
        private DateTime? _fasong_date;
        private DateTime? _jieshou_date;
        /// <summary>
        /// The price and yuanjia decimals all start at zero, so summing them with + on a fresh
        /// instance gives 0 rather than null.
        /// </summary>
        private decimal? _zhibu_price = decimal.Zero;
        private decimal? _ranse_price = decimal.Zero;
        private decimal? _xiuyi_price = decimal.Zero;
        private decimal? _piyi_price = decimal.Zero;
        private decimal? _xiyi_price = decimal.Zero;
        private decimal? _fujia_price = decimal.Zero;
        private decimal? _xiyi_yuanjia = decimal.Zero;
        private decimal? _zhibu_yuanjia = decimal.Zero;
        private decimal? _ranse_yuanjia = decimal.Zero;
        private decimal? _piyi_yuanjia = decimal.Zero;
        /// <summary>
        /// Starts as the four-letter text "null", which is a real string: f_beizhu == null is false
        /// and string.IsNullOrEmpty(f_beizhu) is false on a new instance.
        /// </summary>
        private string _f_beizhu = "null";
        /// <summary>
        /// Starts at 1, unlike the nearby int? fields that start at 0 or null.
        /// </summary>
        private int? _dangshi = 1;
        private string _jiaji_shijian;
        /// <summary>
        /// No initializer, so unlike most decimal? fields here this starts null; lifted arithmetic
        /// then yields null, e.g. baozhi_jine + 5 is null until a value is set.
        /// </summary>
        private decimal? _baozhi_jine;
        private string _roadname;
        /// <summary>
        /// The property over this field is named SongxiID, not songxiid, so a lookup by property
        /// name must use that casing.
        /// </summary>
        private long? _songxiid;
        private decimal? _quanxianjin = decimal.Zero;
        private decimal? _xiyiquan = decimal.Zero;
        /// <summary>
        /// A plain bool that starts true, so it has no unset state; false is reached only by
        /// assigning it.
        /// </summary>
        private bool _dazhe = true;
        private decimal? _kaxianjin = decimal.Zero;
        private decimal? _kazengkuan = decimal.Zero;
        private decimal? _kafujiaxianjin = decimal.Zero;
        private decimal? _zhibu = decimal.Zero;
        private decimal? _ranse = decimal.Zero;
        private decimal? _changguixi = decimal.Zero;
        private decimal? _ganxi = decimal.Zero;
        private decimal? _shuixi = decimal.Zero;
        private decimal? _dantang = decimal.Zero;
        private decimal? _qingxi = decimal.Zero;
        private decimal? _gaobaoyang = decimal.Zero;
        private decimal? _shangguang = decimal.Zero;
        private decimal? _guochanjiang = decimal.Zero;
        private decimal? _jinkoujiang = decimal.Zero;
        private decimal? _zhehou_danjia = decimal.Zero;
        /// <summary>
        /// _jieshou has no initializer and reads null, while the int? fields above start at 0;
        /// _jieshoushijian likewise reads null.
        /// </summary>
        private int? _jieshou;
        private DateTime? _jieshoushijian;
        /// <summary>
        /// Starts true like _dazhe, and as a non-nullable bool it cannot express unknown.
        /// </summary>
        private bool _is_songxi = true;
        private string _huiyuan_name;
        private string _huiyuan_shouji;
        private string _guayi_type;
        private decimal? _danjian_shishou_jine = decimal.Zero;
        /// <summary>
        /// Starts as a fixed non-empty text rather than null, so a fresh instance already carries
        /// that value.
        /// </summary>
        private string _quyi_beizhu = "整单付款";
        /// <summary>
        /// The five zhehou decimals start at zero and are stored separately from zhehou_danjia;
        /// nothing here sums them into it.
        /// </summary>
        private decimal? _zhehou_xiyiprice = decimal.Zero;
        private decimal? _zhehou_piyiprice = decimal.Zero;
        private decimal? _zhehou_qitaprice = decimal.Zero;
        private decimal? _zhehou_xieleiprice = decimal.Zero;
        private decimal? _zhehou_tejiaprice = decimal.Zero;
        /// <summary>
        /// Like every property in this class, a pass-through: the setter stores the value with no
        /// null, range or rounding handling, and the getter returns it.
        /// </summary>
        public long id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string piaodanhao
        {
            set { _piaodanhao = value; }
            get { return _piaodanhao; }
        }
        public long? huiyuan_id
        {
            set { _huiyuan_id = value; }
            get { return _huiyuan_id; }
        }
        public string yiwuhao
        {
            set { _yiwuhao = value; }
            get { return _yiwuhao; }
        }
        public string yiwu_dalei
        {
            set { _yiwu_dalei = value; }
            get { return _yiwu_dalei; }
        }
        public string yiwu_name
        {
            set { _yiwu_name = value; }
            get { return _yiwu_name; }
        }
        public string yiwu_pinpai
        {
            set { _yiwu_pinpai = value; }
            get { return _yiwu_pinpai; }
        }
        public string yiwu_color
        {
            set { _yiwu_color = value; }
            get { return _yiwu_color; }
        }
        /// <summary>
        /// Setting null here replaces the default of 1, and later reads return null rather than
        /// falling back to 1.
        /// </summary>
        public decimal? jianshu
        {
            set { _jianshu = value; }
            get { return _jianshu; }
        }
        public string yiwu_wangge
        {
            set { _yiwu_wangge = value; }
            get { return _yiwu_wangge; }
        }
        public string yiwu_zhuangtai
        {
            set { _yiwu_zhuangtai = value; }
            get { return _yiwu_zhuangtai; }
        }
        public string server_type
        {
            set { _server_type = value; }
            get { return _server_type; }
        }
        public decimal? yiwu_danjia
        {
            set { _yiwu_danjia = value; }
            get { return _yiwu_danjia; }
        }
        public string yiwu_xiugai
        {
            set { _yiwu_xiugai = value; }
            get { return _yiwu_xiugai; }
        }
        public decimal? yiwu_xiugai_jiage
        {
            set { _yiwu_xiugai_jiage = value; }
            get { return _yiwu_xiugai_jiage; }
        }
        public string yiwu_fujian
        {
            set { _yiwu_fujian = value; }
            get { return _yiwu_fujian; }
        }
        public string quyu_mingcheng
        {
            set { _quyu_mingcheng = value; }
            get { return _quyu_mingcheng; }
        }
        public string quyu_yijiahao
        {
            set { _quyu_yijiahao = value; }
            get { return _quyu_yijiahao; }
        }
        public long? tiaoxingmahao
        {
            set { _tiaoxingmahao = value; }
            get { return _tiaoxingmahao; }
        }
        public string shouyi_date
        {
            set { _shouyi_date = value; }
            get { return _shouyi_date; }
        }
        public string quyi_date
        {
            set { _quyi_date = value; }
            get { return _quyi_date; }
        }
        /// <summary>
        /// Because these amounts are decimal?, a lifted sum such as yingshou_jine + zhaoling
        /// becomes null as soon as either side has been set to null.
        /// </summary>
        public decimal? yingshou_jine
        {
            set { _yingshou_jine = value; }
            get { return _yingshou_jine; }
        }
        public decimal? shishou_jine
        {
            set { _shishou_jine = value; }
            get { return _shishou_jine; }
        }
        public decimal? zhaoling
        {
            set { _zhaoling = value; }
            get { return _zhaoling; }
        }
        public string fukuan_type
        {
            set { _fukuan_type = value; }
            get { return _fukuan_type; }
        }
        public string xiyizhuangtai
        {
            set { _xiyizhuangtai = value; }
            get { return _xiyizhuangtai; }
        }
        public string dianming
        {
            set { _dianming = value; }
            get { return _dianming; }
        }
        public int? quzou
        {
            set { _quzou = value; }
            get { return _quzou; }
        }
        public int? fasong
        {
            set { _fasong = value; }
            get { return _fasong; }
        }
        public int? fanxi
        {
            set { _fanxi = value; }
            get { return _fanxi; }
        }
        public int? tuiyi
        {
            set { _tuiyi = value; }
            get { return _tuiyi; }
        }
        public int? nian
        {
            set { _nian = value; }
            get { return _nian; }
        }
        public int? yue
        {
            set { _yue = value; }
            get { return _yue; }
        }
        public string shouyinyuan
        {
            set { _shouyinyuan = value; }
            get { return _shouyinyuan; }
        }
        public string jiaojieyuan
        {
            set { _jiaojieyuan = value; }
            get { return _jiaojieyuan; }
        }
        public string jieshouyuan
        {
            set { _jieshouyuan = value; }
            get { return _jieshouyuan; }
        }
        public string quyiyuan
        {
            set { _quyiyuan = value; }
            get { return _quyiyuan; }
        }
        public DateTime? quyi_shijian
        {
            set { _quyi_shijian = value; }
            get { return _quyi_shijian; }
        }
        public DateTime? fasong_date
        {
            set { _fasong_date = value; }
            get { return _fasong_date; }
        }
        public DateTime? jieshou_date
        {
            set { _jieshou_date = value; }
            get { return _jieshou_date; }
        }
        public decimal? zhibu_price
        {
            set { _zhibu_price = value; }
            get { return _zhibu_price; }
        }
        public decimal? ranse_price
        {
            set { _ranse_price = value; }
            get { return _ranse_price; }
        }
        public decimal? xiuyi_price
        {
            set { _xiuyi_price = value; }
            get { return _xiuyi_price; }
        }
        public decimal? piyi_price
        {
            set { _piyi_price = value; }
            get { return _piyi_price; }
        }
        public decimal? xiyi_price
        {
            set { _xiyi_price = value; }
            get { return _xiyi_price; }
        }
        public decimal? fujia_price
        {
            set { _fujia_price = value; }
            get { return _fujia_price; }
        }
        public decimal? xiyi_yuanjia
        {
            set { _xiyi_yuanjia = value; }
            get { return _xiyi_yuanjia; }
        }
        public decimal? zhibu_yuanjia
        {
            set { _zhibu_yuanjia = value; }
            get { return _zhibu_yuanjia; }
        }
        public decimal? ranse_yuanjia
        {
            set { _ranse_yuanjia = value; }
            get { return _ranse_yuanjia; }
        }
        public decimal? piyi_yuanjia
        {
            set { _piyi_yuanjia = value; }
            get { return _piyi_yuanjia; }
        }
        /// <summary>
        /// Setting null here stores a real null, which differs from the "null" text the field
        /// starts with.
        /// </summary>
        public string f_beizhu
        {
            set { _f_beizhu = value; }
            get { return _f_beizhu; }
        }
        public int? dangshi
        {
            set { _dangshi = value; }
            get { return _dangshi; }
        }
        public string jiaji_shijian
        {
            set { _jiaji_shijian = value; }
            get { return _jiaji_shijian; }
        }
        public decimal? baozhi_jine
        {
            set { _baozhi_jine = value; }
            get { return _baozhi_jine; }
        }
        public string roadname
        {
            set { _roadname = value; }
            get { return _roadname; }
        }
        /// <summary>
        /// Reflection sees the name SongxiID, while the field behind it, which runtime
        /// serialization records, is _songxiid.
        /// </summary>
        public long? SongxiID
        {
            set { _songxiid = value; }
            get { return _songxiid; }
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
        /// <summary>
        /// Assigning false is the only way to clear the true default; the value is not tied to any
        /// price field.
        /// </summary>
        public bool dazhe
        {
            set { _dazhe = value; }
            get { return _dazhe; }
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
        public decimal? zhibu
        {
            set { _zhibu = value; }
            get { return _zhibu; }
        }
        public decimal? ranse
        {
            set { _ranse = value; }
            get { return _ranse; }
        }
        public decimal? changguixi
        {
            set { _changguixi = value; }
            get { return _changguixi; }
        }
        public decimal? ganxi
        {
            set { _ganxi = value; }
            get { return _ganxi; }
        }
        public decimal? shuixi
        {
            set { _shuixi = value; }
            get { return _shuixi; }
        }
        public decimal? dantang
        {
            set { _dantang = value; }
            get { return _dantang; }
        }
        public decimal? qingxi
        {
            set { _qingxi = value; }
            get { return _qingxi; }
        }
        public decimal? gaobaoyang
        {
            set { _gaobaoyang = value; }
            get { return _gaobaoyang; }
        }
        public decimal? shangguang
        {
            set { _shangguang = value; }
            get { return _shangguang; }
        }
        public decimal? guochanjiang
        {
            set { _guochanjiang = value; }
            get { return _guochanjiang; }
        }
        public decimal? jinkoujiang
        {
            set { _jinkoujiang = value; }
            get { return _jinkoujiang; }
        }
        public decimal? zhehou_danjia
        {
            set { _zhehou_danjia = value; }
            get { return _zhehou_danjia; }
        }
        public int? jieshou
        {
            set { _jieshou = value; }
            get { return _jieshou; }
        }
        public DateTime? jieshoushijian
        {
            set { _jieshoushijian = value; }
            get { return _jieshoushijian; }
        }
        /// <summary>
        /// Mirrors dazhe: a bool that starts true, with no setter logic.
        /// </summary>
        public bool is_songxi
        {
            set { _is_songxi = value; }
            get { return _is_songxi; }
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
        public string guayi_type
        {
            set { _guayi_type = value; }
            get { return _guayi_type; }
        }
        public decimal? danjian_shishou_jine
        {
            set { _danjian_shishou_jine = value; }
            get { return _danjian_shishou_jine; }
        }
        /// <summary>
        /// Assigning null here replaces the fixed default text, and the getter then returns null.
        /// </summary>
        public string quyi_beizhu
        {
            set { _quyi_beizhu = value; }
            get { return _quyi_beizhu; }
        }
        public decimal? zhehou_xiyiprice
        {
            set { _zhehou_xiyiprice = value; }
            get { return _zhehou_xiyiprice; }
        }
        public decimal? zhehou_piyiprice
        {
            set { _zhehou_piyiprice = value; }
            get { return _zhehou_piyiprice; }
        }
        public decimal? zhehou_qitaprice
        {
            set { _zhehou_qitaprice = value; }
            get { return _zhehou_qitaprice; }
        }
        public decimal? zhehou_xieleiprice
        {
            set { _zhehou_xieleiprice = value; }
            get { return _zhehou_xieleiprice; }
        }
        public decimal? zhehou_tejiaprice
        {
            set { _zhehou_tejiaprice = value; }
            get { return _zhehou_tejiaprice; }
        }
        #endregion Model

    }
}
