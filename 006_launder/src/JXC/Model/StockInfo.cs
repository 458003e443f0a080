/*
 * Serializable holder for one StockInfo row, made of get and set properties without validation or
 * derived values. Amounts and prices are nullable decimals so an unset value differs from zero,
 * and strings start as null.
 */
using System;
namespace JXC.Model
{
	/// <summary>
	/// 实体数据类 - 表:StockInfo 商品入库信息 
	/// </summary>
	[Serializable]
	public class StockInfo
	{
		public StockInfo()
		{}
		#region Model
		private int _id;
		private string _stocknum;
		private string _goodsnum;
		private decimal? _stockamount;
		private decimal? _stockprice;
		/// <summary>
		/// SaleMoney, ShouldMoney and FactMoney are stored on their own; nothing here computes one
		/// from the others or from amount and price.
		/// </summary>
		private decimal? _stockmoney;
		private string _istemp;
		private string _remark;
		/// <summary>
		/// As in GoodsInfo, CreatTime defaults to the construction time after a round trip through
		/// its default string form, which drops fractions of a second.
		/// </summary>
		private DateTime? _creattime=Convert.ToDateTime(DateTime.Now.ToString());
		private string _operator;
		private string _goodsname;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string StockNum
		{
			set{ _stocknum=value;}
			get{return _stocknum;}
		}
		public string GoodsNum
		{
			set{ _goodsnum=value;}
			get{return _goodsnum;}
		}
		public decimal? StockAmount
		{
			set{ _stockamount=value;}
			get{return _stockamount;}
		}
		public decimal? StockPrice
		{
			set{ _stockprice=value;}
			get{return _stockprice;}
		}
		public decimal? StockMoney
		{
			set{ _stockmoney=value;}
			get{return _stockmoney;}
		}
		public string IsTemp
		{
			set{ _istemp=value;}
			get{return _istemp;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		public DateTime? CreatTime
		{
			set{ _creattime=value;}
			get{return _creattime;}
		}
		public string Operator
		{
			set{ _operator=value;}
			get{return _operator;}
		}
		public string GoodsName
		{
			set{ _goodsname=value;}
			get{return _goodsname;}
		}
		#endregion Model
	}
}
