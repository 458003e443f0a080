namespace launder.Factoryyw {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class t_shouyi_kaidan {

        private long idField;
        
        private string piaodanhaoField;
        
        private System.Nullable<long> huiyuan_idField;
        
        private string yiwuhaoField;
        
        private string yiwu_daleiField;
        
        private string yiwu_nameField;
        
        private string yiwu_pinpaiField;
        
        private string yiwu_colorField;
        
        private System.Nullable<decimal> jianshuField;
        
        private string yiwu_wanggeField;
        
        private string yiwu_zhuangtaiField;
        
        private string server_typeField;
        
        private System.Nullable<decimal> yiwu_danjiaField;
        
        private string yiwu_xiugaiField;
        
        private System.Nullable<decimal> yiwu_xiugai_jiageField;
        
        private string yiwu_fujianField;
        
        private string quyu_mingchengField;
        
        private string quyu_yijiahaoField;
        
        private System.Nullable<long> tiaoxingmahaoField;
        
        private string shouyi_dateField;
        
        private string quyi_dateField;
        
        private System.Nullable<decimal> yingshou_jineField;
        
        private System.Nullable<decimal> shishou_jineField;
        
        private System.Nullable<decimal> zhaolingField;
        
        private string fukuan_typeField;
        
        private string xiyizhuangtaiField;
        
        private string dianmingField;
        
        private System.Nullable<int> quzouField;
        
        private System.Nullable<int> fasongField;
        
        private System.Nullable<int> fanxiField;
        
        private System.Nullable<int> tuiyiField;
        
        private System.Nullable<int> nianField;
        
        private System.Nullable<int> yueField;
        
        private string shouyinyuanField;
        
        private string jiaojieyuanField;
        
        private string jieshouyuanField;
        
        private string quyiyuanField;
        
        private System.Nullable<System.DateTime> quyi_shijianField;
        
        private System.Nullable<System.DateTime> fasong_dateField;
        
        private System.Nullable<System.DateTime> jieshou_dateField;
        
        private System.Nullable<decimal> zhibu_priceField;
        
        private System.Nullable<decimal> ranse_priceField;
        
        private System.Nullable<decimal> xiuyi_priceField;
        
        private System.Nullable<decimal> piyi_priceField;
        
        private System.Nullable<decimal> xiyi_priceField;
        
        private System.Nullable<decimal> fujia_priceField;
        
        private System.Nullable<decimal> xiyi_yuanjiaField;
        
        private System.Nullable<decimal> zhibu_yuanjiaField;
        
        private System.Nullable<decimal> ranse_yuanjiaField;
        
        private System.Nullable<decimal> piyi_yuanjiaField;
        
        private string f_beizhuField;
        
        private System.Nullable<int> dangshiField;
        
        private string jiaji_shijianField;
        
        private System.Nullable<decimal> baozhi_jineField;
        
        private string roadnameField;
        
        private System.Nullable<long> songxiIDField;
        
        private System.Nullable<decimal> quanxianjinField;
        
        private System.Nullable<decimal> xiyiquanField;
        
        private System.Nullable<bool> dazheField;
        
        private System.Nullable<decimal> kaxianjinField;
        
        private System.Nullable<decimal> kazengkuanField;
        
        private System.Nullable<decimal> kafujiaxianjinField;
        
        private System.Nullable<decimal> zhibuField;
        
        private System.Nullable<decimal> ranseField;
        
        private System.Nullable<decimal> changguixiField;
        
        private System.Nullable<decimal> ganxiField;
        
        private System.Nullable<decimal> shuixiField;
        
        private System.Nullable<decimal> dantangField;
        
        private System.Nullable<decimal> qingxiField;
        
        private System.Nullable<decimal> gaobaoyangField;
        
        private System.Nullable<decimal> shangguangField;
        
        private System.Nullable<decimal> guochanjiangField;
        
        private System.Nullable<decimal> jinkoujiangField;
        
        private System.Nullable<decimal> zhehou_danjiaField;
        
        private System.Nullable<int> jieshouField;
        
        private System.Nullable<System.DateTime> jieshoushijianField;
        
        private System.Nullable<bool> is_songxiField;
        
        private string huiyuan_nameField;
        
        private string huiyuan_shoujiField;
        
        private string guayi_typeField;
        
        private System.Nullable<decimal> danjian_shishou_jineField;
        
        private string quyi_beizhuField;
        
        private System.Nullable<decimal> zhehou_xiyipriceField;
        
        private System.Nullable<decimal> zhehou_piyipriceField;
        
        private System.Nullable<decimal> zhehou_qitapriceField;
        
        private System.Nullable<decimal> zhehou_xieleipriceField;
        
        private System.Nullable<decimal> zhehou_tejiapriceField;
        
        private System.Nullable<int> mendianIdField;
        
        private System.Nullable<int> appIdField;
        
        private string currentStateField;
        
        private System.Nullable<System.DateTime> mendianFasongtimeField;
        
        private System.Nullable<System.DateTime> mendianJieshoutimeField;
        
        private string ruchangstateField;
        
        private string factoryremarkField;
        
        private string yiwujinduField;
        
        private string jiesuanpriceField;
        
        private string shifouzaichangField;
        
        private System.Nullable<decimal> jiaGFactoryField;
        
        private string zhangDLSHField;

        public t_shouyi_kaidan() {
        }
        
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string piaodanhao {
            get {
                return this.piaodanhaoField;
            }
            set {
                this.piaodanhaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> huiyuan_id {
            get {
                return this.huiyuan_idField;
            }
            set {
                this.huiyuan_idField = value;
            }
        }
        
        public string yiwuhao {
            get {
                return this.yiwuhaoField;
            }
            set {
                this.yiwuhaoField = value;
            }
        }
        
        public string yiwu_dalei {
            get {
                return this.yiwu_daleiField;
            }
            set {
                this.yiwu_daleiField = value;
            }
        }
        
        public string yiwu_name {
            get {
                return this.yiwu_nameField;
            }
            set {
                this.yiwu_nameField = value;
            }
        }
        
        public string yiwu_pinpai {
            get {
                return this.yiwu_pinpaiField;
            }
            set {
                this.yiwu_pinpaiField = value;
            }
        }
        
        public string yiwu_color {
            get {
                return this.yiwu_colorField;
            }
            set {
                this.yiwu_colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> jianshu {
            get {
                return this.jianshuField;
            }
            set {
                this.jianshuField = value;
            }
        }
        
        public string yiwu_wangge {
            get {
                return this.yiwu_wanggeField;
            }
            set {
                this.yiwu_wanggeField = value;
            }
        }
        
        public string yiwu_zhuangtai {
            get {
                return this.yiwu_zhuangtaiField;
            }
            set {
                this.yiwu_zhuangtaiField = value;
            }
        }
        
        public string server_type {
            get {
                return this.server_typeField;
            }
            set {
                this.server_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> yiwu_danjia {
            get {
                return this.yiwu_danjiaField;
            }
            set {
                this.yiwu_danjiaField = value;
            }
        }
        
        public string yiwu_xiugai {
            get {
                return this.yiwu_xiugaiField;
            }
            set {
                this.yiwu_xiugaiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> yiwu_xiugai_jiage {
            get {
                return this.yiwu_xiugai_jiageField;
            }
            set {
                this.yiwu_xiugai_jiageField = value;
            }
        }
        
        public string yiwu_fujian {
            get {
                return this.yiwu_fujianField;
            }
            set {
                this.yiwu_fujianField = value;
            }
        }
        
        public string quyu_mingcheng {
            get {
                return this.quyu_mingchengField;
            }
            set {
                this.quyu_mingchengField = value;
            }
        }
        
        public string quyu_yijiahao {
            get {
                return this.quyu_yijiahaoField;
            }
            set {
                this.quyu_yijiahaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> tiaoxingmahao {
            get {
                return this.tiaoxingmahaoField;
            }
            set {
                this.tiaoxingmahaoField = value;
            }
        }
        
        public string shouyi_date {
            get {
                return this.shouyi_dateField;
            }
            set {
                this.shouyi_dateField = value;
            }
        }
        
        public string quyi_date {
            get {
                return this.quyi_dateField;
            }
            set {
                this.quyi_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> yingshou_jine {
            get {
                return this.yingshou_jineField;
            }
            set {
                this.yingshou_jineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> shishou_jine {
            get {
                return this.shishou_jineField;
            }
            set {
                this.shishou_jineField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhaoling {
            get {
                return this.zhaolingField;
            }
            set {
                this.zhaolingField = value;
            }
        }
        
        public string fukuan_type {
            get {
                return this.fukuan_typeField;
            }
            set {
                this.fukuan_typeField = value;
            }
        }
        
        public string xiyizhuangtai {
            get {
                return this.xiyizhuangtaiField;
            }
            set {
                this.xiyizhuangtaiField = value;
            }
        }
        
        public string dianming {
            get {
                return this.dianmingField;
            }
            set {
                this.dianmingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> quzou {
            get {
                return this.quzouField;
            }
            set {
                this.quzouField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> fasong {
            get {
                return this.fasongField;
            }
            set {
                this.fasongField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> fanxi {
            get {
                return this.fanxiField;
            }
            set {
                this.fanxiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> tuiyi {
            get {
                return this.tuiyiField;
            }
            set {
                this.tuiyiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> nian {
            get {
                return this.nianField;
            }
            set {
                this.nianField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> yue {
            get {
                return this.yueField;
            }
            set {
                this.yueField = value;
            }
        }
        
        public string shouyinyuan {
            get {
                return this.shouyinyuanField;
            }
            set {
                this.shouyinyuanField = value;
            }
        }
        
        public string jiaojieyuan {
            get {
                return this.jiaojieyuanField;
            }
            set {
                this.jiaojieyuanField = value;
            }
        }
        
        public string jieshouyuan {
            get {
                return this.jieshouyuanField;
            }
            set {
                this.jieshouyuanField = value;
            }
        }
        
        public string quyiyuan {
            get {
                return this.quyiyuanField;
            }
            set {
                this.quyiyuanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> quyi_shijian {
            get {
                return this.quyi_shijianField;
            }
            set {
                this.quyi_shijianField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fasong_date {
            get {
                return this.fasong_dateField;
            }
            set {
                this.fasong_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> jieshou_date {
            get {
                return this.jieshou_dateField;
            }
            set {
                this.jieshou_dateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhibu_price {
            get {
                return this.zhibu_priceField;
            }
            set {
                this.zhibu_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ranse_price {
            get {
                return this.ranse_priceField;
            }
            set {
                this.ranse_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> xiuyi_price {
            get {
                return this.xiuyi_priceField;
            }
            set {
                this.xiuyi_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> piyi_price {
            get {
                return this.piyi_priceField;
            }
            set {
                this.piyi_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> xiyi_price {
            get {
                return this.xiyi_priceField;
            }
            set {
                this.xiyi_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> fujia_price {
            get {
                return this.fujia_priceField;
            }
            set {
                this.fujia_priceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> xiyi_yuanjia {
            get {
                return this.xiyi_yuanjiaField;
            }
            set {
                this.xiyi_yuanjiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhibu_yuanjia {
            get {
                return this.zhibu_yuanjiaField;
            }
            set {
                this.zhibu_yuanjiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ranse_yuanjia {
            get {
                return this.ranse_yuanjiaField;
            }
            set {
                this.ranse_yuanjiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> piyi_yuanjia {
            get {
                return this.piyi_yuanjiaField;
            }
            set {
                this.piyi_yuanjiaField = value;
            }
        }
        
        public string f_beizhu {
            get {
                return this.f_beizhuField;
            }
            set {
                this.f_beizhuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> dangshi {
            get {
                return this.dangshiField;
            }
            set {
                this.dangshiField = value;
            }
        }
        
        public string jiaji_shijian {
            get {
                return this.jiaji_shijianField;
            }
            set {
                this.jiaji_shijianField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> baozhi_jine {
            get {
                return this.baozhi_jineField;
            }
            set {
                this.baozhi_jineField = value;
            }
        }
        
        public string roadname {
            get {
                return this.roadnameField;
            }
            set {
                this.roadnameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SongxiID {
            get {
                return this.songxiIDField;
            }
            set {
                this.songxiIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> quanxianjin {
            get {
                return this.quanxianjinField;
            }
            set {
                this.quanxianjinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> xiyiquan {
            get {
                return this.xiyiquanField;
            }
            set {
                this.xiyiquanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> dazhe {
            get {
                return this.dazheField;
            }
            set {
                this.dazheField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> kaxianjin {
            get {
                return this.kaxianjinField;
            }
            set {
                this.kaxianjinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> kazengkuan {
            get {
                return this.kazengkuanField;
            }
            set {
                this.kazengkuanField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> kafujiaxianjin {
            get {
                return this.kafujiaxianjinField;
            }
            set {
                this.kafujiaxianjinField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhibu {
            get {
                return this.zhibuField;
            }
            set {
                this.zhibuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ranse {
            get {
                return this.ranseField;
            }
            set {
                this.ranseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> changguixi {
            get {
                return this.changguixiField;
            }
            set {
                this.changguixiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> ganxi {
            get {
                return this.ganxiField;
            }
            set {
                this.ganxiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> shuixi {
            get {
                return this.shuixiField;
            }
            set {
                this.shuixiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> dantang {
            get {
                return this.dantangField;
            }
            set {
                this.dantangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> qingxi {
            get {
                return this.qingxiField;
            }
            set {
                this.qingxiField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> gaobaoyang {
            get {
                return this.gaobaoyangField;
            }
            set {
                this.gaobaoyangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> shangguang {
            get {
                return this.shangguangField;
            }
            set {
                this.shangguangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> guochanjiang {
            get {
                return this.guochanjiangField;
            }
            set {
                this.guochanjiangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> jinkoujiang {
            get {
                return this.jinkoujiangField;
            }
            set {
                this.jinkoujiangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhehou_danjia {
            get {
                return this.zhehou_danjiaField;
            }
            set {
                this.zhehou_danjiaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> jieshou {
            get {
                return this.jieshouField;
            }
            set {
                this.jieshouField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> jieshoushijian {
            get {
                return this.jieshoushijianField;
            }
            set {
                this.jieshoushijianField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> is_songxi {
            get {
                return this.is_songxiField;
            }
            set {
                this.is_songxiField = value;
            }
        }
        
        public string huiyuan_name {
            get {
                return this.huiyuan_nameField;
            }
            set {
                this.huiyuan_nameField = value;
            }
        }
        
        public string huiyuan_shouji {
            get {
                return this.huiyuan_shoujiField;
            }
            set {
                this.huiyuan_shoujiField = value;
            }
        }
        
        public string guayi_type {
            get {
                return this.guayi_typeField;
            }
            set {
                this.guayi_typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> danjian_shishou_jine {
            get {
                return this.danjian_shishou_jineField;
            }
            set {
                this.danjian_shishou_jineField = value;
            }
        }
        
        public string quyi_beizhu {
            get {
                return this.quyi_beizhuField;
            }
            set {
                this.quyi_beizhuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhehou_xiyiprice {
            get {
                return this.zhehou_xiyipriceField;
            }
            set {
                this.zhehou_xiyipriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhehou_piyiprice {
            get {
                return this.zhehou_piyipriceField;
            }
            set {
                this.zhehou_piyipriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhehou_qitaprice {
            get {
                return this.zhehou_qitapriceField;
            }
            set {
                this.zhehou_qitapriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhehou_xieleiprice {
            get {
                return this.zhehou_xieleipriceField;
            }
            set {
                this.zhehou_xieleipriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> zhehou_tejiaprice {
            get {
                return this.zhehou_tejiapriceField;
            }
            set {
                this.zhehou_tejiapriceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MendianId {
            get {
                return this.mendianIdField;
            }
            set {
                this.mendianIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AppId {
            get {
                return this.appIdField;
            }
            set {
                this.appIdField = value;
            }
        }
        
        public string CurrentState {
            get {
                return this.currentStateField;
            }
            set {
                this.currentStateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MendianFasongtime {
            get {
                return this.mendianFasongtimeField;
            }
            set {
                this.mendianFasongtimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> MendianJieshoutime {
            get {
                return this.mendianJieshoutimeField;
            }
            set {
                this.mendianJieshoutimeField = value;
            }
        }
        
        public string Ruchangstate {
            get {
                return this.ruchangstateField;
            }
            set {
                this.ruchangstateField = value;
            }
        }
        
        public string Factoryremark {
            get {
                return this.factoryremarkField;
            }
            set {
                this.factoryremarkField = value;
            }
        }
        
        public string Yiwujindu {
            get {
                return this.yiwujinduField;
            }
            set {
                this.yiwujinduField = value;
            }
        }
        
        public string Jiesuanprice {
            get {
                return this.jiesuanpriceField;
            }
            set {
                this.jiesuanpriceField = value;
            }
        }
        
        public string Shifouzaichang {
            get {
                return this.shifouzaichangField;
            }
            set {
                this.shifouzaichangField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> JiaGFactory {
            get {
                return this.jiaGFactoryField;
            }
            set {
                this.jiaGFactoryField = value;
            }
        }
        
        public string ZhangDLSH {
            get {
                return this.zhangDLSHField;
            }
            set {
                this.zhangDLSHField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.3761.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Mendian {
        
        private int appIdField;
        
        private string diannameField;
        
        private string lunameField;
        
        private string reamrkField;
        
        private System.Nullable<System.DateTime> shangchuantimeField;

        public Mendian() {
        }
        
        public int AppId {
            get {
                return this.appIdField;
            }
            set {
                this.appIdField = value;
            }
        }
        
        public string Dianname {
            get {
                return this.diannameField;
            }
            set {
                this.diannameField = value;
            }
        }
        
        public string Luname {
            get {
                return this.lunameField;
            }
            set {
                this.lunameField = value;
            }
        }
        
        public string Reamrk {
            get {
                return this.reamrkField;
            }
            set {
                this.reamrkField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Shangchuantime {
            get {
                return this.shangchuantimeField;
            }
            set {
                this.shangchuantimeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3761.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ShangchuanCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ShangchuanCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}
