/*
 * Serializable holder for one SaleInfo row: fourteen fields behind plain get and set properties,
 * with no validation or derived values. Amounts and money fields are nullable decimals, so an
 * unset value stays distinct from zero, and strings start as null.
 */
using System;
namespace JXC.Model
{
	/// <summary>
	/// 实体数据类 - 表:SaleInfo 商品销售信息 
	/// </summary>
	[Serializable]
	public class SaleInfo
	{
		public SaleInfo()
		{}
		#region Model
		private int _id;
		private string _salenum;
		private string _goodsnum;
		private string _goodsname;
		private decimal? _saleamount;
		private decimal? _saleprice;
		private decimal? _salemoney;
		private decimal? _shouldmoney;
		private decimal? _factmoney;
		/// <summary>
		/// IsTemp is held as a string, not a bool, so it carries whatever text callers assign.
		/// </summary>
		private string _istemp;
		private string _remark;
		private string _vipid;
		/// <summary>
		/// Unlike GoodsInfo and StockInfo, CreatTime has no default here and stays null until
		/// assigned.
		/// </summary>
		private DateTime? _creattime;
		private string _operator;
		/// <summary>
		/// ID is a non-nullable int, so it reads 0 on a new instance.
		/// </summary>
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string SaleNum
		{
			set{ _salenum=value;}
			get{return _salenum;}
		}
		public string GoodsNum
		{
			set{ _goodsnum=value;}
			get{return _goodsnum;}
		}
		public string GoodsName
		{
			set{ _goodsname=value;}
			get{return _goodsname;}
		}
		public decimal? SaleAmount
		{
			set{ _saleamount=value;}
			get{return _saleamount;}
		}
		public decimal? SalePrice
		{
			set{ _saleprice=value;}
			get{return _saleprice;}
		}
		public decimal? SaleMoney
		{
			set{ _salemoney=value;}
			get{return _salemoney;}
		}
		public decimal? ShouldMoney
		{
			set{ _shouldmoney=value;}
			get{return _shouldmoney;}
		}
		public decimal? FactMoney
		{
			set{ _factmoney=value;}
			get{return _factmoney;}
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
		public string VipID
		{
			set{ _vipid=value;}
			get{return _vipid;}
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
		#endregion Model
	}
}
