/*
 * Stores a ticket of garment records in XML files in the application's startup folder.
 * shouyi_kaidan.xml holds every record, and putong_yiwu.xml, qita_yiwu.xml, pizhi_yiwu.xml,
 * xiugai_yiwu.xml and xie_yiwu.xml hold a second copy chosen by the category text yiwu_dalei.
 * insert_into adds a <NO> record under the <piaodan> root of the master file and of the category
 * file, numbering it from the static counter id1. Later edits are keyed by the static xml_id: a
 * method changes the master record whose id attribute matches, saves, then repeats the change in
 * the category file. Values pass between forms and these methods mostly through public static
 * fields, so callers set those fields first.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Text.RegularExpressions;
using System.Collections;
using System.Resources;
namespace launder.launder_class
{
    /// <summary>
    /// XmlCaozuo 的摘要说明
    /// </summary>
    /// 
    public class XmlClass
    {
        //选择器
        public static bool color;
        public static bool colorself;
        public static bool wangge;
        public static bool wanggeself;
        public static bool accessory;
        public static bool accessoryself;
        public static bool plate;
        public static bool plateself;
        public static bool state;
        public static bool stateself;
        public static bool zidingyi;
        /// <summary>
        /// Category text of the record being edited; it decides which per-category file a method
        /// touches. Most update methods reload it from the master record by xml_id before using it,
        /// but updateservertype uses whatever value serverleibie or the caller left here. A value
        /// matching none of a method's category branches leaves only shouyi_kaidan.xml changed.
        /// </summary>
        public static string yiwu_dalei;

        /// <summary>
        /// Service-type text that updateservertype writes to the server_type element. serverleibie
        /// appends servertype to it or strips servertype out of it, and updateservertype then
        /// deletes every "-" and "无" and turns an empty result into the "-" placeholder before
        /// storing it.
        /// </summary>
        public static string server_type;
        /// <summary>
        /// Text of one add-on service. serverleibie appends it to server_type when a service is
        /// added. When the service is removed, it is used as a regular-expression pattern, so any
        /// characters in it that have regex meaning are not matched literally.
        /// </summary>
        public static string servertype = "";
        public static bool items;
        /// <summary>
        /// Garment name that serverleibie puts into its database lookup as a value. While it is
        /// empty, serverleibie changes neither server_type nor price. The adding branch still
        /// rewrites the record through updateservertype; the removing branch writes nothing at all.
        /// </summary>
        public static string yiwu_name = "";//衣物名称
        /// <summary>
        /// Discount text that updateservertype copies as it is into the dazhe element of the master
        /// record only; insert_into starts that element at "0", and the category copies have no
        /// dazhe element.
        /// </summary>
        public static string dazhe = "0";
        /// <summary>
        /// 服务类型
        /// </summary>
        public static string server_price = "";//服务类型
        /// <summary>
        /// 自定义批量服务类型
        /// </summary>
        public static string zidingyi_ptfuwu;
        /// <summary>
        /// 默认专洗专烫服务类型
        /// </summary>
        public static string zidingyi_qtfuwu;
        /// <summary>
        /// 默认加急加热服务类型
        /// </summary>
        public static string zidingyi_pyfuwu;
        public static string zidingyi_xyfuwu;

        /// <summary>
        /// 区域名称
        /// </summary>
        public static string quyu_mingcheng;
        /// <summary>
        /// 衣架号
        /// </summary>
        public static string quyu_yijiahao;

        public static double jiage = 0;
        /// <summary>
        /// Unit price of the current garment. updateservertype writes it to yiwu_danjia in both the
        /// master and category record and also copies it into jine. serverleibie raises or lowers
        /// it by zhePrice when a service is added or removed.
        /// </summary>
        public static double price = 0;
        /// <summary>
        /// Overwritten with price at the start of every updateservertype call before it is written
        /// to the jine element, so a value set here beforehand never reaches the file.
        /// </summary>
        public static double jine = 0;//累加后的金额
        /// <summary>
        /// Counter for new record numbers, shared by all callers. insert_into increments it before
        /// writing, so after yiwu_zuida_id finds ids 1 to 4 the next record gets 5. It is never
        /// decremented, so an insert that fails afterwards still uses up a number.
        /// </summary>
        public static int id1 = 0;

        /// <summary>
        /// 衣物件数
        /// </summary>
        public static double yiwu_jianshu = 1;
        /// <summary>
        /// 当前操作的衣物编号，即xml节点的id
        /// </summary>
        public static int xml_id = 0;

        public static double zhibu_danjia = 0;
        public static double puxi_price = 0;
        public static double dantang_price = 0;
        public static double jingxi_price = 0;
        public static double puran_price = 0;
        public static double jingran_price = 0;
        /// <summary>
        /// updateservertype copies these per-service prices into the matching *_price elements of
        /// the master record. The category copies receive only xiyi_price, zhibu_price and
        /// ranse_price, and insert_into seeds xiyi_price from here only for 普通衣物 and 鞋类美容 records;
        /// every other copy starts at "0".
        /// </summary>
        public static double zhibu_price = 0;
        public static double xiyi_price = 0;
        public static double ranse_price = 0;
        public static double xiuyi_price = 0;
        public static double piyi_price = 0;

        //自定义服务类型的价格
        public static double zidingyi_ptfuwu_price = 0;
        public static double zidingyi_qtfuwu_price = 0;
        public static double zidingyi_pyfuwu_price = 0;
        public static double zidingyi_xyfuwu_price = 0;
        //保值金额
        public static double baozhi_ptfuwu_jine = 0;
        public static double baozhi_qtfuwu_jine = 0;
        public static double baozhi_pyfuwu_jine = 0;
        //保值的手续费
        public static double baozhi_ptfuwu_shoufei = 0;
        public static double baozhi_qtfuwu_shoufei = 0;
        public static double baozhi_pyfuwu_shoufei = 0;
        //保值金额
        public static double baozhi_jine = 0;
        //加急手续费
        public static double jiaji_ptfuwu_shoufei = 0;
        public static double jiaji_qtfuwu_shoufei = 0;
        public static double jiaji_pyfuwu_shoufei = 0;
        public static double ptfuwu_shoufei;
        public static double qtfuwu_shoufei;
        public static double pyfuwu_shoufei;
        public static bool pt_selfcheck;
        public static bool qt_selfcheck;
        public static bool pz_selfcheck;
        public static string color_zidingyi;
        public static string wangge_zidingyi;
        public static string fujian_zidingyi;
        public static string pinpai_zidingyi;
        public static string zhuangtai_zidingyi;

        /// <summary>
        /// Amount serverleibie adds to price when a service is attached and subtracts when it is
        /// removed. With price 30 and zhePrice 5, adding gives 35 and removing gives 30 again,
        /// provided zhePrice has not changed between the two calls.
        /// </summary>
        public static double zhePrice = 0;//折扣增加的单价

        public static string update;
        public static string update1;
        /// <summary>
        /// Condition text that updatezhuangtai writes into yiwu_zhuangtai in both files. Unlike
        /// pinpai and fujian it is not cleared after a successful write, so the same text is
        /// carried over to the next call unless a caller resets it.
        /// </summary>
        public static string zhuangtai;
        public static string zhuangtai1;
        public static string zhuangtai2;
        /// <summary>
        /// Brand text that updatepinpai writes into yiwu_pinpai. It is reset to "" only after every
        /// write has succeeded, so after a failed call it still holds the brand.
        /// </summary>
        public static string pinpai;
        public static string pinpai1;

        /// <summary>
        /// Accessory text that updatefujian writes into yiwu_fujian. It is cleared to "" only after
        /// both files are saved; after an exception it keeps its value.
        /// </summary>
        public static string fujian;
        public static string fujian1;
        public static string fujian2;

        /// <summary>
        /// Written by updateservertype into the yuanPrice element of both the master record and the
        /// category record of the current xml_id.
        /// </summary>
        public static double yuanPrice = 0;
        public static double yuanJia = 0;
        /// <summary>
        /// 加急时间
        /// </summary>
        public static string jiaji_shijian = "";
        #region
        //单品洗的原价
        public static double xiyi_yuanPrice = 0;
        /// <summary>
        /// These original prices, together with xiyi_yuanPrice, are written by updateservertype to
        /// the *_yuanprice elements of both the master and the category record.
        /// </summary>
        public static double zhibu_yuanPrice = 0;
        public static double ranse_yuanPrice = 0;
        public static double piyi_yuanPrice = 0;

        #endregion
        /// <summary>
        /// 价格明细
        /// </summary>
        public static double changguixi = 0;
        /// <summary>
        /// These price-detail values, together with changguixi, are written by updateservertype to
        /// the master record only; the category copies built by insert_into have no such elements.
        /// </summary>
        public static double ganxi = 0;
        public static double shuixi = 0;
        public static double dantang = 0;
        public static double qingxi = 0;
        public static double gaobaoyang = 0;
        public static double shangguang = 0;
        public static double guochanjiang = 0;
        public static double jinkoujiang = 0;
        public static double ranse = 0;
        public static double zhibu = 0;
        public static double xieleiprice = 0;
        //限时特惠
        public static double undazhe_xiyi = 0;
        public static double undazhe_piyi = 0;
        public static double undazhe_zhibu = 0;
        public static double undazhe_ranse = 0;
        //衣物加加服务
        public static ArrayList servrjias = new ArrayList();

        /// <summary>
        /// Filled by read_listview1 with ten references to one editing control. It is an instance
        /// field, so each XmlClass object keeps its own array, while every other piece of state
        /// here is static and shared.
        /// </summary>
        private Control[] Editors;

        /// <summary>
        /// 传入数据到节点中xml
        /// </summary>
        /// <param name="p_yiwu_hao"></param>
        /// <param name="quyu_mingcheng"></param>
        /// <param name="quyu_yijiahao"></param>
        /// <param name="yiwu_dalei"></param>
        /// <param name="yiwu_name"></param>
        public static void insert_into(string p_yiwu_hao, string quyu_mingcheng, string quyu_yijiahao,
          string yiwu_dalei,//衣物大类
            string yiwu_name//衣物名称
      )
        {
            // Any exception from loading, XPath lookup or saving lands in the catch at the end,
            // which only shows a message box. A master record that was already saved stays, so the
            // master file can hold a record with no category copy.
            try
            {
                // The counter moves before any file is touched, so the master and category records
                // share this id. If id1 was not first seeded by yiwu_zuida_id, the new id can
                // equal one already stored, and the update methods, which stop at the first
                // matching id attribute, would then edit the older record.
                id1++;

                #region  总统计
                {
                XmlDocument xmlDoc = new XmlDocument();
                // The whole master file is loaded here and rewritten in full at the end of this
                // block, so every insert costs one full read and one full write of
                // shouyi_kaidan.xml.
                xmlDoc.Load(Application.StartupPath + @"\shouyi_kaidan.xml");

                // The <piaodan> root must exist. Otherwise SelectSingleNode returns null, the
                // AppendChild below throws, and the catch reports the error.
                XmlNode xmlNote = xmlDoc.SelectSingleNode("piaodan");
                // The id is stored twice. The id attribute is what every lookup by xml_id
                // compares. The <id> child must stay first because yiwu_zuida_id and fanhui_id
                // look only at the first child, and the ListView readers start a new row at its
                // text.
                XmlElement NO1 = xmlDoc.CreateElement("NO");
                NO1.SetAttribute("id", id1.ToString());

                XmlElement id = xmlDoc.CreateElement("id");
                id.InnerText = id1.ToString();
                NO1.AppendChild(id);
                //衣物号
                XmlElement yiwuhao = xmlDoc.CreateElement("yiwuhao");
                // The garment number is stored exactly as given; nothing here checks it for
                // duplicates or emptiness.
                yiwuhao.InnerText = p_yiwu_hao;
                NO1.AppendChild(yiwuhao);

                //区域名称
                XmlElement quyumingcheng = xmlDoc.CreateElement("quyu_mingcheng");
                // The region name and rack number come from the parameters, which hide the static
                // fields of the same name. The category copies below start with a blank instead;
                // update_quyu_mingcheng and update_quyu_yijiahao later write both files.
                quyumingcheng.InnerText = quyu_mingcheng;
                NO1.AppendChild(quyumingcheng);

                //衣架号
                XmlElement quyuyijiahao = xmlDoc.CreateElement("yijia_hao");
                quyuyijiahao.InnerText = quyu_yijiahao;
                NO1.AppendChild(quyuyijiahao);

                // The category text is stored in the master record so that
                // fieldvalue("yiwu_dalei", ...) can later find which category file holds the copy
                // of this id.
                XmlElement yiwu_dalei_ = xmlDoc.CreateElement("yiwu_dalei");
                yiwu_dalei_.InnerText = yiwu_dalei;
                NO1.AppendChild(yiwu_dalei_);

                //衣物名称
                XmlElement yiwuname = xmlDoc.CreateElement("yiwu_name");
                yiwuname.InnerText = yiwu_name;
                NO1.AppendChild(yiwuname);

                //总金额
                XmlElement yiwu_jine = xmlDoc.CreateElement("jine");
                // The total starts at "0"; updateservertype later overwrites it with price.
                yiwu_jine.InnerText = "0";
                NO1.AppendChild(yiwu_jine);

                //服务类型
                XmlElement server_type = xmlDoc.CreateElement("server_type");
                // A single space marks an empty service type until updateservertype or
                // update_server replaces it.
                server_type.InnerText = " ";
                NO1.AppendChild(server_type);

                //颜色
                XmlElement yiwu_color = xmlDoc.CreateElement("yiwu_color");
                // "-" marks an unset colour. The same placeholder is used for size, accessory,
                // brand and condition until update_color, update_wangge, updatefujian,
                // updatepinpai and updatezhuangtai replace them.
                yiwu_color.InnerText = "-";
                NO1.AppendChild(yiwu_color);

                //规格
                XmlElement yiwu_wangge = xmlDoc.CreateElement("yiwu_wangge");
                yiwu_wangge.InnerText = "-";
                NO1.AppendChild(yiwu_wangge);



                //附件
                XmlElement yiwu_fujian = xmlDoc.CreateElement("yiwu_fujian");
                yiwu_fujian.InnerText = "-";
                NO1.AppendChild(yiwu_fujian);



                //品牌
                XmlElement yiwu_pinpai = xmlDoc.CreateElement("yiwu_pinpai");
                yiwu_pinpai.InnerText = "-";
                NO1.AppendChild(yiwu_pinpai);



                //状态
                XmlElement yiwu_zhuangtai = xmlDoc.CreateElement("yiwu_zhuangtai");
                yiwu_zhuangtai.InnerText = "-";
                NO1.AppendChild(yiwu_zhuangtai);

                // All per-service prices start at "0" and only change when updateservertype runs
                // for this id.
                XmlElement xiyiprice = xmlDoc.CreateElement("xiyi_price");
                xiyiprice.InnerText = "0";
                NO1.AppendChild(xiyiprice);

                XmlElement zhibuprice = xmlDoc.CreateElement("zhibu_price");
                zhibuprice.InnerText = "0";
                NO1.AppendChild(zhibuprice);

                XmlElement ranseprice = xmlDoc.CreateElement("ranse_price");
                ranseprice.InnerText = "0";
                NO1.AppendChild(ranseprice);

                XmlElement piyiprice = xmlDoc.CreateElement("piyi_price");
                piyiprice.InnerText = "0";
                NO1.AppendChild(piyiprice);

                XmlElement xiuyiprice = xmlDoc.CreateElement("xiuyi_price");
                xiuyiprice.InnerText = "0";
                NO1.AppendChild(xiuyiprice);

                // The unit price starts at "0"; updateservertype writes price here.
                XmlElement danjia = xmlDoc.CreateElement("yiwu_danjia");
                danjia.InnerText = "0";
                NO1.AppendChild(danjia);

                //服务档次
                XmlElement fuwu_dangci = xmlDoc.CreateElement("yiwu_fuwu_dangci");
                // Service level starts as a single space; no method shown here ever changes it
                // afterwards.
                fuwu_dangci.InnerText = " ";
                NO1.AppendChild(fuwu_dangci);

                XmlElement jianshu = xmlDoc.CreateElement("jianshu");
                // The piece count is taken from the static yiwu_jianshu (1 by default, stored as
                // "1"). updateservertype later reads it back with double.Parse, so it must stay
                // numeric text.
                jianshu.InnerText = yiwu_jianshu.ToString();
                NO1.AppendChild(jianshu);

                XmlElement baozhi_jine1 = xmlDoc.CreateElement("baozhi_jine");
                // The insured amount and urgent time are taken from the static fields as they
                // stand at insert time; updateservertype rewrites both later.
                baozhi_jine1.InnerText = XmlClass.baozhi_jine.ToString();
                NO1.AppendChild(baozhi_jine1);

                XmlElement jiaji_shijian1 = xmlDoc.CreateElement("jiaji_shijian");
                // jiaji_shijian starts as "", so this element is empty unless a caller set it
                // before inserting.
                jiaji_shijian1.InnerText = XmlClass.jiaji_shijian.ToString();
                NO1.AppendChild(jiaji_shijian1);

                XmlElement price1 = xmlDoc.CreateElement("yuanPrice");
                price1.InnerText = "0";
                NO1.AppendChild(price1);

                XmlElement xiyi_yuanprise = xmlDoc.CreateElement("xiyi_yuanprice");
                xiyi_yuanprise.InnerText = "0";
                NO1.AppendChild(xiyi_yuanprise);

                XmlElement zhibu_yuanpriser = xmlDoc.CreateElement("zhibu_yuanprice");
                zhibu_yuanpriser.InnerText = "0";
                NO1.AppendChild(zhibu_yuanpriser);

                XmlElement ranse_yuanpriser = xmlDoc.CreateElement("ranse_yuanprice");
                ranse_yuanpriser.InnerText = "0";
                NO1.AppendChild(ranse_yuanpriser);

                XmlElement piyi_yuanpriser = xmlDoc.CreateElement("piyi_yuanprice");
                piyi_yuanpriser.InnerText = "0";
                NO1.AppendChild(piyi_yuanpriser);

                //折扣
                XmlElement dazhe = xmlDoc.CreateElement("dazhe");
                dazhe.InnerText = "0";
                NO1.AppendChild(dazhe);

                //价格明细
                XmlElement cgs = xmlDoc.CreateElement("changguixi");
                // The price-detail elements exist only in the master record; every one starts at
                // "0".
                cgs.InnerText = "0";
                NO1.AppendChild(cgs);

                XmlElement gx = xmlDoc.CreateElement("ganxi");
                gx.InnerText = "0";
                NO1.AppendChild(gx);

                XmlElement ss = xmlDoc.CreateElement("shuixi");
                ss.InnerText = "0";
                NO1.AppendChild(ss);

                XmlElement dt = xmlDoc.CreateElement("dantang");
                dt.InnerText = "0";
                NO1.AppendChild(dt);

                XmlElement qxs = xmlDoc.CreateElement("qingxi");
                qxs.InnerText = "0";
                NO1.AppendChild(qxs);

                XmlElement gby = xmlDoc.CreateElement("gaobaoyang");
                gby.InnerText = "0";
                NO1.AppendChild(gby);

                XmlElement sg = xmlDoc.CreateElement("shangguang");
                sg.InnerText = "0";
                NO1.AppendChild(sg);

                XmlElement gcj = xmlDoc.CreateElement("guochanjiang");
                gcj.InnerText = "0";
                NO1.AppendChild(gcj);

                XmlElement jkj = xmlDoc.CreateElement("jinkoujiang");
                jkj.InnerText = "0";
                NO1.AppendChild(jkj);

                //服务类型节点
                XmlElement serverprice = xmlDoc.CreateElement("serverprice");
                // Placeholder for the service text that updateservertype fills from server_price.
                serverprice.InnerText = " ";
                NO1.AppendChild(serverprice);
                //插入到某个点
                xmlNote.AppendChild(NO1);
                // The master is saved before the category copy is built. An error in the category
                // branch therefore leaves this record in the master file without a partner.
                xmlDoc.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                }
                #endregion

                //判断大类  插入 普通衣物 
                #region 统计
                if (yiwu_dalei == "普通衣物")
                {
                    // A slimmer copy with the same id goes to the category file. Its child order
                    // differs from the master (yiwu_name follows id), and the ListView readers
                    // list columns in document order, so the same field sits in a different column
                    // for each file.
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\putong_yiwu.xml");

                    // Each category file needs its own <piaodan> root, just like the master file.
                    XmlNode xmlNote1 = xmlDoc1.SelectSingleNode("piaodan");
                    XmlElement NO = xmlDoc1.CreateElement("NO");
                    NO.SetAttribute("id", id1.ToString());

                    XmlElement id = xmlDoc1.CreateElement("id");
                    id.InnerText = id1.ToString();
                    NO.AppendChild(id);

                    XmlElement yiwuname = xmlDoc1.CreateElement("yiwu_name");
                    yiwuname.InnerText = yiwu_name;
                    NO.AppendChild(yiwuname);

                    XmlElement yiwu_danj = xmlDoc1.CreateElement("yiwu_danjia");
                    yiwu_danj.InnerText = "0";
                    NO.AppendChild(yiwu_danj);

                    XmlElement strPrice = xmlDoc1.CreateElement("server_type");
                    strPrice.InnerText = " ";
                    NO.AppendChild(strPrice);

                    XmlElement yiwu_color = xmlDoc1.CreateElement("yiwu_color");
                    yiwu_color.InnerText = "-";
                    NO.AppendChild(yiwu_color);

                    XmlElement yiwu_wangge = xmlDoc1.CreateElement("yiwu_wangge");
                    yiwu_wangge.InnerText = "-";
                    NO.AppendChild(yiwu_wangge);

                    XmlElement yiwu_dalei_ = xmlDoc1.CreateElement("yiwu_dalei");
                    yiwu_dalei_.InnerText = yiwu_dalei;
                    NO.AppendChild(yiwu_dalei_);

                    XmlElement yiwu_pinpai = xmlDoc1.CreateElement("yiwu_pinpai");
                    yiwu_pinpai.InnerText = "-";
                    NO.AppendChild(yiwu_pinpai);

                    XmlElement yiwuhao = xmlDoc1.CreateElement("yiwuhao");
                    yiwuhao.InnerText = p_yiwu_hao;
                    NO.AppendChild(yiwuhao);

                    XmlElement yiwu_zhuangtai = xmlDoc1.CreateElement("yiwu_zhuangtai");
                    yiwu_zhuangtai.InnerText = " ";
                    NO.AppendChild(yiwu_zhuangtai);

                    XmlElement xiyiprice = xmlDoc1.CreateElement("xiyi_price");
                    // For 普通衣物 the wash price is seeded from the static xiyi_price, while the
                    // master record starts it at "0".
                    xiyiprice.InnerText =XmlClass.xiyi_price.ToString();
                    NO.AppendChild(xiyiprice);

                    XmlElement zhibuprice = xmlDoc1.CreateElement("zhibu_price");
                    zhibuprice.InnerText = "0";
                    NO.AppendChild(zhibuprice);

                    XmlElement ranseprice = xmlDoc1.CreateElement("ranse_price");
                    ranseprice.InnerText = "0";
                    NO.AppendChild(ranseprice);

                    XmlElement piyiprice = xmlDoc1.CreateElement("piyi_price");
                    piyiprice.InnerText = "0";
                    NO.AppendChild(piyiprice);

                    XmlElement xiuyiprice = xmlDoc1.CreateElement("xiuyi_price");
                    xiuyiprice.InnerText = "0";
                    NO.AppendChild(xiuyiprice);

                    //金额
                    XmlElement jine = xmlDoc1.CreateElement("jine");
                    jine.InnerText = "0";
                    NO.AppendChild(jine);

                    //附件
                    XmlElement fuwu_dangci = xmlDoc1.CreateElement("yiwu_fujian");
                    fuwu_dangci.InnerText = " ";
                    NO.AppendChild(fuwu_dangci);

                    XmlElement fuwu_dangci1 = xmlDoc1.CreateElement("yiwu_fuwu_dangci");
                    fuwu_dangci1.InnerText = " ";
                    NO.AppendChild(fuwu_dangci1);

                    XmlElement quyu_mingcheng1 = xmlDoc1.CreateElement("quyu_mingcheng");
                    // The category copy starts the region and rack with a blank, not with the
                    // values passed in; the quyu update methods fill them later.
                    quyu_mingcheng1.InnerText = " ";
                    NO.AppendChild(quyu_mingcheng1);

                    XmlElement yijiahao1 = xmlDoc1.CreateElement("yijia_hao");
                    yijiahao1.InnerText = " ";
                    NO.AppendChild(yijiahao1);

                    // tiaoxingma exists only in the category copies, and no method shown here
                    // writes it after insertion.
                    XmlElement tiaoxingma = xmlDoc1.CreateElement("tiaoxingma");
                    tiaoxingma.InnerText = " ";
                    NO.AppendChild(tiaoxingma);

                    XmlElement jianshu = xmlDoc1.CreateElement("jianshu");
                    // The piece count matches the master value at insert time; later updates
                    // change it in neither file.
                    jianshu.InnerText = yiwu_jianshu.ToString();
                    NO.AppendChild(jianshu);

                    XmlElement baozhi_jine1 = xmlDoc1.CreateElement("baozhi_jine");
                    baozhi_jine1.InnerText = XmlClass.baozhi_jine.ToString();
                    NO.AppendChild(baozhi_jine1);

                    XmlElement jiaji_shijian1 = xmlDoc1.CreateElement("jiaji_shijian");
                    jiaji_shijian1.InnerText = XmlClass.jiaji_shijian.ToString();
                    NO.AppendChild(jiaji_shijian1);

                    XmlElement price1 = xmlDoc1.CreateElement("yuanPrice");
                    price1.InnerText = XmlClass.baozhi_jine.ToString();                    
                    NO.AppendChild(price1);

                    XmlElement xiyi_yuanprise = xmlDoc1.CreateElement("xiyi_yuanprice");
                    xiyi_yuanprise.InnerText = "0";
                    NO.AppendChild(xiyi_yuanprise);

                    XmlElement zhibu_yuanpriser = xmlDoc1.CreateElement("zhibu_yuanprice");
                    zhibu_yuanpriser.InnerText = "0";
                    NO.AppendChild(zhibu_yuanpriser);

                    XmlElement ranse_yuanpriser = xmlDoc1.CreateElement("ranse_yuanprice");
                    ranse_yuanpriser.InnerText = "0";
                    NO.AppendChild(ranse_yuanpriser);

                    XmlElement piyi_yuanpriser = xmlDoc1.CreateElement("piyi_yuanprice");
                    piyi_yuanpriser.InnerText = "0";
                    NO.AppendChild(piyi_yuanpriser);
                    //插入到某个点
                    xmlNote1.AppendChild(NO);
                    // Only the category file for this branch is rewritten; the other category
                    // files are left alone.
                    xmlDoc1.Save(Application.StartupPath + @"\putong_yiwu.xml");
                }//end 如果是普通衣物 插入
                #endregion

                //判断大类  插入 其他衣物 
                #region 统计
                else if (yiwu_dalei == "其他衣物")
                {
                    // Same layout as the 普通衣物 copy, but every price starts at "0", and several
                    // placeholders are "- " with a trailing space, so an exact comparison with "-"
                    // does not match them.
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\qita_yiwu.xml");


                    XmlNode xmlNote1 = xmlDoc1.SelectSingleNode("piaodan");
                    XmlElement NO = xmlDoc1.CreateElement("NO");
                    NO.SetAttribute("id", id1.ToString());


                    XmlElement id = xmlDoc1.CreateElement("id");
                    id.InnerText = id1.ToString();
                    NO.AppendChild(id);

                    XmlElement yiwu_name1 = xmlDoc1.CreateElement("yiwu_name");
                    yiwu_name1.InnerText = yiwu_name;
                    NO.AppendChild(yiwu_name1);

                    XmlElement yiwu_danj = xmlDoc1.CreateElement("yiwu_danjia");
                    yiwu_danj.InnerText = "0";
                    NO.AppendChild(yiwu_danj);

                    XmlElement strPrice = xmlDoc1.CreateElement("server_type");
                    strPrice.InnerText = " ";
                    NO.AppendChild(strPrice);

                    XmlElement yiwu_color1 = xmlDoc1.CreateElement("yiwu_color");
                    // Trailing-space placeholder; Trim would be needed to compare it with the "-"
                    // used in the master record.
                    yiwu_color1.InnerText = "- ";
                    NO.AppendChild(yiwu_color1);

                    XmlElement yiwu_wangge1 = xmlDoc1.CreateElement("yiwu_wangge");
                    yiwu_wangge1.InnerText = "- ";
                    NO.AppendChild(yiwu_wangge1);

                    XmlElement yiwu_dalei_ = xmlDoc1.CreateElement("yiwu_dalei");
                    yiwu_dalei_.InnerText = yiwu_dalei;
                    NO.AppendChild(yiwu_dalei_);

                    XmlElement yiwu_pinpai1 = xmlDoc1.CreateElement("yiwu_pinpai");
                    yiwu_pinpai1.InnerText = " ";
                    NO.AppendChild(yiwu_pinpai1);

                    XmlElement yiwuhao = xmlDoc1.CreateElement("yiwuhao");
                    yiwuhao.InnerText = p_yiwu_hao;
                    NO.AppendChild(yiwuhao);

                    XmlElement yiwu_zhuangtai1 = xmlDoc1.CreateElement("yiwu_zhuangtai");
                    // The condition placeholder here is "- ", while the 普通衣物 copy uses a single
                    // space.
                    yiwu_zhuangtai1.InnerText = "- ";
                    NO.AppendChild(yiwu_zhuangtai1);

                    XmlElement xiyiprice = xmlDoc1.CreateElement("xiyi_price");
                    xiyiprice.InnerText = "0";
                    NO.AppendChild(xiyiprice);

                    XmlElement zhibuprice = xmlDoc1.CreateElement("zhibu_price");
                    zhibuprice.InnerText = "0";
                    NO.AppendChild(zhibuprice);

                    XmlElement ranseprice = xmlDoc1.CreateElement("ranse_price");
                    ranseprice.InnerText = "0";
                    NO.AppendChild(ranseprice);

                    XmlElement piyiprice = xmlDoc1.CreateElement("piyi_price");
                    piyiprice.InnerText = "0";
                    NO.AppendChild(piyiprice);

                    XmlElement xiuyiprice1 = xmlDoc1.CreateElement("xiuyi_price");
                    xiuyiprice1.InnerText = "0";
                    NO.AppendChild(xiuyiprice1);

                    //金额
                    XmlElement jine = xmlDoc1.CreateElement("jine");
                    jine.InnerText = "0";
                    NO.AppendChild(jine);

                    //附件
                    XmlElement fuwu_dangci = xmlDoc1.CreateElement("yiwu_fujian");
                    fuwu_dangci.InnerText = " ";
                    NO.AppendChild(fuwu_dangci);

                    XmlElement fuwu_dangci1 = xmlDoc1.CreateElement("yiwu_fuwu_dangci");
                    fuwu_dangci1.InnerText = " ";
                    NO.AppendChild(fuwu_dangci1);

                    XmlElement quyu_mingcheng1 = xmlDoc1.CreateElement("quyu_mingcheng");
                    quyu_mingcheng1.InnerText = " ";
                    NO.AppendChild(quyu_mingcheng1);

                    XmlElement yijiahao1 = xmlDoc1.CreateElement("yijia_hao");
                    yijiahao1.InnerText = " ";
                    NO.AppendChild(yijiahao1);

                    XmlElement tiaoxingma = xmlDoc1.CreateElement("tiaoxingma");
                    tiaoxingma.InnerText = " ";
                    NO.AppendChild(tiaoxingma);

                    XmlElement jianshu = xmlDoc1.CreateElement("jianshu");
                    jianshu.InnerText = yiwu_jianshu.ToString();
                    NO.AppendChild(jianshu);

                    XmlElement baozhi_jine1 = xmlDoc1.CreateElement("baozhi_jine");
                    baozhi_jine1.InnerText = XmlClass.baozhi_jine.ToString();
                    NO.AppendChild(baozhi_jine1);

                    XmlElement jiaji_shijian1 = xmlDoc1.CreateElement("jiaji_shijian");
                    jiaji_shijian1.InnerText = XmlClass.jiaji_shijian.ToString();
                    NO.AppendChild(jiaji_shijian1);

                    XmlElement price1 = xmlDoc1.CreateElement("yuanPrice");
                    price1.InnerText = "0";
                    NO.AppendChild(price1);

                    XmlElement xiyi_yuanprise = xmlDoc1.CreateElement("xiyi_yuanprice");
                    xiyi_yuanprise.InnerText = "0";
                    NO.AppendChild(xiyi_yuanprise);

                    XmlElement zhibu_yuanpriser = xmlDoc1.CreateElement("zhibu_yuanprice");
                    zhibu_yuanpriser.InnerText = "0";
                    NO.AppendChild(zhibu_yuanpriser);

                    XmlElement ranse_yuanpriser = xmlDoc1.CreateElement("ranse_yuanprice");
                    ranse_yuanpriser.InnerText = "0";
                    NO.AppendChild(ranse_yuanpriser);

                    XmlElement piyi_yuanpriser = xmlDoc1.CreateElement("piyi_yuanprice");
                    piyi_yuanpriser.InnerText = "0";
                    NO.AppendChild(piyi_yuanpriser);
                    //插入到某个点
                    xmlNote1.AppendChild(NO);
                    // Saved under qita_yiwu.xml; updateservertype and the single-field update
                    // methods write to the same file for this category.
                    xmlDoc1.Save(Application.StartupPath + @"\qita_yiwu.xml");
                }//end 如果是其他衣物 插入
                #endregion

                //判断大类  插入 皮质衣物 
                #region 统计
                else if (yiwu_dalei == "皮质衣物")
                {
                    // Leather items use pizhi_yiwu.xml. The service type starts as "- " rather
                    // than the blank used in other copies.
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\pizhi_yiwu.xml");

                    XmlNode xmlNote1 = xmlDoc1.SelectSingleNode("piaodan");
                    XmlElement NO = xmlDoc1.CreateElement("NO");
                    NO.SetAttribute("id", id1.ToString());

                    XmlElement id = xmlDoc1.CreateElement("id");
                    id.InnerText = id1.ToString();
                    NO.AppendChild(id);

                    XmlElement yiwu_name1 = xmlDoc1.CreateElement("yiwu_name");
                    yiwu_name1.InnerText = yiwu_name;
                    NO.AppendChild(yiwu_name1);

                    XmlElement yiwu_danj = xmlDoc1.CreateElement("yiwu_danjia");
                    yiwu_danj.InnerText = "0";
                    NO.AppendChild(yiwu_danj);

                    XmlElement strPrice = xmlDoc1.CreateElement("server_type");
                    // updateservertype replaces this value, and update_server also writes the
                    // server_type field.
                    strPrice.InnerText = "- ";
                    NO.AppendChild(strPrice);

                    XmlElement yiwu_color1 = xmlDoc1.CreateElement("yiwu_color");
                    yiwu_color1.InnerText = "- ";
                    NO.AppendChild(yiwu_color1);

                    XmlElement yiwu_wangge1 = xmlDoc1.CreateElement("yiwu_wangge");
                    yiwu_wangge1.InnerText = "- ";
                    NO.AppendChild(yiwu_wangge1);

                    XmlElement yiwu_dalei_ = xmlDoc1.CreateElement("yiwu_dalei");
                    yiwu_dalei_.InnerText = yiwu_dalei;
                    NO.AppendChild(yiwu_dalei_);

                    XmlElement yiwu_pinpai1 = xmlDoc1.CreateElement("yiwu_pinpai");
                    yiwu_pinpai1.InnerText = " ";
                    NO.AppendChild(yiwu_pinpai1);

                    XmlElement yiwuhao = xmlDoc1.CreateElement("yiwuhao");
                    yiwuhao.InnerText = p_yiwu_hao;
                    NO.AppendChild(yiwuhao);

                    XmlElement yiwu_zhuangtai1 = xmlDoc1.CreateElement("yiwu_zhuangtai");
                    yiwu_zhuangtai1.InnerText = " ";
                    NO.AppendChild(yiwu_zhuangtai1);

                    XmlElement xiyiprice = xmlDoc1.CreateElement("xiyi_price");
                    xiyiprice.InnerText = "0";
                    NO.AppendChild(xiyiprice);

                    XmlElement zhibuprice = xmlDoc1.CreateElement("zhibu_price");
                    zhibuprice.InnerText = "0";
                    NO.AppendChild(zhibuprice);

                    XmlElement ranseprice = xmlDoc1.CreateElement("ranse_price");
                    ranseprice.InnerText = "0";
                    NO.AppendChild(ranseprice);

                    XmlElement piyiprice = xmlDoc1.CreateElement("piyi_price");
                    piyiprice.InnerText = "0";
                    NO.AppendChild(piyiprice);

                    XmlElement xiuyiprice1 = xmlDoc1.CreateElement("xiuyi_price");
                    xiuyiprice1.InnerText = "0";
                    NO.AppendChild(xiuyiprice1);

                    //金额
                    XmlElement jine = xmlDoc1.CreateElement("jine");
                    jine.InnerText = "0";
                    NO.AppendChild(jine);

                    //附件
                    XmlElement fuwu_dangci = xmlDoc1.CreateElement("yiwu_fujian");
                    fuwu_dangci.InnerText = " ";
                    NO.AppendChild(fuwu_dangci);

                    XmlElement fuwu_dangci1 = xmlDoc1.CreateElement("yiwu_fuwu_dangci");
                    fuwu_dangci1.InnerText = " ";
                    NO.AppendChild(fuwu_dangci1);

                    XmlElement quyu_mingcheng1 = xmlDoc1.CreateElement("quyu_mingcheng");
                    quyu_mingcheng1.InnerText = " ";
                    NO.AppendChild(quyu_mingcheng1);

                    XmlElement yijiahao1 = xmlDoc1.CreateElement("yijia_hao");
                    yijiahao1.InnerText = " ";
                    NO.AppendChild(yijiahao1);

                    XmlElement tiaoxingma = xmlDoc1.CreateElement("tiaoxingma");
                    tiaoxingma.InnerText = " ";
                    NO.AppendChild(tiaoxingma);

                    XmlElement jianshu = xmlDoc1.CreateElement("jianshu");
                    jianshu.InnerText = yiwu_jianshu.ToString();
                    NO.AppendChild(jianshu);

                    XmlElement baozhi_jine1 = xmlDoc1.CreateElement("baozhi_jine");
                    baozhi_jine1.InnerText = XmlClass.baozhi_jine.ToString();
                    NO.AppendChild(baozhi_jine1);

                    XmlElement jiaji_shijian1 = xmlDoc1.CreateElement("jiaji_shijian");
                    jiaji_shijian1.InnerText = XmlClass.jiaji_shijian.ToString();
                    NO.AppendChild(jiaji_shijian1);

                    XmlElement price1 = xmlDoc1.CreateElement("yuanPrice");
                    price1.InnerText = "0";
                    NO.AppendChild(price1);

                    XmlElement xiyi_yuanprise = xmlDoc1.CreateElement("xiyi_yuanprice");
                    xiyi_yuanprise.InnerText = "0";
                    NO.AppendChild(xiyi_yuanprise);

                    XmlElement zhibu_yuanpriser = xmlDoc1.CreateElement("zhibu_yuanprice");
                    zhibu_yuanpriser.InnerText = "0";
                    NO.AppendChild(zhibu_yuanpriser);

                    XmlElement ranse_yuanpriser = xmlDoc1.CreateElement("ranse_yuanprice");
                    ranse_yuanpriser.InnerText = "0";
                    NO.AppendChild(ranse_yuanpriser);

                    XmlElement piyi_yuanpriser = xmlDoc1.CreateElement("piyi_yuanprice");
                    piyi_yuanpriser.InnerText = "0";
                    NO.AppendChild(piyi_yuanpriser);

                    xmlNote1.AppendChild(NO);
                    // The leather copy is saved in full; the master copy was already saved before
                    // this branch ran.
                    xmlDoc1.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                }
                #endregion

                //修改衣物插入
                #region 统计
                else if (yiwu_dalei == "修改衣物")
                {
                    // Altered garments use xiugai_yiwu.xml; their service type starts as "-"
                    // without a trailing space.
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\xiugai_yiwu.xml");

                    XmlNode xmlNote1 = xmlDoc1.SelectSingleNode("piaodan");
                    XmlElement NO = xmlDoc1.CreateElement("NO");
                    NO.SetAttribute("id", id1.ToString());

                    XmlElement id = xmlDoc1.CreateElement("id");
                    id.InnerText = id1.ToString();
                    NO.AppendChild(id);

                    XmlElement yiwu_name1 = xmlDoc1.CreateElement("yiwu_name");
                    yiwu_name1.InnerText = yiwu_name;
                    NO.AppendChild(yiwu_name1);

                    XmlElement yiwu_danj = xmlDoc1.CreateElement("yiwu_danjia");
                    yiwu_danj.InnerText = "0";
                    NO.AppendChild(yiwu_danj);

                    XmlElement strPrice = xmlDoc1.CreateElement("server_type");
                    // A bare "-" here, unlike the "- " used in the leather copy.
                    strPrice.InnerText = "-";
                    NO.AppendChild(strPrice);

                    XmlElement yiwu_color1 = xmlDoc1.CreateElement("yiwu_color");
                    yiwu_color1.InnerText = "- ";
                    NO.AppendChild(yiwu_color1);

                    XmlElement yiwu_wangge1 = xmlDoc1.CreateElement("yiwu_wangge");
                    yiwu_wangge1.InnerText = "- ";
                    NO.AppendChild(yiwu_wangge1);

                    XmlElement yiwu_dalei_ = xmlDoc1.CreateElement("yiwu_dalei");
                    yiwu_dalei_.InnerText = yiwu_dalei;
                    NO.AppendChild(yiwu_dalei_);

                    XmlElement yiwu_pinpai1 = xmlDoc1.CreateElement("yiwu_pinpai");
                    yiwu_pinpai1.InnerText = " ";
                    NO.AppendChild(yiwu_pinpai1);

                    XmlElement yiwuhao = xmlDoc1.CreateElement("yiwuhao");
                    yiwuhao.InnerText = p_yiwu_hao;
                    NO.AppendChild(yiwuhao);

                    XmlElement yiwu_zhuangtai1 = xmlDoc1.CreateElement("yiwu_zhuangtai");
                    yiwu_zhuangtai1.InnerText = " ";
                    NO.AppendChild(yiwu_zhuangtai1);

                    XmlElement xiyiprice = xmlDoc1.CreateElement("xiyi_price");
                    xiyiprice.InnerText = "0";
                    NO.AppendChild(xiyiprice);

                    XmlElement zhibuprice = xmlDoc1.CreateElement("zhibu_price");
                    zhibuprice.InnerText = "0";
                    NO.AppendChild(zhibuprice);

                    XmlElement ranseprice = xmlDoc1.CreateElement("ranse_price");
                    ranseprice.InnerText = "0";
                    NO.AppendChild(ranseprice);

                    XmlElement piyiprice = xmlDoc1.CreateElement("piyi_price");
                    piyiprice.InnerText = "0";
                    NO.AppendChild(piyiprice);

                    XmlElement xiuyiprice1 = xmlDoc1.CreateElement("xiuyi_price");
                    xiuyiprice1.InnerText = "0";
                    NO.AppendChild(xiuyiprice1);

                    //金额
                    XmlElement jine = xmlDoc1.CreateElement("jine");
                    jine.InnerText = "0";
                    NO.AppendChild(jine);

                    //附件
                    XmlElement fuwu_dangci = xmlDoc1.CreateElement("yiwu_fujian");
                    fuwu_dangci.InnerText = " ";
                    NO.AppendChild(fuwu_dangci);

                    XmlElement fuwu_dangci1 = xmlDoc1.CreateElement("yiwu_fuwu_dangci");
                    fuwu_dangci1.InnerText = " ";
                    NO.AppendChild(fuwu_dangci1);

                    XmlElement quyu_mingcheng1 = xmlDoc1.CreateElement("quyu_mingcheng");
                    quyu_mingcheng1.InnerText = " ";
                    NO.AppendChild(quyu_mingcheng1);

                    XmlElement yijiahao1 = xmlDoc1.CreateElement("yijia_hao");
                    yijiahao1.InnerText = " ";
                    NO.AppendChild(yijiahao1);

                    XmlElement tiaoxingma = xmlDoc1.CreateElement("tiaoxingma");
                    tiaoxingma.InnerText = " ";
                    NO.AppendChild(tiaoxingma);

                    XmlElement jianshu = xmlDoc1.CreateElement("jianshu");
                    jianshu.InnerText = yiwu_jianshu.ToString();
                    NO.AppendChild(jianshu);

                    XmlElement baozhi_jine1 = xmlDoc1.CreateElement("baozhi_jine");
                    baozhi_jine1.InnerText = XmlClass.baozhi_jine.ToString();
                    NO.AppendChild(baozhi_jine1);

                    XmlElement jiaji_shijian1 = xmlDoc1.CreateElement("jiaji_shijian");
                    jiaji_shijian1.InnerText = XmlClass.jiaji_shijian.ToString();
                    NO.AppendChild(jiaji_shijian1);

                    XmlElement price1 = xmlDoc1.CreateElement("yuanPrice");
                    price1.InnerText = "0";
                    NO.AppendChild(price1);

                    XmlElement xiyi_yuanprise = xmlDoc1.CreateElement("xiyi_yuanprice");
                    xiyi_yuanprise.InnerText = "0";
                    NO.AppendChild(xiyi_yuanprise);

                    XmlElement zhibu_yuanpriser = xmlDoc1.CreateElement("zhibu_yuanprice");
                    zhibu_yuanpriser.InnerText = "0";
                    NO.AppendChild(zhibu_yuanpriser);

                    XmlElement ranse_yuanpriser = xmlDoc1.CreateElement("ranse_yuanprice");
                    ranse_yuanpriser.InnerText = "0";
                    NO.AppendChild(ranse_yuanpriser);

                    XmlElement piyi_yuanpriser = xmlDoc1.CreateElement("piyi_yuanprice");
                    piyi_yuanpriser.InnerText = "0";
                    NO.AppendChild(piyi_yuanpriser);

                    xmlNote1.AppendChild(NO);
                    // Each branch saves only its own category file; exactly one branch can run for
                    // one insert.
                    xmlDoc1.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                }
                #endregion

                //并插入到鞋类美容
                #region 统计
                else if (yiwu_dalei == "鞋类美容")
                {
                    // 鞋类美容 records go to xie_yiwu.xml. insert_into, updateservertype and cleartemp
                    // have a branch for this file, but the single-field update methods do not, so
                    // for these records their changes reach only the master file.
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\xie_yiwu.xml");

                    XmlNode xmlNote1 = xmlDoc1.SelectSingleNode("piaodan");
                    XmlElement NO = xmlDoc1.CreateElement("NO");
                    NO.SetAttribute("id", id1.ToString());

                    XmlElement id = xmlDoc1.CreateElement("id");
                    id.InnerText = id1.ToString();
                    NO.AppendChild(id);

                    XmlElement yiwu_name1 = xmlDoc1.CreateElement("yiwu_name");
                    yiwu_name1.InnerText = yiwu_name;
                    NO.AppendChild(yiwu_name1);

                    XmlElement yiwu_danj = xmlDoc1.CreateElement("yiwu_danjia");
                    yiwu_danj.InnerText = "0";
                    NO.AppendChild(yiwu_danj);

                    XmlElement strPrice = xmlDoc1.CreateElement("server_type");
                    strPrice.InnerText = " ";
                    NO.AppendChild(strPrice);

                    XmlElement yiwu_color1 = xmlDoc1.CreateElement("yiwu_color");
                    yiwu_color1.InnerText = "-";
                    NO.AppendChild(yiwu_color1);

                    XmlElement yiwu_wangge1 = xmlDoc1.CreateElement("yiwu_wangge");
                    yiwu_wangge1.InnerText = "-";
                    NO.AppendChild(yiwu_wangge1);

                    XmlElement yiwu_dalei_ = xmlDoc1.CreateElement("yiwu_dalei");
                    yiwu_dalei_.InnerText = yiwu_dalei;
                    NO.AppendChild(yiwu_dalei_);

                    XmlElement yiwu_pinpai1 = xmlDoc1.CreateElement("yiwu_pinpai");
                    yiwu_pinpai1.InnerText = "-";
                    NO.AppendChild(yiwu_pinpai1);

                    XmlElement yiwuhao = xmlDoc1.CreateElement("yiwuhao");
                    yiwuhao.InnerText = p_yiwu_hao;
                    NO.AppendChild(yiwuhao);

                    XmlElement yiwu_zhuangtai1 = xmlDoc1.CreateElement("yiwu_zhuangtai");
                    yiwu_zhuangtai1.InnerText = " ";
                    NO.AppendChild(yiwu_zhuangtai1);

                    XmlElement xiyiprice = xmlDoc1.CreateElement("xiyi_price");
                    // As in the 普通衣物 copy, the wash price is seeded from the static xiyi_price.
                    xiyiprice.InnerText = xiyi_price.ToString();                    
                    NO.AppendChild(xiyiprice);

                    XmlElement zhibuprice = xmlDoc1.CreateElement("zhibu_price");
                    zhibuprice.InnerText = "0";
                    NO.AppendChild(zhibuprice);

                    XmlElement ranseprice = xmlDoc1.CreateElement("ranse_price");
                    ranseprice.InnerText = "0";
                    NO.AppendChild(ranseprice);

                    XmlElement piyiprice = xmlDoc1.CreateElement("piyi_price");
                    piyiprice.InnerText = "0";
                    NO.AppendChild(piyiprice);

                    XmlElement xiuyiprice1 = xmlDoc1.CreateElement("xiuyi_price");
                    xiuyiprice1.InnerText = "0";
                    NO.AppendChild(xiuyiprice1);

                    //金额
                    XmlElement jine = xmlDoc1.CreateElement("jine");
                    jine.InnerText = "0";
                    NO.AppendChild(jine);

                    //附件
                    XmlElement fuwu_dangci = xmlDoc1.CreateElement("yiwu_fujian");
                    fuwu_dangci.InnerText = " ";
                    NO.AppendChild(fuwu_dangci);

                    XmlElement fuwu_dangci1 = xmlDoc1.CreateElement("yiwu_fuwu_dangci");
                    fuwu_dangci1.InnerText = " ";
                    NO.AppendChild(fuwu_dangci1);

                    XmlElement quyu_mingcheng1 = xmlDoc1.CreateElement("quyu_mingcheng");
                    quyu_mingcheng1.InnerText = " ";
                    NO.AppendChild(quyu_mingcheng1);

                    XmlElement yijiahao1 = xmlDoc1.CreateElement("yijia_hao");
                    yijiahao1.InnerText = " ";
                    NO.AppendChild(yijiahao1);

                    XmlElement tiaoxingma = xmlDoc1.CreateElement("tiaoxingma");
                    tiaoxingma.InnerText = " ";
                    NO.AppendChild(tiaoxingma);                   
                    
                    XmlElement jianshu = xmlDoc1.CreateElement("jianshu");
                    jianshu.InnerText = yiwu_jianshu.ToString();
                    NO.AppendChild(jianshu);

                    XmlElement baozhi_jine1 = xmlDoc1.CreateElement("baozhi_jine");
                    baozhi_jine1.InnerText = XmlClass.baozhi_jine.ToString();
                    NO.AppendChild(baozhi_jine1);

                    XmlElement jiaji_shijian1 = xmlDoc1.CreateElement("jiaji_shijian");
                    jiaji_shijian1.InnerText = XmlClass.jiaji_shijian.ToString();
                    NO.AppendChild(jiaji_shijian1);

                    XmlElement price1 = xmlDoc1.CreateElement("yuanPrice");
                    price1.InnerText = XmlClass.baozhi_jine.ToString();
                    NO.AppendChild(price1);

                    XmlElement xiyi_yuanprise = xmlDoc1.CreateElement("xiyi_yuanprice");
                    xiyi_yuanprise.InnerText = "0";
                    NO.AppendChild(xiyi_yuanprise);

                    XmlElement zhibu_yuanpriser = xmlDoc1.CreateElement("zhibu_yuanprice");
                    zhibu_yuanpriser.InnerText = "0";
                    NO.AppendChild(zhibu_yuanpriser);

                    XmlElement ranse_yuanpriser = xmlDoc1.CreateElement("ranse_yuanprice");
                    ranse_yuanpriser.InnerText = "0";
                    NO.AppendChild(ranse_yuanpriser);

                    XmlElement piyi_yuanpriser = xmlDoc1.CreateElement("piyi_yuanprice");
                    piyi_yuanpriser.InnerText = "0";
                    NO.AppendChild(piyi_yuanpriser);

                    xmlNote1.AppendChild(NO);
                    // The last category branch. A yiwu_dalei matching none of the five names
                    // leaves the record in the master file only.
                    xmlDoc1.Save(Application.StartupPath + @"\xie_yiwu.xml");
                }
                #endregion
            }
            catch
            {
                // Every failure, including a missing file or root, ends with this fixed message
                // and no rethrow, so the caller cannot tell that the insert failed.
                MessageBox.Show("System is error!", "系统提示");
            }
        }

        /// <summary>
        /// 获取xml中最大的编号，赋给id1
        /// </summary>
        public static void yiwu_zuida_id()
        {
            // Reset before scanning, so the result is the highest stored id, or 0 when no record
            // is numbered; insert_into then hands out the next number.
            id1 = 0;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + @"\shouyi_kaidan.xml");//
            // There is no try here, so a missing file, a missing <piaodan> root or a non-numeric
            // id throws to the caller.
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;//
            foreach (XmlNode node01 in nodeList)
            {
                // The cast assumes every child of <piaodan> is an element; a comment node there
                // would throw InvalidCastException.
                XmlElement element01 = (XmlElement)node01;

                XmlNodeList nodeList1 = element01.ChildNodes;
                foreach (XmlNode node in nodeList1)
                {
                    XmlElement element = (XmlElement)node;
                    if (element.Name == "id")
                    {
                        // Only a non-blank <id> counts. For ids 3, 7 and 5 id1 ends at 7. Records
                        // emptied by cleartemp have no children and are skipped entirely.
                        if (element.InnerText.Trim() != "")
                        {
                            if (int.Parse(element.InnerText.ToString()) > id1)
                            {
                                id1 = int.Parse(element.InnerText.ToString());
                            }
                        }
                    }
                    // The break ends the inner loop after the first child, whatever its name, so a
                    // record whose <id> is not first is ignored; insert_into always writes <id>
                    // first.
                    break;//只判断每个节点的第一个子节点
                }
            }
        }

        /// <summary>
        /// 从xml读取到listview
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="xmlwendan"></param>
        public void read_listview(ListView listview, string xmlwendan)
        {

            // This placeholder item is never added to the list. It only receives text that comes
            // before the first <id>, which keeps SubItems.Add from running on null.
            ListViewItem item = new ListViewItem();
            // Existing rows are dropped first, so the list shows only the file's current content.
            listview.Items.Clear();
            XmlNodeReader xmlNodeReader = null;
            try
            {
                string text = "";
                XmlDocument xmlDoc = new XmlDocument();
                // xmlwendan is a file name relative to the startup folder, such as
                // shouyi_kaidan.xml or one of the category files.
                xmlDoc.Load(Application.StartupPath + @"\" + xmlwendan);
                // XmlNodeReader walks the loaded tree in document order, returning each Element
                // and then its Text, so rows follow record order and columns follow child order.
                xmlNodeReader = new XmlNodeReader(xmlDoc);

                // 添加数据
                while (xmlNodeReader.Read())
                {
                    switch (xmlNodeReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            // Remember the latest element name so the following Text node knows
                            // which field it belongs to.
                            text = xmlNodeReader.Name;
                            break;
                        case XmlNodeType.Text:
                            // Text of an <id> starts a new row, and every other text becomes the
                            // next column of that row. An element with no text produces no Text
                            // node and adds no column, so the later fields of that row move one
                            // column left. Attributes are not read.
                            if (text.Equals("id"))
                                item = listview.Items.Add(xmlNodeReader.Value);
                            else
                                item.SubItems.Add(xmlNodeReader.Value);
                            break;
                    }

                }

            }
            finally
            {
                // The reader is closed even when Load or the walk throws; the exception itself
                // still reaches the caller.
                if (xmlNodeReader != null)
                    xmlNodeReader.Close();
            }
        }
        /// <summary>
        /// 按大类从xml读取到listview
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="xmlwendan"></param>
        /// <param name="dalei"></param>
        public void read_listviewtype(ListView listview, string xmlwendan, string dalei)
        {
            // Same walk as read_listview, but a record is shown only when the category stored in
            // the master record for its id equals dalei.
            ListViewItem item = new ListViewItem();
            listview.Items.Clear();
            XmlNodeReader xmlNodeReader = null;
            try
            {
                string text = "";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + @"\" + xmlwendan);
                xmlNodeReader = new XmlNodeReader(xmlDoc);

                // The reader is read to the end; no early exit, even when dalei matches nothing.
                while (xmlNodeReader.Read())//
                {
                    
                    switch (xmlNodeReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            text = xmlNodeReader.Name;
                            break;
                        case XmlNodeType.Text:
                            #region 细节统计部分
                            // fieldvalue takes the record number only from the static xml_id, so
                            // for each row xml_id is swapped in, the lookup runs and the old value
                            // is restored. Without the restore, the caller's current selection
                            // would point at the last listed row.
                            if (text.Equals("id"))
                            {
                                string value = "";
                                int xml_id1 = xml_id;//当前保存编号
                                // int.Parse throws on a non-numeric id; nothing here catches it,
                                // and the finally only closes the reader.
                                xml_id = int.Parse(xmlNodeReader.Value);//将xml的编号赋值给xml_id
                                // fieldvalue reads shouyi_kaidan.xml rather than xmlwendan, so the
                                // category always comes from the master record with this id, and
                                // the master file is loaded again for every row. With no master
                                // match, value stays "".
                                value = fieldvalue("yiwu_dalei", value);//获取该编号的大类
                                xml_id = xml_id1;//当前编号进行还原
                                // A row is added only on an exact match. Otherwise item becomes
                                // null, so the remaining fields of this record are skipped instead
                                // of being appended to the previous row.
                                if (value == dalei)
                                {                                    
                                        item = listview.Items.Add(xmlNodeReader.Value);                                 
                                }
                                else
                                    item = null;
                            }
                            else if (item != null)
                                item.SubItems.Add(xmlNodeReader.Value);
                            // Text arriving while item is null is dropped, so nothing from a
                            // filtered-out record leaks into the list.
                            break;
                            #endregion
                    }
                    
                    
                }
                
            }
            finally
            {
                if (xmlNodeReader != null)
                    xmlNodeReader.Close();
            }
        }

        /// <summary>
        /// 按大类从xml读取到listview，读取不属于该大类的数据
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="xmlwendan"></param>
        /// <param name="dalei"></param>
        public void read_listviewtypefei(ListView listview, string xmlwendan, string dalei)
        {
            // The opposite filter to read_listviewtype: records whose category differs from dalei
            // are shown.
            ListViewItem item = new ListViewItem();
            listview.Items.Clear();
            XmlNodeReader xmlNodeReader = null;
            try
            {
                string text = "";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + @"\" + xmlwendan);
                xmlNodeReader = new XmlNodeReader(xmlDoc);

                while (xmlNodeReader.Read())//
                {

                    switch (xmlNodeReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            text = xmlNodeReader.Name;
                            break;
                        case XmlNodeType.Text:
                            #region //细节统计
                            if (text.Equals("id"))
                            {
                                string value = "";
                                // Same save, look up and restore of xml_id as in
                                // read_listviewtype, for the same reason.
                                int xml_id1 = xml_id;
                                xml_id = int.Parse(xmlNodeReader.Value);
                                // As before, the category comes from the master file, whatever
                                // file is being listed.
                                value = fieldvalue("yiwu_dalei", value);
                                xml_id = xml_id1;
                                // Records absent from the master file get value "" and are
                                // therefore listed unless dalei itself is "".
                                if (value != dalei)
                                {
                                    item = listview.Items.Add(xmlNodeReader.Value);
                                }
                                else
                                    item = null;

                            }
                            else if (item != null)
                                item.SubItems.Add(xmlNodeReader.Value);
                            break;
                            #endregion
                    }


                }

            }
            finally
            {
                if (xmlNodeReader != null)
                    xmlNodeReader.Close();
            }
        }

        /// <summary>
        /// 从xml读取到listview，并记录编辑控件
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="xmlwendan"></param>
        /// <param name="kongjian"></param>
        public void read_listview1(ListView listview, string xmlwendan, Control kongjian)
        {

            // Fills the list exactly like read_listview and, after a complete read, records the
            // editing control.
            ListViewItem item = new ListViewItem();
            listview.Items.Clear();
            XmlNodeReader xmlNodeReader = null;
            try
            {
                string text = "";
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(Application.StartupPath + @"\" + xmlwendan);
                xmlNodeReader = new XmlNodeReader(xmlDoc);

                while (xmlNodeReader.Read())//
                {
                    switch (xmlNodeReader.NodeType)
                    {
                        case XmlNodeType.Element:
                            text = xmlNodeReader.Name;
                            break;
                        case XmlNodeType.Text:
                            // An <id> text starts a row, and any other text is appended as the
                            // next column.
                            if (text.Equals("id"))
                                item = listview.Items.Add(xmlNodeReader.Value);
                            else
                                item.SubItems.Add(xmlNodeReader.Value);
                            break;
                    }
                }
                // Assigned only after the whole file was read. If an exception escapes, Editors
                // keeps its earlier value. All ten slots refer to the same kongjian control.
                Editors = new Control[] { kongjian, kongjian, kongjian, kongjian, kongjian, kongjian, kongjian, kongjian, kongjian, kongjian };

            }
            finally
            {
                if (xmlNodeReader != null)
                    xmlNodeReader.Close();
            }
        }

        /// <summary>
        /// 判断xml中的最大id，赋给xml_id
        /// </summary>
        public static void fanhui_id()
        {
            // Unlike yiwu_zuida_id, xml_id is not reset first, so the result is the larger of its
            // current value and the highest stored id. With xml_id 0 and ids 2 and 9 it becomes 9;
            // with xml_id 12 it stays 12.
            XmlDocument xmlDoc = new XmlDocument();
            //通过xmlDoc这对象通过这个路径来一读取数据
            xmlDoc.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
            //获取根节点下的子节点
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            foreach (XmlNode node01 in nodeList)
            {
                XmlElement element01 = (XmlElement)node01;

                XmlNodeList nodeList1 = element01.ChildNodes;
                foreach (XmlNode node in nodeList1)
                {
                    XmlElement element = (XmlElement)node;
                    if (element.Name == "id")
                    {
                        if (element.InnerText.Trim() != "")
                        {
                            // Only the first child is examined, and it is parsed only when it is a
                            // non-blank <id>, as in yiwu_zuida_id.
                            if (int.Parse(element.InnerText.ToString()) > xml_id)
                            {
                                xml_id = int.Parse(element.InnerText.ToString());
                            }
                        }
                    }
                    // Leaving after the first child makes the scan depend on <id> being the first
                    // child of each record.
                    break;
                }
            }
        }
        /// <summary>
        /// 获取当前编号节点中指定字段的值
        /// </summary>
        /// <param name="sql_ziduan"></param>
        /// <param name="fieldvalue"></param>
        /// <returns></returns>
        public static string fieldvalue(string sql_ziduan, string fieldvalue)
        {
            // The second parameter is the default. It comes back unchanged when no record has id
            // xml_id or the record lacks the field, so callers pass the current value to keep it,
            // e.g. fieldvalue("yiwu_dalei", yiwu_dalei).
            XmlDocument xmlDoc = new XmlDocument();
            //通过xmlDoc这对象通过这个路径来一读取数据
            xmlDoc.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
            //获取根节点下的子节点
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            foreach (XmlNode node01 in nodeList)
            {
                XmlElement element01 = (XmlElement)node01;
                // The id attribute is compared as text with xml_id.ToString(). Records emptied by
                // cleartemp have no attribute and never match.
                if (element01.GetAttribute("id") == xml_id.ToString())
                {
                    XmlNodeList nodeList1 = element01.ChildNodes;
                    foreach (XmlNode node in nodeList1)
                    {
                        XmlElement element = (XmlElement)node;
                        // Only the child named sql_ziduan is read; any other child is passed over.
                        if (element.Name == sql_ziduan)//elment遍历所有xml中的元素节点(节点项)
                        {
                            if (element.InnerText.Trim() != " ")
                            {

                                // The break leaves only the inner loop and the outer loop still
                                // visits later records, so if two records shared an id, the last
                                // one's value would be returned.
                                fieldvalue = element.InnerText.ToString();//节点的值
                                break;//跳出循环
                            }
                        }
                    }
                }
            }
            // No exception handling: a missing file or root throws to the caller.
            return fieldvalue;
        }


        /// <summary>
        /// 获取价格信息
        /// </summary>
        /// <param name="sql_jiage"></param>
        /// <param name="jiage"></param>
        /// <returns></returns>
        public static double getMoney(string sql_jiage, double jiage)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            foreach (XmlNode node01 in nodeList)
            {
                XmlElement element01 = (XmlElement)node01;
                // Records are matched by the id attribute, not by the <id> child.
                if (element01.GetAttribute("id") == xml_id.ToString())//检测是否有此属性的值
                {
                    XmlNodeList nodeList1 = element01.ChildNodes;
                    foreach (XmlNode node in nodeList1)
                    {
                        XmlElement element = (XmlElement)node;
                        if (element.Name == sql_jiage)//存在时
                        {
                            if (element.InnerText.Trim() != " ")
                            {

                                // For stored "12.5" with an invariant-style culture the result is
                                // 12.5; the incoming jiage is returned only when nothing matches.
                                jiage = Convert.ToDouble(element.InnerText.ToString());
                                break;
                            }
                        }
                    }
                }
            }
            // Returns the converted value, or the passed-in default when no record or field
            // matched.
            return jiage;
        }




        /// <summary>
        /// 附加服务统计
        /// </summary>
        public static void updateservertype()
        {
            // local_class is used here only to show the error message in the catch.
            local_class login = new local_class();
            // An xml_id of 0 means no record is selected, and the whole method does nothing.
            if (xml_id != 0)
            {
                //获取原先值
                yiwu_jianshu = double.Parse(fieldvalue("jianshu", yiwu_jianshu.ToString()));
                // jianshu was just re-read from the record with double.Parse outside the try,
                // keeping the static value if no record matches. jine is then set straight from
                // price, so the stored total equals the unit price after any serverleibie
                // adjustment.
                jine = price;

                // Every "-" and "无" is removed before storing: "-干洗" becomes "干洗". Neither pattern
                // has special regex characters, so both match literally.
                server_type = Regex.Replace(server_type, "-", "");
                server_type = Regex.Replace(server_type, "无", "");
                // A text left empty, e.g. one that was just "-" or "无", is stored as the "-"
                // placeholder instead of "".
                if (server_type == "")
                {
                    server_type = "-";
                }
                // Everything from here on is covered by the catch. The piece-count read above is
                // not.
                try
                {

                    XmlDocument xmlDoc1 = new XmlDocument();
                    // The master file is loaded afresh, so changes made by other methods since the
                    // last load are kept.
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        // 检索 XmlElement 上所有具有指定名称的子节点。
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            // Every child of the matching record is checked against each field
                            // name in turn; a child that matches none of them keeps its value.
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "server_type")
                                {
                                    // The cleaned server_type from above, not the raw text
                                    // serverleibie built.
                                    element.InnerText = server_type;
                                }
                                if (element.Name == "yiwu_danjia")
                                {
                                    // The unit price goes to yiwu_danjia. The same value was
                                    // copied into jine above.
                                    element.InnerText = price.ToString();
                                }
                                if (element.Name == "xiyi_price")
                                {
                                    element.InnerText = xiyi_price.ToString();
                                }
                                if (element.Name == "zhibu_price")
                                {
                                    element.InnerText = zhibu_price.ToString();
                                }
                                if (element.Name == "ranse_price")
                                {
                                    element.InnerText = ranse_price.ToString();
                                }
                                if (element.Name == "xiuyi_price")
                                {
                                    element.InnerText = xiuyi_price.ToString();
                                }
                                if (element.Name == "piyi_price")
                                {
                                    element.InnerText = piyi_price.ToString();
                                }
                                if (element.Name == "jine")
                                {
                                    // jine equals price at this point, as set at the top of the
                                    // method.
                                    element.InnerText = jine.ToString();
                                }
                                if (element.Name == "baozhi_jine")
                                {
                                    element.InnerText = baozhi_jine.ToString();
                                }
                                if (element.Name == "jiaji_shijian")
                                {
                                    element.InnerText = jiaji_shijian.ToString();
                                }
                                if (element.Name == "yuanPrice")
                                {
                                    // yuanPrice and the four *_yuanprice fields come straight from
                                    // the static fields, with no rounding.
                                    element.InnerText = yuanPrice.ToString();
                                }
                                //单品洗原价
                                if (element.Name == "xiyi_yuanprice")
                                {
                                    element.InnerText = xiyi_yuanPrice.ToString();
                                }
                                if (element.Name == "zhibu_yuanprice")
                                {
                                    element.InnerText = zhibu_yuanPrice.ToString();
                                }
                                if (element.Name == "ranse_yuanprice")
                                {
                                    element.InnerText = ranse_yuanPrice.ToString();
                                }
                                if (element.Name == "piyi_yuanprice")
                                {
                                    element.InnerText = piyi_yuanPrice.ToString();
                                }
                                if (element.Name == "dazhe")
                                {
                                    // dazhe is already a string; ToString only returns it.
                                    element.InnerText = dazhe.ToString();
                                }
                                if (element.Name == "ganxi")
                                {
                                    // The price-detail fields from ganxi to jinkoujiang exist only
                                    // in the master record, so only this loop writes them.
                                    element.InnerText = ganxi.ToString();
                                }
                                if (element.Name == "changguixi")
                                {
                                    element.InnerText = changguixi.ToString();
                                }
                                if (element.Name == "dantang")
                                {
                                    element.InnerText = dantang.ToString();
                                }
                                if (element.Name == "shuixi")
                                {
                                    element.InnerText = shuixi.ToString();
                                }
                                if (element.Name == "qingxi")
                                {
                                    element.InnerText = qingxi.ToString();
                                }
                                if (element.Name == "gaobaoyang")
                                {
                                    element.InnerText = gaobaoyang.ToString();
                                }
                                if (element.Name == "shangguang")
                                {
                                    element.InnerText = shangguang.ToString();
                                }
                                if (element.Name == "guochanjiang")
                                {
                                    element.InnerText = guochanjiang.ToString();
                                }
                                if (element.Name == "jinkoujiang")
                                {
                                    element.InnerText = jinkoujiang.ToString();
                                }
                                //服务节点
                                if (element.Name == "serverprice")
                                {
                                    // server_price goes into serverprice as it is; the category
                                    // copies have no such element.
                                    element.InnerText = server_price;
                                }
                            }
                            // Only the first record whose id attribute matches is changed; the
                            // rest are not visited.
                            break;
                        }
                    }
                    // The master is saved before the category file is opened. If the category step
                    // throws, the master change remains.
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");


                    // The category copy is chosen by the static yiwu_dalei as serverleibie set it,
                    // not re-read from the record as the other update methods do.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /*************再 服务类别***************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    // The category copy receives a subset of fields: no
                                    // xiuyi_price, piyi_price, dazhe, price details or
                                    // serverprice, since insert_into gave the copies only some of
                                    // them.
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                    if (element.Name == "yiwu_danjia")
                                    {
                                        element.InnerText = price.ToString();
                                    }
                                    if (element.Name == "xiyi_price")
                                    {
                                        element.InnerText = xiyi_price.ToString();
                                    }
                                    if (element.Name == "zhibu_price")
                                    {
                                        element.InnerText = zhibu_price.ToString();
                                    }
                                    if (element.Name == "ranse_price")
                                    {
                                        element.InnerText = ranse_price.ToString();
                                    }
                                    if (element.Name == "jine")
                                    {
                                        element.InnerText = jine.ToString();
                                    }
                                    if (element.Name == "baozhi_jine")
                                    {
                                        element.InnerText = baozhi_jine.ToString();
                                    }
                                    if (element.Name == "jiaji_shijian")
                                    {
                                        element.InnerText = jiaji_shijian.ToString();
                                    }
                                    if (element.Name == "yuanPrice")
                                    {
                                        element.InnerText = yuanPrice.ToString();
                                    }
                                    //单品洗原价
                                    if (element.Name == "xiyi_yuanprice")
                                    {
                                        element.InnerText = xiyi_yuanPrice.ToString();
                                    }
                                    if (element.Name == "zhibu_yuanprice")
                                    {
                                        element.InnerText = zhibu_yuanPrice.ToString();
                                    }
                                    if (element.Name == "ranse_yuanprice")
                                    {
                                        element.InnerText = ranse_yuanPrice.ToString();
                                    }
                                    if (element.Name == "piyi_yuanprice")
                                    {
                                        element.InnerText = piyi_yuanPrice.ToString();
                                    }
                                }
                                // The break stops at the first matching id in this category file.
                                break;
                            }
                        }
                        // Only qita_yiwu.xml is rewritten in this branch.
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /*************再皮质***************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        // Leather items are updated in pizhi_yiwu.xml with the same field subset
                        // as the other copies.
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                    if (element.Name == "yiwu_danjia")
                                    {
                                        element.InnerText = price.ToString();
                                    }
                                    if (element.Name == "xiyi_price")
                                    {
                                        element.InnerText = xiyi_price.ToString();
                                    }
                                    if (element.Name == "zhibu_price")
                                    {
                                        element.InnerText = zhibu_price.ToString();
                                    }
                                    if (element.Name == "ranse_price")
                                    {
                                        element.InnerText = ranse_price.ToString();
                                    }
                                    if (element.Name == "jine")
                                    {
                                        element.InnerText = jine.ToString();
                                    }
                                    if (element.Name == "baozhi_jine")
                                    {
                                        element.InnerText = baozhi_jine.ToString();
                                    }
                                    if (element.Name == "jiaji_shijian")
                                    {
                                        element.InnerText = jiaji_shijian.ToString();
                                    }

                                    if (element.Name == "yuanPrice")
                                    {
                                        element.InnerText = yuanPrice.ToString();
                                    }
                                    //单品洗原价
                                    if (element.Name == "xiyi_yuanprice")
                                    {
                                        element.InnerText = xiyi_yuanPrice.ToString();
                                    }
                                    if (element.Name == "zhibu_yuanprice")
                                    {
                                        element.InnerText = zhibu_yuanPrice.ToString();
                                    }
                                    if (element.Name == "ranse_yuanprice")
                                    {
                                        element.InnerText = ranse_yuanPrice.ToString();
                                    }
                                    if (element.Name == "piyi_yuanprice")
                                    {
                                        element.InnerText = piyi_yuanPrice.ToString();
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /*************再普通***************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        // Plain garments are updated in putong_yiwu.xml; xiyi_price written here
                        // replaces the value seeded at insert.
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                    if (element.Name == "yiwu_danjia")
                                    {
                                        element.InnerText = price.ToString();
                                    }
                                    if (element.Name == "xiyi_price")
                                    {
                                        element.InnerText = xiyi_price.ToString();
                                    }
                                    if (element.Name == "zhibu_price")
                                    {
                                        element.InnerText = zhibu_price.ToString();
                                    }
                                    if (element.Name == "ranse_price")
                                    {
                                        element.InnerText = ranse_price.ToString();
                                    }
                                    if (element.Name == "jine")
                                    {
                                        element.InnerText = jine.ToString();
                                    }
                                    if (element.Name == "baozhi_jine")
                                    {
                                        element.InnerText = baozhi_jine.ToString();
                                    }
                                    if (element.Name == "jiaji_shijian")
                                    {
                                        element.InnerText = jiaji_shijian.ToString();
                                    }
                                    if (element.Name == "yuanPrice")
                                    {
                                        element.InnerText = yuanPrice.ToString();
                                    }
                                    //单品洗原价
                                    if (element.Name == "xiyi_yuanprice")
                                    {
                                        element.InnerText = xiyi_yuanPrice.ToString();
                                    }
                                    if (element.Name == "zhibu_yuanprice")
                                    {
                                        element.InnerText = zhibu_yuanPrice.ToString();
                                    }
                                    if (element.Name == "ranse_yuanprice")
                                    {
                                        element.InnerText = ranse_yuanPrice.ToString();
                                    }
                                    if (element.Name == "piyi_yuanprice")
                                    {
                                        element.InnerText = piyi_yuanPrice.ToString();
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /*************再修改***************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        // Altered garments are updated in xiugai_yiwu.xml with the same subset.
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                    if (element.Name == "yiwu_danjia")
                                    {
                                        element.InnerText = price.ToString();
                                    }
                                    if (element.Name == "xiyi_price")
                                    {
                                        element.InnerText = xiyi_price.ToString();
                                    }
                                    if (element.Name == "zhibu_price")
                                    {
                                        element.InnerText = zhibu_price.ToString();
                                    }
                                    if (element.Name == "ranse_price")
                                    {
                                        element.InnerText = ranse_price.ToString();
                                    }
                                    if (element.Name == "jine")
                                    {
                                        element.InnerText = jine.ToString();
                                    }
                                    if (element.Name == "baozhi_jine")
                                    {
                                        element.InnerText = baozhi_jine.ToString();
                                    }
                                    if (element.Name == "jiaji_shijian")
                                    {
                                        element.InnerText = jiaji_shijian.ToString();
                                    }
                                    if (element.Name == "yuanPrice")
                                    {
                                        element.InnerText = yuanPrice.ToString();
                                    }
                                    //单品洗原价
                                    if (element.Name == "xiyi_yuanprice")
                                    {
                                        element.InnerText = xiyi_yuanPrice.ToString();
                                    }
                                    if (element.Name == "zhibu_yuanprice")
                                    {
                                        element.InnerText = zhibu_yuanPrice.ToString();
                                    }
                                    if (element.Name == "ranse_yuanprice")
                                    {
                                        element.InnerText = ranse_yuanPrice.ToString();
                                    }
                                    if (element.Name == "piyi_yuanprice")
                                    {
                                        element.InnerText = piyi_yuanPrice.ToString();
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                    else if (yiwu_dalei == "鞋类美容")
                    {
                        //并将鞋类美容进行修改
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        // This method also updates the 鞋类美容 copy in xie_yiwu.xml, which the
                        // single-field update methods leave alone.
                        xmlDoc1111111.Load(Application.StartupPath + @"\xie_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                    if (element.Name == "yiwu_danjia")
                                    {
                                        element.InnerText = price.ToString();
                                    }
                                    if (element.Name == "xiyi_price")
                                    {
                                        element.InnerText = xiyi_price.ToString();
                                    }
                                    if (element.Name == "zhibu_price")
                                    {
                                        element.InnerText = zhibu_price.ToString();
                                    }
                                    if (element.Name == "ranse_price")
                                    {
                                        element.InnerText = ranse_price.ToString();
                                    }
                                    if (element.Name == "jine")
                                    {
                                        element.InnerText = jine.ToString();
                                    }
                                    if (element.Name == "baozhi_jine")
                                    {
                                        element.InnerText = baozhi_jine.ToString();
                                    }
                                    if (element.Name == "jiaji_shijian")
                                    {
                                        element.InnerText = jiaji_shijian.ToString();
                                    }
                                    if (element.Name == "yuanPrice")
                                    {
                                        element.InnerText = yuanPrice.ToString();
                                    }
                                    //单品洗原价
                                    if (element.Name == "xiyi_yuanprice")
                                    {
                                        element.InnerText = xiyi_yuanPrice.ToString();
                                    }
                                    if (element.Name == "zhibu_yuanprice")
                                    {
                                        element.InnerText = zhibu_yuanPrice.ToString();
                                    }
                                    if (element.Name == "ranse_yuanprice")
                                    {
                                        element.InnerText = ranse_yuanPrice.ToString();
                                    }
                                    if (element.Name == "piyi_yuanprice")
                                    {
                                        element.InnerText = piyi_yuanPrice.ToString();
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xie_yiwu.xml");
                    }

                }
                catch
                {
                    // Any failure in loading, casting or saving shows this message and is not
                    // rethrown; a master save done before the failure stays.
                    login.message_stop("系统出错!");
                }
            }
        }

        /// <summary>
        /// 附加服务在xml中的累加或累减
        /// </summary>
        /// <param name="zong">累加为true，累减为false</param>
        /// <param name="tablename">表名</param>
        /// <param name="ywdalei">大类衣物</param>
        /// <param name="dalei"></param>
        /// <param name="fuwu_dangci">服务档次</param>
        /// <param name="dangci">档次</param>
        /// <param name="yw_name">衣物名称</param>
        /// <param name="ywjiage">衣物价格</param>
        public static void serverleibie(bool zong, string tablename, string ywdalei, string dalei, string fuwu_dangci, string dangci, string yw_name, string ywjiage)
        {
            // local_class runs the database check below.
            local_class login = new local_class();
            // zong true adds the service and zong false removes it; both paths end in
            // updateservertype when they change anything.
            if (zong == true)
            {
                // Without a garment name no lookup is made and nothing is added, but yiwu_dalei is
                // still set and the record is still rewritten below.
                if (yiwu_name != "")
                {

                    // The query is built by concatenation. Only the two values pass through
                    // escape_sql; tablename, ywdalei and yw_name are inserted as given. yw_name
                    // names the column, and the static yiwu_name supplies its value.
                    string sql = "select * from " + tablename + " where " + ywdalei + "='" + escape_sql(dalei) + "' and " + yw_name + "='" + escape_sql(yiwu_name) + "'";
                    // The service is applied only when p_dataIsNull returns a non-zero value for
                    // this query; what that value counts is decided inside local_class.
                    if (login.p_dataIsNull(sql) != 0)
                    {
                        // Example: server_type "干洗", servertype "加急", price 30 and zhePrice 5 give
                        // "干洗加急" and 35.
                        server_type = server_type + XmlClass.servertype;
                        price = price + zhePrice;
                    }
                }
                // yiwu_dalei must be set before updateservertype, because that method picks the
                // category file from this static field.
                yiwu_dalei = dalei;
                updateservertype();
            }
            else
            {
                // With an empty garment name the removing path does nothing at all, not even a
                // rewrite.
                if (yiwu_name != "")
                {
                    string sql = "select * from " + tablename + " where " + ywdalei + "='" + escape_sql(dalei) + "' and " + yw_name + "='" + escape_sql(yiwu_name) + "'";
                    // A zero result returns before any change, so price, server_type and the files
                    // keep their values.
                    if (login.p_dataIsNull(sql) == 0)
                    {
                        return;
                    }
                    // Reverses the adding branch: "干洗加急" at 35 becomes "干洗" at 30.
                    price = price - zhePrice;
                    // Regex.Replace removes every occurrence, so a service text appended twice is
                    // stripped twice, while price drops by zhePrice only once.
                    server_type = Regex.Replace(server_type, XmlClass.servertype, "");
                    yiwu_dalei = dalei;
                    // The record is rewritten with the reduced price and service text.
                    updateservertype();
                }
            }

        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        private static string escape_sql(string value)
        {
            // Doubles every single quote so the value stays inside the quoted SQL literal, e.g.
            // a'b becomes a''b. A null value stays null and then concatenates as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 附加服务
        /// </summary>
        public static void update_server(string server_type)
        {
            // Writes only the server_type field, in the master record and in the category copy.
            local_class login = new local_class();
            // Does nothing while xml_id is 0.
            if (xml_id != 0)
            {
                //获取当前编号的大类
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                // yiwu_dalei was just refreshed from the master record, keeping its old value if
                // the record is missing, so the category file follows the stored record rather
                // than the caller.
                try
                {
                    #region  总统计
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        // 检索 XmlElement 上所有具有指定名称的子节点。
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "server_type")
                                {
                                    // The parameter, which hides the static field of the same
                                    // name, is written; the static server_type is left unchanged.
                                    element.InnerText = server_type;
                                }
                            }
                            // Stops at the first record with the matching id.
                            break;
                        }
                    }
                    // The master file is saved before any category file is touched.
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    #endregion
                    // Only four categories have a copy updated here; for 鞋类美容 or any other text,
                    // only the master record changes.
                    if (yiwu_dalei == "其他衣物")
                    {
                        #region  其他衣物类型统计
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                }
                                break;
                            }
                        }
                        // Saving qita_yiwu.xml completes the update for that category.
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                        #endregion
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        #region  皮质类型衣物
                        XmlDocument xmlDoc111 = new XmlDocument();
                        // The leather file is loaded on its own; its record is found again by id,
                        // because its node order differs from the master file.
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                        #endregion
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        #region 普通类型统计
                        /*************再普通***************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        // The plain-garment file gets the same server_type text as the master.
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                        #endregion
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        #region
                        /*************再修改***************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        // Altered garments take the same text in xiugai_yiwu.xml.
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            // 检索 XmlElement 上所有具有指定名称的子节点。
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "server_type")
                                    {
                                        element.InnerText = server_type;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                        #endregion
                    }
                }
                catch
                {
                    // Errors are reported and swallowed; a master change already saved stays.
                    login.message_stop("系统出错!");
                }
            }
        }
        /// <summary>
        /// 附加服务的颜色
        /// </summary>
        public static void update_color(string yiwu_color)
        {
            // Same two-file pattern as update_server, for the yiwu_color field.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category is read first from the record being edited, so a stale yiwu_dalei
                // from an earlier call does not send the change to the wrong file.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        // A matching id attribute selects the record; an emptied record has none
                        // and is never changed.
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "yiwu_color")
                                {
                                    element.InnerText = yiwu_color;
                                }
                            }
                            break;
                        }
                    }
                    // The master is saved before the category copy, so a failure afterwards leaves
                    // the two files out of step.
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // The branch list covers four categories; a 鞋类美容 record keeps its old colour
                    // in xie_yiwu.xml.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /**************其他衣物*************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_color")
                                    {
                                        element.InnerText = yiwu_color;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /**************皮质衣物*************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_color")
                                    {
                                        element.InnerText = yiwu_color;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /**************普通衣物*************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_color")
                                    {
                                        element.InnerText = yiwu_color;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /**************再修改*************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_color")
                                    {
                                        element.InnerText = yiwu_color;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    // A failure shows the message; the parameter is not kept anywhere for a retry.
                    login.message_stop("系统出错!");
                }
            }
        }

        /// <summary>  
        /// 附加服务的规格
        /// </summary>
        public static void update_wangge(string yiwu_wangge)
        {
            // Same pattern for the yiwu_wangge (size) field, taking the value as a parameter.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category comes from the master record for xml_id; if none matches, the
                // previous static value is used.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                // Only the yiwu_wangge child changes; the other fields of the
                                // record are untouched.
                                if (element.Name == "yiwu_wangge")
                                {
                                    element.InnerText = yiwu_wangge;
                                }
                            }
                            break;
                        }
                    }
                    // The master copy is written first, then at most one category file.
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // Routing by the refreshed yiwu_dalei; unrecognised categories stop after the
                    // master save.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /************其他衣物***********/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_wangge")
                                    {
                                        element.InnerText = yiwu_wangge;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /***************皮质衣物************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_wangge")
                                    {
                                        element.InnerText = yiwu_wangge;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /**********************普通衣物****************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_wangge")
                                    {
                                        element.InnerText = yiwu_wangge;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /*********************再修改衣物****************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_wangge")
                                    {
                                        element.InnerText = yiwu_wangge;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    // Failures are only reported here.
                    login.message_stop("系统出错!");
                }
            }
        }
        /// <summary>
        /// 附加服务品牌
        /// </summary>
        public static void updatepinpai()
        {
            // Writes the static pinpai, not a parameter, into yiwu_pinpai, then clears pinpai
            // after success.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category is reloaded from the record before any write.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "yiwu_pinpai")
                                {
                                    // Both files receive the same pinpai text, set by the caller
                                    // before the call.
                                    element.InnerText = pinpai;
                                }
                            }
                            break;
                        }
                    }
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // Four category files are handled; for others only the master changes and
                    // pinpai is still cleared.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /********************其他衣物******************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_pinpai")
                                    {
                                        element.InnerText = pinpai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /*********************皮质衣物***********/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_pinpai")
                                    {
                                        element.InnerText = pinpai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /***************普通衣物*********/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_pinpai")
                                    {
                                        element.InnerText = pinpai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /*******************再修改衣物****************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_pinpai")
                                    {
                                        element.InnerText = pinpai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    // A failure is reported, and the early return below skips the reset.
                    login.message_stop("系统出错!");
                    // Returning here leaves pinpai holding its text after a failure.
                    return;
                }
                // Cleared only after all writes, so the next call starts from an empty brand
                // unless the caller sets it again.
                pinpai = "";
            }
        }
        /// <summary>
        /// 附加服务的状态
        /// </summary>
        public static void updatezhuangtai()
        {
            // Writes the static zhuangtai into yiwu_zhuangtai of both files; zhuangtai is not
            // reset afterwards.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category is taken from the record, as in the other update methods.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "yiwu_zhuangtai")
                                {
                                    // The same static text goes to every matching file.
                                    element.InnerText = zhuangtai;
                                }
                            }
                            break;
                        }
                    }
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // Category copies are updated only for the four categories listed.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /******************其他衣物********************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_zhuangtai")
                                    {
                                        element.InnerText = zhuangtai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /*************皮质衣物*****************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_zhuangtai")
                                    {
                                        element.InnerText = zhuangtai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /*****************普通衣物**************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_zhuangtai")
                                    {
                                        element.InnerText = zhuangtai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /***************修改衣物***************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_zhuangtai")
                                    {
                                        element.InnerText = zhuangtai;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    // Errors are shown and swallowed; zhuangtai keeps its value whatever happened.
                    login.message_stop("系统出错!");
                }
            }
        }
        /// <summary>
        /// 附加服务附件
        /// </summary>
        public static void updatefujian()
        {
            // Writes the static fujian into yiwu_fujian of both files, then clears fujian after
            // success.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category is refreshed from the master record for xml_id.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "yiwu_fujian")
                                {
                                    // The accessory text replaces the "-" or blank placeholder
                                    // written by insert_into.
                                    element.InnerText = fujian;
                                }
                            }
                            break;
                        }
                    }
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // The copy is updated for the four categories below; other records change in
                    // the master only.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /**************其他衣物*************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_fujian")
                                    {
                                        element.InnerText = fujian;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /************皮质衣物*****************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_fujian")
                                    {
                                        element.InnerText = fujian;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /************普通衣物*****************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_fujian")
                                    {
                                        element.InnerText = fujian;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /***********再修改*****************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yiwu_fujian")
                                    {
                                        element.InnerText = fujian;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    login.message_stop("系统出错!");
                    // The early return keeps fujian unchanged after a failure.
                    return;
                }
                // Reset only on success, like pinpai in updatepinpai.
                fujian = "";
            }
        }
        /// <summary>
        /// 数据插入区域
        /// </summary>
        /// <param name="quyu_mingcheng"></param>
        public static void update_quyu_mingcheng(string quyu_mingcheng)
        {
            // Writes the region name into quyu_mingcheng of both files. In the category copies
            // this replaces the blank that insert_into left there.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category comes from the stored record before the write.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "quyu_mingcheng")
                                {
                                    // The parameter hides the static quyu_mingcheng, so the static
                                    // field is not changed.
                                    element.InnerText = quyu_mingcheng;
                                }
                            }
                            break;
                        }
                    }
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // Only four category files are considered here.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /*********************其他衣物*******************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "quyu_mingcheng")
                                    {
                                        element.InnerText = quyu_mingcheng;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /********************皮质衣物****************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "quyu_mingcheng")
                                    {
                                        element.InnerText = quyu_mingcheng;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /*******************普通衣物***************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "quyu_mingcheng")
                                    {
                                        element.InnerText = quyu_mingcheng;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /*****************再修改********************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "quyu_mingcheng")
                                    {
                                        element.InnerText = quyu_mingcheng;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    // Failures are reported through local_class and not rethrown.
                    login.message_stop("系统出错!");
                }
            }
        }
        /// <summary>
        /// 更新衣架号到xml
        /// </summary>
        /// <param name="yijia_hao"></param>
        public static void update_quyu_yijiahao(string yijia_hao)
        {
            // Writes the rack number into yijia_hao of both files; the category copies started
            // with a blank.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category is looked up first so the right copy is changed.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            XmlNodeList xmlNodeList = element11.ChildNodes;
                            foreach (XmlNode node in xmlNodeList)
                            {
                                XmlElement element = (XmlElement)node;
                                if (element.Name == "yijia_hao")
                                {
                                    // The parameter text is stored as given.
                                    element.InnerText = yijia_hao;
                                }
                            }
                            break;
                        }
                    }
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // Routing to the four handled category files.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /********************其他衣物*************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yijia_hao")
                                    {
                                        element.InnerText = yijia_hao;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /*************皮质衣物************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yijia_hao")
                                    {
                                        element.InnerText = yijia_hao;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /************普通衣物********************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yijia_hao")
                                    {
                                        element.InnerText = yijia_hao;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /*************再修改衣物******************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                XmlNodeList xmlNodeList = element11.ChildNodes;
                                foreach (XmlNode node in xmlNodeList)
                                {
                                    XmlElement element = (XmlElement)node;
                                    if (element.Name == "yijia_hao")
                                    {
                                        element.InnerText = yijia_hao;
                                    }
                                }
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                }
                catch
                {
                    // Errors are shown and swallowed.
                    login.message_stop("系统出错!");
                }
            }
        }
        /// <summary>
        /// 清除xml的子节点
        /// </summary>
        public static void cleartemp()
        {
            // Empties the current record in the master file and in its category copy.
            local_class login = new local_class();
            if (xml_id != 0)
            {
                // The category must be read before the record is emptied; afterwards the id
                // attribute is gone and fieldvalue could no longer find it.
                yiwu_dalei = fieldvalue("yiwu_dalei", yiwu_dalei);
                try
                {
                    XmlDocument xmlDoc1 = new XmlDocument();
                    xmlDoc1.Load(Application.StartupPath + @"\shouyi_kaidan.xml");
                    XmlNodeList nodeList = xmlDoc1.SelectSingleNode("piaodan").ChildNodes;
                    foreach (XmlNode node11 in nodeList)
                    {
                        XmlElement element11 = (XmlElement)node11;
                        if (element11.GetAttribute("id") == xml_id.ToString())
                        {
                            // RemoveAll drops the children and the id attribute but leaves an
                            // empty <NO/> in place. No id lookup reaches it again, and count, sum
                            // and the id scans pass over it.
                            element11.RemoveAll();
                            break;
                        }
                    }
                    // The emptied master record is saved before the category copy is cleared.
                    xmlDoc1.Save(Application.StartupPath + @"\shouyi_kaidan.xml");
                    // All five categories, including 鞋类美容, are handled here.
                    if (yiwu_dalei == "其他衣物")
                    {
                        /***********其他衣物*************/
                        XmlDocument xmlDoc11 = new XmlDocument();
                        xmlDoc11.Load(Application.StartupPath + @"\qita_yiwu.xml");
                        XmlNodeList nodeList11 = xmlDoc11.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                element11.RemoveAll();
                                break;
                            }
                        }
                        xmlDoc11.Save(Application.StartupPath + @"\qita_yiwu.xml");
                    }
                    else if (yiwu_dalei == "皮质衣物")
                    {
                        /*******************皮质衣物************/
                        XmlDocument xmlDoc111 = new XmlDocument();
                        xmlDoc111.Load(Application.StartupPath + @"\pizhi_yiwu.xml");
                        XmlNodeList nodeList111 = xmlDoc111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                element11.RemoveAll();
                                break;
                            }
                        }
                        xmlDoc111.Save(Application.StartupPath + @"\pizhi_yiwu.xml");
                    }
                    else if (yiwu_dalei == "普通衣物")
                    {
                        /********************普通衣物*******************/
                        XmlDocument xmlDoc1111 = new XmlDocument();
                        xmlDoc1111.Load(Application.StartupPath + @"\putong_yiwu.xml");
                        XmlNodeList nodeList1111 = xmlDoc1111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList1111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                element11.RemoveAll();
                                break;
                            }
                        }
                        xmlDoc1111.Save(Application.StartupPath + @"\putong_yiwu.xml");
                    }
                    else if (yiwu_dalei == "修改衣物")
                    {
                        /***************修改衣物**************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        xmlDoc1111111.Load(Application.StartupPath + @"\xiugai_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                element11.RemoveAll();
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xiugai_yiwu.xml");
                    }
                    else if (yiwu_dalei == "鞋类美容")
                    {
                        /***************鞋类美容**************/
                        XmlDocument xmlDoc1111111 = new XmlDocument();
                        // 鞋类美容 copies are cleared in xie_yiwu.xml like the rest.
                        xmlDoc1111111.Load(Application.StartupPath + @"\xie_yiwu.xml");
                        XmlNodeList nodeList11111 = xmlDoc1111111.SelectSingleNode("piaodan").ChildNodes;
                        foreach (XmlNode node11 in nodeList11111)
                        {
                            XmlElement element11 = (XmlElement)node11;
                            if (element11.GetAttribute("id") == xml_id.ToString())
                            {
                                element11.RemoveAll();
                                break;
                            }
                        }
                        xmlDoc1111111.Save(Application.StartupPath + @"\xie_yiwu.xml");
                    }
                }
                catch
                {
                    // Errors are only reported; a master record already cleared stays cleared.
                    login.message_stop("系统出错!");
                }
            }
        }

        /// <summary>
        /// 根据xml计算合計
        /// </summary>
        /// <param name="xmlwendang"></param>
        /// <param name="ziduan"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static int count(string xmlwendang, string ziduan, int num)
        {
            // The incoming num is discarded. For three records whose jine reads "30", "0" and "",
            // the result is 2, because "0" still counts.
            num = 0;
            XmlDocument xmlDoc = new XmlDocument();
            //通过xmlDoc这对象通过这个路径来一读取数据
            xmlDoc.Load(Application.StartupPath + @"\" + xmlwendang);
            //获取根节点下的子节点
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            foreach (XmlNode node01 in nodeList)
            {
                // The cast assumes only element children under <piaodan>, as insert_into writes
                // them.
                XmlElement element01 = (XmlElement)node01;

                XmlNodeList nodeList1 = element01.ChildNodes;
                foreach (XmlNode node in nodeList1)
                {
                    XmlElement element = (XmlElement)node;
                    // Every child is checked, not only the first, so a field repeated in one
                    // record is counted each time.
                    if (element.Name == ziduan)
                    {
                        // Blank or whitespace-only text is not counted.
                        if (element.InnerText.Trim() != "")
                        {
                            num++;
                        }
                    }
                }
            }
            // No exception handling; a missing file or root throws to the caller.
            return num;
        }



        /// <summary>
        /// 计算总合
        /// </summary>
        public static double sum(string xmlwendang1, string ziduan1, double zonghe)
        {
            // zonghe is reset, so the argument's value never affects the result.
            zonghe = 0;
            XmlDocument xmlDoc = new XmlDocument();
            //通过xmlDoc这对象通过这个路径来一读取数据
            xmlDoc.Load(Application.StartupPath + @"\" + xmlwendang1);
            //获取根节点下的子节点
            XmlNodeList nodeList = xmlDoc.SelectSingleNode("piaodan").ChildNodes;
            foreach (XmlNode node01 in nodeList)
            {
                XmlElement element01 = (XmlElement)node01;

                XmlNodeList nodeList1 = element01.ChildNodes;
                foreach (XmlNode node in nodeList1)
                {
                    XmlElement element = (XmlElement)node;
                    if (element.Name == ziduan1)
                    {
                        if (element.InnerText.Trim() != "")
                        {
                            // Double.Parse uses the current culture and throws on text such as
                            // "-", which is not caught here. For jine values "30" and "12.5" the
                            // sum is 42.5.
                            zonghe = zonghe + Double.Parse(element.InnerText.Trim());
                        }
                    }
                }
            }
            // Returns the total over all records in the given file; an emptied record adds
            // nothing.
            return zonghe;
        }
    }
}
