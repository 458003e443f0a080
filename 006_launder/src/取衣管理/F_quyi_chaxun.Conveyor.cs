/*
 * Moves the hangers holding one ticket's garments to the pickup point of a conveyor driven over a
 * serial port. Ticket rows found from textBox1 are mapped to COM ports through t_quyu_yijiahao and
 * turned into 1-based positions counted from the lowest slot on each port. Then, port by port, the
 * code reads the conveyor position, picks the remaining slot nearest in either direction, sends a
 * move frame and waits. shusongxian, reached by F11, picks one of three controller variants from
 * the chuansongdai table: yi and er use ss_port, san uses _serialPort. The helpers build hex
 * frames with a CRC-16 or nibble-sum check and turn replies back into hex.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Web;
using System.Threading;
using JustinIO;
using System.Globalization;
namespace launder.取衣管理
{
    public partial class F_quyi_chaxun : Form
    {
        /// <summary>
        /// Variant yi: uses the fixed read-position request of duquyiweizhi and the nibble-sum
        /// frame of searchweizhi. Before every move it reads the position from the controller
        /// again. It waits a time derived from the travel distance, not for a completion reply.
        /// </summary>
        private void shusongxianyi()
        {
            if (textBox1.Text == " ") { return; }                                                       //字段为空
            if (textBox1.Text == "") { return; }
            // The LIKE pattern has only a leading %, so any ticket number ending in the typed text
            // matches. Single quotes are doubled so they stay inside the SQL string. Rows come
            // back ordered by slot number.
            dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao like '%" + textBox1.Text.Trim().Replace("'", "''") + "'  order by quyu_yijiahao", "t_shouyi_kaidan");                          //查询单号详细信息
            if (dataSet2.Tables[0].Rows.Count != 0)
            {
                // comlist and yijia_haotem are form fields shared with the other two variants.
                // Clearing them here keeps entries from an earlier ticket from being driven again.
                comlist.Clear();
                yijia_haotem.Clear();                                                                   //2个数组初始化      
                for (int i = 0; i < dataSet2.Tables[0].Rows.Count;i++ )
                {
                    // A slot value of "0" means the garment has no hanger, so the row adds nothing
                    // to either list.
                    if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")                      //没有找到单号情况
                    {
                        // Each row's slot is looked up separately to find the COM port that drives
                        // it.
                        string comname = local_class.p_fieldvalue("select com from t_quyu_yijiahao where quyu_yijiahao='" + dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() + "'", "t_quyu_yijiahao", "com").ToString();//查询COM口名
                        // Slots whose port is "无" are left out of both lists, so those garments
                        // are never moved.
                        if (comname != "无")
                        {
                            if (!comlist.Contains(comname))                                         //com口名未加入时
                            {
                                comlist.Add(comname);                                               //加入com口名
                            }
                            // Each entry is stored as "slot-port", for example "105-COM3". The
                            // loop below splits it again at the first hyphen.
                            yijia_haotem.Add(dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() + "-" + comname);       //数组里面存在该以加号码
                        }
                    }
                }
                // Nothing to drive: no row had a slot on a real port.
                if (comlist.Count == 0) { return; }
                if (yijia_haotem.Count == 0) { return; }
                for (int i = 0; i < comlist.Count; i++)                                             //循环COM数组
                {
                    // yijia_hao is rebuilt for each port and holds only the relative positions of
                    // the slots on that port.
                    yijia_hao.Clear();
                    for(int j=0;j<yijia_haotem.Count;j++)                                           //循环取衣挂号与COM同号的放入队列
                    {
                        string temstr = yijia_haotem[j].ToString();                                 //取出数据i
                        // Splitting "105-COM3" gives zhi "105" and com "COM3". The slot part must
                        // be numeric, or int.Parse below throws outside any try block.
                        int comindex=temstr.IndexOf("-");                                           //取逗号位置i
                        string zhi = temstr.ToString().Substring(0, comindex);                      //取出COM号i
                        string com = temstr.Substring(zhi.Length + 1, temstr.Length - comindex - 1);//去除COM后号
                        if (comlist[i].ToString() == com)                                           //获取取衣挂号不同COM编号排列
                        {
                            // The lowest slot number on this port is looked up again for each
                            // entry, even when the port stays the same.
                            string minyijia = local_class.p_fieldvalue("select min(quyu_yijiahao) as quyu_yijiahao from t_quyu_yijiahao where com='" + com + "'", "t_quyu_yijiahao", "quyu_yijiahao");//找得此COM号内取衣挂最小号
                            // Converts the slot to a 1-based position on its port. With a lowest
                            // slot of 101, slot 105 becomes position 5. These positions are what
                            // the controller reports and receives.
                            zhi =System.Convert.ToString( int.Parse(zhi) - int.Parse(minyijia)+1);//取衣挂号编号
                            yijia_hao.Add(zhi);                                                     //加入数据
                        }
                    }
                    if (yijia_hao.Count != 0)                                                       //有数据
                    {
                        string comname = comlist[i].ToString();                                     //取得com号

                        // Opens ss_port at 9600 baud with one stop bit. InitCom shows its own
                        // error box and returns false on failure.
                        bool portopen = InitCom(comname, System.Convert.ToInt32("9600"), System.Convert.ToByte("1"));//打开COM口

                        // The number of slots on this port is the loop length that the wrap-around
                        // distance in the selection uses.
                        string maxyijia = local_class.p_fieldvalue("select count(quyu_yijiahao) as quyu_yijiahao from t_quyu_yijiahao where com='" + comname + "'", "t_quyu_yijiahao", "quyu_yijiahao");//页面本区取衣挂个数
                        // jiezou is subtracted from the wrap-around distance, so going the other
                        // way is counted one slot shorter.
                        string jiezou = "1";                                                        //减数据
                        // count is fixed before the moves start. The outer loop therefore runs
                        // once per slot, even though yijia_hao shrinks after each move.
                        int count = yijia_hao.Count;                                                //数组个数
                        if (portopen)                                                               //COM口成功打开
                        {
                            try
                            {
                                for (int j = 0; j < count; j++)                                     //循环数组
                                {
                                    // Asks the controller for its current position before each
                                    // move, so every choice starts from where the conveyor really
                                    // is.
                                    string initialpoint = duquyiweizhi();                           //获取初始位置
                                    heshi_hao = "0";                                                //最合适位置
                                    string zuijindiff = "0";                                        //最合适差值
                                    // duquyiweizhi returns "0" when the read or the parse failed;
                                    // it has already shown a message by then.
                                    if (initialpoint=="0") { return; }                              //未读取当前位置
                                    // Keeps in heshi_hao the slot with the smallest shorter-way
                                    // distance, stored in zuijindiff. Because zuijindiff starts at
                                    // "0", the first candidate is taken through the "== 0"
                                    // branches. With 100 slots, current 10 and slots 90 then 15:
                                    // slot 90 gives cha 80 and zongshu 19, so zuijindiff becomes
                                    // 19. Slot 15 then gives cha 5 and zongshu 94, and 5 < 19
                                    // makes it the choice. On an equal distance, a later slot
                                    // replaces the earlier one.
                                    for (int n = 0; n < yijia_hao.Count; n++)                       //循环挂号
                                    {
                                        string temp = yijia_hao[n].ToString();                       //挂号
                                        int cha = int.Parse(temp) - int.Parse(initialpoint);         //求得差值
                                        if (cha < 0) cha = -cha;                                     
                                        // zongshu is the distance going the other way round the
                                        // loop. With 100 slots, target 90 and current 10, cha is
                                        // 80 and zongshu is 100 - 80 - 1 = 19.
                                        int zongshu = int.Parse(maxyijia) - cha - int.Parse(jiezou);//求得总格数
                                        if (cha < zongshu && cha < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = cha.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && zongshu < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha == zongshu && cha < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha < zongshu && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu == cha && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha < zongshu && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = cha.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu == cha && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                    }

                                    // The chosen distance is kept in the shared jiange_time field.
                                    jiange_time = zuijindiff;
                                    // Sends the move frame for the chosen relative position.
                                    searchweizhi(heshi_hao);                                         //挂号查询
                                    // Removes only the first matching string. If two garments
                                    // share a hanger, the second copy stays and is chosen on a
                                    // later pass at distance 0.
                                    yijia_hao.Remove(heshi_hao);                                     //从挂号队列里面移除
                                    int n1 = int.Parse(zuijindiff) / 150;
                                    // Wait time in seconds grows with the distance. For a distance
                                    // of 19: 19/7 = 2, n1 = 0, and (2 + 3000) * 2 / 1000 gives 6
                                    // seconds. For 300: 42 + 3000 + 2 * 6000 = 15042, times 2 and
                                    // divided by 1000 gives 30 seconds.
                                    int time = (int.Parse(zuijindiff) / 7 + 3000 + n1 * 6000) * 2 / 1000;
                                    label6.Text = System.DateTime.Now.ToString();
                                    // label6 and label7 show the start time and the expected end
                                    // time of the move. The waiting loop below also reads the end
                                    // time back from label7.
                                    label7.Text = System.DateTime.Now.AddSeconds(time).ToString();

                                    int xin = 0;
                                    // Spins on the UI thread until the clock passes the time
                                    // parsed from label7. The text has whole seconds, so the wait
                                    // can end up to a second early. The form does not repaint or
                                    // take input during the spin.
                                    do
                                    {
                                        xin++;
                                    }
                                    while (DateTime.Now < Convert.ToDateTime(label7.Text.Trim().ToString()));
                                    if (j < count)
                                    {
                                        Application.DoEvents();
                                        // Extra pause between hangers from LoadHangerInterval.
                                        // DoEvents before and after lets queued window messages
                                        // run around the sleep.
                                        Thread.Sleep(this.LoadHangerInterval());
                                        Application.DoEvents();
                                    }
                                }
                            }
                            catch//串口中断了
                            {
                                // Any exception during the moves, including parse errors in a
                                // reply, ends the whole run after closing the port. Later ports
                                // are then skipped too.
                                ss_port.Close();
                                MessageBox.Show("串口通信中断，请连接！", "系统提示");
                                return;
                            }
                        }
                        else//串口中断
                        {
                            MessageBox.Show("串口通信中断，请连接！", "系统提示");
                            return;
                        }
                        // The port is closed before the next COM name is opened, because InitCom
                        // reuses the same ss_port object.
                        ss_port.Close();                                                            //关闭COM口
                        yijia_hao.Clear();                                                          //清空数组
                    }
                }
            }


        }
        /// <summary>
        /// Variant san: uses _serialPort and the duquyiweizhisan / searchweizhisan pair. The
        /// position is read only once. After each move the chosen slot is taken as the new
        /// position, and each wait is twice as long as in variant yi.
        /// </summary>
        private void shusongxiansan()
        {
            if (textBox1.Text == " ") { return; }
            if (textBox1.Text == "") { return; }
            // Same ticket query and list building as in shusongxianyi.
            dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao like '%" + textBox1.Text.Trim().Replace("'", "''") + "'  order by quyu_yijiahao", "t_shouyi_kaidan");
            if (dataSet2.Tables[0].Rows.Count != 0)
            {
                comlist.Clear();
                yijia_haotem.Clear();
                for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                {
                    if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")
                    {
                        string comname = local_class.p_fieldvalue("select com from t_quyu_yijiahao where quyu_yijiahao='" + dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() + "'", "t_quyu_yijiahao", "com").ToString();
                        if (comname != "无")
                        {
                            if (!comlist.Contains(comname))
                            {
                                comlist.Add(comname);
                            }
                            yijia_haotem.Add(dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() + "-" + comname);
                        }
                    }
                }
                if (comlist.Count == 0) { return; }
                if (yijia_haotem.Count == 0) { return; }
                for (int i = 0; i < comlist.Count; i++)
                {
                    yijia_hao.Clear();
                    for (int j = 0; j < yijia_haotem.Count; j++)
                    {
                        string temstr = yijia_haotem[j].ToString();
                        int comindex = temstr.IndexOf("-");
                        string zhi = temstr.ToString().Substring(0, comindex);
                        string com = temstr.Substring(zhi.Length + 1, temstr.Length - comindex - 1);
                        if (comlist[i].ToString() == com)
                        {
                            string minyijia = local_class.p_fieldvalue("select min(quyu_yijiahao) as quyu_yijiahao from t_quyu_yijiahao where com='" + com + "'", "t_quyu_yijiahao", "quyu_yijiahao");
                            zhi = System.Convert.ToString(int.Parse(zhi) - int.Parse(minyijia) + 1);
                            yijia_hao.Add(zhi);
                        }
                    }
                    if (yijia_hao.Count != 0)
                    {
                        string comname = comlist[i].ToString();
                        // portopen becomes true only when Open succeeds here. If _serialPort is
                        // already open, it stays false, and the else branch below closes the port
                        // and reports "中断2".
                        bool portopen = false;

                        if (!_serialPort.IsOpen)
                        {
                            _serialPort.PortName = comname;
                            // 9600 baud, no parity, 8 data bits, with RTS and DTR held low.
                            _serialPort.BaudRate = System.Convert.ToInt32("9600");
                            _serialPort.Parity = System.IO.Ports.Parity.None;
                            _serialPort.DataBits = 8;
                            _serialPort.RtsEnable = false;
                            _serialPort.DtrEnable = false;
                            try
                            {
                                _serialPort.Open();
                                portopen = true;
                            }
                            catch (Exception ex)
                            {
                                // A failed Open only shows the exception text. The else branch
                                // below then adds its own interrupted-port message.
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                        }
                        string maxyijia = local_class.p_fieldvalue("select count(quyu_yijiahao) as quyu_yijiahao from t_quyu_yijiahao where com='" + comname + "'", "t_quyu_yijiahao", "quyu_yijiahao");
                        string jiezou = "1";
                        int count = yijia_hao.Count;
                        if (portopen)
                        {
                            try
                            {
                                // The starting position is read once for the whole port. If that
                                // read fails, it returns "0" and the check inside the loop closes
                                // the port and stops.
                                string initialpoint1 = duquyiweizhisan();
                                for (int j = 0; j < count; j++)
                                {
                                    string initialpoint = initialpoint1;
                                    heshi_hao = "0";
                                    string zuijindiff = "0";
                                    // Unlike variants yi and er, this exit closes _serialPort
                                    // first.
                                    if (initialpoint == "0") { _serialPort.Close(); return; }
                                    for (int n = 0; n < yijia_hao.Count; n++)
                                    {
                                        string temp = yijia_hao[n].ToString();
                                        int cha = int.Parse(temp) - int.Parse(initialpoint);
                                        if (cha < 0) cha = -cha;
                                        int zongshu = int.Parse(maxyijia) - cha - int.Parse(jiezou);
                                        if (cha < zongshu && cha < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = cha.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && zongshu < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha == zongshu && cha < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha < zongshu && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu == cha && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha < zongshu && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = cha.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu == cha && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                    }

                                    jiange_time = zuijindiff;
                                    searchweizhisan(heshi_hao);
                                    yijia_hao.Remove(heshi_hao);
                                    // The next choice starts from the slot just sent, as if the
                                    // conveyor had reached it, without asking the controller
                                    // again.
                                    initialpoint1 = heshi_hao;
                                    int n1 = int.Parse(zuijindiff)/150;
                                    int time = (int.Parse(zuijindiff) / 7 + 3000 + n1 * 6000) * 2 / 1000; 
                                    label6.Text = System.DateTime.Now.ToString();
                                    // The wait is doubled here. A distance of 19 gives time 6 and
                                    // an end time 12 seconds ahead.
                                    label7.Text = System.DateTime.Now.AddSeconds(time*2).ToString();
                                    

                                    int xin = 0;
                                    do
                                    {
                                        xin++;
                                    }
                                    while (DateTime.Now < Convert.ToDateTime(label7.Text.Trim().ToString()));
                                    if (j < count)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(this.LoadHangerInterval());
                                        Application.DoEvents();
                                    }
                                }
                            }
                            catch
                            {
                                _serialPort.Close();
                                MessageBox.Show("串口通信中断1，请连接！", "系统提示");
                                return;
                            }
                        }
                        else
                        {
                            // Reached when Open failed or the port was already open.
                            _serialPort.Close();
                            MessageBox.Show("串口通信中断2，请连接！", "系统提示");
                            return;
                        }
                        _serialPort.Close();
                        yijia_hao.Clear();
                    }
                }
            }
        }
        /// <summary>
        /// Chooses the conveyor variant from the mouth field of chuansongdai. "输送线二" runs
        /// shusongxianer and "输送线三" runs shusongxiansan. An empty value, no rows or any other text
        /// runs shusongxianyi. The same query is sent up to three times to read that one field.
        /// </summary>
        private void shusongxian()
        {
            if (this.local_class.p_dataIsNull("select * from chuansongdai") != 0)
            {
                if (this.local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "mouth") != "")
                {

                    if (this.local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "mouth") == "输送线二")
                    {
                        this.shusongxianer();
                    }
                    else if (this.local_class.p_fieldvalue("select * from chuansongdai", "chuansongdai", "mouth") == "输送线三")
                    {
                        this.shusongxiansan();
                    }
                    else 
                    {
                        shusongxianyi();
                    }
                }
                else {
                    this.shusongxianyi();
                }
            }
            else 
            {
                this.shusongxianyi();
            }
        }
        /// <summary>
        /// Handles Enter inside the DataGrid and the F10 and F11 shortcuts of the pickup form.
        /// Every other path hands the key on to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter is caught when the focused control sits inside a DataGrid. The key is
                // swallowed so the grid does not act on it, and focus moves to dgv_huiyuan when
                // dataSet1 has no rows.
                if ((this.ActiveControl.Parent) as DataGrid != null)//DataGrid控件获得焦点
                {
                    if (dataSet1.Tables[0].Rows.Count == 0)
                    {
                        dgv_huiyuan.Focus();
                    }
                    return true;
                }
            }
            // F10 and F11 only act when a ticket number has been typed.
            if (textBox1.Text != "")
            {
                if (keyData == Keys.F10)//收衣返洗
                {
                    if (button9.Enabled)
                    {
                        // F10 opens the rewash dialog modally, but only while button9 is enabled.
                        // The code after ShowDialog runs once the dialog closes.
                        launder.业务管理.F_yiwufanxi F_yiwufanxi = new launder.业务管理.F_yiwufanxi();
                        F_yiwufanxi.ShowDialog();
                        // Reloads the ticket after the dialog. dataSet1 gets the rows with quzou =
                        // 0, and dataSet2 gets all rows matching the same suffix.
                        dataSet1 = local_class.p_dataset("select * from t_shouyi_kaidan where quzou=0  and piaodanhao like '%" + textBox1.Text.Trim().Replace("'", "''") + "'", "t_shouyi_kaidan");
                        string  str = "select * from t_shouyi_kaidan where piaodanhao like '%" + textBox1.Text.Trim().Replace("'", "''") + "'";
                        dataSet2 = local_class.p_dataset(str, "t_shouyi_kaidan");
                        // This check uses an exact ticket match, unlike the suffix LIKE above.
                        // button14 is shown when any such row has a non-null f_beizhu.
                        if (local_class.p_dataIsNull("select * from t_shouyi_kaidan where piaodanhao='" + textBox1.Text.Trim().Replace("'", "''") + "' and f_beizhu IS NOT NULL") != 0)
                        {
                            button14.Enabled = true;
                            button14.Visible = true;
                        }
                    }
                }
                if (keyData == Keys.F9)
                {
                }
                if (keyData == Keys.F11)
                {
                    // F11 starts the conveyor run for the typed ticket. It blocks the form until
                    // every hanger has been handled.
                    shusongxian();
                }
            }
            // F10 and F11 are also passed on to the base class after being handled.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Sets up ss_port with 8 data bits, parity 0, the given stop bits and a 1000 ms read
        /// timeout. It then opens the port, closing it first when it is already open, so each call
        /// starts on a fresh connection. Returns false after showing the error text when opening
        /// throws.
        /// </summary>
        public bool InitCom(string m_port, int m_baudrate,byte stopbit)
        {

            ss_port.PortNum = m_port;
            ss_port.BaudRate = m_baudrate;
            ss_port.ByteSize = 8;
            ss_port.Parity = 0;
            ss_port.StopBits = stopbit;
            ss_port.ReadTimeout = 1000;
            try
            {
                if (ss_port.Opened)
                {
                    ss_port.Close();
                    ss_port.Open();
                }
                else
                {
                    ss_port.Open();
                }
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show("错误：" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Turns a hex string into bytes, two characters per byte, so "7E53" becomes 0x7E, 0x53. An
        /// odd last character is ignored, and a non-hex pair throws FormatException.
        /// </summary>
        public byte[] Hex2ByteArr(string src)
        {
            int ss = src.Length / 2;
            byte[] srcarr = new byte[ss];
            for (int i = 0; i < ss; i++)
            {
                srcarr[i] = System.Convert.ToByte(src.Substring(i * 2, 2), 16);
            }
            return srcarr;
        }

        /// <summary>
        /// CRC-16 with start value 0xFFFF and the reflected polynomial 0xA001, split into high byte
        /// 0xA0 and low byte 0x01, as used by Modbus RTU. The result is returned low byte first.
        /// </summary>
        public static byte[] CRC16(byte[] data)
        {
            byte crch, crcl, polh, pol1, shift, sigl;
            byte ds;
            Int16 i;
            byte[] nn = new byte[2];
            crch = 0xff;
            crcl = 0xff;
            polh = 0x01;
            pol1 = 0xA0;
            // The last two bytes of data are left out. The caller reserves them for the CRC
            // itself, so a 6-byte array is checked over its first 4 bytes.
            for (int j = 0; j <= data.Length - 3; j++)
            {
                // The next byte is XORed into the low half of the 16-bit register.
                crcl = System.Convert.ToByte(crcl ^ data[j]);
                for (i = 0; i <= 7; i = System.Convert.ToInt16(i + 1))
                {
                    shift = crch;
                    sigl = crcl;
                    // Shifts the 16-bit value crch:crcl right by one. The bit that falls out of
                    // crch moves into the top bit of crcl.
                    crch = System.Convert.ToByte(crch / 2);
                    crcl = System.Convert.ToByte(crcl / 2);
                    if ((shift & 0x01) == 0x01)
                    {
                        crcl = System.Convert.ToByte(crcl | 0x80);
                    }
                    // If the bit shifted out of the low byte was 1, the polynomial is XORed in.
                    if ((sigl & 0x01) == 0x01)
                    {
                        crch = System.Convert.ToByte(crch ^ pol1);
                        crcl = System.Convert.ToByte(crcl ^ polh);
                    }
                }
            }
            nn[0] = crcl;
            nn[1] = crch;
            return nn;
        }

        /// <summary>
        /// Takes the first 8 hex characters of src as four bytes and computes their CRC over a
        /// 6-byte array. It returns the CRC as four hex characters, low byte first. src must have
        /// at least 8 characters, or Substring throws.
        /// </summary>
        public static String crcjiaoyan(String src)
        {
            byte[] ddd = new byte[6];
            ddd[0] = System.Convert.ToByte(src.Substring(0, 2), 16);
            ddd[1] = System.Convert.ToByte(src.Substring(2, 2), 16);
            ddd[2] = System.Convert.ToByte(src.Substring(4, 2), 16);
            ddd[3] = System.Convert.ToByte(src.Substring(6, 2), 16);
            // ddd[4] and ddd[5] are still zero here and fall outside the bytes that CRC16 reads.
            byte[] ccc = CRC16(ddd);
            ddd[4] = ccc[1];
            ddd[5] = ccc[0];
            return System.BitConverter.ToString(ccc).Trim().Replace("-", "");
              
        }

        /// <summary>
        /// Variant er position read: it sends nothing and only parses whatever ss_port.Read(128)
        /// returns. It returns "0" when the data has no "7E".
        /// </summary>
        public String duquyiweizhier()
        {
            String weizhi = "0";
            String data = ToHexString(ss_port.Read(128));
            if (data.IndexOf("7E") != -1)
            {
                String data0 = "";
                if (data.Length > 0)
                {
                    // Takes 6 bytes, as 12 hex characters, from the first 7E. If fewer follow,
                    // Substring throws and the caller's catch ends the run.
                    data0 = data.Substring(data.IndexOf("7E"), 12);
                    // Bytes 2 and 3 of the frame are read low byte first. "7E" xx "2C" "01" gives
                    // hex "012C", which is 300. This matches the byte order that searchweizhier
                    // sends.
                    weizhi =long.Parse(data0.Substring(6, 2) + data0.Substring(4, 2), NumberStyles.AllowHexSpecifier).ToString();

                }
                else
                {
                    ss_port.Close();
                    MessageBox.Show("串口通信中断，请连接！", "系统提示");
                }
            }
            return weizhi;
        }

        /// <summary>
        /// Returns the second byte of the first 7E frame as two hex characters, the same byte that
        /// searchweizhier and shusongxianer compare with "4D". It returns "0" when no 7E is found.
        /// </summary>
        public String yduquyiweizhier()
        {
            String weizhi = "0";
            String data = ToHexString(ss_port.Read(128));
            if (data.IndexOf("7E") != -1)
            {
                String data0 = "";
                if (data.Length > 0)
                {
                    data0 = data.Substring(data.IndexOf("7E"), 12);
                    weizhi = data0.Substring(2, 2);
                }
                else
                {
                    ss_port.Close();
                    MessageBox.Show("串口通信中断，请连接！", "系统提示");
                }
            }
            return weizhi;
        }

        /// <summary>
        /// 挂号查询
        /// </summary>
        /// <param name="yihao">挂号</param>
        public void searchweizhier(String yihao)
        {
            //将挂号转变为16进制 转变为16进制0-ffff
            String yi = long.Parse(yihao).ToString("X4"); //多少位由此处控制
            //low8位
            String low8 = yi.Substring(0, 2);
            //High8位
            String high8 = yi.Substring(2, 2);

            //校验
            String jiaoyan = crcjiaoyan("7E53"+high8+low8);
            String youjiao = jiaoyan.Substring(2, 2);
            String zuojiao = jiaoyan.Substring(0, 2);
            // Frame of 7E 53, the last two hex digits of the slot, the first two, then the CRC.
            // Slot 300 is "012C", giving 7E 53 2C 01 followed by the CRC of those four bytes.
            String sendhex = "7E53"+high8+low8+jiaoyan;
            byte[] sendarr = Hex2ByteArr(sendhex);
            // Reads what is already waiting before sending, so an earlier reply can be drained
            // first.
            String rcv = ToHexString(ss_port.Read(128));
            String rc0="";
            // If a 7E frame is already waiting, frames are read until one whose status byte is not
            // 4D or until no frame comes, so a stale acknowledgement is not taken for the new one.
            if (rcv.IndexOf("7E") != -1)
            {
                if (rcv.Length > 0)
                {

                    while (true)
                    {
                        rcv = ToHexString(ss_port.Read(128));
                        if (rcv.IndexOf("7E") == -1) { break; }
                        rc0 = rcv.Substring(rcv.IndexOf("7E"), 12);
                        if (rc0.Substring(2, 2).IndexOf("4D") == -1)
                        {
                            break;
                        }
                    }
                    
                }
                
            }
           // Sends the frame again after every read until a reply's second byte is 4D. A non-empty
           // reply without 7E, or with fewer than 6 bytes after it, throws, as does an empty first
           // read while rc0 is still "". shusongxianer's catch reports any such throw as an
           // interrupted port.
           while (true)
           {
               ss_port.Write(sendarr);
               rcv = ToHexString(ss_port.Read(128));
               if (rcv != "")
               {
                   rc0 = rcv.Substring(rcv.IndexOf("7E"), 12);
               }
               if (rc0.Substring(2, 2).IndexOf("4D") != -1)
               {
                   break;
               }
          }
        }


        /// <summary>
        /// 挂号查询 倒
        /// </summary>
        /// <param name="yihao">挂号</param>
        public void searchweizhierdao(String yihao)
        {
            //将挂号转变为16进制 转变为16进制0-ffff
            String yi = long.Parse(yihao).ToString("X4"); //多少位由此处控制
            //low8位
            String low8 = yi.Substring(0, 2);
            //High8位
            String high8 = yi.Substring(2, 2);

            //校验
            String jiaoyan = crcjiaoyan("7E4B"+high8+low8);
            String youjiao = jiaoyan.Substring(2, 2);
            String zuojiao = jiaoyan.Substring(0, 2);
            // Same frame layout as searchweizhier with command byte 4B in place of 53.
            String sendhex = "7E4B" + high8 + low8 + jiaoyan;
            byte[] sendarr = Hex2ByteArr(sendhex);
            // Sent once. The reply is read and discarded, with no check of its status byte.
            ss_port.Write(sendarr);
            String data = ToHexString(ss_port.Read(128));
            
        }




        /// <summary>
        /// Variant er: the 7E framed protocol on ss_port. Slot choice matches variant yi. After
        /// each move command it waits for the controller's own reply instead of a time derived from
        /// the distance.
        /// </summary>
        private void shusongxianer()
        {
            if (textBox1.Text == " ") { return; }                                                       //字段为空
            if (textBox1.Text == "") { return; }
            dataSet2 = local_class.p_dataset("select * from t_shouyi_kaidan where piaodanhao like '%" + textBox1.Text.Trim().Replace("'", "''") + "' order by quyu_yijiahao", "t_shouyi_kaidan");                          //查询单号详细信息
            if (dataSet2.Tables[0].Rows.Count != 0)
            {
                comlist.Clear();
                yijia_haotem.Clear();                                                                   //2个数组初始化      
                for (int i = 0; i < dataSet2.Tables[0].Rows.Count; i++)
                {
                    if (dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() != "0")                      //没有找到单号情况
                    {
                        string comname = local_class.p_fieldvalue("select com from t_quyu_yijiahao where quyu_yijiahao='" + dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() + "'", "t_quyu_yijiahao", "com").ToString();//查询COM口名
                        if (comname != "无")
                        {
                            if (!comlist.Contains(comname))                                         //com口名未加入时
                            {
                                comlist.Add(comname);                                               //加入com口名
                            }
                            yijia_haotem.Add(dataSet2.Tables[0].Rows[i]["quyu_yijiahao"].ToString() + "-" + comname);       //数组里面存在该以加号码
                        }
                    }
                }
                if (comlist.Count == 0) { return; }
                if (yijia_haotem.Count == 0) { return; }
                for (int i = 0; i < comlist.Count; i++)                                             //循环COM数组
                {
                    yijia_hao.Clear();
                    for (int j = 0; j < yijia_haotem.Count; j++)                                           //循环取衣挂号与COM同号的放入队列
                    {
                        string temstr = yijia_haotem[j].ToString();                                 //取出数据i
                        int comindex = temstr.IndexOf("-");                                           //取逗号位置i
                        string zhi = temstr.ToString().Substring(0, comindex);                      //取出COM号i
                        string com = temstr.Substring(zhi.Length + 1, temstr.Length - comindex - 1);//去除COM后号
                        if (comlist[i].ToString() == com)                                           //获取取衣挂号不同COM编号排列
                        {
                            string minyijia = local_class.p_fieldvalue("select min(quyu_yijiahao) as quyu_yijiahao from t_quyu_yijiahao where com='" + com + "'", "t_quyu_yijiahao", "quyu_yijiahao");//找得此COM号内取衣挂最小号
                            zhi = System.Convert.ToString(int.Parse(zhi) - int.Parse(minyijia) + 1);//取衣挂号编号
                            yijia_hao.Add(zhi);                                                     //加入数据
                        }
                    }
                    if (yijia_hao.Count != 0)                                                       //有数据
                    {
                        string comname = comlist[i].ToString();                                     //取得com号

                        bool portopen = InitCom(comname, System.Convert.ToInt32("9600"), System.Convert.ToByte("1"));//打开COM口

                        string maxyijia = local_class.p_fieldvalue("select count(quyu_yijiahao) as quyu_yijiahao from t_quyu_yijiahao where com='" + comname + "'", "t_quyu_yijiahao", "quyu_yijiahao");//页面本区取衣挂个数
                        string jiezou = "1";                                                        //减数据
                        int count = yijia_hao.Count;                                                //数组个数
                        if (portopen)                                                               //COM口成功打开
                        {
                            try
                            {
                                for (int j = 0; j < count; j++)                                     //循环数组
                                {
                                    // Parses whatever the controller has sent. A read without a 7E
                                    // frame yields "0" and ends the run.
                                    string initialpoint = duquyiweizhier();                           //获取初始位置
                                    heshi_hao = "0";                                                //最合适位置
                                    string zuijindiff = "0";                                        //最合适差值
                                    if (initialpoint == "0") { return; }                              //未读取当前位置
                                    for (int n = 0; n < yijia_hao.Count; n++)                       //循环挂号
                                    {
                                        string temp = yijia_hao[n].ToString();                       //挂号
                                        int cha = int.Parse(temp) - int.Parse(initialpoint);         //求得差值
                                        if (cha < 0) cha = -cha;
                                        int zongshu = int.Parse(maxyijia) - cha - int.Parse(jiezou);//求得总格数
                                        if (cha < zongshu && cha < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = cha.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && zongshu < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha == zongshu && cha < int.Parse(zuijindiff))
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha < zongshu && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu == cha && cha == int.Parse(zuijindiff))
                                        {
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu < cha && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (cha < zongshu && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = cha.ToString();
                                            heshi_hao = temp;
                                        }
                                        else if (zongshu == cha && int.Parse(zuijindiff) == 0)
                                        {
                                            zuijindiff = zongshu.ToString();
                                            heshi_hao = temp;
                                        }
                                    }

                                    jiange_time = zuijindiff;

                                    // Targets at the current position or under 14 slots away are
                                    // sent with the one-shot 4B command. Other targets use the 53
                                    // command with its resend-until-4D loop. From 40 to 50 the
                                    // distance is 10, so 4B is used.
                                    if (initialpoint == heshi_hao || int.Parse(zuijindiff) < 14)
                                    {
                                        searchweizhierdao(heshi_hao);
                                    }
                                    else
                                    {
                                        searchweizhier(heshi_hao);                                     //挂号查询
                                    }
                                    yijia_hao.Remove(heshi_hao);                                     //从挂号队列里面移除

                                    // Blocks until a 7E frame arrives whose second byte is not 4D.
                                    // Reads that bring no 7E are simply repeated, so a controller
                                    // that stops replying keeps this loop running.
                                    string sdata = "";
                                    string sdata0 = "";
                                    while (true)
                                    {
                                        while (true)
                                        {
                                            sdata = ToHexString(ss_port.Read(128));                   //读返回值
                                            if (sdata.IndexOf("7E") != -1)
                                            {
                                                break;
                                            }
                                        }
                                        if (sdata.Length > 0)                                       //返回值是否过大
                                        {
                                            sdata0 = sdata.Substring(sdata.IndexOf("7E"), 12);      //提取7e开始信息

                                            // Each frame whose second byte is 4D is dropped and
                                            // the next 7E frame is read.
                                            while (sdata0.Substring(2, 2).IndexOf("4D") != -1)        //如果内存者没有挂号
                                            {
                                                while (true)
                                                {
                                                    sdata = ToHexString(ss_port.Read(128));
                                                    if (sdata.Length > 0 && sdata.IndexOf("7E") != -1)//返回值不为0且7e后有值
                                                    {
                                                        break;
                                                    }
                                                }
                                                // Again needs 6 bytes after 7E. A shorter reply
                                                // throws into the catch below.
                                                sdata0 = sdata.Substring(sdata.IndexOf("7E"), 12);
                                            }
                                            break;
                                        }
                                    }
                                    // Fixed 3-second pause after completion, busy-waited like the
                                    // other variants.
                                    label7.Text = System.DateTime.Now.AddSeconds(3).ToString();
                                    int xin = 0;
                                    do
                                    {
                                        xin++;
                                    }
                                    while (DateTime.Now < Convert.ToDateTime(label7.Text.Trim()));
                                    if (j < count)
                                    {
                                        Application.DoEvents();
                                        Thread.Sleep(this.LoadHangerInterval());
                                        Application.DoEvents();
                                    }
                                }
                            }
                            catch
                            {
                                ss_port.Close();
                                MessageBox.Show("串口通信中断，请连接！", "系统提示");
                                return;
                            }
                        }
                        else//串口中断
                        {
                            ss_port.Close();
                            MessageBox.Show("串口通信中断，请连接！", "系统提示");
                            return;
                        }
                        ss_port.Close();                                                            //关闭COM口
                        yijia_hao.Clear();                                                          //清空数组
                    }
                }
            }
        }
        /// <summary>
        /// Adds the last two hex digits of five byte strings one digit column at a time and returns
        /// a two-digit hex sum. Carry out of the top digit is dropped. "01", "06", "52", "01",
        /// "2C": the low digits 1+6+2+1+12 = 22 become "6" with a carry of 1, and the high digits
        /// 0+0+5+0+2+1 = 8 become "8", giving "86".
        /// </summary>
        public string sumHex(string a, string b, string c, string d, string e)
        {
            long asum = 0;
            // Sum of the last hex digit of each argument, from 0 to 75.
            long bsum = long.Parse(a.Substring(a.Length - 1, 1), NumberStyles.AllowHexSpecifier) + long.Parse(b.Substring(b.Length - 1, 1), NumberStyles.AllowHexSpecifier) + long.Parse(c.Substring(c.Length - 1, 1), NumberStyles.AllowHexSpecifier) + long.Parse(d.Substring(d.Length - 1, 1), NumberStyles.AllowHexSpecifier) + long.Parse(e.Substring(e.Length - 1, 1), NumberStyles.AllowHexSpecifier);
            string finalhex1 = "";
            string finalhex = "";
            // Below 16 the sum is one hex digit. Values 10 to 15 become A to F and values 0 to 9
            // stay decimal digits.
            if (bsum < 16)
            {
                switch (bsum.ToString())
                {
                    case "10":
                        finalhex1 = "A";
                        break;
                    case "11":
                        finalhex1 = "B";
                        break;
                    case "12":
                        finalhex1 = "C";
                        break;
                    case "13":
                        finalhex1 = "D";
                        break;
                    case "14":
                        finalhex1 = "E";
                        break;
                    case "15":
                        finalhex1 = "F";
                        break;
                    default:
                        finalhex1 = bsum.ToString();
                        break;
                }
            }
            else
            {
                // One 16 is taken off and asum carries 1 into the high digit.
                bsum = bsum - 16;
                switch (bsum.ToString())
                {
                    case "10":
                        finalhex1 = "A";
                        break;
                    case "11":
                        finalhex1 = "B";
                        break;
                    case "12":
                        finalhex1 = "C";
                        break;
                    case "13":
                        finalhex1 = "D";
                        break;
                    case "14":
                        finalhex1 = "E";
                        break;
                    case "15":
                        finalhex1 = "F";
                        break;
                    default:
                        finalhex1 = bsum.ToString();
                        break;
                }
                asum = 1;
            }
            // The high column uses the second-to-last digit of each argument plus the carry from
            // the low column.
            long csum = long.Parse(a.Substring(a.Length - 2, 1), NumberStyles.AllowHexSpecifier) + long.Parse(b.Substring(b.Length - 2, 1), NumberStyles.AllowHexSpecifier) + long.Parse(c.Substring(c.Length - 2, 1), NumberStyles.AllowHexSpecifier) + long.Parse(d.Substring(d.Length - 2, 1), NumberStyles.AllowHexSpecifier) + long.Parse(e.Substring(e.Length - 2, 1), NumberStyles.AllowHexSpecifier) + asum;
            string finalhex2 = "";
            if (csum < 16)
            {
                switch (csum.ToString())
                {
                    case "10":
                        finalhex2 = "A";
                        break;
                    case "11":
                        finalhex2 = "B";
                        break;
                    case "12":
                        finalhex2 = "C";
                        break;
                    case "13":
                        finalhex2 = "D";
                        break;
                    case "14":
                        finalhex2 = "E";
                        break;
                    case "15":
                        finalhex2 = "F";
                        break;
                    default:
                        finalhex2 = csum.ToString();
                        break;
                }
            }
            else
            {
                csum = csum-16;
                switch (csum.ToString())
                {
                    case "10":
                        finalhex2 = "A";
                        break;
                    case "11":
                        finalhex2 = "B";
                        break;
                    case "12":
                        finalhex2 = "C";
                        break;
                    case "13":
                        finalhex2 = "D";
                        break;
                    case "14":
                        finalhex2 = "E";
                        break;
                    case "15":
                        finalhex2 = "F";
                        break;
                    default:
                        finalhex2 = csum.ToString();
                        break;
                }
            }
            // High digit first, then low digit.
            finalhex = finalhex2 + finalhex1;
            return finalhex;
        }
        /// <summary>
        /// Writes each byte as two characters from hexDigits, high nibble first. An empty array
        /// gives "". The "7E" and "4D" searches elsewhere only match if hexDigits gives upper-case
        /// letters.
        /// </summary>
        public static string ToHexString(byte[] bytes) // 0xae00cf => "AE00CF"
        {
            char[] chars = new char[bytes.Length * 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                int b = bytes[i];
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF];
            }
            return new string(chars);
        }

        /// <summary>
        /// Variant yi position read: sends a fixed request on ss_port and parses the reply. It
        /// returns "0" after showing a message and closing the port when there is no reply or the
        /// reply cannot be parsed.
        /// </summary>
        public String duquyiweizhi()
        {
            String weizhi = "0";
            String kitchen1 = "0103005155";
            byte[] carrname = Hex2ByteArr(kitchen1);
            String str = System.Text.Encoding.ASCII.GetString(carrname);
            // The round trip through an ASCII string keeps bytes below 0x80 unchanged. Any higher
            // byte would come back as '?' (63).
            byte[] sendhex = System.Text.Encoding.ASCII.GetBytes(str);
            ss_port.Write(sendhex);

            String data = ToHexString(ss_port.Read(128));
           
                String data0 = "";
                try
                {
                if (data.Length > 0)   //地址读取成功
                {
                    // Drops the first 4 bytes and the last byte of the reply and reads the rest as
                    // one hex number. A 7-byte reply ending in 00 64 and one more byte gives
                    // "0064", which is 100. A reply shorter than 5 bytes throws and lands in the
                    // catch below.
                    data0 = data.Substring(8, data.Length-10);
                    weizhi = long.Parse(data0, NumberStyles.AllowHexSpecifier).ToString();

                }
                else       //地址读取不成功
                {
                    MessageBox.Show("串口通信中断，请连接！", "系统提示");
                    ss_port.Close();
                    return weizhi;
                }
            }
            catch    //捉取地址解码异常
            {
                // A reply that is not hex after trimming points to the wrong conveyor type being
                // set in chuansongdai.
                MessageBox.Show("请查看输送线厂商是否选择正确！", "系统提示");
                ss_port.Close();
                return weizhi;
            }
            return weizhi;
        }

        /// <summary>
        /// Sends the variant yi move frame: bytes 01 06 00 52, the slot as four hex digits, then
        /// the sumHex check digit. The reply is read and not examined.
        /// </summary>
        public void searchweizhi(String yihao)
        {
            //将挂号转变为16进制 转变为16进制0-ffff
            String yi = long.Parse(yihao).ToString("X4"); //多少位由此处控制
            //low8位
            String low8 = yi.Substring(0, 2);
            //High8位
            String high8 = yi.Substring(2, 2);

            //校验
            String jiaoyan = long.Parse(sumHex("01", "06", "52", low8, high8), NumberStyles.AllowHexSpecifier).ToString("X4");
            // Slot 300 gives yi "012C" and sumHex "86", so the frame is 01 06 00 52 01 2C 86. Only
            // the last two digits of the X4 form of the sum are kept.
            String sendhex = "01060052" + yi + jiaoyan.Substring(jiaoyan.Length - 2, 2);
            byte[] sendarr = Hex2ByteArr(sendhex);
            ss_port.Write(sendarr);
            String data = ToHexString(ss_port.Read(128));
        }

        /// <summary>
        /// Variant san position read on _serialPort. It returns "0" after a message and closing the
        /// port if any step throws.
        /// </summary>
        public String duquyiweizhisan()
        {
            String weizhi = "0";
            try
            {
                string sendm = "C0F8000000C1";
                byte[] datasend = Hex2ByteArr(sendm);
               
                // Sends the fixed 6-byte request, then gives the controller 500 ms to answer
                // before reading.
                _serialPort.Write(datasend, 0, 6);
                Thread.Sleep(500);
                byte[] buff;
                buff = new byte[12];
                // Reads at most 12 bytes into a zero-filled buffer. Bytes that do not arrive stay
                // 0 and are parsed as such.
                _serialPort.Read(buff, 0, 12);
                string hexm = ToHexString(buff);

                string low8 = hexm.Substring(4, 2);
                string high8 = hexm.Substring(6, 2);
                // susccess is the bitwise AND of bytes 2 and 3, padded to two digits. The returned
                // position does not use it.
                string susccess = (System.Convert.ToString(long.Parse(low8, NumberStyles.AllowHexSpecifier) & long.Parse(high8, NumberStyles.AllowHexSpecifier)));
                if (susccess.Length < 2)
                {
                    susccess = "0" + susccess;
                }
                // The position is byte 2 times 100 plus byte 3. Bytes 02 and 0F give 2 * 100 + 15
                // = 215.
                weizhi = System.Convert.ToString(long.Parse(low8, NumberStyles.AllowHexSpecifier)*100 + long.Parse(high8, NumberStyles.AllowHexSpecifier));
            }
            catch
            {
                // Shown for any exception from writing, reading or parsing, followed by closing
                // _serialPort.
                MessageBox.Show("请查看输送线厂商是否选择正确！", "系统提示");
                _serialPort.Close();
            }
            return weizhi;

        }
    }
}
