/*
 * Runs a fixed set of SQL Server stored procedures, one per report, and returns each result as a
 * SqlDataReader. Every method follows the same path. It creates a new DataBase helper, turns its
 * arguments into named input parameters through MakeInParam, and hands the procedure name and
 * parameter array to RunProc. It then returns whatever reader RunProc assigns to its out argument.
 * The class keeps no fields, so the methods share no state and can be called in any order. Each
 * returned reader belongs to the caller, who must read it and close or dispose it, because nothing
 * in this class does.
 */
using System;
using System.Data;
using System.Data.SqlClient;



namespace launder.launder_class
{
    /// <summary>
    /// Stateless wrapper with an empty constructor. No method here parses, trims or range-checks
    /// its arguments, so any date or code string the caller supplies is passed to MakeInParam
    /// exactly as received.
    /// </summary>
    public class ZhangdanMingxi
    {
        /// <summary>
        /// There is nothing to initialise, because each method builds its own DataBase helper. One
        /// instance can be created and reused for any number of report calls, and a new instance
        /// costs nothing.
        /// </summary>
        public ZhangdanMingxi()
        {
        }

        /// <summary>
        /// 通过日期查询票单数据
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Piaodan_mingxi(string date1, string date2)
        {
            // A fresh helper is made for every call. No helper or connection object is kept
            // between reports, which is why the class needs no fields.
            DataBase selstore = new DataBase();
            // This null start value never survives a normal return. C# requires RunProc to assign
            // its out argument before it returns, so the value returned below is always the one
            // RunProc set. If RunProc throws, the exception passes straight to the caller.
            SqlDataReader dr = null;
            // The names in the array must match the parameter names the procedure declares. The
            // trailing comma after the last element is legal C# in an array initializer and adds
            // no extra entry.
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            // The reader comes back through the out argument rather than as a return value.
            // RunProc receives the procedure name as a plain string, so a misspelt name only shows
            // up when the call runs.
            selstore.RunProc("L_Piaodan_Mingxi", parameters, out dr);
            // The reader is returned unread, and the caller advances it with Read. Because it is
            // handed over, any using block or Close call must be written at the call site.
            return dr;
        }

        /// <summary>
        /// 通过日期查询Money明细数据
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Money_mingxi(string date1, string date2)
        {
            // Each report method repeats these three setup steps unchanged. Only the procedure
            // name and the parameter list vary from method to method.
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Money_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 通过日期查询人工票单数据
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Houfu_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Houfu_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【储值卡消费】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Chuzhika_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Chuzhika_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【其他消费】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader QTxiaofei_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_QTxiaofei_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【优惠卡充值】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Youhuika_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Youhuika_Mingxi", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【未付款】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Weifukuan_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_WeiFukuan_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【银行卡消费】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Banka_mingxi(string date1, string date2,string luming)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            // Three entries, so L_Banka_Mingxi is expected to declare a @luming parameter as well
            // as the date pair.
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             selstore.MakeInParam("@luming", SqlDbType.VarChar, 50, luming),
                                             };
            selstore.RunProc("L_Banka_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【信用卡消费】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader xinyongka_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_xinyongka_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【补卡】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Buka_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Buka_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【续卡】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Xuka_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Xuka_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【退款】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Tuikuan_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Tuikuan_Mingxi", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【洗衣卷】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Xiyijuan_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_Xiyijuan_Mingxi", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【赠款】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Zengkuan_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),};
            selstore.RunProc("L_zengkuan_Mingxi", parameters, out dr);
            return dr;
        }

        public SqlDataReader Waidianka_mingxi(string date1, string date2,string dian)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             selstore.MakeInParam("@dian", SqlDbType.VarChar, 50, dian),
                                             };
            // This is the same procedure name used by Waidianka_kahao_mingxi. The two calls differ
            // only in whether @kahao is present.
            selstore.RunProc("L_Waidianka_Mingxi", parameters, out dr);
            return dr;
        }
        
        /// <summary>
        /// 【外店卡查询】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Waidianka_kahao_mingxi(string kahao, string date1, string date2, string dian)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             selstore.MakeInParam("@dian", SqlDbType.VarChar, 50, dian),
                                             };
            // This call reaches the same L_Waidianka_Mingxi as the three-argument method above,
            // but with four parameters.
            selstore.RunProc("L_Waidianka_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【会员消费-卡类统计】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader HuiyuanXiaofei_kalei_mingxi(string kazhong, string kaname)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@kazhong", SqlDbType.VarChar, 50, kazhong),
                                             selstore.MakeInParam("@kaname", SqlDbType.VarChar, 50, kaname),
                                             };
            selstore.RunProc("L_HuiYuan_xiaofei_kalei_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【会员消费-余额统计】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader HuiyuanXiaofei_yue_mingxi(double start, double end)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            // The Decimal type is set here, and the double values are handed to MakeInParam for
            // conversion. Nothing here checks that start is less than or equal to end.
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@start", SqlDbType.Decimal, 20, start),
                                             selstore.MakeInParam("@end", SqlDbType.Decimal, 20, end),
                                             };
            selstore.RunProc("L_HuiYuan_xiaofei_yue_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【会员消费-排名统计】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader HuiyuanXiaofei_paiming_mingxi(string date1, string date2)
        {
            DataBase selstore = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             selstore.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             selstore.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             };
            selstore.RunProc("L_HuiYuan_xiaofei_paiming_mingxi", parameters, out dr);
            return dr;
        }


        /// <summary>
        /// 【员工--银行卡充值统计】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_tongji_mingxi(string date1, string date2, string dianyuan, string ka_zhong, string ka_name)
        {
            // The local helper is called whlisql here instead of selstore, but it is built and
            // used in exactly the same way.
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            // The parameter names use underscores (@ka_zhong, @ka_name), unlike @kazhong and
            // @kaname in the member reports. Each set must match its own procedure's declarations.
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             whlisql.MakeInParam("@ka_zhong",SqlDbType.VarChar,50,ka_zhong),
                                             whlisql.MakeInParam("@ka_name",SqlDbType.VarChar,50,ka_name)
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_tongji_mingxi", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【员工--银行卡充值收益】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_shouyi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_shouyi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-烫衣】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_tangyi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_tangyi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-洗衣】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_xiyi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_xiyi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-送洗】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_songxi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_songxi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-卸衣 】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_quyi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_quyi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-挂衣】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_guayi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_guayi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-烦洗】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_fanxi_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_fanxi_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-退款】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_tuikuan_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_tuikuan_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【店内付退款--账目情况】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader DianneiZM_Tuikuan_mingxi(string date1, string date2)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             
                                             };
            whlisql.RunProc("L_DianneiTuikuan_ZhangMu_Mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-其它】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_qita_mingxi(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_qita_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【员工--银行卡消费-总账】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetDianYuan_banka_zhongzhang(string date1, string date2, string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan),
                                             
                                             };
            whlisql.RunProc("L_DianYuan_banka_zongzhang", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【衣物查询】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetYiWu_chaxun_mingxi( )
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            // This overload sends L_YiWu_chaxun_Mingxi with no parameters. The procedure must
            // therefore declare none, or give defaults for any it does declare.
            whlisql.RunProc("L_YiWu_chaxun_Mingxi", out dr);
            return dr;
        }

        /// <summary>
        /// 【衣物查询】方法【Select】
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetYiWu_chaxun_select(string tiaoxingmahao, string piaodanhao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@tiaoxingmahao", SqlDbType.VarChar, 50,tiaoxingmahao),
                                             whlisql.MakeInParam("@piaodanhao", SqlDbType.VarChar, 50,piaodanhao)
                                             };
            whlisql.RunProc("L_YiWu_chaxun_select", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【衣物统计】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetYiWu_tongji_mingxi(string date1, string date2, string yiwu_dalei, string yiwu_name, string server_type, string xiyizhuangtai)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@yiwu_dalei", SqlDbType.VarChar, 50, yiwu_dalei),
                                             whlisql.MakeInParam("@yiwu_name", SqlDbType.VarChar, 50, yiwu_name),
                                             whlisql.MakeInParam("@server_type", SqlDbType.VarChar, 50, server_type),
                                             whlisql.MakeInParam("@xiyizhuangtai", SqlDbType.VarChar, 50, xiyizhuangtai),
                                             };
            whlisql.RunProc("L_YiWu_tongji_mingxi", parameters, out dr);
            return dr;
        }	

		/// <summary>
        /// 【会员卡退款记录】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_tuikuanjilu_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_tuikuanjilu_mingxi", parameters, out dr);
            return dr;
        }	

		/// <summary>
        /// 【会员卡续卡记录】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_xuka_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_xukajilu_mingxi", parameters, out dr);
            return dr;
        }	
		/// <summary>
        /// 【会员卡还款记录】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_huankuan_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_huankuanjilu_mingxi", parameters, out dr);
            return dr;
        }
		/// <summary>
        /// 【会员卡消费记录】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_xiaofeijilu_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_xiaofeijilu_mingxi", parameters, out dr);
            return dr;
        }
		/// <summary>
        /// 【会员卡其它消费记录】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_qitaxiaofei_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_qitaxiaofei_mingxi", parameters, out dr);
            return dr;
        }
		/// <summary>
        /// 【会员卡礼券查询】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_lipinchaxun_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_liqinchaxun_mingxi", parameters, out dr);
            return dr;
        }
		/// <summary>
        /// 【会员卡退卡记录】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_tuika_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_tuika_mingxi", parameters, out dr);
            return dr;
        }
		/// <summary>
        /// 【会员卡外店卡查询】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_waidian_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_waidian_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【会员卡回收查询】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_kahuishou_mingxi(string date1, string date2, string name,string tel)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@name", SqlDbType.VarChar, 50, name),
                                             whlisql.MakeInParam("@tel", SqlDbType.VarChar, 50, tel),
                                             };
            whlisql.RunProc("L_Member_kahuishou_chaxun_mingxi", parameters, out dr);
            return dr;
        }
                /// <summary>
        /// 【消费金额统计】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetXiaoFeiJine_tongji_mingxi(string date1, string date2, string gukeleixing, string roadname, string kazhong,string kaname)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@gukeleixing",SqlDbType.VarChar,50,gukeleixing),
                                             whlisql.MakeInParam("@roadname",SqlDbType.VarChar,50,roadname),
                                             whlisql.MakeInParam("@kazhong",SqlDbType.VarChar,50,kazhong),
                                             whlisql.MakeInParam("@kaname",SqlDbType.VarChar,50,kaname)
                                             };
            whlisql.RunProc("L_Xiaofeijine_tongji_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 员工帐目统计【日期】报表
        //  帐目统计
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetZhangMu_tongji_mingxi_date(string date1, string date2)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2)
                                             };
            whlisql.RunProc("L_DianneiZhangmu_tongji_date", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 员工帐目统计【店员】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetZhangMu_tongji_mingxi_dianyuan(string dianyuan)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@dianyuan", SqlDbType.VarChar, 50, dianyuan)
                                             
                                             };
            whlisql.RunProc("L_DianneiZhangmu_tongji_dianyuan", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 员工帐目统计【总账】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetZhangMu_tongji_mingxi_totle()
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            whlisql.RunProc("L_DianneiZhangmu_tongji_totle", out dr);
            return dr;
        }

        /// <summary>
        /// 【会员卡当前衣物】
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_dangqianyiwu_mingxi(string date1, string date2, string kahao)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             };
            whlisql.RunProc("L_Member_dangqianyiwu_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【信用卡账单报表】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader Xinyongka_Zhangdan1_mingxi(string date1, string date2)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             };
            whlisql.RunProc("L_xinyongka_Zhangdan1_mingxi", parameters, out dr);
            return dr;
        }
        /// <summary>
        /// 【会员外店卡查询--未使用】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader GetMember_waidian_mingxi(string date1, string date2, string kahao,string dian)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            // The blank line inside the initializer has no effect; the array holds four
            // parameters, ending with @dian.
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             whlisql.MakeInParam("@kahao", SqlDbType.VarChar, 50, kahao),
                                             
                                             whlisql.MakeInParam("@dian", SqlDbType.VarChar, 50, dian),
                                             };
            whlisql.RunProc("L_Member_waidian_mingxi", parameters, out dr);
            return dr;
        }

        /// <summary>
        /// 【其他收入】报表
        /// </summary>
        /// <returns></returns>
        public SqlDataReader qita_shouru_mingxi(string date1, string date2)
        {
            DataBase whlisql = new DataBase();
            SqlDataReader dr = null;
            SqlParameter[] parameters = { 
                                             whlisql.MakeInParam("@date1", SqlDbType.VarChar, 50, date1),
                                             whlisql.MakeInParam("@date2", SqlDbType.VarChar, 50, date2),
                                             
                                             };
            whlisql.RunProc("L_qita_shouru_zhangdan_mingxi", parameters, out dr);
            return dr;
        }
    }
}
