/*
 * Prints the current order's receipts one copy at a time, prints a barcode label, saves the copy
 * count to PrintNumber.xml and then stores the selected pickup time through local_class. The other
 * methods read shouyi_kaidan.xml, whose piaodan root holds one element per record, with an id
 * attribute and named child elements. id_arraylist fills ids from <id> children, and
 * undazheid_arraylist adds the id attributes of records whose dazhe is "0" to undazheids. sumdazhe
 * relies on undazheids having been filled first, then adds up one named field over those records
 * by calling fieldvalues.
 */
using launder.launder_class;
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;

namespace launder.收衣管理
{
    public partial class F_ShowClother : Form
    {
        //打印小票
        void print()
        {
            // Both branches print the same copies; only when fukuan_type contains neither "未付款"
            // (unpaid) nor "储值卡付款" (stored-value card) can the conveyor step below run.
            if (fukuan_type.IndexOf("未付款") != -1 || fukuan_type.IndexOf("储值卡付款") != -1)
            {
                // A PrintNumber of 0 skips printing, and the copy index picks the title: 0 is the
                // customer copy, 1 the stub, 2 or more the finance copy, so PrintNumber 3 yields
                // all three.
                for (int i = 0; i < PrintNumber; i++)
                {
                    F_print f_print = new F_print(this);
                    if (i == 0)
                        f_print.title = "(顾客联)";
                    else if (i == 1)
                        f_print.title = "(存根联)";
                    else
                        f_print.title = "(财务联)";
                    Application.DoEvents();
                    // Each dialog prints a single copy; the loop alone sets how many copies go
                    // out.
                    f_print.PrintNumber = 1;
                    // ShowDialog blocks until the print form closes, so copies print strictly one
                    // after another.
                    f_print.ShowDialog();
                    // The tear-paper prompt appears only between copies, not after the last;
                    // Cancel ends the remaining copies, but the barcode and XML steps below still
                    // run.
                    if (i + 1 < PrintNumber)
                    {
                        //提示继续打印
                        DialogResult dr = MessageBox.Show("继续打印，请撕纸！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dr == DialogResult.Cancel)
                            break;
                    }
                    Application.DoEvents();
                    // The condition holds on every pass of the loop, so the loop waits one second
                    // after every copy.
                    if (i != PrintNumber)
                        System.Threading.Thread.Sleep(1000);
                }
            }
            else
            {
                for (int i = 0; i < PrintNumber; i++)
                {
                    F_print f_print = new F_print(this);
                    f_print.PrintNumber = 1;
                    if (i == 0)
                        f_print.title = "(顾客联)";
                    else if (i == 1)
                        f_print.title = "(存根联)";
                    else
                        f_print.title = "(财务联)";
                    f_print.ShowDialog();
                    if (i + 1 < PrintNumber)
                    {
                        //提示继续打印
                        DialogResult dr = MessageBox.Show("继续打印，请撕纸！", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                        if (dr == DialogResult.Cancel)
                            break;
                    }
                    Application.DoEvents();
                    if (i != PrintNumber)
                        System.Threading.Thread.Sleep(1000);
                }
                //传送带
                if (local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "ifview").IndexOf("是") != -1)
                {
                    Comment.OpenQianXiang();
                }
            }
            // The barcode label prints whatever the payment type and even if copies were
            // cancelled.
            F_print f_print2 = new F_print(this);
            //不打印票据，只打印条码
            f_print2.F_printtiaoma();
            #region//把打印份数保存至xml文件
            // A one-record XML noting the copy count replaces the previous file; counts other than
            // 0 to 3 leave the file untouched.
            if (PrintNumber == 1)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml("<Print> <NO id='1'><dayin>打印一份</dayin></NO></Print>");
                    xmlDoc.Save(Application.StartupPath + "\\PrintNumber.xml");
                }
                catch
                {
                    // Returning here skips the SetShouYi_Time call at the end.
                    MessageBox.Show("创建失败！", "系统提示");
                    return;
                }

            }
            else if (PrintNumber == 2)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml("<Print> <NO id='1'><dayin>打印两份</dayin></NO></Print>");
                    xmlDoc.Save(Application.StartupPath + "\\PrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                    return;
                }
            }
            else if (PrintNumber == 3)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml("<Print> <NO id='1'><dayin>打印三份</dayin></NO></Print>");
                    xmlDoc.Save(Application.StartupPath + "\\PrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                    return;
                }
            }
            else if (PrintNumber == 0)
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml("<Print> <NO id='1'><dayin>不打印</dayin></NO></Print>");
                    xmlDoc.Save(Application.StartupPath + "\\PrintNumber.xml");
                }
                catch
                {
                    MessageBox.Show("创建失败！", "系统提示");
                    return;
                }
            }

            #endregion
            // cbb_late must have a selected item, or SelectedItem.ToString() throws a
            // NullReferenceException.
            local_class.SetShouYi_Time(cbb_late.SelectedItem.ToString());
        }
        /// <summary>
        /// 开单记录的ID
        /// </summary>
        public void id_arraylist()
        {
            // Clearing first keeps repeated calls from piling up ids.
            ids.Clear();
            XmlDocument xmlDoc = new XmlDocument();
            //加载XML文档
            xmlDoc.Load(Application.StartupPath + "\\shouyi_kaidan.xml");
            //找到根节点
            XmlNodeList rootList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            //遍历所有子节点  
            foreach (XmlNode root in rootList)
            {
                // The cast assumes every child of piaodan is an element; a comment or text node
                // there would throw InvalidCastException.
                XmlElement rootNode = (XmlElement)root;
                XmlNodeList xnl = rootNode.ChildNodes;
                foreach (XmlNode bookNode in xnl)
                {
                    //将子节点类型转换为XmlElement类型  
                    XmlElement bookE = (XmlElement)bookNode;
                    //判断特定属性是否适用
                    if (bookE.Name == "id")
                    {
                        // Here the id comes from a child <id> element, not the record's id
                        // attribute, and blank values are skipped.
                        if (bookE.InnerText.Trim() != "")
                        {
                            ids.Add(bookE.InnerText.ToString());
                        }
                    }
                }
            }

        }
        /// <summary>
        /// 开单里没有打折的id集合
        /// </summary>
        public void undazheid_arraylist()
        {
            // Results are appended to undazheids, which this method does not clear.
            XmlDocument xmlDoc = new XmlDocument();
            //加载XML文档
            xmlDoc.Load(Application.StartupPath + "\\shouyi_kaidan.xml");
            //找到根节点
            XmlNodeList rootList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            //遍历所有子节点  
            foreach (XmlNode root in rootList)
            {
                XmlElement rootNode = (XmlElement)root;
                XmlNodeList xnl = rootNode.ChildNodes;
                foreach (XmlNode bookNode in xnl)
                {
                    //将子节点类型转换为XmlElement类型  
                    XmlElement bookE = (XmlElement)bookNode;
                    //判断特定属性是否适用
                    if (bookE.Name == "dazhe")
                    {
                        if (bookE.InnerText.Trim() == "0")
                        {
                            // The record's id attribute is stored, which is the key fieldvalues
                            // matches on.
                            undazheids.Add(rootNode.GetAttribute("id"));
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 计算没有打折记录的总价格
        /// </summary>
        /// <returns></returns>
        public double sumdazhe(string sql_ziduan,double sum)
        {
            string value = "";
            // The incoming sum is overwritten, so the result depends only on undazheids and the
            // file; records whose field holds "10" and "5.5" give 15.5.
            sum = 0;
            for (int i = 0; i < undazheids.Count; i++)
            {
                sum = sum + Convert.ToDouble(fieldvalues(undazheids[i].ToString(), sql_ziduan, value).ToString());
            }
        
            return sum;
        }
        /// <summary>
        /// Returns the text of the first non-blank child named sql_ziduan in the first record whose
        /// id attribute equals id_value; otherwise the field_value passed in comes back unchanged,
        /// serving as the default.
        /// </summary>
        public string fieldvalues(string id_value, string sql_ziduan, string field_value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            //加载XML文档
            xmlDoc.Load(Application.StartupPath + "\\shouyi_kaidan.xml");
            //找到根节点
            XmlNodeList rootList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            //遍历所有子节点  
            foreach (XmlNode root in rootList)
            {

                XmlElement rootNode = (XmlElement)root;
                if (rootNode.GetAttribute("id") == id_value)
                {
                    XmlNodeList xnl = rootNode.ChildNodes;
                    foreach (XmlNode bookNode in xnl)
                    {
                        //将子节点类型转换为XmlElement类型  
                        XmlElement bookE = (XmlElement)bookNode;
                        //判断特定属性是否适用
                        if (bookE.Name == sql_ziduan)
                        {
                            if (bookE.InnerText.Trim() != "")
                            {
                                field_value = bookE.InnerText.ToString();
                                break;
                            }
                        }
                    }
                    // The search ends after the first record with a matching id, even when that
                    // record lacks the field.
                    break;
                }
            }
        
            return field_value;
        }
    }
}
