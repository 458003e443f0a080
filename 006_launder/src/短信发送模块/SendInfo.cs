/*
 * Sends one text message either through an SMS gateway, when GsmSend.LinkUser holds an account, or
 * through a serial GSM modem driven by GsmSend's Sms_ functions, and polls that modem for incoming
 * messages. All state is shared through GsmSend's static fields: connectLinked sets isonline and
 * GetLinkWays, AutoSend reads telephone and sendinfo, and AutojiaruSend writes ServiceSmsstr. The
 * form only lets a user edit the number and text before handing them to AutoSend, and
 * connectLinked must run first because the modem path needs isonline.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using launder.launder_class;

namespace launder.短信发送模块
{
    /// <summary>
    /// 短信发送：设置了短信帐号（GsmSend.LinkUser）时经短信网关，否则经短信猫（sms.dll）
    /// </summary>
    public class SendInfo : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox tb_tel = new System.Windows.Forms.TextBox();
        private System.Windows.Forms.TextBox tb_info = new System.Windows.Forms.TextBox();

        /// <summary>
        /// 发送短信：号码与内容取自 GsmSend.telephone / GsmSend.sendinfo，可修改后发送
        /// </summary>
        public SendInfo()
        {
            Text = "短信发送";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 200);
            tb_tel.Location = new System.Drawing.Point(10, 10);
            tb_tel.Size = new System.Drawing.Size(340, 21);
            tb_tel.Text = GsmSend.telephone;
            tb_info.Location = new System.Drawing.Point(10, 40);
            tb_info.Size = new System.Drawing.Size(340, 110);
            tb_info.Multiline = true;
            tb_info.Text = GsmSend.sendinfo;
            System.Windows.Forms.Button bt = new System.Windows.Forms.Button();
            bt.Text = "发送";
            bt.Location = new System.Drawing.Point(275, 165);
            bt.Click += new EventHandler(bt_Click);
            Controls.Add(tb_tel);
            Controls.Add(tb_info);
            Controls.Add(bt);
        }

        /// <summary>
        /// Copies the edited, trimmed values back into GsmSend before calling AutoSend, because
        /// AutoSend reads only those static fields; the form closes whatever the send outcome.
        /// </summary>
        private void bt_Click(object sender, EventArgs e)
        {
            GsmSend.telephone = tb_tel.Text.Trim();
            GsmSend.sendinfo = tb_info.Text.Trim();
            AutoSend();
            Close();
        }

        /// <summary>
        /// 连接短信猫端口
        /// </summary>
        public static void connectLinked()
        {
            // With a gateway account set, the modem port is never opened; isonline is simply
            // marked true.
            if (GsmSend.LinkUser.Trim() != "")
            {
                GsmSend.isonline = true;
                GsmSend.GetLinkWays = "短信网关";
                return;
            }
            try
            {
                string type, copyright;
                // The port number comes from the configured name, e.g. "com3" becomes "COM3", then
                // "3", then port 3; a non-numeric name throws and lands in the catch.
                uint port = uint.Parse(GsmSend.cmbcomport.ToUpper().Replace("COM", ""));
                // Only a return of exactly 1 counts as connected.
                GsmSend.isonline = GsmSend.Sms_Connection("", port, uint.Parse(GsmSend.cmbrate), out type, out copyright) == 1;
            }
            catch
            {
                GsmSend.isonline = false;
            }
            if (GsmSend.isonline) GsmSend.GetLinkWays = "短信猫连接";
        }

        /// <summary>
        /// 发送 GsmSend.sendinfo 给 GsmSend.telephone
        /// </summary>
        public static void AutoSend()
        {
            // Nothing is sent when either the number or the text is blank after trimming.
            if (GsmSend.telephone.Trim() == "" || GsmSend.sendinfo.Trim() == "")
                return;
            // The gateway wins whenever an account is set, even if the modem is connected.
            if (GsmSend.LinkUser.Trim() != "")
            {
                new DuanXinHelp().DuanXinFaSong(GsmSend.telephone, GsmSend.sendinfo, GsmSend.cmbserver, GsmSend.LinkUser, GsmSend.LinkPwd, GsmSend.sendtype);
            }
            else if (GsmSend.isonline)
            {
                bool ok = GsmSend.Sms_SendNote(GsmSend.telephone, GsmSend.sendinfo);
                // 记录短信猫发送，同网关发送的记录
                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]))
                {
                    // Only modem sends are logged here, one SendInfojilu row per attempt with its
                    // outcome text, the server time and the fixed method '短信猫发送'.
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("insert into SendInfojilu(huiyuan_shouji,InfoType,NoteContent,SendResult,SendTime,SendInfoFangshi) values(@shouji,@type,@content,@result,getdate(),'短信猫发送')", con);
                    cmd.Parameters.AddWithValue("@shouji", GsmSend.telephone);
                    cmd.Parameters.AddWithValue("@type", GsmSend.sendtype ?? "");
                    cmd.Parameters.AddWithValue("@content", GsmSend.sendinfo);
                    cmd.Parameters.AddWithValue("@result", ok ? "发送成功" : "发送失败");
                    con.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 短信猫收到的新短信存入 GsmSend.ServiceSmsstr
        /// </summary>
        public static void AutojiaruSend()
        {
            // Receiving runs only in modem mode with a live connection.
            if (!GsmSend.isonline || GsmSend.LinkUser.Trim() != "")
                return;
            // A message is read only when the new-message flag reports 1, and a successful read
            // replaces any previous ServiceSmsstr.
            if (GsmSend.Sms_NewFlag() == 1)
            {
                string text;
                if (GsmSend.Sms_Receive("0", out text) == 1)
                    GsmSend.ServiceSmsstr = text;
            }
        }
    }
}
