/*
 * Prints the order that is open in the pickup screen, then closes itself. When shown, it takes the
 * static order number from F_quyi_chaxun if such a form is open and loads that order's rows from
 * v_shouyi_kaidan. It hands them to NoDriverPrint with the print type, title and copy count.
 * F_songyiPrint reuses all of this with the print type set to 送洗.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using launder.打印;

namespace launder.取衣管理
{
    /// <summary>
    /// 取衣小票：打印打开的取衣界面当前票单（piaodanhao）的一联，title 为联名。
    /// </summary>
    public class F_quyi_print : System.Windows.Forms.Form
    {
        /// <summary>
        /// This is the number of copies, passed to NoDriverPrint as dayin_fenshu; set it before
        /// showing the form.
        /// </summary>
        public int PrintNumber = 1;
        public string title = "";
        /// <summary>
        /// 打印类型：取衣 / 送洗
        /// </summary>
        protected string dayin_leixing = "取衣";
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Windows.Forms.Label label1;

        public F_quyi_print()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 30);
            this.label1.Name = "label1";
            this.label1.Text = "正在打印，请稍候……";
            this.ClientSize = new System.Drawing.Size(260, 80);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "F_quyi_print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.Shown += new System.EventHandler(this.F_quyi_print_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With no pickup form open, the order number stays empty, so the query finds nothing and
        /// nothing prints. Any error is shown, and the form closes in every case.
        /// </summary>
        private void F_quyi_print_Shown(object sender, EventArgs e)
        {
            try
            {
                string piaodanhao = "";
                foreach (Form f in Application.OpenForms)
                    if (f is F_quyi_chaxun) piaodanhao = F_quyi_chaxun.piaodanhao;
                DataSet ds = new DataSet();
                SqlCommand cmd = new SqlCommand("select * from v_shouyi_kaidan where piaodanhao=@piaodanhao", local_class.p_con);
                cmd.Parameters.AddWithValue("@piaodanhao", piaodanhao ?? "");
                try
                {
                    new SqlDataAdapter(cmd).Fill(ds, "t_shouyi_kaidan");
                }
                finally
                {
                    local_class.p_con.Close();
                }
                if (ds.Tables[0].Rows.Count != 0)
                {
                    NoDriverPrint _App_Classs = new NoDriverPrint();
                    _App_Classs.start_path = Application.StartupPath;
                    _App_Classs.PrintDs = ds;
                    _App_Classs.dayin_leixing = dayin_leixing;
                    _App_Classs.Title = title;
                    _App_Classs.dayin_fenshu = this.PrintNumber;
                    _App_Classs.Print();
                }
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
            this.Close();
        }
    }

    /// <summary>
    /// 送洗单：打印取衣界面当前票单的送洗单。
    /// </summary>
    public class F_songyiPrint : F_quyi_print
    {
        public F_songyiPrint()
        {
            this.dayin_leixing = "送洗";
            this.Name = "F_songyiPrint";
        }
    }
}
