/*
 * Settles a ticket by discount card: the handler opens the card dialog, then reads the card number
 * and the static rate values the dialog leaves behind. It works out a discounted unit price for
 * each garment row of the ticket and writes it, with the due, paid and change amounts, into
 * t_shouyi_kaidan and t_quzou_yiwu. It also updates the ticket record in t_xiaofei_jilu, and all
 * of these writes share one transaction. Rates come from two sources: the settings row in
 * t_xitong_dazhe and the card type row read through Member.GetCardInform. The dazhe_fanwei setting
 * decides how the two combine. After commit the handler adds the payment to the card's running
 * total, prints, refreshes the grid and speaks a summary.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using USBPRINTDLL;
using Microsoft.Win32;
using CrystalDecisions.CrystalReports.Engine;
using launder.launder_class;
namespace launder.取衣管理
{
	public partial class F_quyi_chaxun : Form
	{
		/// <summary>
		/// The whole flow is gated on textBox3, the due amount, not being the text "0", and
		/// textBox20 supplies the paid amount. Everything after ShowDialog depends on the dialog's
		/// textBox1 and on static fields of F_youhuika_xiaofei and F_youhuika_fukuan. Those are
		/// read only after the dialog closes.
		/// </summary>
		private void button17_Click(object sender, EventArgs e)
		{
			if (this.textBox20.Text.Trim() == "")
			{
				this.textBox20.Text = "0";
			}
			if (this.textBox20.Text.Trim() == " ")
			{
				this.textBox20.Text = "0";
			}
			// The test compares text, not numbers. A due amount typed as "0.00" or "0.0" is not
			// equal to "0", so the dialog still opens for it.
			if (this.textBox3.Text.Trim().ToString() != "0")
			{
				// Clears the static member id before the card dialog runs. fukuan_type is later
				// written as-is into all three tables and starts the spoken summary.
				local_class.huiyuan_id = 0L;
				this.fukuan_type = "优惠卡后付款";
				// The form passes itself to the dialog. ShowDialog blocks until the dialog closes,
				// and afterwards its textBox1 holds the card number used by every card lookup and
				// CardXiaofei call below.
				F_youhuika_xiaofei f_youhuika_xiaofei = new F_youhuika_xiaofei(this);
				f_youhuika_xiaofei.ShowDialog();
				double zhaoling = 0.0;
				// Change is read from a static on F_youhuika_fukuan, not from the dialog instance.
				// It is written only to the t_shouyi_kaidan rows, and t_quzou_yiwu gets no change
				// column.
				zhaoling = F_youhuika_fukuan.zhaoling1;
				// Settlement needs three things: a paid amount other than "0", a non-empty card
				// number, and the static tuichu not holding the 退出 value. If any is missing, the
				// handler ends and nothing is written or opened.
				if (this.textBox20.Text.Trim().ToString() != "0" && f_youhuika_xiaofei.textBox1.Text != "" && F_youhuika_xiaofei.tuichu != "退出")
				{
					string dazhe_neirong = "";
					double dazhe_lv = 100.0;
					// Re-reads every row for the ticket number held in row 0 of the current
					// dataSet1, then replaces dataSet1 with the result. An empty table throws
					// here, outside the try block and before any connection or transaction is
					// opened.
					string strSql = "select * from t_shouyi_kaidan where piaodanhao='" + this.dataSet1.Tables[0].Rows[0]["piaodanhao"].ToString() + "'";
					this.dataSet1 = local_class.p_dataset(strSql, "t_shouyi_kaidan");
					// The starting discount text and rate come from statics the dialog set.
					// dazhe_lv starts at 100, takes the dialog's value, and is overwritten again
					// if the card type row is found below.
					dazhe_neirong = F_youhuika_xiaofei.dazheneirong;
					dazhe_lv = F_youhuika_xiaofei.dazhelv;
					double xiyi_dazhelv = 0.0;
					double zhibu_dazhelv = 0.0;
					double ranse_dazhelv = 0.0;
					double piyi_dazhelv = 0.0;
					string xiyi = "";
					string zhibu = "";
					string ranse = "";
					string piyi = "";
					string deadline = "";
					string yunxu = "";
					// These defaults hold when t_xitong_dazhe has no row. The four group flags
					// stay empty and never equal "1", so no system rate applies. fanwei stays 0,
					// which selects the branch that compares card rates against system rates.
					int fanwei = 0;
					if (local_class.p_dataIsNull("select * from t_xitong_dazhe") != 0)
					{
						// Each setting is fetched with its own identical unfiltered query on
						// t_xitong_dazhe. The four flags are compared only against "1", and the
						// four rates are percentages applied as price*rate*0.01.
						xiyi = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi").ToString();
						xiyi_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "xiyi_dazhelv"));
						zhibu = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu").ToString();
						zhibu_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "zhibu_dazhelv"));
						ranse = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse").ToString();
						ranse_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "ranse_dazhelv"));
						piyi = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi").ToString();
						piyi_dazhelv = Convert.ToDouble(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "piyi_dazhelv"));
						deadline = local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "deadline").ToString();
						// yunxu is the string form of p_dataIsNull over settings rows whose
						// startdate-to-enddate range contains today, and the code only checks
						// whether it equals "0". With deadline "1", a yunxu of "0" turns the
						// system rates off and any other value keeps them on. With deadline not
						// "1", the rates apply regardless of the dates.
						yunxu = local_class.p_dataIsNull("select * from t_xitong_dazhe where startdate<='" + DateTime.Now.Date.ToString() + "' and enddate>='" + DateTime.Now.Date.ToString() + "'").ToString();
						// dazhe_fanwei picks the pricing branch inside the loop: 3, 2, 1 or 0, and
						// any other integer means no discount. int.Parse throws on non-integer
						// text, which happens outside the try block.
						fanwei = int.Parse(local_class.p_fieldvalue("select * from t_xitong_dazhe", "t_xitong_dazhe", "dazhe_fanwei").ToString());
					}
					// Card group rates default to 100 on the same percentage scale as the system
					// rates. At 100, price*100*0.01 leaves a price unchanged.
					double youhui_youhuika_xiyilv3 = 100.0;
					double youhui_youhuika_zhibulv3 = 100.0;
					double youhui_youhuika_ranselv3 = 100.0;
					double youhui_youhuika_piyilv3 = 100.0;
					// Fixed to 优惠卡, so every later test on this variable selects
					// CardXiaofei.youhuika or CardXiaofei.youhuika_type.
					string fukuan_youhui_leixing = "优惠卡";
					// Looks up the card type name for the entered card number, with quotes
					// doubled. That name keys both the t_kazhong_leixing existence check and
					// Member.GetCardInform.
					string kazhong_leixing = local_class.p_fieldvalue("select * from v_huiyuan_faka where kahao='" + f_youhuika_xiaofei.textBox1.Text.Trim().Replace("'", "''") + "'", "v_huiyuan_faka", "ka_name").ToString();
					// Per-service flags passed to the CardXiaofei calls. They all stay true when
					// the card type row is not found.
					bool xiyi_shifoudazhe = true;
					bool changguixi_shifoudazhe = true;
					bool shuixi_shifoudazhe = true;
					bool dantang_shifoudazhe = true;
					bool ganxi_shifoudazhe = true;
					bool ranse_shifoudazhe = true;
					bool zhibu_shifoudazhe = true;
					bool piyi_shifoudazhe = true;
					bool qingxi_shifoudazhe = true;
					bool shangguang_shifoudazhe = true;
					bool baoyang_shifoudazhe = true;
					bool jinkoujiang_shifoudazhe = true;
					bool guochanjiang_shifoudazhe = true;
					// Card settings are loaded only when the card type exists in
					// t_kazhong_leixing. Otherwise the dialog's dazhe_lv, the all-true flags and
					// the 100 group rates stay in force.
					if (local_class.p_dataIsNull("select * from t_kazhong_leixing where ka_name='" + kazhong_leixing.Replace("'", "''") + "'") != 0)
					{
						SqlDataReader sqlDataReader = null;
						sqlDataReader = Member.GetCardInform(kazhong_leixing);
						// Every returned row is read, and each one overwrites the previous values,
						// so with several rows the last one wins. Convert.ToBoolean on text
						// accepts only "True"/"False" in any case and throws on values such as
						// "1", here outside the try block.
						while (sqlDataReader.Read())
						{
							dazhe_lv = double.Parse(sqlDataReader["ka_dazelv"].ToString());
							xiyi_shifoudazhe = Convert.ToBoolean(sqlDataReader["xiyi"].ToString());
							piyi_shifoudazhe = Convert.ToBoolean(sqlDataReader["piyi"].ToString());
							zhibu_shifoudazhe = Convert.ToBoolean(sqlDataReader["zhibu"].ToString());
							ranse_shifoudazhe = Convert.ToBoolean(sqlDataReader["ranse"].ToString());
							changguixi_shifoudazhe = Convert.ToBoolean(sqlDataReader["changguixi"].ToString());
							dantang_shifoudazhe = Convert.ToBoolean(sqlDataReader["dantang"].ToString());
							shuixi_shifoudazhe = Convert.ToBoolean(sqlDataReader["shuixi"].ToString());
							ganxi_shifoudazhe = Convert.ToBoolean(sqlDataReader["ganxi"].ToString());
							qingxi_shifoudazhe = Convert.ToBoolean(sqlDataReader["qingxi"].ToString());
							shangguang_shifoudazhe = Convert.ToBoolean(sqlDataReader["shangguang"].ToString());
							baoyang_shifoudazhe = Convert.ToBoolean(sqlDataReader["baoyang"].ToString());
							jinkoujiang_shifoudazhe = Convert.ToBoolean(sqlDataReader["jinkoujiang"].ToString());
							guochanjiang_shifoudazhe = Convert.ToBoolean(sqlDataReader["guochanjiang"].ToString());
							youhui_youhuika_xiyilv3 = double.Parse(sqlDataReader["xiyi_zhelv"].ToString());
							youhui_youhuika_ranselv3 = double.Parse(sqlDataReader["ranse_zhelv"].ToString());
							youhui_youhuika_zhibulv3 = double.Parse(sqlDataReader["zhibu_zhelv"].ToString());
							youhui_youhuika_piyilv3 = double.Parse(sqlDataReader["piyi_zhelv"].ToString());
							// Kept in a form field; this handler does not read it again.
							this.zeng_limit = sqlDataReader["zeng_limit"].ToString();
						}
						sqlDataReader.Close();
					}
					// The shared connection local_class.p_con is opened here and closed on both
					// the success path and the error path. All three commands enlist in one
					// transaction, so the per-row updates and the ticket record update commit or
					// roll back together.
					local_class.p_con.Open();
					SqlTransaction sqlTransaction = local_class.p_con.BeginTransaction();
					SqlCommand sqlCommand = new SqlCommand();
					sqlCommand.Transaction = sqlTransaction;
					sqlCommand.Connection = local_class.p_con;
					SqlCommand sqlCommand2 = new SqlCommand();
					sqlCommand2.Transaction = sqlTransaction;
					sqlCommand2.Connection = local_class.p_con;
					SqlCommand sqlCommand3 = new SqlCommand();
					sqlCommand3.Transaction = sqlTransaction;
					sqlCommand3.Connection = local_class.p_con;
					// Each SqlCommand has its own parameter collection, so the name and phone
					// parameters are added to all three. @piaodanhao is added only to sqlCommand2,
					// once, after the loop.
					sqlCommand.Parameters.AddWithValue("@huiyuan_name", this.txtname.Text.Trim());
					sqlCommand.Parameters.AddWithValue("@huiyuan_shouji", this.txtphone.Text.Trim());
					sqlCommand2.Parameters.AddWithValue("@huiyuan_name", this.txtname.Text.Trim());
					sqlCommand2.Parameters.AddWithValue("@huiyuan_shouji", this.txtphone.Text.Trim());
					sqlCommand3.Parameters.AddWithValue("@huiyuan_name", this.txtname.Text.Trim());
					sqlCommand3.Parameters.AddWithValue("@huiyuan_shouji", this.txtphone.Text.Trim());
					try
					{
						// One pass per garment row of the ticket. Each pass works out
						// zhehou_danjia, then updates that row in t_shouyi_kaidan and t_quzou_yiwu
						// by its tiaoxingmahao.
						for (int i = 0; i < this.dataSet1.Tables[0].Rows.Count; i++)
						{
							string xiyi_price_00 = "0";
							string piyi_price_00 = "0";
							string zhibu_price_00 = "0";
							string ranse_price_00 = "0";
							string xiyi_00 = "0";
							string changguixi_00 = "0";
							string ganxi_00 = "0";
							string shuixi_00 = "0";
							string dantang_00 = "0";
							string qingxi_00 = "0";
							string gaobaoyang_00 = "0";
							string shangguang_00 = "0";
							string guochanjiang_00 = "0";
							string jinkoujiang_00 = "0";
							string ranse_00 = "0";
							string zhibu_00 = "0";
							string yiwu_danjia = "0";
							string orther_price_00 = "0";
							string zhehou_danjia = "0";
							// xiyi_00 comes from the row's dazhe column and is not a price. A
							// boolean column's ToString gives "True", and only that value lets the
							// row be discounted.
							xiyi_00 = this.dataSet1.Tables[0].Rows[i]["dazhe"].ToString();
							changguixi_00 = this.dataSet1.Tables[0].Rows[i]["changguixi"].ToString();
							ganxi_00 = this.dataSet1.Tables[0].Rows[i]["ganxi"].ToString();
							shuixi_00 = this.dataSet1.Tables[0].Rows[i]["shuixi"].ToString();
							dantang_00 = this.dataSet1.Tables[0].Rows[i]["dantang"].ToString();
							qingxi_00 = this.dataSet1.Tables[0].Rows[i]["qingxi"].ToString();
							gaobaoyang_00 = this.dataSet1.Tables[0].Rows[i]["gaobaoyang"].ToString();
							ranse_00 = this.dataSet1.Tables[0].Rows[i]["ranse"].ToString();
							zhibu_00 = this.dataSet1.Tables[0].Rows[i]["zhibu"].ToString();
							jinkoujiang_00 = this.dataSet1.Tables[0].Rows[i]["jinkoujiang"].ToString();
							guochanjiang_00 = this.dataSet1.Tables[0].Rows[i]["guochanjiang"].ToString();
							shangguang_00 = this.dataSet1.Tables[0].Rows[i]["shangguang"].ToString();
							xiyi_price_00 = this.dataSet1.Tables[0].Rows[i]["xiyi_price"].ToString();
							piyi_price_00 = this.dataSet1.Tables[0].Rows[i]["piyi_price"].ToString();
							zhibu_price_00 = this.dataSet1.Tables[0].Rows[i]["zhibu_price"].ToString();
							ranse_price_00 = this.dataSet1.Tables[0].Rows[i]["ranse_price"].ToString();
							yiwu_danjia = this.dataSet1.Tables[0].Rows[i]["yiwu_danjia"].ToString();
							// orther_price_00 is the part of yiwu_danjia not covered by the eleven
							// service amounts. For example, 100 with changguixi 30, ranse 10 and
							// qingxi 20 leaves 40. Branches 3 and 0 add it back undiscounted, and
							// branches 1 and 2 pass it to CardXiaofei.youhuika.
							orther_price_00 = Convert.ToString(double.Parse(yiwu_danjia) - double.Parse(changguixi_00) - double.Parse(ganxi_00) - double.Parse(shuixi_00) - double.Parse(dantang_00) - double.Parse(qingxi_00) - double.Parse(gaobaoyang_00) - double.Parse(ranse_00) - double.Parse(zhibu_00) - double.Parse(jinkoujiang_00) - double.Parse(guochanjiang_00) - double.Parse(shangguang_00));
							// A row not marked for discount keeps its full yiwu_danjia, further
							// down.
							if (xiyi_00 == "True")
							{
								// fanwei 3 uses system rates only and never card rates. The price
								// is the other part plus four group subtotals. The xiyi group is
								// changguixi, ganxi, shuixi and dantang. The zhibu and ranse
								// groups are their single amounts. The piyi group is qingxi,
								// gaobaoyang, guochanjiang, jinkoujiang and shangguang.
								if (fanwei == 3)
								{
									double num2 = double.Parse(orther_price_00);
									// This rule repeats for every group here and in branch 1. A
									// group is scaled by its rate when its flag is "1" and either
									// deadline is not "1" or yunxu is not "0". In every other case
									// the group is added at full price.
									if (xiyi == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												double num3 = 0.0;
												num3 += double.Parse(changguixi_00);
												num3 += double.Parse(ganxi_00);
												num3 += double.Parse(shuixi_00);
												num3 += double.Parse(dantang_00);
												num2 += num3;
											}
											else
											{
												double num4 = 0.0;
												num4 += double.Parse(changguixi_00) * xiyi_dazhelv * 0.01;
												num4 += double.Parse(ganxi_00) * xiyi_dazhelv * 0.01;
												num4 += double.Parse(shuixi_00) * xiyi_dazhelv * 0.01;
												num4 += double.Parse(dantang_00) * xiyi_dazhelv * 0.01;
												num2 += num4;
											}
										}
										else
										{
											double num5 = 0.0;
											num5 += double.Parse(changguixi_00) * xiyi_dazhelv * 0.01;
											num5 += double.Parse(ganxi_00) * xiyi_dazhelv * 0.01;
											num5 += double.Parse(shuixi_00) * xiyi_dazhelv * 0.01;
											num5 += double.Parse(dantang_00) * xiyi_dazhelv * 0.01;
											num2 += num5;
										}
									}
									else
									{
										double num6 = 0.0;
										num6 += double.Parse(changguixi_00);
										num6 += double.Parse(ganxi_00);
										num6 += double.Parse(shuixi_00);
										num6 += double.Parse(dantang_00);
										num2 += num6;
									}
									// The zhibu group has the single zhibu_00 amount, measured
									// against zhibu_dazhelv under the same rule.
									if (zhibu == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												double num7 = 0.0;
												num7 += double.Parse(zhibu_00);
												num2 += num7;
											}
											else
											{
												double num8 = 0.0;
												num8 += double.Parse(zhibu_00) * zhibu_dazhelv * 0.01;
												num2 += num8;
											}
										}
										else
										{
											double num9 = 0.0;
											num9 += double.Parse(zhibu_00) * zhibu_dazhelv * 0.01;
											num2 += num9;
										}
									}
									else
									{
										double num10 = 0.0;
										num10 += double.Parse(zhibu_00);
										num2 += num10;
									}
									// The ranse group has the single ranse_00 amount, measured
									// against ranse_dazhelv.
									if (ranse == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												double num11 = 0.0;
												num11 += double.Parse(ranse_00);
												num2 += num11;
											}
											else
											{
												double num12 = 0.0;
												num12 += double.Parse(ranse_00) * ranse_dazhelv * 0.01;
												num2 += num12;
											}
										}
										else
										{
											double num13 = 0.0;
											num13 += double.Parse(ranse_00) * ranse_dazhelv * 0.01;
											num2 += num13;
										}
									}
									else
									{
										double num14 = 0.0;
										num14 += double.Parse(ranse_00);
										num2 += num14;
									}
									// All five piyi-group amounts use piyi_dazhelv. The flag is
									// named piyi, but no piyi amount column is part of the sum.
									if (piyi == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												double num15 = 0.0;
												num15 += double.Parse(qingxi_00);
												num15 += double.Parse(gaobaoyang_00);
												num15 += double.Parse(guochanjiang_00);
												num15 += double.Parse(jinkoujiang_00);
												num15 += double.Parse(shangguang_00);
												num2 += num15;
											}
											else
											{
												double num16 = 0.0;
												num16 += double.Parse(qingxi_00) * piyi_dazhelv * 0.01;
												num16 += double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01;
												num16 += double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01;
												num16 += double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01;
												num16 += double.Parse(shangguang_00) * piyi_dazhelv * 0.01;
												num2 += num16;
											}
										}
										else
										{
											double num17 = 0.0;
											num17 += double.Parse(qingxi_00) * piyi_dazhelv * 0.01;
											num17 += double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01;
											num17 += double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01;
											num17 += double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01;
											num17 += double.Parse(shangguang_00) * piyi_dazhelv * 0.01;
											num2 += num17;
										}
									}
									else
									{
										double num18 = 0.0;
										num18 += double.Parse(qingxi_00);
										num18 += double.Parse(gaobaoyang_00);
										num18 += double.Parse(guochanjiang_00);
										num18 += double.Parse(jinkoujiang_00);
										num18 += double.Parse(shangguang_00);
										num2 += num18;
									}
									// With the rows above and flags "1", deadline not "1", and
									// rates xiyi 80, ranse 90, piyi 50: 40 + 30*0.8 + 10*0.9 +
									// 20*0.5 = 40 + 24 + 9 + 10 = 83.
									zhehou_danjia = Convert.ToString(num2);
								}
								else if (fanwei == 2)
								{
									// fanwei 2 skips the system rates. The raw service amounts,
									// the other part, all thirteen flags, dazhe_lv and the four
									// card group rates go to CardXiaofei.youhuika, and its result,
									// turned to a string, is the row price.
									if (fukuan_youhui_leixing != "")
									{
										if (fukuan_youhui_leixing == "优惠卡")
										{
											zhehou_danjia = CardXiaofei.youhuika(f_youhuika_xiaofei.textBox1.Text.Trim(), kazhong_leixing, "0", double.Parse(changguixi_00), double.Parse(ganxi_00), double.Parse(shuixi_00), double.Parse(dantang_00), double.Parse(ranse_00), double.Parse(zhibu_00), double.Parse(qingxi_00), double.Parse(gaobaoyang_00), double.Parse(shangguang_00), double.Parse(guochanjiang_00), double.Parse(jinkoujiang_00), double.Parse(orther_price_00), xiyi_shifoudazhe, changguixi_shifoudazhe, shuixi_shifoudazhe, dantang_shifoudazhe, ganxi_shifoudazhe, ranse_shifoudazhe, zhibu_shifoudazhe, piyi_shifoudazhe, qingxi_shifoudazhe, shangguang_shifoudazhe, baoyang_shifoudazhe, jinkoujiang_shifoudazhe, guochanjiang_shifoudazhe, dazhe_lv, youhui_youhuika_xiyilv3, youhui_youhuika_ranselv3, youhui_youhuika_zhibulv3, youhui_youhuika_piyilv3).ToString();
										}
										else
										{
											string text6 = CardXiaofei.chuzhika(f_youhuika_xiaofei.textBox1.Text.Trim(), kazhong_leixing, "0", double.Parse(changguixi_00), double.Parse(ganxi_00), double.Parse(shuixi_00), double.Parse(dantang_00), double.Parse(ranse_00), double.Parse(zhibu_00), double.Parse(qingxi_00), double.Parse(gaobaoyang_00), double.Parse(shangguang_00), double.Parse(guochanjiang_00), double.Parse(jinkoujiang_00), double.Parse(orther_price_00), xiyi_shifoudazhe, changguixi_shifoudazhe, shuixi_shifoudazhe, dantang_shifoudazhe, ganxi_shifoudazhe, ranse_shifoudazhe, zhibu_shifoudazhe, piyi_shifoudazhe, qingxi_shifoudazhe, shangguang_shifoudazhe, baoyang_shifoudazhe, jinkoujiang_shifoudazhe, guochanjiang_shifoudazhe, dazhe_lv, youhui_youhuika_xiyilv3, youhui_youhuika_ranselv3, youhui_youhuika_zhibulv3, youhui_youhuika_piyilv3).ToString();
											if (text6 == "-1")
											{
												return;
											}
											zhehou_danjia = text6;
										}
									}
									else
									{
										double num19 = 0.0;
										if (xiyi == "1")
										{
											if (deadline == "1")
											{
												if (yunxu == "0")
												{
													double num20 = 0.0;
													num20 += double.Parse(changguixi_00);
													num20 += double.Parse(ganxi_00);
													num20 += double.Parse(shuixi_00);
													num20 += double.Parse(dantang_00);
													num19 += num20;
												}
												else
												{
													double num21 = 0.0;
													num21 += double.Parse(changguixi_00) * xiyi_dazhelv * 0.01;
													num21 += double.Parse(ganxi_00) * xiyi_dazhelv * 0.01;
													num21 += double.Parse(shuixi_00) * xiyi_dazhelv * 0.01;
													num21 += double.Parse(dantang_00) * xiyi_dazhelv * 0.01;
													num19 += num21;
												}
											}
											else
											{
												double num22 = 0.0;
												num22 += double.Parse(changguixi_00) * xiyi_dazhelv * 0.01;
												num22 += double.Parse(ganxi_00) * xiyi_dazhelv * 0.01;
												num22 += double.Parse(shuixi_00) * xiyi_dazhelv * 0.01;
												num22 += double.Parse(dantang_00) * xiyi_dazhelv * 0.01;
												num19 += num22;
											}
										}
										else
										{
											double num23 = 0.0;
											num23 += double.Parse(changguixi_00);
											num23 += double.Parse(ganxi_00);
											num23 += double.Parse(shuixi_00);
											num23 += double.Parse(dantang_00);
											num19 += num23;
										}
										if (zhibu == "1")
										{
											if (deadline == "1")
											{
												if (yunxu == "0")
												{
													double num24 = 0.0;
													num24 += double.Parse(zhibu_00);
													num19 += num24;
												}
												else
												{
													double num25 = 0.0;
													num25 += double.Parse(zhibu_00) * zhibu_dazhelv * 0.01;
													num19 += num25;
												}
											}
											else
											{
												double num26 = 0.0;
												num26 += double.Parse(zhibu_00) * zhibu_dazhelv * 0.01;
												num19 += num26;
											}
										}
										else
										{
											double num27 = 0.0;
											num27 += double.Parse(zhibu_00);
											num19 += num27;
										}
										if (ranse == "1")
										{
											if (deadline == "1")
											{
												if (yunxu == "0")
												{
													double num28 = 0.0;
													num28 += double.Parse(ranse_00);
													num19 += num28;
												}
												else
												{
													double num29 = 0.0;
													num29 += double.Parse(ranse_00) * ranse_dazhelv * 0.01;
													num19 += num29;
												}
											}
											else
											{
												double num30 = 0.0;
												num30 += double.Parse(ranse_00) * ranse_dazhelv * 0.01;
												num19 += num30;
											}
										}
										else
										{
											double num31 = 0.0;
											num31 += double.Parse(ranse_00);
											num19 += num31;
										}
										if (piyi == "1")
										{
											if (deadline == "1")
											{
												if (yunxu == "0")
												{
													double num32 = 0.0;
													num32 += double.Parse(qingxi_00);
													num32 += double.Parse(gaobaoyang_00);
													num32 += double.Parse(guochanjiang_00);
													num32 += double.Parse(jinkoujiang_00);
													num32 += double.Parse(shangguang_00);
													num19 += num32;
												}
												else
												{
													double num33 = 0.0;
													num33 += double.Parse(qingxi_00) * piyi_dazhelv * 0.01;
													num33 += double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01;
													num33 += double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01;
													num33 += double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01;
													num33 += double.Parse(shangguang_00) * piyi_dazhelv * 0.01;
													num19 += num33;
												}
											}
											else
											{
												double num34 = 0.0;
												num34 += double.Parse(qingxi_00) * piyi_dazhelv * 0.01;
												num34 += double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01;
												num34 += double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01;
												num34 += double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01;
												num34 += double.Parse(shangguang_00) * piyi_dazhelv * 0.01;
												num19 += num34;
											}
										}
										else
										{
											double num35 = 0.0;
											num35 += double.Parse(qingxi_00);
											num35 += double.Parse(gaobaoyang_00);
											num35 += double.Parse(guochanjiang_00);
											num35 += double.Parse(jinkoujiang_00);
											num35 += double.Parse(shangguang_00);
											num19 += num35;
										}
										zhehou_danjia = num19.ToString();
									}
								}
								else if (fanwei == 1)
								{
									// fanwei 1 stacks the two sources. Service amounts are first
									// rewritten in place with the system rates, using the same
									// rule as branch 3. The reduced amounts then go to
									// CardXiaofei.youhuika together with the card rates.
									if (xiyi == "1")
									{
										if (deadline == "1")
										{
											// Only the discounting case needs code here, so the
											// test is written as yunxu != "0" while the rule stays
											// the same. For example, ranse 10 at ranse_dazhelv 90
											// becomes "9" before the card call.
											if (yunxu != "0")
											{
												changguixi_00 = Convert.ToString(double.Parse(changguixi_00) * xiyi_dazhelv * 0.01);
												ganxi_00 = Convert.ToString(double.Parse(ganxi_00) * xiyi_dazhelv * 0.01);
												shuixi_00 = Convert.ToString(double.Parse(shuixi_00) * xiyi_dazhelv * 0.01);
												dantang_00 = Convert.ToString(double.Parse(dantang_00) * xiyi_dazhelv * 0.01);
											}
										}
										else
										{
											changguixi_00 = Convert.ToString(double.Parse(changguixi_00) * xiyi_dazhelv * 0.01);
											ganxi_00 = Convert.ToString(double.Parse(ganxi_00) * xiyi_dazhelv * 0.01);
											shuixi_00 = Convert.ToString(double.Parse(shuixi_00) * xiyi_dazhelv * 0.01);
											dantang_00 = Convert.ToString(double.Parse(dantang_00) * xiyi_dazhelv * 0.01);
										}
									}
									if (zhibu == "1")
									{
										if (deadline == "1")
										{
											if (yunxu != "0")
											{
												zhibu_00 = Convert.ToString(double.Parse(zhibu_00) * zhibu_dazhelv * 0.01);
											}
										}
										else
										{
											zhibu_00 = Convert.ToString(double.Parse(zhibu_00) * zhibu_dazhelv * 0.01);
										}
									}
									if (ranse == "1")
									{
										if (deadline == "1")
										{
											if (yunxu != "0")
											{
												ranse_00 = Convert.ToString(double.Parse(ranse_00) * ranse_dazhelv * 0.01);
											}
										}
										else
										{
											ranse_00 = Convert.ToString(double.Parse(ranse_00) * ranse_dazhelv * 0.01);
										}
									}
									if (piyi == "1")
									{
										if (deadline == "1")
										{
											if (yunxu != "0")
											{
												qingxi_00 = Convert.ToString(double.Parse(qingxi_00) * piyi_dazhelv * 0.01);
												gaobaoyang_00 = Convert.ToString(double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01);
												guochanjiang_00 = Convert.ToString(double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01);
												jinkoujiang_00 = Convert.ToString(double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01);
												shangguang_00 = Convert.ToString(double.Parse(shangguang_00) * piyi_dazhelv * 0.01);
											}
										}
										else
										{
											qingxi_00 = Convert.ToString(double.Parse(qingxi_00) * piyi_dazhelv * 0.01);
											gaobaoyang_00 = Convert.ToString(double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01);
											guochanjiang_00 = Convert.ToString(double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01);
											jinkoujiang_00 = Convert.ToString(double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01);
											shangguang_00 = Convert.ToString(double.Parse(shangguang_00) * piyi_dazhelv * 0.01);
										}
									}
									// The rewritten strings are parsed back to double for the
									// call. orther_price_00 was computed before the rewrite, so it
									// is passed at its original value.
									if (fukuan_youhui_leixing != "")
									{
										if (fukuan_youhui_leixing == "优惠卡")
										{
											zhehou_danjia = CardXiaofei.youhuika(f_youhuika_xiaofei.textBox1.Text.Trim(), kazhong_leixing, "0", double.Parse(changguixi_00), double.Parse(ganxi_00), double.Parse(shuixi_00), double.Parse(dantang_00), double.Parse(ranse_00), double.Parse(zhibu_00), double.Parse(qingxi_00), double.Parse(gaobaoyang_00), double.Parse(shangguang_00), double.Parse(guochanjiang_00), double.Parse(jinkoujiang_00), double.Parse(orther_price_00), xiyi_shifoudazhe, changguixi_shifoudazhe, shuixi_shifoudazhe, dantang_shifoudazhe, ganxi_shifoudazhe, ranse_shifoudazhe, zhibu_shifoudazhe, piyi_shifoudazhe, qingxi_shifoudazhe, shangguang_shifoudazhe, baoyang_shifoudazhe, jinkoujiang_shifoudazhe, guochanjiang_shifoudazhe, dazhe_lv, youhui_youhuika_xiyilv3, youhui_youhuika_ranselv3, youhui_youhuika_zhibulv3, youhui_youhuika_piyilv3).ToString();
										}
										else
										{
											string text7 = CardXiaofei.chuzhika(f_youhuika_xiaofei.textBox1.Text.Trim(), kazhong_leixing, "0", double.Parse(changguixi_00), double.Parse(ganxi_00), double.Parse(shuixi_00), double.Parse(dantang_00), double.Parse(ranse_00), double.Parse(zhibu_00), double.Parse(qingxi_00), double.Parse(gaobaoyang_00), double.Parse(shangguang_00), double.Parse(guochanjiang_00), double.Parse(jinkoujiang_00), double.Parse(orther_price_00), xiyi_shifoudazhe, changguixi_shifoudazhe, shuixi_shifoudazhe, dantang_shifoudazhe, ganxi_shifoudazhe, ranse_shifoudazhe, zhibu_shifoudazhe, piyi_shifoudazhe, qingxi_shifoudazhe, shangguang_shifoudazhe, baoyang_shifoudazhe, jinkoujiang_shifoudazhe, guochanjiang_shifoudazhe, dazhe_lv, youhui_youhuika_xiyilv3, youhui_youhuika_ranselv3, youhui_youhuika_zhibulv3, youhui_youhuika_piyilv3).ToString();
											if (text7 == "-1")
											{
												return;
											}
											zhehou_danjia = text7;
										}
									}
									else
									{
										zhehou_danjia = Convert.ToString(double.Parse(changguixi_00) + double.Parse(ganxi_00) + double.Parse(shuixi_00) + double.Parse(dantang_00) + double.Parse(ranse_00) + double.Parse(zhibu_00) + double.Parse(qingxi_00) + double.Parse(gaobaoyang_00) + double.Parse(shangguang_00) + double.Parse(guochanjiang_00) + double.Parse(jinkoujiang_00) + 0.0);
									}
								}
								else if (fanwei == 0)
								{
									// fanwei 0 picks, for each group, either the card rate or the
									// system rate. num37, num38, num39 and num40 hold the xiyi,
									// zhibu, ranse and piyi group subtotals, and each stays 0
									// unless a branch below sets it.
									double num37 = 0.0;
									double num38 = 0.0;
									double num39 = 0.0;
									double num40 = 0.0;
									if (xiyi == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												// When the system rate is switched off it is set to
												// 100, so any card rate under 100 wins the
												// comparison below. This changes the outer variable,
												// so later rows also see 100. deadline and yunxu do
												// not change inside the loop, so those rows would
												// take this step anyway.
												xiyi_dazhelv = 100.0;
											}
										}
										// If the card rate is strictly lower, each of the four
										// xiyi-group amounts goes through youhuika_type with its
										// own flag and the card xiyi rate. Otherwise the system
										// rate is applied directly. For example, card 80 against
										// system 90 takes the card path, while card 90 against
										// system 90 prices changguixi 30 at 27.
										if (youhui_youhuika_xiyilv3 < xiyi_dazhelv)
										{
											if (fukuan_youhui_leixing != "")
											{
												if (fukuan_youhui_leixing == "优惠卡")
												{
													// Each youhuika_type call takes the card number, one
													// service's flag, the card group rate and that
													// service's amount, and returns a price for that
													// amount. The four results are summed into num37.
													double changguixiprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), changguixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(changguixi_00));
													double shuixiprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shuixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(shuixi_00));
													double ganxiprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ganxi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(ganxi_00));
													double dantangprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), dantang_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(dantang_00));
													num37 = changguixiprice + shuixiprice + ganxiprice + dantangprice + 0.0;
												}
												else
												{
													double changguixiprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), changguixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(changguixi_00));
													double shuixiprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shuixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(shuixi_00));
													double ganxiprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ganxi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(ganxi_00));
													double dantangprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), dantang_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(dantang_00));
													num37 = changguixiprice2 + shuixiprice2 + ganxiprice2 + dantangprice2 + 0.0;
												}
											}
											else
											{
												double changguixiprice3 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), changguixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(changguixi_00));
												double shuixiprice3 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shuixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(shuixi_00));
												double ganxiprice3 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ganxi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(ganxi_00));
												double dantangprice3 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), dantang_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(dantang_00));
												num37 = changguixiprice3 + shuixiprice3 + ganxiprice3 + dantangprice3 + 0.0;
											}
										}
										else
										{
											// The system rate is not higher than the card rate, so
											// it scales the four amounts directly with no card
											// call.
											double num41 = 0.0;
											num41 += double.Parse(changguixi_00) * xiyi_dazhelv * 0.01;
											num41 += double.Parse(ganxi_00) * xiyi_dazhelv * 0.01;
											num41 += double.Parse(shuixi_00) * xiyi_dazhelv * 0.01;
											num41 += double.Parse(dantang_00) * xiyi_dazhelv * 0.01;
											num37 = num41;
										}
									}
									else if (fukuan_youhui_leixing != "")
									{
										if (fukuan_youhui_leixing == "优惠卡")
										{
											double changguixiprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), changguixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(changguixi_00));
											double shuixiprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shuixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(shuixi_00));
											double ganxiprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ganxi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(ganxi_00));
											double dantangprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), dantang_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(dantang_00));
											num37 = changguixiprice4 + shuixiprice4 + ganxiprice4 + dantangprice4 + 0.0;
										}
										else
										{
											double changguixiprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), changguixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(changguixi_00));
											double shuixiprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shuixi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(shuixi_00));
											double ganxiprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ganxi_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(ganxi_00));
											double dantangprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), dantang_shifoudazhe, youhui_youhuika_xiyilv3, double.Parse(dantang_00));
											num37 = changguixiprice5 + shuixiprice5 + ganxiprice5 + dantangprice5 + 0.0;
										}
									}
									if (zhibu == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												zhibu_dazhelv = 100.0;
											}
										}
										// Same comparison for zhibu, this time against
										// youhui_youhuika_zhibulv3. The subtotal goes to num38.
										if (youhui_youhuika_zhibulv3 < zhibu_dazhelv)
										{
											if (fukuan_youhui_leixing != "")
											{
												if (fukuan_youhui_leixing == "优惠卡")
												{
													double zhibuprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), zhibu_shifoudazhe, youhui_youhuika_zhibulv3, double.Parse(zhibu_00));
													num38 = zhibuprice + 0.0;
												}
												else
												{
													double zhibuprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), zhibu_shifoudazhe, youhui_youhuika_zhibulv3, double.Parse(zhibu_00));
													num38 = zhibuprice2 + 0.0;
												}
											}
										}
										else
										{
											// The system zhibu rate is applied directly when the
											// card rate is not strictly lower.
											num38 = double.Parse(zhibu_00) * zhibu_dazhelv * 0.01 + 0.0;
										}
									}
									else if (fukuan_youhui_leixing != "")
									{
										if (fukuan_youhui_leixing == "优惠卡")
										{
											double zhibuprice3 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), zhibu_shifoudazhe, youhui_youhuika_zhibulv3, double.Parse(zhibu_00));
											num38 = zhibuprice3 + 0.0;
										}
										else
										{
											double zhibuprice4 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), zhibu_shifoudazhe, youhui_youhuika_zhibulv3, double.Parse(zhibu_00));
											num38 = zhibuprice4 + 0.0;
										}
									}
									// In the piyi group, gaobaoyang is priced with the
									// baoyang_shifoudazhe flag, and each other service uses its
									// same-named flag. The subtotal goes to num40.
									if (piyi == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												piyi_dazhelv = 100.0;
											}
										}
										if (youhui_youhuika_piyilv3 < piyi_dazhelv)
										{
											if (fukuan_youhui_leixing != "")
											{
												if (fukuan_youhui_leixing == "优惠卡")
												{
													double qingxiprice6 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), qingxi_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(qingxi_00));
													double guochanprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), guochanjiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(guochanjiang_00));
													double jinkouprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), jinkoujiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(jinkoujiang_00));
													double gaobaoyangprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), baoyang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(gaobaoyang_00));
													double shangguangprice = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shangguang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(shangguang_00));
													num40 = qingxiprice6 + shangguangprice + guochanprice + jinkouprice + gaobaoyangprice + 0.0;
												}
												else
												{
													double qingxiprice7 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), qingxi_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(qingxi_00));
													double guochanprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), guochanjiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(guochanjiang_00));
													double jinkouprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), jinkoujiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(jinkoujiang_00));
													double gaobaoyangprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), baoyang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(gaobaoyang_00));
													double shangguangprice2 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shangguang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(shangguang_00));
													num40 = qingxiprice7 + shangguangprice2 + guochanprice2 + jinkouprice2 + gaobaoyangprice2 + 0.0;
												}
											}
										}
										else
										{
											// The system piyi rate scales all five amounts
											// directly when the card rate is not strictly lower.
											double num42 = 0.0;
											num42 += double.Parse(qingxi_00) * piyi_dazhelv * 0.01;
											num42 += double.Parse(guochanjiang_00) * piyi_dazhelv * 0.01;
											num42 += double.Parse(jinkoujiang_00) * piyi_dazhelv * 0.01;
											num42 += double.Parse(gaobaoyang_00) * piyi_dazhelv * 0.01;
											num42 += double.Parse(shangguang_00) * piyi_dazhelv * 0.01;
											num40 = num42;
										}
									}
									else
									{
										if (fukuan_youhui_leixing != "")
										{
											if (fukuan_youhui_leixing == "优惠卡")
											{
												double qingxiprice9 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), qingxi_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(qingxi_00));
												double guochanprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), guochanjiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(guochanjiang_00));
												double jinkouprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), jinkoujiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(jinkoujiang_00));
												double gaobaoyangprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), baoyang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(gaobaoyang_00));
												double shangguangprice4 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shangguang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(shangguang_00));
												num40 = qingxiprice9 + shangguangprice4 + guochanprice4 + jinkouprice4 + gaobaoyangprice4 + 0.0;
											}
											else
											{
												double qingxiprice10 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), qingxi_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(qingxi_00));
												double guochanprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), guochanjiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(guochanjiang_00));
												double jinkouprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), jinkoujiang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(jinkoujiang_00));
												double gaobaoyangprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), baoyang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(gaobaoyang_00));
												double shangguangprice5 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), shangguang_shifoudazhe, youhui_youhuika_piyilv3, double.Parse(shangguang_00));
												num40 = qingxiprice10 + shangguangprice5 + guochanprice5 + jinkouprice5 + gaobaoyangprice5 + 0.0;
											}
										}
									}
									// ranse writes its own num39, so running it after piyi does
									// not change the result.
									if (ranse == "1")
									{
										if (deadline == "1")
										{
											if (yunxu == "0")
											{
												ranse_dazhelv = 100.0;
											}
										}
										if (youhui_youhuika_ranselv3 < ranse_dazhelv)
										{
											if (fukuan_youhui_leixing != "")
											{
												if (fukuan_youhui_leixing == "优惠卡")
												{
													num39 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ranse_shifoudazhe, youhui_youhuika_ranselv3, double.Parse(ranse_00)) + 0.0;
												}
												else
												{
													num39 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ranse_shifoudazhe, youhui_youhuika_ranselv3, double.Parse(ranse_00)) + 0.0;
												}
											}
										}
										else
										{
											num39 = double.Parse(ranse_00) * ranse_dazhelv * 0.01 + 0.0;
										}
									}
									else if (fukuan_youhui_leixing != "")
									{
										if (fukuan_youhui_leixing == "优惠卡")
										{
											num39 = CardXiaofei.youhuika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ranse_shifoudazhe, youhui_youhuika_ranselv3, double.Parse(ranse_00)) + 0.0;
										}
										else
										{
											num39 = CardXiaofei.chuzhika_type(f_youhuika_xiaofei.textBox1.Text.Trim(), ranse_shifoudazhe, youhui_youhuika_ranselv3, double.Parse(ranse_00)) + 0.0;
										}
									}
									// For example, other 20 + wash 24 + zhibu 0 + ranse 9 + piyi 15 = 68.
									zhehou_danjia = Convert.ToString(double.Parse(orther_price_00) + num37 + num38 + num39 + num40 + 0.0);
								}
								else
								{
									// Any fanwei other than 0 to 3 leaves the row at its full
									// yiwu_danjia.
									zhehou_danjia = yiwu_danjia;
								}
							}
							else
							{
								zhehou_danjia = yiwu_danjia;
							}
							// zhehou_danjia is concatenated in as a bare number, and the due and
							// paid amounts are passed through float.Parse and ToString. Every row
							// of the ticket gets the same due, paid and change values, while
							// zhehou_danjia differs from row to row.
							sqlCommand.CommandText = "update t_shouyi_kaidan set yingshou_jine=" + float.Parse(this.textBox3.Text.Trim().ToString()).ToString() + ",zhaoling=" + zhaoling.ToString() + ",shishou_jine=" + float.Parse(this.textBox20.Text.Trim().ToString()).ToString() + ",fukuan_type='" + this.fukuan_type + "',zhehou_danjia=" + zhehou_danjia + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji where tiaoxingmahao='" + this.dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString() + "'";
							sqlCommand.ExecuteNonQuery();
							// Repeats the update in t_quzou_yiwu for the same tiaoxingmahao,
							// without the change column.
							sqlCommand3.CommandText = "update t_quzou_yiwu set yingshou_jine=" + float.Parse(this.textBox3.Text.Trim().ToString()).ToString() + ", shishou_jine=" + float.Parse(this.textBox20.Text.Trim().ToString()).ToString() + ",fukuan_type='" + this.fukuan_type + "',zhehou_danjia=" + zhehou_danjia + ",huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji where tiaoxingmahao='" + this.dataSet1.Tables[0].Rows[i]["tiaoxingmahao"].ToString() + "'";
							sqlCommand3.ExecuteNonQuery();
						}
						// The ticket record in t_xiaofei_jilu is updated once, after all rows. It
						// gets the paid amount as xiaofei_jine, the current time and the logged-in
						// cashier. Its key is the form's piaodanhao member, not the ticket number
						// read from dataSet1.
						sqlCommand2.CommandText = string.Concat(new string[]
						{
							"update t_xiaofei_jilu set yingshou_jine=",
							float.Parse(this.textBox3.Text.Trim().ToString()).ToString(),
							",xiaofei_jine=",
							float.Parse(this.textBox20.Text.Trim().ToString()).ToString(),
							",fukuan_type='",
							this.fukuan_type,
							"',xiaofeidate='",
							DateTime.Now.ToString(),
							"',huiyuan_name=@huiyuan_name,huiyuan_shouji=@huiyuan_shouji,shouyinyuan='",
							local_class.login_name,
							"' where piaodanhao=@piaodanhao"
						});
						sqlCommand2.Parameters.AddWithValue("@piaodanhao", piaodanhao);
						sqlCommand2.ExecuteNonQuery();
						// Commit covers only the per-row updates and the ticket record update.
						// Everything after it runs outside the transaction, and closing p_con here
						// pairs with the Open above.
						sqlTransaction.Commit();
						local_class.p_con.Close();
						// Adds this payment to the card's running xiaofeijine in t_huiyuan_faka.
						// For example, a stored 500 plus a paid 83 writes 583. The read and the
						// write are separate statements outside the committed transaction, and the
						// time of last use is written with it.
						double num43 = Convert.ToDouble(local_class.p_fieldvalue("select * from t_huiyuan_faka where kahao='" + f_youhuika_xiaofei.textBox1.Text.Trim().Replace("'", "''") + "'", "t_huiyuan_faka", "xiaofeijine").ToString()) + Convert.ToDouble(this.textBox20.Text.Trim());
						string p_strSql = "update t_huiyuan_faka set xiaofeijine='" + num43.ToString() + "',zuihou_xiaofeishijian='" + DateTime.Now + "' where kahao='" + f_youhuika_xiaofei.textBox1.Text.Trim().Replace("'", "''") + "'";
						local_class.p_exen(p_strSql);
						// Shows the paid amount. The copy in text is taken before button1_Click
						// and the grid reload run, and the spoken summary uses it.
						this.txtshimoney.Text = this.textBox20.Text.Trim();
						string text = this.textBox20.Text.Trim();
						local_class.message_infor("结帐成功!");
						this.qianxiang = "打开";
						// Printing runs only after the data is committed and the card total is
						// updated.
						this.Print();
						this.radioButton1.Checked = true;
						// Checks radioButton1, then calls button1_Click with the same sender and
						// arguments. dataSet2 is then reloaded by the ticket number in textBox1
						// and rebound to dgv_huiyuan, first to an empty DataTable and then to the
						// fresh view.
						this.button1_Click(sender, e);
						strSql = "select * from t_shouyi_kaidan where piaodanhao ='" + this.textBox1.Text.Trim().Replace("'", "''") + "' ";
						this.dataSet2 = local_class.p_dataset(strSql, "t_shouyi_kaidan");
						this.dgv_huiyuan.DataSource = new DataTable();
						this.dgv_huiyuan.DataSource = this.dataSet2.Tables[0].DefaultView;
						// The spoken summary starts with the payment type. It adds the paid amount
						// when above zero, then kanei_yue and zengkuan_yue, each only when
						// positive. Those two form fields are read as they stand; this handler
						// does not set them.
						string text2 = this.fukuan_type + "结账成功,";
						if (float.Parse(text) > 0f)
						{
							text2 = text2 + "付款金额为" + text + "元";
						}
						if (this.kanei_yue > 0.0)
						{
							text2 = text2 + "卡内余额为" + this.kanei_yue.ToString() + "元";
						}
						if (this.zengkuan_yue > 0.0)
						{
							text2 = text2 + "赠款余额为" + this.zengkuan_yue.ToString() + "元";
						}
						// Exceptions from voiceclass are swallowed so they never reach the outer
						// catch. That catch would report an error after the payment is already
						// committed.
						try
						{
							voiceclass voiceclass = new voiceclass();
							voiceclass.playsound(text2);
						}
						catch
						{
						}
					}
					catch
					{
						// After Commit, SqlTransaction.Connection returns null, so the rollback
						// runs only for failures before the commit. A failure in the card total
						// update, printing or refresh only shows the error message and closes
						// p_con.
						if (sqlTransaction.Connection != null) sqlTransaction.Rollback();
						local_class.message_erro("System is error!");
						local_class.p_con.Close();
					}
				}
			}
		}
	}
}
