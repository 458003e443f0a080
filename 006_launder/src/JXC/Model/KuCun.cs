/*
 * Serializable holder for one KuCun row, whose properties map one to one onto the columns the
 * KuCun DAL reads and writes; every field starts as null or zero, and a null property makes the
 * DAL skip that column.
 */
using System;
namespace JXC.Model
{
	/// <summary>
	/// 实体数据类 - 表:KuCun  
	/// </summary>
	[Serializable]
	public class KuCun
	{
		public KuCun()
		{}
		#region Model
		private int _id;
		private string _goodsnum;
		private string _goodsname;
		private decimal? _goodsamount;
		private decimal? _goodsprice;
		private decimal? _goodsmoney;
		private DateTime? _goodstime;
		private string _remark;
		/// <summary>
		/// A new model has ID 0; Update and Updatebysale ignore it and match on GoodsNum and
		/// GoodsName.
		/// </summary>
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
		public decimal? GoodsAmount
		{
			set{ _goodsamount=value;}
			get{return _goodsamount;}
		}
		public decimal? GoodsPrice
		{
			set{ _goodsprice=value;}
			get{return _goodsprice;}
		}
		public decimal? GoodsMoney
		{
			set{ _goodsmoney=value;}
			get{return _goodsmoney;}
		}
		public DateTime? GoodsTime
		{
			set{ _goodstime=value;}
			get{return _goodstime;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model
	}
}
