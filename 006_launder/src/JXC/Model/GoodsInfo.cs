/*
 * Serializable holder for one GoodsInfo row, with one property per column that the DAL class of
 * the same name reads and writes. A nullable price and time let the DAL tell an unset value from
 * zero, and a null string marks a column to leave out of inserts and updates.
 */
using System;
namespace JXC.Model
{
	/// <summary>
	/// 实体数据类 - 表:GoodsInfo 商品基础信息 
	/// </summary>
	[Serializable]
	public class GoodsInfo
	{
		public GoodsInfo()
		{}
		#region Model
		private int _id;
		private string _goodsnum;
		private string _goodsname;
		private decimal? _goodsprice;
		private string _goodsstandard;
		private string _goodsorigin;
		private string _suppliername;
		private string _suppliertel;
		private string _remark;
		/// <summary>
		/// Defaults to the construction time after a round trip through its default string form,
		/// which drops fractions of a second; Add therefore always writes CreatTime unless the
		/// caller sets it to null.
		/// </summary>
		private DateTime? _creattime=Convert.ToDateTime(DateTime.Now.ToString());
		private string _operator;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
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
		public decimal? GoodsPrice
		{
			set{ _goodsprice=value;}
			get{return _goodsprice;}
		}
		public string GoodsStandard
		{
			set{ _goodsstandard=value;}
			get{return _goodsstandard;}
		}
		public string GoodsOrigin
		{
			set{ _goodsorigin=value;}
			get{return _goodsorigin;}
		}
		public string SupplierName
		{
			set{ _suppliername=value;}
			get{return _suppliername;}
		}
		public string SupplierTel
		{
			set{ _suppliertel=value;}
			get{return _suppliertel;}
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
		#endregion Model
	}
}
