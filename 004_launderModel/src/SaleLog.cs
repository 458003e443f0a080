using System;
namespace launder.Model
{
	/// <summary>
	/// 实体类SaleLog 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class SaleLog
	{
		public SaleLog()
		{}
		#region Model
		private int _id;
		private string _name;
		private string _province;
		private string _telphone;
		private string _qq;
		/// <summary>
		/// Start and end times are nullable so a row with no recorded time stays null rather than
		/// DateTime.MinValue.
		/// </summary>
		private DateTime? _start_time;
		private DateTime? _end_time;
		/// <summary>
		/// Stored independently of Start_time and End_time; nothing here keeps them consistent,
		/// e.g. 09:00:00 to 09:02:30 should give 150.
		/// </summary>
		private int? _spent_tim;
		/// <summary>
		/// Held as a string, so "1" and "2" are compared as text, not numbers.
		/// </summary>
		private string _result;
		private int? _shid;
		private int? _questionid;
		/// <summary>
		/// 自动编号
		/// </summary>
		public int id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 学员姓名
		/// </summary>
		public string Name
		{
			set{ _name=value;}
			get{return _name;}
		}
		/// <summary>
		/// 学员所在地
		/// </summary>
		public string Province
		{
			set{ _province=value;}
			get{return _province;}
		}
		/// <summary>
		/// 手机号码
		/// </summary>
		public string Telphone
		{
			set{ _telphone=value;}
			get{return _telphone;}
		}
		/// <summary>
		/// 联系qq
		/// </summary>
		public string QQ
		{
			set{ _qq=value;}
			get{return _qq;}
		}
		/// <summary>
		/// 咨询开始时间
		/// </summary>
		public DateTime? Start_time
		{
			set{ _start_time=value;}
			get{return _start_time;}
		}
		/// <summary>
		/// 咨询的截至时间
		/// </summary>
		public DateTime? End_time
		{
			set{ _end_time=value;}
			get{return _end_time;}
		}
		/// <summary>
		/// 单位：秒
		/// </summary>
		public int? Spent_tim
		{
			set{ _spent_tim=value;}
			get{return _spent_tim;}
		}
		/// <summary>
		/// 1:成功
		/// 2：失败
		/// </summary>
		public string Result
		{
			set{ _result=value;}
			get{return _result;}
		}
		/// <summary>
		/// 销售的编号
		/// </summary>
		public int? shId
		{
			set{ _shid=value;}
			get{return _shid;}
		}
		/// <summary>
		/// 问题描述
		/// </summary>
		public int? QuestionID
		{
			set{ _questionid=value;}
			get{return _questionid;}
		}
		#endregion Model

	}
}
