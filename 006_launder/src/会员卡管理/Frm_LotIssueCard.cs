/*
 * Generates a batch of card numbers for preview. The preview button runs add(), which walks upward
 * from the start number and drops candidates that is_result rejects (the skip-4 and skip-7 boxes,
 * applied to every digit or only the last one). It zero-pads the rest to the chosen width and
 * keeps only numbers with no row in t_huiyuan_faka. Accepted numbers are shown comma-separated in
 * richTextBox1 and stored in CardList, and both are reset on each preview. The confirm button only
 * closes the form, leaving CardList as the last preview filled it.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using launder.launder_class;

namespace launder.会员卡管理
{
    public partial class Frm_LotIssueCard : Form
    {
        /// <summary>
        /// Runs the existence query for each candidate number.
        /// </summary>
        private local_class local_class = new local_class();

        public Frm_LotIssueCard()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Public, so the accepted numbers stay readable on the form object; it holds the
        /// zero-padded strings in the order shown.
        /// </summary>
        public ArrayList CardList = new ArrayList();

        private void button2_Click(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            CardList.Clear();
            add();
        }

        private void add()
        {
            // The decimal start value fits in an int because nudstartcode allows at most
            // 1000000000.
            int start = int.Parse(nudstartcode.Value.ToString());
            int num = 0;
            // num counts accepted cards only, while start advances on every pass. Skipped or
            // already issued numbers therefore lengthen the walk rather than shrink the batch. An
            // amount of 0 produces nothing.
            while (num < nudamount.Value)
            {
                if (is_result(start.ToString()) == true)
                {
                    string si = RightWidth(start.ToString(), int.Parse(numericUpDown1.Value.ToString()));

                    // A candidate is kept only when p_dataIsNull returns 0 for its padded number.
                    if (local_class.p_dataIsNull("select  * from t_huiyuan_faka where kahao='" + si + "'") ==0)
                    {
                        // The last accepted card gets no trailing full-width comma. Example: start
                        // 3, amount 3, width 5, 跳4 with 所有, and no issued rows. Then 3 becomes
                        // 00003, 4 is skipped, 5 becomes 00005 and 6 becomes 00006, giving
                        // 00003，00005，00006.
                        if (num == nudamount.Value - 1)
                        {
                            richTextBox1.AppendText(si);
                            this.CardList.Add(si);
                  
                        }
                        else
                        {
                            richTextBox1.AppendText(si + "，");
                            this.CardList.Add(si);
        
                        }
                        num = num + 1;
                    }
                }
                start = start + 1;
                
            }
            
        }

        /// <summary>
        /// Left-pads with zeros up to the given width; a value already that long or longer is
        /// returned unchanged. For example, ("42", 5) gives "00042" and ("123456", 5) stays
        /// "123456".
        /// </summary>
        private string RightWidth(string value, int length)
        {
            int nLoss = value.Length;
            string str = value;
            for (int i = nLoss; i < length; i++)
            {
                str = "0" + str;
            }
            return str;
        }

        /// <summary>
        /// Tests the unpadded number, so padding zeros never cause a skip. Returns false when a
        /// checked digit appears anywhere (所有) or only in the last position (个位). For example, with
        /// 跳4 checked, 41 is rejected under 所有 but kept under 个位, while 14 is rejected under both.
        /// </summary>
        private bool is_result(string text)
        {
            string i1 = text;
            if (rdb_all.Checked == true)
            {
                if (this.ckb4.Checked == true)
                {
                    if (i1.IndexOf("4") != -1)
                    {
                        return false;
                    }
                }
                if (this.ckb7.Checked == true)
                {
                    if (i1.IndexOf("7") != -1)
                    {
                        return false;
                    }
                }
            }
            else
            {
                string i1num = i1.Substring(i1.Length - 1);
                if (this.ckb4.Checked == true)
                {
                    if (i1num.IndexOf("4") != -1)
                    {
                        return false;
                    }
                }
                if (this.ckb7.Checked == true)
                {
                    if (i1num.IndexOf("7") != -1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void bt_faka_Click(object sender, EventArgs e)
        {
           
            Close();
        }

        /// <summary>
        /// Both buttons share these handlers: moving over a button swaps in one background image
        /// and leaving restores the other. The cast requires the sender to be a Button.
        /// </summary>
        private void bt_faka_MouseLeave(object sender, EventArgs e)
        {
            Button _btn = (Button)sender;
            _btn.BackgroundImage=Properties.Resources.批量背景1;
        }

        private void bt_faka_MouseMove(object sender, MouseEventArgs e)
        {
            Button _btn = (Button)sender;
            _btn.BackgroundImage = Properties.Resources.檫试;
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes the form even while a child control has focus.
        /// </summary>
        private void Frm_LotIssueCard_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }




    }
}
