/*
 * Serializable holder of four nullable long values, each reached through a plain get and set
 * property that stores whatever it is given.
 */
using System;

namespace Ixdavel.Model
{
	/// <summary>
	/// 实体类t_liushuihao 。
	/// </summary>
	[Serializable]
	public class t_liushuihao
	{
		public t_liushuihao()
		{}
		#region Model
		/// <summary>
		/// No field has an initializer, so a new instance reports null for all four properties
		/// until they are assigned.
		/// </summary>
		private long? _piaodan_hao;
		private long? _yiwu_hao;
		private long? _huiyuankahao;
		private long? _huiyuankahao1;
		public long? piaodan_hao
		{
			set{ _piaodan_hao=value;}
			get{return _piaodan_hao;}
		}
		public long? yiwu_hao
		{
			set{ _yiwu_hao=value;}
			get{return _yiwu_hao;}
		}
		public long? huiyuankahao
		{
			set{ _huiyuankahao=value;}
			get{return _huiyuankahao;}
		}
		public long? huiyuankahao1
		{
			set{ _huiyuankahao1=value;}
			get{return _huiyuankahao1;}
		}
		#endregion Model

	}
}
