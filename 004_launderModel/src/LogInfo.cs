/*
 * Serializable record of one log entry: an integer ID, a name, a time and an operator string, each
 * a plain get/set property over its private field.
 */
using System;
namespace launder.Model
{
	/// <summary>
	/// LogInfo:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class LogInfo
	{
		public LogInfo()
		{}
		#region Model
		private int _id;
		private string _logname;
		/// <summary>
		/// Not nullable, so an unset entry reports DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _logtime;
		private string _logoper;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string LogName
		{
			set{ _logname=value;}
			get{return _logname;}
		}
		public DateTime LogTime
		{
			set{ _logtime=value;}
			get{return _logtime;}
		}
		public string LogOper
		{
			set{ _logoper=value;}
			get{return _logoper;}
		}
		#endregion Model

	}
}
