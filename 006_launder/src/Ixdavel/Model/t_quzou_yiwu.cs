/*
 * Holds one flat record that mixes ticket, garment, payment, refund, member-card balance, points
 * and handling-status data. Each value sits in a private field behind a get/set property that
 * stores and returns it unchanged. No member computes, validates or links values: totals,
 * discounted prices, balances and flags hold whatever the caller last wrote. The class only
 * supplies starting values through field initialisers, so any order of property calls is allowed
 * and later writes overwrite earlier ones.
 */
using System;

namespace Ixdavel.Model
{

#region 查询部分
    /// <summary>
    /// With [Serializable], formatters such as BinaryFormatter write the private fields directly
    /// rather than the properties. The field names below are therefore what such a stream records,
    /// and data written before a field rename will not map onto the renamed field.
    /// </summary>
    [Serializable]
    public class t_quzou_yiwu
    {
        #region 单子的信息
        /// <summary>
        /// 顺水ID，一张票的该值一样
        /// </summary>
        private long _id; 
        /// <summary>
        /// 小票号是这样的，日期+客户ID。公式为：GetTime(date1)+"F"+客户ID
        /// </summary>
        private string _piaodanhao;
        /// <summary>
        /// 如果是零散客户为0(所有店的会员ID不得为0)
        /// </summary>
        private long? _huiyuan_id;
        /// <summary>
        /// 衣物大类
        /// </summary>
        private string _yiwu_dalei;
        /// <summary>
        /// 衣物名称
        /// </summary>
        private string _yiwu_name;
        /// <summary>
        /// 颜色
        /// </summary>
        private string _yiwu_color;
        /// <summary>
        /// 件数，默认是1
        /// </summary>
        private decimal? _jianshu = 1;
        /// <summary>
        /// 规格
        /// </summary>
        private string _yiwu_wangge;
        /// <summary>
        /// 服务方式
        /// </summary>
        private string _server_type;
        /// <summary>
        /// 衣物单价
        /// </summary>
        private decimal? _yiwu_danjia = 0;
        /// <summary>
        /// 开单日期是系统得到的时间
        /// </summary>
        private string _shouyi_date;
        /// <summary>
        /// 取衣时间,初次保存的时候是得不到它的值的。
        /// </summary>
        private string _quyi_date;
        /// <summary>
        /// 总计应收
        /// </summary>
        private decimal? _yingshou_jine = 0;
        /// <summary>
        /// 总计实收
        /// </summary>
        private decimal? _shishou_jine = 0;
        /// <summary>
        /// 付款方式
        /// </summary>
        private string _fukuan_type;
        /// <summary>
        /// 付款方式备注
        /// </summary>
        private string _quyi_beizhu = "整单付款";
        /// <summary>
        /// 店名
        /// </summary>
        private string _dianming;
        /// <summary>
        /// 收银员
        /// </summary>
        private string _shouyinyuan;
        /// <summary>
        /// 条形码号
        /// </summary>
        private long _tiaoxingmahao;
        /// <summary>
        /// 交接员
        /// </summary>
        private string _jiaojieyuan;
        /// <summary>
        /// 接收员
        /// </summary>
        private string _jieshouyuan;
        /// <summary>
        /// 取衣员
        /// </summary>
        private string _quyiyuan;
        /// <summary>
        /// 取衣时间，要包括时分
        /// </summary>
        private DateTime? _quyi_shijian;
        /// <summary>
        /// 划车时间
        /// </summary>
        private DateTime? _fasong_date;
        /// <summary>
        /// 接收时间
        /// </summary>
        private DateTime? _jieshou_date;
        /// <summary>
        /// 发回洗衣店
        /// </summary>
        private string _fanxi;
        /// <summary>
        /// 发回洗衣店操作员
        /// </summary>
        private string _fanxiyuan;
        /// <summary>
        /// 发回洗衣店操作时间
        /// </summary>
        private DateTime? _fanxi_date;
        /// <summary>
        /// 订单取消
        /// </summary>
        private string _chexiao;
        /// <summary>
        /// 订单取消操作员
        /// </summary>
        private string _chexiaoyuan;
        /// <summary>
        /// 订单取消操作时间
        /// </summary>
        private DateTime? _chexiao_date;
        /// <summary>
        /// 是否退款
        /// </summary>
        private string _tuikuan;
        /// <summary>
        /// 退款金额
        /// </summary>
        private decimal? _tuikuan_jine = 0;
        /// <summary>
        /// 退款方式
        /// </summary>
        private string _tuikuan_type;
        /// <summary>
        /// 退款员
        /// </summary>
        private string _tuikuanyuan = "0";
        /// <summary>
        /// 退款时间
        /// </summary>
        private DateTime? _tuikuan_date;
        /// <summary>
        /// 家纺是以时间为标准的，这里只记录他的价格
        /// </summary>
        private string _jiaji_shijian;
        /// <summary>
        /// 保质费金额
        /// </summary>
        private decimal? _baozhi_jine;
        /// <summary>
        /// 操作时间
        /// </summary>
        private DateTime? _caozuo_date;
        /// <summary>
        /// 线路名称
        /// </summary>
        private string _roadname;

        /// <summary>
        /// 折扣后的价格
        /// </summary>
        private decimal? _zhibu_price = 0;
        /// <summary>
        /// These price fields start at 0 rather than null, so lifted decimal arithmetic over them
        /// gives a number on a fresh object. Example: 0 + 0 + 15 gives 15, but if any one operand
        /// were null the whole sum would be null.
        /// </summary>
        private decimal? _ranse_price = 0;
        private decimal? _xiuyi_price = 0;
        private decimal? _piyi_price = 0;
        private decimal? _xiyi_price = 0;
        private decimal? _fujia_price = 0;
        /// <summary>
        /// nian and yue start at 0 rather than null. Nothing here checks a range, so 0, negative or
        /// any other int is stored as given.
        /// </summary>
        private int? _nian = 0;
        private int? _yue = 0;
        /// <summary>
        /// The four yuanjia fields start at 0 and are never derived from the discounted _price
        /// fields above. A caller that sets only one side leaves the other at 0.
        /// </summary>
        private decimal? _xiyi_yuanjia = 0;
        private decimal? _zhibu_yuanjia = 0;
        private decimal? _ranse_yuanjia = 0;
        private decimal? _piyi_yuanjia = 0;
        
        #endregion

        #region 送洗单
        /// <summary>
        /// 会员单子的ID
        /// </summary>
        private long? _songxiid;
        /// <summary>
        /// 现金金额
        /// </summary>
        private decimal? _quanxianjin = 0;
        /// <summary>
        /// 现金券金额
        /// </summary>
        private decimal? _xiyiquan = 0;
        /// <summary>
        /// 卡现金总金额
        /// </summary>
        private decimal? _kafujiaxianjin = 0;
        /// <summary>
        /// 卡现金金额
        /// </summary>
        private decimal? _kaxianjin = 0;
        /// <summary>
        /// 卡赠金金额
        /// </summary>
        private decimal? _kazengkuan = 0;
        /// <summary>
        /// 是否打折
        /// </summary>
        private bool _dazhe = false;
        /// <summary>
        /// This whole group starts at 0 instead of null, so a record that never had a value written
        /// cannot be told apart from one explicitly set to 0.
        /// </summary>
        private decimal? _changguixi = 0;
        private decimal? _ganxi = 0;
        private decimal? _shuixi = 0;
        private decimal? _dantang = 0;
        private decimal? _qingxi = 0;
        private decimal? _gaobaoyang = 0;
        private decimal? _shangguang = 0;
        private decimal? _guochanjiang = 0;
        private decimal? _jinkoujiang = 0;
        private decimal? _zhibu = 0;
        private decimal? _ranse = 0;
        private decimal? _zhehou_danjia = 0;
        /// <summary>
        /// _zhaoling also starts at 0. It is not computed from shishou_jine or any payment part; it
        /// holds only what a caller assigns.
        /// </summary>
        private decimal? _zhaoling = 0;

        /// <summary>
        /// 是否是送洗单 保存的时候要
        /// </summary>
        private bool _is_songxi = true;
        #endregion

        #region 接收
        /// <summary>
        /// 0.未接收，1.已接收
        /// </summary>
        private int? _jieshou;
        /// <summary>
        /// 接收时间
        /// </summary>
        private DateTime? _jieshoushijian;
        #endregion

        #region 衣物单
        ///<summary>
        ///衣物单号
        ///</summary>
        private string _yiwuhao;
        ///<summary>
        ///衣物品牌
        ///</summary>
        private string _yiwu_pinpai;
        ///<summary>
        ///衣服状态 是
        ///</summary>
        private string _yiwu_zhuangtai;
        ///<summary>
        ///衣物修改
        ///</summary>
        private string _yiwu_xiugai;
        ///<summary>
        ///衣物修改价格
        ///</summary>
        private decimal? _yiwu_xiugai_jiage;
        ///<summary>
        ///衣物附件
        ///</summary>
        private string _yiwu_fujian;
        /// <summary>
        /// 区域名称
        /// </summary>
        private string _quyu_mingcheng;
        /// <summary>
        /// 区域一级号码
        /// </summary>
        private string _quyu_yijiahao;
        /// <summary>
        /// 洗衣状态
        /// </summary>
        private string _xiyizhuangtai;
        /// <summary>
        /// 0没取走，1取走了
        /// </summary>
        private int? _quzou;
        /// <summary>
        /// 发送
        /// </summary>
        private int? _fasong;
        /// <summary>
        /// 店内退衣
        /// </summary>
        private int? _tuiyi;
        /// <summary>
        /// 店备注
        /// </summary>
        private string _f_beizhu;
        /// <summary>
        /// 挡市
        /// </summary>
        private int? _dangshi;
        #endregion
        #region 会员信息
        /// <summary>
        /// 会员名称
        /// </summary>
        private string _huiyuan_name;
        /// <summary>
        /// 会员手机 
        /// </summary>
        private string _huiyuan_shouji;
        /// <summary>
        /// 退款营业员备注
        /// </summary>
        private string _tuikuan_yy_beizhu;
        /// <summary>
        /// 对账期数
        /// </summary>
        private int? _zhangdanqishu;
        /// <summary>
        /// Defaults to 0, so a fresh object reports a zero balance rather than an unknown one. Code
        /// reading it cannot use null to detect "not loaded".
        /// </summary>
        private decimal? _xfh_kaneiyue = 0;
        /// <summary>
        /// 消费后赠款余额
        /// </summary>
        private decimal? _xfh_zengkuanyue = 0;
        /// <summary>
        /// Starts at 0 like the balance fields beside it. No member updates it from tuikuan_jine or
        /// the card payment parts.
        /// </summary>
        private decimal? _tkh_kaneiyue = 0;
        /// <summary>
        /// 退款后的赠款余额
        /// </summary>
        private decimal? _tkh_zengkuanyue = 0;
        /// <summary>
        ///积分类型 1.消费赠送，2.促销赠送，3.座位卡，4.锁 
        /// </summary>
        private string _jifen_type;
        /// <summary>
        /// _dange_jifen starts at 0 and is independent of _jifen below; neither is computed from
        /// the other or from any amount.
        /// </summary>
        private decimal? _dange_jifen = 0;
        #endregion

        /// <summary>
        /// _tuikuan_yingyujine defaults to 0 and is not tied to tuikuan_jine; the two refund
        /// amounts are set separately.
        /// </summary>
        private decimal? _tuikuan_yingyujine = 0;
        private decimal? _jifen = 0;
        /// <summary>
        /// 归衣类型  是否贵衣卡或者兑换卡
        /// </summary>
        private string _guayi_type;
        /// <summary>
        /// 消费时间
        /// </summary>
        private DateTime? _xiaofeidate;
        /// <summary>
        /// Starts at 0. Nothing divides shishou_jine by jianshu to fill it, so it stays 0 unless
        /// assigned.
        /// </summary>
        private decimal? _danjian_shishou_jine = 0;

        /// <summary>
        /// 打折后服务项目金额
        /// </summary>
        private decimal? _zhehou_xiyiprice = 0;
        /// <summary>
        /// 打折后品牌项目金额
        /// </summary>
        private decimal? _zhehou_piyiprice = 0;
        /// <summary>
        /// 打折后其他项目金额
        /// </summary>
        private decimal? _zhehou_qitaprice = 0;
        /// <summary>
        /// 打折后鞋类项目金额
        /// </summary>
        private decimal? _zhehou_xieleiprice = 0;
        /// <summary>
        /// 打折后特价项目金额
        /// </summary>
        private decimal? _zhehou_tejiaprice = 0;

        /// <summary>
        /// 顺水ID，一张票的该值一样
        /// </summary>
        public long id
        {
            // id is a non-nullable long, so a fresh object returns 0 here. 0 is the only value
            // showing that id was never assigned.
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 小票号是这样的，日期+客户ID。公式为：GetTime(date1)+"F"+客户ID
        /// </summary>
        public string piaodanhao
        {
            set { _piaodanhao = value; }
            get { return _piaodanhao; }
        }
        /// <summary>
        /// 如果是零散客户为0(所有店的会员ID不得为0)
        /// </summary>
        public long? huiyuan_id
        {
            // The backing field has no initialiser, so an unset huiyuan_id reads null, not 0. Code
            // that expects 0 for a walk-in customer must assign 0 explicitly.
            set { _huiyuan_id = value; }
            get { return _huiyuan_id; }
        }
        /// <summary>
        /// 衣物大类
        /// </summary>
        public string yiwu_dalei
        {
            set { _yiwu_dalei = value; }
            get { return _yiwu_dalei; }
        }
        /// <summary>
        /// 衣物名称
        /// </summary>
        public string yiwu_name
        {
            set { _yiwu_name = value; }
            get { return _yiwu_name; }
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public string yiwu_color
        {
            set { _yiwu_color = value; }
            get { return _yiwu_color; }
        }
        /// <summary>
        /// 件数，默认是1
        /// </summary>
        public decimal? jianshu
        {
            // Accepts null, 0, negatives or fractions without checks. Lifted multiplication shows
            // the effect: unit price 20 × count 2 gives 40, while 20 × null gives null, not 20.
            set { _jianshu = value; }
            get { return _jianshu; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string yiwu_wangge
        {
            set { _yiwu_wangge = value; }
            get { return _yiwu_wangge; }
        }
        /// <summary>
        /// 服务方式
        /// </summary>
        public string server_type
        {
            set { _server_type = value; }
            get { return _server_type; }
        }
        /// <summary>
        /// 衣物单价
        /// </summary>
        public decimal? yiwu_danjia
        {
            // Starts at 0. Changing it does not update yingshou_jine, shishou_jine or any
            // discounted price; those must be set by the caller.
            set { _yiwu_danjia = value; }
            get { return _yiwu_danjia; }
        }
        /// <summary>
        /// 开单日期是系统得到的时间
        /// </summary>
        public string shouyi_date
        {
            // Stored as text with no parsing, unlike the DateTime? fields. Its format is whatever
            // the caller writes, and it starts null.
            set { _shouyi_date = value; }
            get { return _shouyi_date; }
        }
        /// <summary>
        /// 取衣时间,初次保存的时候是得不到它的值的。
        /// </summary>
        public string quyi_date
        {
            // Also plain text with no initialiser, so it reads null until something assigns it.
            set { _quyi_date = value; }
            get { return _quyi_date; }
        }
        /// <summary>
        /// 总计应收
        /// </summary>
        public decimal? yingshou_jine
        {
            // Not derived from unit price and count. For example, setting yiwu_danjia to 20 and
            // jianshu to 2 leaves this at its default 0 until assigned.
            set { _yingshou_jine = value; }
            get { return _yingshou_jine; }
        }
        /// <summary>
        /// 总计实收
        /// </summary>
        public decimal? shishou_jine
        {
            // Starts at 0 and is kept apart from yingshou_jine. No member compares them or
            // computes a difference.
            set { _shishou_jine = value; }
            get { return _shishou_jine; }
        }
        /// <summary>
        /// 付款方式
        /// </summary>
        public string fukuan_type
        {
            set { _fukuan_type = value; }
            get { return _fukuan_type; }
        }
        /// <summary>
        /// 店名
        /// </summary>
        public string dianming
        {
            set { _dianming = value; }
            get { return _dianming; }
        }
        /// <summary>
        /// 收银员
        /// </summary>
        public string shouyinyuan
        {
            set { _shouyinyuan = value; }
            get { return _shouyinyuan; }
        }
        /// <summary>
        /// 条形码号
        /// </summary>
        public long tiaoxingmahao
        {
            // Non-nullable long that defaults to 0, so 0 is what an unassigned barcode number
            // reads as.
            set { _tiaoxingmahao = value; }
            get { return _tiaoxingmahao; }
        }
        /// <summary>
        /// 交接员
        /// </summary>
        public string jiaojieyuan
        {
            set { _jiaojieyuan = value; }
            get { return _jiaojieyuan; }
        }
        /// <summary>
        /// 接收员
        /// </summary>
        public string jieshouyuan
        {
            set { _jieshouyuan = value; }
            get { return _jieshouyuan; }
        }
        /// <summary>
        /// 取衣员
        /// </summary>
        public string quyiyuan
        {
            set { _quyiyuan = value; }
            get { return _quyiyuan; }
        }
        /// <summary>
        /// 取衣时间，要包括时分
        /// </summary>
        public DateTime? quyi_shijian
        {
            // A nullable DateTime, unlike the string dates above. It starts null and keeps
            // whatever time component the caller supplies.
            set { _quyi_shijian = value; }
            get { return _quyi_shijian; }
        }
        /// <summary>
        /// 划车时间
        /// </summary>
        public DateTime? fasong_date
        {
            // Starts null. It is set independently of fasong, so the flag and the timestamp can
            // disagree if only one is written.
            set { _fasong_date = value; }
            get { return _fasong_date; }
        }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime? jieshou_date
        {
            set { _jieshou_date = value; }
            get { return _jieshou_date; }
        }
        /// <summary>
        /// 发回洗衣店
        /// </summary>
        public string fanxi
        {
            set { _fanxi = value; }
            get { return _fanxi; }
        }
        /// <summary>
        /// 发回洗衣店操作员
        /// </summary>
        public string fanxiyuan
        {
            set { _fanxiyuan = value; }
            get { return _fanxiyuan; }
        }
        /// <summary>
        /// 发回洗衣店操作时间
        /// </summary>
        public DateTime? fanxi_date
        {
            set { _fanxi_date = value; }
            get { return _fanxi_date; }
        }
        /// <summary>
        /// 订单取消
        /// </summary>
        public string chexiao
        {
            // A string flag with no initialiser, so it reads null until set. Setting it does not
            // fill chexiaoyuan or chexiao_date.
            set { _chexiao = value; }
            get { return _chexiao; }
        }
        /// <summary>
        /// 订单取消操作员
        /// </summary>
        public string chexiaoyuan
        {
            set { _chexiaoyuan = value; }
            get { return _chexiaoyuan; }
        }
        /// <summary>
        /// 订单取消操作时间
        /// </summary>
        public DateTime? chexiao_date
        {
            set { _chexiao_date = value; }
            get { return _chexiao_date; }
        }
        /// <summary>
        /// 是否退款
        /// </summary>
        public string tuikuan
        {
            // A text flag with no default; tuikuan_jine next to it starts at 0 regardless of this
            // value.
            set { _tuikuan = value; }
            get { return _tuikuan; }
        }
        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal? tuikuan_jine
        {
            // Defaults to 0 while tuikuan defaults to null. A fresh record therefore shows a zero
            // refund amount with no refund flag.
            set { _tuikuan_jine = value; }
            get { return _tuikuan_jine; }
        }
        /// <summary>
        /// 退款方式
        /// </summary>
        public string tuikuan_type
        {
            set { _tuikuan_type = value; }
            get { return _tuikuan_type; }
        }
        /// <summary>
        /// 退款员
        /// </summary>
        public string tuikuanyuan
        {
            // Starts as the text "0" rather than null, so a null check will not detect a refund
            // operator that was never set.
            set { _tuikuanyuan = value; }
            get { return _tuikuanyuan; }
        }
        /// <summary>
        /// 退款时间
        /// </summary>
        public DateTime? tuikuan_date
        {
            set { _tuikuan_date = value; }
            get { return _tuikuan_date; }
        }
        /// <summary>
        /// 折扣后的完色价格
        /// </summary>
        public decimal? zhibu_price
        {
            // Defaults to 0 and is not computed from zhibu_yuanjia or dazhe; each price is written
            // independently.
            set { _zhibu_price = value; }
            get { return _zhibu_price; }
        }
        /// <summary>
        /// ranse_price defaults to 0 and has no link to ranse_yuanjia or ranse.
        /// </summary>
        public decimal? ranse_price
        {
            set { _ranse_price = value; }
            get { return _ranse_price; }
        }
        /// <summary>
        /// 折扣后的修衣价格
        /// </summary>
        public decimal? xiuyi_price
        {
            set { _xiuyi_price = value; }
            get { return _xiuyi_price; }
        }
        /// <summary>
        /// 折扣后的品牌项目价格
        /// </summary>
        public decimal? piyi_price
        {
            set { _piyi_price = value; }
            get { return _piyi_price; }
        }
        /// <summary>
        /// 折扣后的洗衣项目价格
        /// </summary>
        public decimal? xiyi_price
        {
            set { _xiyi_price = value; }
            get { return _xiyi_price; }
        }
        /// <summary>
        /// 折扣后的附加项目价格
        /// </summary>
        public decimal? fujia_price
        {
            set { _fujia_price = value; }
            get { return _fujia_price; }
        }

        /// <summary>
        /// Backing value starts at 0; the setter stores any int, including null.
        /// </summary>
        public int? nian
        {
            get
            {
                return _nian;
            }
            set
            {
                _nian = value;
            }
        }

        /// <summary>
        /// Backing value starts at 0; no range check is made here.
        /// </summary>
        public int? yue
        {
            get
            {
                return _yue;
            }
            set
            {
                _yue = value;
            }
        }

        /// <summary>
        /// 家纺是以时间为标准的，这里只记录他的价格
        /// </summary>
        public string jiaji_shijian
        {
            set { _jiaji_shijian = value; }
            get { return _jiaji_shijian; }
        }
        /// <summary>
        /// 保质费的价格
        /// </summary>
        public decimal? baozhi_jine
        {
            // baozhi_jine has no initialiser, so unlike most money fields it reads null on a fresh
            // object. Lifted sums that include it become null until it is set.
            set { _baozhi_jine = value; }
            get { return _baozhi_jine; }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime? caozuo_date
        {
            // Starts null; nothing here stamps it automatically on changes.
            set { _caozuo_date = value; }
            get { return _caozuo_date; }
        }
        /// <summary>
        /// 线路名称
        /// </summary>
        public string roadname
        {
            set { _roadname = value; }
            get { return _roadname; }
        }

        /// <summary>
        /// 洗衣项目的原价
        /// </summary>
        public decimal? xiyi_yuanjia
        {
            set { _xiyi_yuanjia = value; }
            get { return _xiyi_yuanjia; }
        }

        /// <summary>
        /// 专业执比件项目的原价
        /// </summary>
        public decimal? zhibu_yuanjia
        {
            set { _zhibu_yuanjia = value; }
            get { return _zhibu_yuanjia; }
        }

        /// <summary>
        /// 染色的原价
        /// </summary>
        public decimal? ranse_yuanjia
        {
            set { _ranse_yuanjia = value; }
            get { return _ranse_yuanjia; }
        }

        /// <summary>
        /// 修衣项目的原价
        /// </summary>
        public decimal? piyi_yuanjia
        {
            set { _piyi_yuanjia = value; }
            get { return _piyi_yuanjia; }
        }

        /// <summary>
        /// 送洗单ID
        /// </summary>
        public long? songxiID
        {
            // The property is spelled songxiID while the field is _songxiid. Reflection or data
            // binding by property name must use this exact casing.
            get { return _songxiid; }
            set { _songxiid = value; }
        }

        /// <summary>
        /// The payment-part amounts from here to kazengkuan all start at 0. No member sums them or
        /// checks them against shishou_jine.
        /// </summary>
        public decimal? quanxianjin
        {
            set { _quanxianjin = value; }
            get { return _quanxianjin; }
        }
        public decimal? xiyiquan
        {
            set { _xiyiquan = value; }
            get { return _xiyiquan; }
        }
        public decimal? kafujiaxianjin
        {
            set { _kafujiaxianjin = value; }
            get { return _kafujiaxianjin; }
        }
        public decimal? kaxianjin
        {
            set { _kaxianjin = value; }
            get { return _kaxianjin; }
        }
        public decimal? kazengkuan
        {
            set { _kazengkuan = value; }
            get { return _kazengkuan; }
        }
        /// <summary>
        /// A plain bool that starts false. Setting it does not recompute any discounted price
        /// field.
        /// </summary>
        public bool dazhe
        {
            get { return _dazhe; }
            set { _dazhe = value; }
        }
        /// <summary>
        /// The amounts from here to ranse start at 0 and are independent stores; none is derived
        /// from another or from yiwu_danjia.
        /// </summary>
        public decimal? changguixi
        {
            get { return _changguixi; }
            set { _changguixi = value; }
        }
        public decimal? ganxi
        {
            get { return _ganxi; }
            set { _ganxi = value; }
        }
        public decimal? shuixi
        {
            get { return _shuixi; }
            set { _shuixi = value; }
        }
        public decimal? dantang
        {
            get { return _dantang; }
            set { _dantang = value; }
        }
        public decimal? qingxi
        {
            get { return _qingxi; }
            set { _qingxi = value; }
        }
        public decimal? gaobaoyang
        {
            get { return _gaobaoyang; }
            set { _gaobaoyang = value; }
        }
        public decimal? shangguang
        {
            get { return _shangguang; }
            set { _shangguang = value; }
        }
        public decimal? guochanjiang
        {
            get { return _guochanjiang; }
            set { _guochanjiang = value; }
        }
        public decimal? jinkoujiang
        {
            get { return _jinkoujiang; }
            set { _jinkoujiang = value; }
        }
        public decimal? zhibu
        {
            get { return _zhibu; }
            set { _zhibu = value; }
        }
        public decimal? ranse
        {
            get { return _ranse; }
            set { _ranse = value; }
        }
        /// <summary>
        /// Starts at 0 and is never computed from yiwu_danjia and a discount here.
        /// </summary>
        public decimal? zhehou_danjia
        {
            get { return _zhehou_danjia; }
            set { _zhehou_danjia = value; }
        }

        /// <summary>
        /// 0.未接收，1.已接收
        /// </summary>
        public int? jieshou
        {
            // The backing field has no initialiser, so a fresh object reads null, neither 0 nor 1.
            // The setter accepts any int.
            get { return _jieshou; }
            set { _jieshou = value; }
        }
        /// <summary>
        /// 接收时间
        /// </summary>
        public DateTime? jieshoushijian
        {
            // Starts null and is separate from jieshou_date; writing one does not fill the other.
            get { return _jieshoushijian; }
            set { _jieshoushijian = value; }
        }

        ///<summary>
        ///衣物单号
        ///</summary>
        public string yiwuhao
        {
            get { return _yiwuhao; }
            set { _yiwuhao = value; }
        }
        ///<summary>
        ///衣物品牌
        ///</summary>
        public string yiwu_pinpai
        {
            get { return _yiwu_pinpai; }
            set { _yiwu_pinpai = value; }
        }
        ///<summary>
        ///衣服状态
        ///</summary>
        public string yiwu_zhuangtai
        {
            get { return _yiwu_zhuangtai; }
            set { _yiwu_zhuangtai = value; }
        }
        ///<summary>
        ///衣物修改
        ///</summary>
        public string yiwu_xiugai
        {
            get { return _yiwu_xiugai; }
            set { _yiwu_xiugai = value; }
        }
        ///<summary>
        ///衣物修改价格
        ///</summary>
        public decimal? yiwu_xiugai_jiage
        {
            // No initialiser, so it reads null rather than 0 until set. This matters in lifted
            // sums, where a null operand makes the result null.
            get { return _yiwu_xiugai_jiage; }
            set { _yiwu_xiugai_jiage = value; }
        }
        ///<summary>
        ///衣物附件
        ///</summary>
        public string yiwu_fujian
        {
            get { return _yiwu_fujian; }
            set { _yiwu_fujian = value; }
        }
        /// <summary>
        /// 区域名称
        /// </summary>
        public string quyu_mingcheng
        {
            get
            {
                return _quyu_mingcheng;
            }
            set
            {
                _quyu_mingcheng = value;
            }
        }
        /// <summary>
        /// 区域一级号码
        /// </summary>
        public string quyu_yijiahao
        {
            get
            {
                return _quyu_yijiahao;
            }
            set
            {
                _quyu_yijiahao = value;
            }
        }

        /// <summary>
        /// 找零
        /// </summary>
        public decimal? zhaoling
        {
            // Not computed from paid and due amounts; it returns its default 0 unless assigned.
            get { return _zhaoling; }
            set { _zhaoling = value; }
        }

        /// <summary>
        /// 洗衣状态
        /// </summary>
        public string xiyizhuangtai
        {
            get { return _xiyizhuangtai; }
            set { _xiyizhuangtai = value; }
        }
        /// <summary>
        /// 0没取走，1取走了
        /// </summary>
        public int? quzou
        {
            // Starts null, not 0, so an unset record is neither "not taken" nor "taken" by the
            // stored codes.
            get { return _quzou; }
            set { _quzou = value; }
        }
        /// <summary>
        /// 发送
        /// </summary>
        public int? fasong
        {
            // Starts null. It is independent of fasong_date.
            get { return _fasong; }
            set { _fasong = value; }
        }
        /// <summary>
        /// 店内退衣
        /// </summary>
        public int? tuiyi
        {
            // No default; reads null until set.
            get { return _tuiyi; }
            set { _tuiyi = value; }
        }
        /// <summary>
        /// 店备注
        /// </summary>
        public string f_beizhu
        {
            get { return _f_beizhu; }
            set { _f_beizhu = value; }
        }
        /// <summary>
        /// 挡市
        /// </summary>
        public int? dangshi
        {
            // No default; reads null until set, and any int is accepted.
            get { return _dangshi; }
            set { _dangshi = value; }
        }

        /// <summary>
        /// 保存的时候要，区域送洗就是true,区域取衣就是false
        /// </summary>
        public bool is_songxi
        {
            // Defaults to true, so a record meant for the opposite case must set false explicitly
            // before it is used.
            get { return _is_songxi; }
            set { _is_songxi = value; }
        }
        /// <summary>
        /// 会员名称
        /// </summary>
        public string huiyuan_name
        {
            get
            {
                return _huiyuan_name;
            }
            set
            {
                _huiyuan_name = value;
            }
        }
        /// <summary>
        /// 会员手机
        /// </summary>
        public string huiyuan_shouji
        {
            get
            {
                return _huiyuan_shouji;
            }
            set
            {
                _huiyuan_shouji = value;
            }
        }


        /// <summary>
        /// Defaults to 0 and is not derived from tuikuan_jine.
        /// </summary>
        public decimal? tuikuan_yingyujine
        {
            get { return _tuikuan_yingyujine; }
            set { _tuikuan_yingyujine = value; }
        }

        /// <summary>
        /// 退款的营业员备注
        /// </summary>
        public string tuikuan_yy_beizhu
        {
            get { return _tuikuan_yy_beizhu; }
            set { _tuikuan_yy_beizhu = value; }
        }
        /// <summary>
        /// 对账期数
        /// </summary>
        public int? zhangdanqishu
        {
            // No initialiser, so it reads null until a period number is assigned.
            get { return _zhangdanqishu; }
            set { _zhangdanqishu = value; }
        }
        /// <summary>
        /// Defaults to 0 and is not updated from the card payment parts or shishou_jine.
        /// </summary>
        public decimal? xfh_kaneiyue
        {
            get { return _xfh_kaneiyue; }
            set { _xfh_kaneiyue = value; }
        }

        /// <summary>
        /// 消费后赠款余额
        /// </summary>
        public decimal? xfh_zengkuanyue
        {
            get { return _xfh_zengkuanyue; }
            set { _xfh_zengkuanyue = value; }
        }

        /// <summary>
        /// 退款卡内余额
        /// </summary>
        public decimal? tkh_kaneiyue
        {
            // Starts at 0; no member reduces or raises it in step with a refund.
            get { return _tkh_kaneiyue; }
            set { _tkh_kaneiyue = value; }
        }

        /// <summary>
        /// 退款后的赠款余额
        /// </summary>
        public decimal? tkh_zengkuanyue
        {
            get { return _tkh_zengkuanyue; }
            set { _tkh_zengkuanyue = value; }
        }
        /// <summary>
        /// Stored as text, so codes are compared as strings: "1" and "01" are different values, and
        /// a fresh object reads null.
        /// </summary>
        public string jifen_type
        {
            get { return _jifen_type; }
            set { _jifen_type = value; }
        }
        /// <summary>
        /// Defaults to 0 and stays independent of jifen.
        /// </summary>
        public decimal? dange_jifen
        {
            get { return _dange_jifen; }
            set { _dange_jifen = value; }
        }
        /// <summary>
        /// Defaults to 0 and is not derived from dange_jifen or jianshu.
        /// </summary>
        public decimal? jifen
        {
            get { return _jifen; }
            set { _jifen = value; }
        }

        /// <summary>
        /// 归衣类型
        /// </summary>
        public string guayi_type
        {
            // Text with no default; it reads null until set.
            get { return _guayi_type; }
            set { _guayi_type = value; }
        }

        /// <summary>
        /// 消费时间
        /// </summary>
        public DateTime? xiaofeidate
        {
            // Starts null and is not stamped from caozuo_date or any other time.
            get { return _xiaofeidate; }
            set { _xiaofeidate = value; }
        }

        public decimal? danjian_shishou_jine
        {
            // Starts at 0; nothing here divides a total by jianshu to fill it.
            get { return _danjian_shishou_jine; }
            set { _danjian_shishou_jine = value; }
        }

        /// <summary>
        /// 保存的时候自动记录，付款方式为整单付款
        /// </summary>
        public string quyi_beizhu
        {
            get
            {
                // The backing field starts with preset text instead of null, so a fresh object
                // already returns a value. Assigning null replaces it.
                return _quyi_beizhu;
            }
            set
            {
                _quyi_beizhu = value;
            }
        }

        /// <summary>
        /// 打折后服务项目价格
        /// </summary>
        public decimal? zhehou_xiyiprice
        {
            // The five discounted category amounts from here on start at 0 and are stored as
            // given. None is summed into yingshou_jine or checked against the undiscounted prices.
            get { return _zhehou_xiyiprice; }
            set { _zhehou_xiyiprice = value; }
        }
        /// <summary>
        /// 打折后品牌项目价格
        /// </summary>
        public decimal? zhehou_piyiprice
        {
            get { return _zhehou_piyiprice; }
            set { _zhehou_piyiprice = value; }
        }
        /// <summary>
        ///  打折后其他项目价格
        /// </summary>
        public decimal? zhehou_qitaprice
        {
            get { return _zhehou_qitaprice; }
            set { _zhehou_qitaprice = value; }
        }
        /// <summary>
        /// 打折后鞋类项目价格
        /// </summary>
        public decimal? zhehou_xieleiprice
        {
            get { return _zhehou_xieleiprice; }
            set { _zhehou_xieleiprice = value; }
        }
        /// <summary>
        /// 打折后特价项目价格
        /// </summary>
        public decimal? zhehou_tejiaprice
        {
            // Like the other discounted amounts, this starts at 0 and accepts null or negatives
            // without a check.
            get { return _zhehou_tejiaprice; }
            set { _zhehou_tejiaprice = value; }
        }
    }

    #endregion
}
