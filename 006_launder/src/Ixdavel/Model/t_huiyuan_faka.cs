/*
 * A serializable data holder whose private fields are each read and written through a public
 * property with no checks, so any value, null included, is stored and returned exactly as given.
 * Many nullable number and money fields start at zero instead of null, and a few string fields
 * start with a fixed text. The class has no methods and no shared state, so callers may fill and
 * read its properties in any order.
 */
using System;

namespace Ixdavel.Model
{
	/// <summary>
	/// t_huiyuan_faka:实体类
	/// </summary>
	[Serializable]
	public class t_huiyuan_faka
	{
		/// <summary>
		/// The empty constructor adds nothing to the field initializers below, so a new instance
		/// already holds 0 in the initialized numeric fields, the text "null" in the four f_
		/// strings, and the current clock time in _jiezhiriqi.
		/// </summary>
		public t_huiyuan_faka()
		{}
		#region Model
		/// <summary>
		/// String fields with no initializer, such as these, start as a null reference until a
		/// caller assigns them.
		/// </summary>
		private string _kahao;
		private string _huiyuan_name;
		private string _ka_name;
		private string _shenfenzhenghao;
		private string _kazhong;
		private string _huiyuan_shouji;
		/// <summary>
		/// A nullable DateTime with no initializer, so it reads as null, not as a default date,
		/// until set.
		/// </summary>
		private DateTime? _huiyuan_shengri;
		private string _huiyuan_sex;
		private string _huiyuan_dizhi;
		/// <summary>
		/// Nullable but initialized to 0, so a fresh instance returns 0 here; the property yields
		/// null only after a caller explicitly assigns null.
		/// </summary>
		private int? _xiaofeicishu=0;
		/// <summary>
		/// Money fields use decimal? with a 0m start value, so sums over fresh instances add exact
		/// zeros rather than failing on null.
		/// </summary>
		private decimal? _xiaofeijine= 0m;
		private decimal? _banka_jine= 0m;
		private string _banka_dianyuan;
		private string _banka_fukuan_type;
		private decimal? _chongzhi_jine= 0m;
		private string _chongzhi_dianyuan;
		private string _chongzhi_fukuan_type;
		private decimal? _ka_chengbenfei= 0m;
		private decimal? _ka_shishoufei= 0m;
		private decimal? _ka_yingshoufei= 0m;
		private decimal? _ka_keyongfei= 0m;
		private decimal? _kaneiyue= 0m;
		private DateTime? _kaihu_date;
		private int? _guashi=0;
		private decimal? _buka_shoufei= 0m;
		private string _buka_dianyuan;
		private string _buka_fukuan_type;
		private DateTime? _buka_date;
		private DateTime? _zuihou_xiaofeishijian;
		private string _dianming;
		private DateTime? _chongzhi_date;
		/// <summary>
		/// These four strings start as the four-letter text "null", not a null reference, so a
		/// fresh instance passes a null-or-empty check, and code that compares against this marker
		/// must match the exact text.
		/// </summary>
		private string _f_beizhu1= "null";
		private string _f_beizhu2= "null";
		private string _f_month= "null";
		private string _f_day= "null";
		/// <summary>
		/// Unlike its neighbours, this field has no initializer and starts as a real null.
		/// </summary>
		private string _cheap;
		private decimal? _f_zengkuan= 0m;
		private decimal? _f_leijizeng= 0m;
		private string _f_zhekou;
		private decimal? _cent= 0m;
		/// <summary>
		/// Initialized from DateTime.Now, so each instance receives the local clock time at the
		/// moment it is constructed; two objects built a second apart hold different values even if
		/// nothing else is set.
		/// </summary>
		private DateTime? _jiezhiriqi= DateTime.Now;
		private string _password;
		private string _faka_luming;
		private string _chuzhika_type;
		private decimal? _leijichuzhi= 0m;
		private decimal? _kaneixiaofei= 0m;
		private decimal? _zengkuanxiaofei= 0m;
		private decimal? _xianjinxiaofei= 0m;
		private decimal? _bankazengkuan= 0m;
		/// <summary>
		/// _id is nullable yet starts at 0, while _huiyuan_id below is a plain long that the
		/// language sets to 0 and that can never hold null.
		/// </summary>
		private long? _id=0;
		private long _huiyuan_id;
		/// <summary>
		/// Both of these hold dates as strings rather than DateTime, so no parsing or format
		/// checking happens here; any text is accepted.
		/// </summary>
		private string _huankuandate;
		private string _xin_zhangdan_date;
		/// <summary>
		/// Nullable int starting at 0; the three decimal? fields that follow also start at 0m until
		/// set.
		/// </summary>
		private int? _xin_hk_qixian=0;
		private decimal? _xin_zdhk_bilv= 0m;
		private decimal? _xin_hkzn_bilv= 0m;
		private decimal? _xin_xinyonged= 0m;
		private string _quyu_mingcheng;
		/// <summary>
		/// Stored under a lowercase field, but exposed below through a property with different
		/// casing.
		/// </summary>
		private string _member_limit;
		public string kahao
		{
			set{ _kahao=value;}
			get{return _kahao;}
		}
		public string huiyuan_name
		{
			set{ _huiyuan_name=value;}
			get{return _huiyuan_name;}
		}
		public string ka_name
		{
			set{ _ka_name=value;}
			get{return _ka_name;}
		}
		public string shenfenzhenghao
		{
			set{ _shenfenzhenghao=value;}
			get{return _shenfenzhenghao;}
		}
		public string kazhong
		{
			set{ _kazhong=value;}
			get{return _kazhong;}
		}
		public string huiyuan_shouji
		{
			set{ _huiyuan_shouji=value;}
			get{return _huiyuan_shouji;}
		}
		public DateTime? huiyuan_shengri
		{
			set{ _huiyuan_shengri=value;}
			get{return _huiyuan_shengri;}
		}
		public string huiyuan_sex
		{
			set{ _huiyuan_sex=value;}
			get{return _huiyuan_sex;}
		}
		public string huiyuan_dizhi
		{
			set{ _huiyuan_dizhi=value;}
			get{return _huiyuan_dizhi;}
		}
		public int? xiaofeicishu
		{
			set{ _xiaofeicishu=value;}
			get{return _xiaofeicishu;}
		}
		public decimal? xiaofeijine
		{
			set{ _xiaofeijine=value;}
			get{return _xiaofeijine;}
		}
		public decimal? banka_jine
		{
			set{ _banka_jine=value;}
			get{return _banka_jine;}
		}
		public string banka_dianyuan
		{
			set{ _banka_dianyuan=value;}
			get{return _banka_dianyuan;}
		}
		public string banka_fukuan_type
		{
			set{ _banka_fukuan_type=value;}
			get{return _banka_fukuan_type;}
		}
		public decimal? chongzhi_jine
		{
			set{ _chongzhi_jine=value;}
			get{return _chongzhi_jine;}
		}
		public string chongzhi_dianyuan
		{
			set{ _chongzhi_dianyuan=value;}
			get{return _chongzhi_dianyuan;}
		}
		public string chongzhi_fukuan_type
		{
			set{ _chongzhi_fukuan_type=value;}
			get{return _chongzhi_fukuan_type;}
		}
		public decimal? ka_chengbenfei
		{
			set{ _ka_chengbenfei=value;}
			get{return _ka_chengbenfei;}
		}
		public decimal? ka_shishoufei
		{
			set{ _ka_shishoufei=value;}
			get{return _ka_shishoufei;}
		}
		public decimal? ka_yingshoufei
		{
			set{ _ka_yingshoufei=value;}
			get{return _ka_yingshoufei;}
		}
		public decimal? ka_keyongfei
		{
			set{ _ka_keyongfei=value;}
			get{return _ka_keyongfei;}
		}
		public decimal? kaneiyue
		{
			set{ _kaneiyue=value;}
			get{return _kaneiyue;}
		}
		public DateTime? kaihu_date
		{
			set{ _kaihu_date=value;}
			get{return _kaihu_date;}
		}
		public int? guashi
		{
			set{ _guashi=value;}
			get{return _guashi;}
		}
		public decimal? buka_shoufei
		{
			set{ _buka_shoufei=value;}
			get{return _buka_shoufei;}
		}
		public string buka_dianyuan
		{
			set{ _buka_dianyuan=value;}
			get{return _buka_dianyuan;}
		}
		public string buka_fukuan_type
		{
			set{ _buka_fukuan_type=value;}
			get{return _buka_fukuan_type;}
		}
		public DateTime? buka_date
		{
			set{ _buka_date=value;}
			get{return _buka_date;}
		}
		public DateTime? zuihou_xiaofeishijian
		{
			set{ _zuihou_xiaofeishijian=value;}
			get{return _zuihou_xiaofeishijian;}
		}
		public string dianming
		{
			set{ _dianming=value;}
			get{return _dianming;}
		}
		public DateTime? chongzhi_date
		{
			set{ _chongzhi_date=value;}
			get{return _chongzhi_date;}
		}
		public string f_beizhu1
		{
			set{ _f_beizhu1=value;}
			get{return _f_beizhu1;}
		}
		public string f_beizhu2
		{
			set{ _f_beizhu2=value;}
			get{return _f_beizhu2;}
		}
		public string f_month
		{
			set{ _f_month=value;}
			get{return _f_month;}
		}
		public string f_day
		{
			set{ _f_day=value;}
			get{return _f_day;}
		}
		public string cheap
		{
			set{ _cheap=value;}
			get{return _cheap;}
		}
		public decimal? f_zengkuan
		{
			set{ _f_zengkuan=value;}
			get{return _f_zengkuan;}
		}
		public decimal? f_leijizeng
		{
			set{ _f_leijizeng=value;}
			get{return _f_leijizeng;}
		}
		public string f_zhekou
		{
			set{ _f_zhekou=value;}
			get{return _f_zhekou;}
		}
		public decimal? cent
		{
			set{ _cent=value;}
			get{return _cent;}
		}
		public DateTime? jiezhiriqi
		{
			set{ _jiezhiriqi=value;}
			get{return _jiezhiriqi;}
		}
		public string password
		{
			set{ _password=value;}
			get{return _password;}
		}
		public string faka_luming
		{
			set{ _faka_luming=value;}
			get{return _faka_luming;}
		}
		public string chuzhika_type
		{
			set{ _chuzhika_type=value;}
			get{return _chuzhika_type;}
		}
		public decimal? leijichuzhi
		{
			set{ _leijichuzhi=value;}
			get{return _leijichuzhi;}
		}
		public decimal? kaneixiaofei
		{
			set{ _kaneixiaofei=value;}
			get{return _kaneixiaofei;}
		}
		public decimal? zengkuanxiaofei
		{
			set{ _zengkuanxiaofei=value;}
			get{return _zengkuanxiaofei;}
		}
		public decimal? xianjinxiaofei
		{
			set{ _xianjinxiaofei=value;}
			get{return _xianjinxiaofei;}
		}
		public decimal? bankazengkuan
		{
			set{ _bankazengkuan=value;}
			get{return _bankazengkuan;}
		}
		/// <summary>
		/// Typed long?, so readers must allow for null even though a new instance reports 0.
		/// </summary>
		public long? id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// Non-nullable, so an unset instance reports 0 here, not null.
		/// </summary>
		public long huiyuan_id
		{
			set{ _huiyuan_id=value;}
			get{return _huiyuan_id;}
		}
		public string huankuandate
		{
			set{ _huankuandate=value;}
			get{return _huankuandate;}
		}
		public string xin_zhangdan_date
		{
			set{ _xin_zhangdan_date=value;}
			get{return _xin_zhangdan_date;}
		}
		public int? xin_hk_qixian
		{
			set{ _xin_hk_qixian=value;}
			get{return _xin_hk_qixian;}
		}
		public decimal? xin_zdhk_bilv
		{
			set{ _xin_zdhk_bilv=value;}
			get{return _xin_zdhk_bilv;}
		}
		public decimal? xin_hkzn_bilv
		{
			set{ _xin_hkzn_bilv=value;}
			get{return _xin_hkzn_bilv;}
		}
		public decimal? xin_xinyonged
		{
			set{ _xin_xinyonged=value;}
			get{return _xin_xinyonged;}
		}
		public string quyu_mingcheng
		{
			set{ _quyu_mingcheng=value;}
			get{return _quyu_mingcheng;}
		}
		/// <summary>
		/// The only property here whose name uses capital letters, unlike its field _member_limit;
		/// anything that matches properties by name must use this exact casing.
		/// </summary>
		public string Member_Limit
		{
			set{ _member_limit=value;}
			get{return _member_limit;}
		}
		#endregion Model

	}
}
