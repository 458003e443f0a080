/*
 * A plain serializable record with settable properties and an empty constructor, so it can be
 * filled field by field and passed to H_WeChatPushBll.Insert. Money, time and card values are all
 * kept as strings and never parsed here.
 */
using System;
namespace launder.Model
{
	/// <summary>
	/// H_WeChatPush:实体类（发送失败、待补发的微信推送消息）
	/// </summary>
	[Serializable]
	public class H_WeChatPush
	{
		public H_WeChatPush()
		{}
		#region Model
		public int ID { set; get; }
		/// <summary>
		/// 消息类型
		/// </summary>
		public int state { set; get; }
		public string Code { set; get; }
		public string Pwd { set; get; }
		public string OCardNum { set; get; }
		public string NCardNum { set; get; }
		public string DianH { set; get; }
		public string Mobile { set; get; }
		public string CreateTime { set; get; }
		public bool IsDelete { set; get; }
		public string CardType { set; get; }
		public string CardNum { set; get; }
		public string JinE { set; get; }
		public string Name { set; get; }
		#endregion Model
	}
}
