/*
 * Serializable holder of a non-nullable long id, a nullable long that starts at 0, and three
 * strings, each reached through a plain get and set property.
 */
using System;

namespace Ixdavel.Model
{
	/// <summary>
	/// 实体类t_quyu_yijiahao 。
	/// </summary>
	[Serializable]
	public class t_quyu_yijiahao
	{
		public t_quyu_yijiahao()
		{}
		#region Model
		/// <summary>
		/// _id is a plain long, so it reads 0 by default and cannot record that it is absent.
		/// </summary>
		private long _id;
		private string _quyu_mingcheng;
		private long? _quyu_yijiahao= 0L;
		private string _zhanyong;
		/// <summary>
		/// _com starts with a fixed non-empty text, so a fresh instance returns that text here, not
		/// null, unless null is assigned.
		/// </summary>
		private string _com= "无";
		public long id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string quyu_mingcheng
		{
			set{ _quyu_mingcheng=value;}
			get{return _quyu_mingcheng;}
		}
		public long? quyu_yijiahao
		{
			set{ _quyu_yijiahao=value;}
			get{return _quyu_yijiahao;}
		}
		public string zhanyong
		{
			set{ _zhanyong=value;}
			get{return _zhanyong;}
		}
		public string com
		{
			set{ _com=value;}
			get{return _com;}
		}
		#endregion Model

	}
}
