/*
 * Prints the current order, either as a ticket when the form is shown or, through F_printtiaoma,
 * as one barcode label per garment. Both paths read the garment rows from v_shouyi_kaidan, keyed
 * by the static F_shouyi_yiwuxinxi.p_piaodanhao. The caller sets PrintNumber and title before
 * showing the form, which closes itself after printing or after reporting an error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using launder.打印;

namespace launder.收衣管理
{
    /// <summary>
    /// 收衣小票：打印本单（F_shouyi_yiwuxinxi.p_piaodanhao）的一联，title 为联名；
    /// F_printtiaoma 只打印每件衣物的条码。
    /// </summary>
    public class F_print : System.Windows.Forms.Form
    {
        /// <summary>
        /// The copy count is handed to NoDriverPrint as dayin_fenshu; title is passed as its Title.
        /// </summary>
        public int PrintNumber = 1;
        public string title = "";
        private F_ShowClother F_ShowClother;
        private launder.launder_class.local_class local_class = new launder.launder_class.local_class();
        private System.Windows.Forms.Label label1;

        public F_print(F_ShowClother my_form)
        {
            InitializeComponent();
            this.F_ShowClother = my_form;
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
            this.Name = "F_print";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印";
            this.Shown += new System.EventHandler(this.F_print_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 本单衣物
        /// </summary>
        private DataSet Piaodan()
        {
            DataSet ds = new DataSet();
            SqlCommand cmd = new SqlCommand("select * from v_shouyi_kaidan where piaodanhao=@piaodanhao", local_class.p_con);
            // A null ticket number is sent as an empty string rather than as a null parameter
            // value.
            cmd.Parameters.AddWithValue("@piaodanhao", F_shouyi_yiwuxinxi.p_piaodanhao ?? "");
            try
            {
                new SqlDataAdapter(cmd).Fill(ds, "t_shouyi_kaidan");
            }
            finally
            {
                // The shared connection is closed even when Fill throws; the exception still
                // reaches the caller's catch block.
                local_class.p_con.Close();
            }
            return ds;
        }

        private void F_print_Shown(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = Piaodan();
                // An order with no rows is skipped without any message, and the form still closes.
                if (ds.Tables[0].Rows.Count != 0)
                {
                    NoDriverPrint _App_Classs = new NoDriverPrint();
                    _App_Classs.start_path = Application.StartupPath;
                    _App_Classs.PrintDs = ds;
                    _App_Classs.dayin_leixing = "收衣";
                    _App_Classs.Title = title;
                    _App_Classs.dayin_fenshu = this.PrintNumber;
                    _App_Classs.Print();
                }
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
            // This line is reached after a successful print, an empty order or a reported error
            // alike.
            this.Close();
        }

        /// <summary>
        /// 不打印票据，只打印条码：每件衣物一张条码
        /// </summary>
        public void F_printtiaoma()
        {
            try
            {
                DataSet ds = Piaodan();
                if (ds.Tables[0].Rows.Count == 0) return;
                // Labels go to the system default printer, whose name is read from a new
                // PrintDocument.
                string printer = new System.Drawing.Printing.PrintDocument().PrinterSettings.PrinterName;
                int handle = Comment.POS_Open(printer.Trim(), 0, 0, 0, 0, 20);
                // If opening the printer returns -1, the method returns without a message.
                if (handle == -1) return;
                Comment.POS_StartDoc();
                // Each garment row gets its name and ticket number as text, then its tiaoxingmahao
                // as a barcode, a line feed and a cut, all inside one StartDoc/EndDoc pair.
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    string tiaoma = row["tiaoxingmahao"].ToString();
                    Comment.POS_S_TextOut(row["yiwu_name"].ToString() + " " + row["piaodanhao"].ToString(), 20, 1, 1, 0, 0);
                    Comment.POS_S_SetBarcode(tiaoma, 20, 0x49, 2, 50, 1, 2, tiaoma.Length);
                    Comment.POS_FeedLine();
                    Comment.POS_CutPaper(0, 0);
                }
                Comment.POS_EndDoc();
                Comment.POS_Close();
            }
            catch (Exception err)
            {
                local_class.message_erro(err.Message);
            }
        }
    }
}
