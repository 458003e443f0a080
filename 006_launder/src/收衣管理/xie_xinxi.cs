/*
 * Shows the first column of a caller-supplied DataSet as a checkable list and writes the checked
 * names into XmlClass state. The public fields leixing_type and leixing, set by the caller before
 * showing the form, choose where the names go. Items are loaded once on Load, each holding its
 * name and a row number on two lines, and GetCheckItemsString later cuts the number off again.
 * Items can be checked by mouse or by typing the row number on the numeric keypad, with the digits
 * buffered across key presses in xlNumber. Confirm, which Enter also triggers as the AcceptButton,
 * saves and closes; the custom button opens an add dialog for the current category and then
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using launder.launder_class;
using launder.Properties;
namespace launder.收衣管理
{
    public partial class xie_xinxi : Form
    {
        /// <summary>
        /// Held from the constructor until Load, which reads only Tables[0].
        /// </summary>
        private DataSet ds_load = null;
        /// <summary>
        /// Compared against service names in button2_Click and bt_zidingyi_Click; the default value
        /// matches none of them.
        /// </summary>
        public string leixing = "t_xie_shuxing";
        /// <summary>
        /// Tested before leixing in button2_Click, so a matching value here wins over any service
        /// name.
        /// </summary>
        public string leixing_type = "";
        /// <summary>
        /// Keypad digits typed so far; kept across KeyUp events and cleared after a match or once
        /// it is long enough.
        /// </summary>
        string xlNumber = "";
        public xie_xinxi(DataSet ds)
        {
            ds_load = ds;
            InitializeComponent();
        }

        private void xie_xinxi_Load(object sender, EventArgs e)
        { 
            Load_xie_listview(lv_xie_info, ds_load);
        }
        private void Load_xie_listview(ListView lv, DataSet ds)
        {
            // Clearing first keeps a repeated Load from duplicating items.
            lv.Items.Clear();
            int count = ds.Tables[0].Rows.Count;
            // Prefix for the row number: empty for up to 9 rows, "0" otherwise, so with 12 rows
            // row 5 is shown as "05".
            string buling = "0";
            if (count > 9)
                buling = "0";
            else if (count <= 9)
                buling = "";
            else if (count > 99)
                buling = "00";
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // The name stays before the "\n", which GetCheckItemsString uses to cut the number
                // off again.
                string itemtext = ds.Tables[0].Rows[i][0].ToString() + "\n" + buling + i.ToString();
                lv.Items.Add(itemtext);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.Close(); 
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Returning here leaves the form open and keeps GetCheckItemsString from running with
            // no checked items, where removing the last comma would fail.
            if (lv_xie_info.CheckedItems.Count == 0)
                return;
            if (leixing_type == "xie_color")
            {
                XmlClass.update_color(GetCheckItemsString(lv_xie_info));
            }
            else if (leixing_type == "zhuangtai")
            {
                // Status replaces the stored value, while the brand and attachment branches below
                // append to theirs.
                XmlClass.zhuangtai = GetCheckItemsString(lv_xie_info);
                XmlClass.updatezhuangtai();
            }
            else if (leixing_type == "pinpai")
            {
                XmlClass.pinpai += GetCheckItemsString(lv_xie_info);
                XmlClass.updatepinpai();
            }
            else if (leixing_type == "fujian")
            {
                XmlClass.fujian += GetCheckItemsString(lv_xie_info);
                XmlClass.updatefujian();
            }
            else if (leixing_type == "tezheng")
            {
                XmlClass.update_wangge(GetCheckItemsString(lv_xie_info));
            }
            else if (leixing == "擦拭")
            {
                string value = "擦拭(" + lv_xie_info.CheckedItems[0].Text + ")";
                // Each service branch stores the joined names in servertype and appends them to
                // server_type.
                XmlClass.servertype = GetCheckItemsString(lv_xie_info);
                XmlClass.server_type += XmlClass.servertype;
            }
            else if (leixing == "护理")
            {
                string value = "护理(" + lv_xie_info.CheckedItems[0].Text + ")";
                XmlClass.servertype = GetCheckItemsString(lv_xie_info);
                XmlClass.server_type += XmlClass.servertype;
            }
            else if (leixing == "修理")
            {
                string value = "修理(" + lv_xie_info.CheckedItems[0].Text + ")";
                XmlClass.servertype = GetCheckItemsString(lv_xie_info);
                XmlClass.server_type += XmlClass.servertype;
            }
            else if (leixing == "商品")
            {
                string value = "商品(" + lv_xie_info.CheckedItems[0].Text + ")";
                XmlClass.servertype = GetCheckItemsString(lv_xie_info);
                XmlClass.server_type += XmlClass.servertype;
            }
            // Runs after every branch, even when neither field matched any value.
            XmlClass.updateservertype(); 
            this.Close();
        }
        #region 获取选中的数据转换成字符串
        private string GetCheckItemsString(ListView lv)
        {
            // Example: checked items "A\n01" and "B\n03" give "A,B".
            string return_string = "";
            for (int i = 0; i < lv.CheckedItems.Count; i++)
            {
                string value = lv.CheckedItems[i].Text.Trim();
                int id = lv.CheckedItems[i].Text.Trim().IndexOf("\n");
                value = lv.CheckedItems[i].Text.Trim().Substring(0, id);
                return_string = return_string + value + ",";
            }
            // Drops the trailing comma; this needs at least one checked item, which button2_Click
            // ensures.
            return_string = return_string.Remove(return_string.Length - 1, 1);
            return return_string;
        }
        #endregion
        #region 自定义按钮
        private void bt_zidingyi_Click(object sender, EventArgs e)
        {
            // Any of the four service names anywhere in leixing opens the service add dialog
            // instead of the attribute one.
            if (leixing.IndexOf("擦拭") != -1 || leixing.IndexOf("商品") != -1 || leixing.IndexOf("修理") != -1 || leixing.IndexOf("护理") != -1)
            {
                xie_serveradd xie = new xie_serveradd();
                xie.ShowDialog();
            }
            else
            {
                // This local hides the field; it maps leixing_type to the category name preset in
                // the add dialog, with 颜色 as the fallback.
                string leixing = "颜色";
                if (leixing_type == "xie_color")
                {
                    leixing = "颜色";
                }
                else if (leixing_type == "zhuangtai")
                {
                    leixing = "状态";
                }
                else if (leixing_type == "pinpai")
                {
                    leixing = "品牌";
                }
                else if (leixing_type == "fujian")
                {
                    leixing = "附件";
                }
                else if (leixing_type == "tezheng")
                {
                    leixing = "特征";
                }
                xie_shuxingadd xi = new xie_shuxingadd();
                xi.AttributeCategoryComboBox.Text = leixing;
                xi.ShowDialog();
            }
            // Closes in both cases once the modal dialog returns, so this list is not reloaded
            // with the newly added entry.
            this.Close();
        }
        #endregion
        #region 点击选中一项
        private void lv_xie_info_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so this checks the single clicked item; clicking never unchecks
            // it.
            if (lv_xie_info.SelectedItems.Count > 0)
            {
                lv_xie_info.SelectedItems[0].Checked = true;
            }
        }
        #endregion 
        private void xie_xinxi_Closed(object sender, EventArgs e)
        {
            // Disposes the form as soon as it closes, so the instance is not reused after closing.
            this.Dispose();
        }
        private void lv_xie_info_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                // Close does not return from the handler; the code below still runs for this key.
                this.Close();
            }
            ListView xie = (ListView)sender;
            int mylength = xie.Items.Count;
            // Minimum digits before a match is tried: 1 for 9 or fewer items, 2 for fewer than
            // 99, 3 for fewer than 999. For example, with 12 items, typing "0" then "5" checks the
            // item shown as "05".
            int weishu = 0;
            if (mylength >= 0 && mylength <= 9)
            {
                weishu = 1;
            }
            else if (mylength < 99)
            {
                weishu = 2;
            }
            else if (mylength < 999)
            {
                weishu = 3;
            }
            switch (e.KeyData)
            {
                // Only numeric-pad digits extend the buffer; other keys leave it unchanged.
                case Keys.NumPad0:
                    xlNumber += "0" ;
                    break;
                case Keys.NumPad1:
                    xlNumber += "1";
                    break;
                case Keys.NumPad2:
                    xlNumber += "2";
                    break;
                case Keys.NumPad3:
                    xlNumber += "3";
                    break;
                case Keys.NumPad4:
                    xlNumber += "4";
                    break;
                case Keys.NumPad5:
                    xlNumber += "5";
                    break;
                case Keys.NumPad6:
                    xlNumber += "6";
                    break;
                case Keys.NumPad7:
                    xlNumber += "7";
                    break;
                case Keys.NumPad8:
                    xlNumber += "8";
                    break;
                case Keys.NumPad9:
                    xlNumber += "9";
                    break;
            }
            for (int i = 0; i < xie.Items.Count; i++)
            {
                string itemtext = xie.Items[i].Text.Trim();
                // Matches anywhere in the trimmed text, the name included; clearing the buffer on
                // the first hit means at most one item is checked per typed number.
                if (itemtext.IndexOf(xlNumber) != -1 && xlNumber.Length >= weishu && xlNumber != "")
                {
                    lv_xie_info.Items[i].Checked = true;
                    xlNumber = "";
                }
            }

            // Clears the buffer once it holds enough digits without a match, so stray digits do not
            // pile up.
            if (xlNumber.Length >= weishu)
                xlNumber = "";
        }
        private void bt_esc_MouseMove(object sender, MouseEventArgs e)
        {
            Button bt = (Button)sender;
            // All three buttons share these handlers: hovering swaps in one resource image, and
            // leaving restores another.
            bt.BackgroundImage = launder.Properties.Resources.檫试;
        }

        private void bt_esc_MouseLeave(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            bt.BackgroundImage = launder.Properties.Resources.批量背景1;
        }
    }
}
