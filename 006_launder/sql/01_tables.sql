-- Schema of the program's database xiyi: every table that the program's SQL names, with the
-- columns the code reads and writes and the types the code implies (model classes, typed
-- parameters, "True" tests for bit columns, amounts as decimal(18,2)).

CREATE TABLE [dbo].[BackupData] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [YBF_Password] varchar(50) NULL,
    [YBF_Path] varchar(50) NULL,
    [YBF_Date] datetime NULL
)
GO
CREATE TABLE [dbo].[chuansongdai] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cent] decimal(18,2) NULL DEFAULT 0,
    [chizhika_type] varchar(50) NULL,
    [chongzhi_shengji] bit NULL DEFAULT 0,
    [cika_shuru] bit NULL DEFAULT 0,
    [dayin_mode] varchar(50) NULL,
    [guayi_type] varchar(50) NULL,
    [guest] varchar(50) NULL DEFAULT '是',
    [ic_read] int NULL DEFAULT 0,
    [ifview] varchar(50) NULL DEFAULT '否',
    [is_date] int NULL DEFAULT 0,
    [is_moling] bit NULL DEFAULT 0,
    [is_sishewuru] bit NULL DEFAULT 0,
    [is_suoping] int NULL DEFAULT 0,
    [is_xiyijuan_dazhe] bit NULL DEFAULT 0,
    [is_youhui_jizhang] bit NULL DEFAULT 0,
    [ka_yue_tixing] varchar(50) NULL,
    [mouth] varchar(50) NULL,
    [other] varchar(50) NULL DEFAULT '否',
    [paper] varchar(50) NULL DEFAULT '58',
    [shouyi_ispic] bit NULL DEFAULT 0,
    [show_guadian] bit NULL DEFAULT 1,
    [sound_filepath] varchar(255) NULL,
    [sound_power] varchar(50) NULL,
    [yujing] varchar(50) NULL DEFAULT '是'
)
GO
CREATE TABLE [dbo].[GoodsInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreatTime] datetime NULL,
    [GoodsName] varchar(50) NULL,
    [GoodsNum] varchar(50) NULL,
    [GoodsOrigin] varchar(50) NULL,
    [GoodsPrice] decimal(18,2) NULL,
    [GoodsStandard] varchar(50) NULL,
    [Operator] varchar(50) NULL,
    [Remark] varchar(500) NULL,
    [SupplierName] varchar(50) NULL,
    [SupplierTel] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[H_WeChatPush] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CardNum] varchar(50) NULL,
    [CardType] varchar(50) NULL,
    [Code] varchar(50) NULL,
    [CreateTime] datetime NULL DEFAULT getdate(),
    [DianH] varchar(50) NULL,
    [IsDelete] int NULL DEFAULT 0,
    [JinE] decimal(18,2) NULL,
    [Mobile] varchar(50) NULL,
    [Name] varchar(50) NULL,
    [NCardNum] varchar(50) NULL,
    [OCardNum] varchar(50) NULL,
    [Pwd] varchar(50) NULL,
    [state] int NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[KuCun] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [GoodsAmount] decimal(18,2) NULL,
    [GoodsMoney] decimal(18,2) NULL,
    [GoodsName] varchar(50) NULL,
    [GoodsNum] varchar(50) NULL,
    [GoodsPrice] decimal(18,2) NULL,
    [GoodsTime] datetime NULL,
    [Remark] varchar(500) NULL
)
GO
CREATE TABLE [dbo].[LogInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [LogName] varchar(50) NULL,
    [LogOper] varchar(50) NULL,
    [LogTime] datetime NULL DEFAULT getdate()
)
GO
CREATE TABLE [dbo].[pub_login_user] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsRememberPwd] int NULL DEFAULT 0,
    [login_code] varchar(50) NOT NULL,
    [login_name] varchar(50) NULL,
    [login_pass] varchar(50) NULL,
    [quanxian] varchar(4000) NULL
)
GO
CREATE TABLE [dbo].[pub_user_log_detail] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [get_time] datetime NULL DEFAULT getdate(),
    [title] varchar(500) NULL,
    [user_id] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[SaleInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreatTime] datetime NULL,
    [FactMoney] decimal(18,2) NULL,
    [GoodsName] varchar(50) NULL,
    [GoodsNum] varchar(50) NULL,
    [IsTemp] varchar(50) NULL,
    [Operator] varchar(50) NULL,
    [Remark] varchar(500) NULL,
    [SaleAmount] decimal(18,2) NULL,
    [SaleMoney] decimal(18,2) NULL,
    [SaleNum] varchar(50) NULL,
    [SalePrice] decimal(18,2) NULL,
    [ShouldMoney] decimal(18,2) NULL,
    [VipID] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[SendInfojilu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [huiyuan_shouji] varchar(50) NULL,
    [InfoType] varchar(50) NULL,
    [NoteContent] varchar(1000) NULL,
    [SendInfoFangshi] varchar(50) NULL,
    [SendResult] varchar(50) NULL,
    [SendTime] datetime NULL DEFAULT getdate()
)
GO
CREATE TABLE [dbo].[StockInfo] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CreatTime] datetime NULL,
    [GoodsName] varchar(50) NULL,
    [GoodsNum] varchar(50) NULL,
    [IsTemp] varchar(50) NULL,
    [Operator] varchar(50) NULL,
    [Remark] varchar(500) NULL,
    [StockAmount] decimal(18,2) NULL,
    [StockMoney] decimal(18,2) NULL,
    [StockNum] varchar(50) NULL,
    [StockPrice] decimal(18,2) NULL
)
GO
CREATE TABLE [dbo].[t_banka] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [banka] decimal(18,2) NULL DEFAULT 0,
    [banka_date] datetime NULL,
    [banka_fukuan_type] varchar(50) NULL,
    [dianyuan] varchar(50) NULL,
    [huankuandate] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [ka_name] varchar(50) NULL,
    [ka_type] varchar(50) NULL,
    [kahao] varchar(50) NULL,
    [phone] varchar(50) NULL,
    [xin_hk_qixian] int NULL DEFAULT 0,
    [xin_hkzn_bilv] decimal(18,2) NULL DEFAULT 0,
    [xin_zdhk_bilv] decimal(18,2) NULL DEFAULT 0,
    [xin_zhangdan_date] varchar(50) NULL,
    [zengkuan] decimal(18,2) NULL DEFAULT 0,
    [zuishaochongzhi] decimal(18,2) NULL DEFAULT 0,
    [huiyuan_id] bigint NULL
)
GO
CREATE TABLE [dbo].[t_cent_xiaofei] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [goods_name] varchar(50) NULL,
    [goods_cent] decimal(18,2) NULL DEFAULT 0,
    [goods_nums] int NULL DEFAULT 0,
    [remark] varchar(500) NULL
)
GO
CREATE TABLE [dbo].[t_cenxiaofei_jilu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [kahao] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [goods_name] varchar(50) NULL,
    [goods_nums] int NULL DEFAULT 0,
    [xiaofei_cent] decimal(18,2) NULL DEFAULT 0,
    [xiaofei_date] datetime NULL,
    [dianyuan] varchar(50) NULL,
    [dianming] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_chongzhi_card] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CardID] varchar(50) NULL,
    [CardName] varchar(50) NULL,
    [CardAmount] decimal(18,2) NULL DEFAULT 0,
    [CardAmountGive] decimal(18,2) NULL DEFAULT 0,
    [CardEnterpriseCode] varchar(50) NULL,
    [CardEnterpriseName] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_chongzhi_card_jilu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CardAmount] decimal(18,2) NULL DEFAULT 0,
    [CardAmountGive] decimal(18,2) NULL DEFAULT 0,
    [CardEnterpriseCode] varchar(50) NULL,
    [CardEnterpriseName] varchar(50) NULL,
    [CardID] varchar(50) NULL,
    [CardName] varchar(50) NULL,
    [CardPublishDataTime] datetime NULL,
    [CardPublishStaff] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [luming] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_chongzhi_card_tuika] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CardID] varchar(50) NULL,
    [CardName] varchar(50) NULL,
    [CardAmount] decimal(18,2) NULL DEFAULT 0,
    [tuika_date] datetime NULL,
    [tuika_dianyuan] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_chongzhika_info] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CardAmount] decimal(18,2) NULL DEFAULT 0,
    [CardEnterpriseCode] varchar(50) NULL,
    [CardEnterpriseName] varchar(50) NULL,
    [CardID] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_dianmian_sz] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CodePer] varchar(50) NULL,
    [dayin_dianming] varchar(50) NULL,
    [dayin_luming] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [gongsijianjie] varchar(500) NULL,
    [lianxidianhua] varchar(50) NULL,
    [lianxidizhi] varchar(200) NULL,
    [ReplaceInfo] varchar(50) NULL,
    [SignID] varchar(100) NULL,
    [THRS] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_fendian_zhangdan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [banka_count] decimal(18,2) NULL DEFAULT 0,
    [banka_xianjin] decimal(18,2) NULL DEFAULT 0,
    [banka_yinlian] decimal(18,2) NULL DEFAULT 0,
    [bankajine] decimal(18,2) NULL DEFAULT 0,
    [buka_shoufei] decimal(18,2) NULL DEFAULT 0,
    [buka_xianjin] decimal(18,2) NULL DEFAULT 0,
    [buka_yinlian] decimal(18,2) NULL DEFAULT 0,
    [dianming] varchar(50) NULL,
    [f_weifukuan] decimal(18,2) NULL DEFAULT 0,
    [f_zengkuan] decimal(18,2) NULL DEFAULT 0,
    [heji_zonge] decimal(18,2) NULL DEFAULT 0,
    [huankuanjine] decimal(18,2) NULL DEFAULT 0,
    [jiezhang_danhao] varchar(50) NULL,
    [jiezhang_date] datetime NULL,
    [jiezhangyuan] varchar(50) NULL,
    [luming] varchar(50) NULL,
    [piaodan_num] decimal(18,2) NULL DEFAULT 0,
    [qitachuzhi] decimal(18,2) NULL DEFAULT 0,
    [qitashouru] decimal(18,2) NULL DEFAULT 0,
    [qitaxianjin] decimal(18,2) NULL DEFAULT 0,
    [qitaxiaofei] decimal(18,2) NULL DEFAULT 0,
    [qitaxinyong] decimal(18,2) NULL DEFAULT 0,
    [qitayinlian] decimal(18,2) NULL DEFAULT 0,
    [qitayouhui] decimal(18,2) NULL DEFAULT 0,
    [quyi] decimal(18,2) NULL DEFAULT 0,
    [quyi_chuzhi] decimal(18,2) NULL DEFAULT 0,
    [quyi_count] decimal(18,2) NULL DEFAULT 0,
    [quyi_piaodan] decimal(18,2) NULL DEFAULT 0,
    [quyi_xianjin] decimal(18,2) NULL DEFAULT 0,
    [quyi_xinyong] decimal(18,2) NULL DEFAULT 0,
    [quyi_yinlian] decimal(18,2) NULL DEFAULT 0,
    [quyi_youhui] decimal(18,2) NULL DEFAULT 0,
    [quyixiyiquan] decimal(18,2) NULL DEFAULT 0,
    [quyizengkuan] decimal(18,2) NULL DEFAULT 0,
    [sc_jiezhang_date] datetime NULL,
    [shouyi] decimal(18,2) NULL DEFAULT 0,
    [shouyi_chuzhi] decimal(18,2) NULL DEFAULT 0,
    [shouyi_count] decimal(18,2) NULL DEFAULT 0,
    [shouyi_piaodan] decimal(18,2) NULL DEFAULT 0,
    [shouyi_xianjin] decimal(18,2) NULL DEFAULT 0,
    [shouyi_xinyong] decimal(18,2) NULL DEFAULT 0,
    [shouyi_xiyiquan] decimal(18,2) NULL DEFAULT 0,
    [shouyi_yinlian] decimal(18,2) NULL DEFAULT 0,
    [shouyi_youhui] decimal(18,2) NULL DEFAULT 0,
    [shouyizengkuan] decimal(18,2) NULL DEFAULT 0,
    [tuika_jine] decimal(18,2) NULL DEFAULT 0,
    [tuikuan] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_chuzhi] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_xianjin] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_yinlian] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_youhui] decimal(18,2) NULL DEFAULT 0,
    [tuikuanxinyong] decimal(18,2) NULL DEFAULT 0,
    [tuizeng] decimal(18,2) NULL DEFAULT 0,
    [xianjin_zonge] decimal(18,2) NULL DEFAULT 0,
    [xiyijuan] decimal(18,2) NULL DEFAULT 0,
    [xuka_xianjin] decimal(18,2) NULL DEFAULT 0,
    [xuka_yinlian] decimal(18,2) NULL DEFAULT 0,
    [xukajine] decimal(18,2) NULL DEFAULT 0,
    [yinlianka] decimal(18,2) NULL DEFAULT 0,
    [yiwu_num] decimal(18,2) NULL DEFAULT 0,
    [yubei_liuyongjin] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_gongju] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [biaoji] int NULL DEFAULT 0,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [nownummber] int NULL DEFAULT 0,
    [nummber] int NULL DEFAULT 0,
    [peimoney] decimal(18,2) NULL DEFAULT 0,
    [permoney] decimal(18,2) NULL DEFAULT 0,
    [roadname] varchar(50) NULL,
    [sunnummber] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [addmonth] int NULL DEFAULT 0,
    [buydate] datetime NULL,
    [danwei] varchar(50) NULL,
    [money] decimal(18,2) NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [salepeople] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_gongju_lingqu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [biaoji] int NULL DEFAULT 0,
    [code] bigint NULL,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [lingdate] datetime NULL,
    [lingnummber] int NULL DEFAULT 0,
    [name] varchar(50) NULL,
    [people] varchar(50) NULL,
    [remark] varchar(500) NULL,
    [roadname] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_gongju_sunshi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [bumen] varchar(50) NULL,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [fangshi] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [ling_id] bigint NULL,
    [nummber] int NULL DEFAULT 0,
    [peimoney] decimal(18,2) NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [sundate] datetime NULL,
    [sunmoney] decimal(18,2) NULL DEFAULT 0,
    [yuangong] varchar(50) NULL,
    [yuanyin] varchar(500) NULL
)
GO
CREATE TABLE [dbo].[t_gongzi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [biaoji] int NULL DEFAULT 0,
    [dianming] varchar(50) NULL,
    [name] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [addyear] int NULL DEFAULT 0,
    [addmonth] int NULL DEFAULT 0,
    [nian] int NULL DEFAULT 0,
    [mouth] int NULL DEFAULT 0,
    [jiben] decimal(18,2) NULL DEFAULT 0,
    [jintie] decimal(18,2) NULL DEFAULT 0,
    [jiangjin] decimal(18,2) NULL DEFAULT 0,
    [ticheng] decimal(18,2) NULL DEFAULT 0,
    [buzhu] decimal(18,2) NULL DEFAULT 0,
    [jiaban] decimal(18,2) NULL DEFAULT 0,
    [kouchu] decimal(18,2) NULL DEFAULT 0,
    [shifa] decimal(18,2) NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [code] bigint NULL
)
GO
CREATE TABLE [dbo].[t_gudingzichan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [buydate] datetime NULL,
    [buymoney] decimal(18,2) NULL DEFAULT 0,
    [code] bigint NULL,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [nownummber] int NULL DEFAULT 0,
    [nummber] int NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [salepeople] varchar(50) NULL,
    [yy] varchar(50) NULL,
    [zhelv] decimal(18,2) NULL DEFAULT 0,
    [nowmoney] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_gudingzichan_maichu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [buymoney] decimal(18,2) NULL DEFAULT 0,
    [buypartment] varchar(50) NULL,
    [code] bigint NULL,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [nummber] int NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [saledate] datetime NULL,
    [salemoney] decimal(18,2) NULL DEFAULT 0,
    [yuanyin] varchar(500) NULL,
    [zhemoney] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_gudingzichan_weihu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [people] varchar(50) NULL,
    [qitamoney] decimal(18,2) NULL DEFAULT 0,
    [roadname] varchar(50) NULL,
    [totlemoney] decimal(18,2) NULL DEFAULT 0,
    [weihudanwei] varchar(50) NULL,
    [weihudate] datetime NULL,
    [weihumoney] decimal(18,2) NULL DEFAULT 0,
    [weihuname] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_guest_xinxi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [guest_name] varchar(50) NULL,
    [guest_phone] varchar(50) NULL,
    [guest_dizhi] varchar(50) NULL,
    [add_date] datetime NULL
)
GO
CREATE TABLE [dbo].[t_haocai] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [buydate] datetime NULL,
    [code] bigint NULL,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [money] decimal(18,2) NULL DEFAULT 0,
    [nowmoney] decimal(18,2) NULL DEFAULT 0,
    [nownummber] int NULL DEFAULT 0,
    [nummber] int NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [permoney] decimal(18,2) NULL DEFAULT 0,
    [roadname] varchar(50) NULL,
    [salepeople] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_haocai_lingqu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [code] bigint NULL,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [lingdate] datetime NULL,
    [lingmoney] decimal(18,2) NULL DEFAULT 0,
    [lingnummber] int NULL DEFAULT 0,
    [name] varchar(50) NULL,
    [people] varchar(50) NULL,
    [remark] varchar(500) NULL,
    [roadname] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_huiyuan_faka] (
    [huiyuan_id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [id] AS ([huiyuan_id]),
    [banka_dianyuan] varchar(50) NULL,
    [banka_fukuan_type] varchar(50) NULL,
    [banka_jine] decimal(18,2) NULL,
    [bankazengkuan] decimal(18,2) NULL DEFAULT 0,
    [buka_date] datetime NULL,
    [buka_dianyuan] varchar(50) NULL,
    [buka_fukuan_type] varchar(50) NULL,
    [buka_shoufei] decimal(18,2) NULL,
    [cent] decimal(18,2) NULL DEFAULT 0,
    [cheap] varchar(50) NULL,
    [chongzhi_date] datetime NULL,
    [chongzhi_dianyuan] varchar(50) NULL,
    [chongzhi_fukuan_type] varchar(50) NULL,
    [chongzhi_jine] decimal(18,2) NULL DEFAULT 0,
    [chuzhika_type] varchar(50) NULL,
    [count] int NULL DEFAULT 0,
    [dianming] varchar(50) NULL,
    [f_beizhu1] varchar(500) NULL,
    [f_beizhu2] varchar(500) NULL,
    [f_day] varchar(50) NULL,
    [f_leijizeng] decimal(18,2) NULL DEFAULT 0,
    [f_month] varchar(50) NULL,
    [f_zengkuan] decimal(18,2) NULL DEFAULT 0,
    [f_zhekou] varchar(50) NULL,
    [faka_luming] varchar(50) NULL,
    [guashi] int NULL DEFAULT 0,
    [huankuandate] varchar(50) NULL,
    [huiyuan_dizhi] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_sex] varchar(50) NULL,
    [huiyuan_shengri] datetime NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [jiezhiriqi] datetime NULL,
    [ka_chengbenfei] decimal(18,2) NULL,
    [ka_keyongfei] decimal(18,2) NULL,
    [ka_name] varchar(50) NULL,
    [ka_shishoufei] decimal(18,2) NULL,
    [ka_yingshoufei] decimal(18,2) NULL,
    [kahao] varchar(50) NULL,
    [kaihu_date] datetime NULL,
    [kaneixiaofei] decimal(18,2) NULL DEFAULT 0,
    [kaneiyue] decimal(18,2) NULL DEFAULT 0,
    [kazhong] varchar(50) NULL,
    [leijichuzhi] decimal(18,2) NULL DEFAULT 0,
    [Member_Limit] varchar(50) NULL,
    [password] varchar(50) NULL,
    [quyu_mingcheng] varchar(50) NULL,
    [shenfenzhenghao] varchar(50) NULL,
    [xianjinxiaofei] decimal(18,2) NULL DEFAULT 0,
    [xiaofeicishu] int NULL DEFAULT 0,
    [xiaofeijine] decimal(18,2) NULL DEFAULT 0,
    [xin_hk_qixian] int NULL,
    [xin_hkzn_bilv] decimal(18,2) NULL,
    [xin_xinyonged] decimal(18,2) NULL,
    [xin_zdhk_bilv] decimal(18,2) NULL,
    [xin_zhangdan_date] varchar(50) NULL,
    [zengkuanxiaofei] decimal(18,2) NULL DEFAULT 0,
    [zuihou_xiaofeishijian] datetime NULL
)
GO
CREATE TABLE [dbo].[t_huiyuan_guashijiegua] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [banka_dianyuan] varchar(50) NULL,
    [banka_fukuan_type] varchar(50) NULL,
    [banka_jine] decimal(18,2) NULL DEFAULT 0,
    [cent] decimal(18,2) NULL DEFAULT 0,
    [chuzhika_type] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [f_zengkuan] decimal(18,2) NULL DEFAULT 0,
    [f_zhekou] varchar(50) NULL,
    [faka_luming] varchar(50) NULL,
    [guashi] int NULL DEFAULT 0,
    [guashi_date] datetime NULL,
    [guashi_dianyuan] varchar(50) NULL,
    [huiyuan_dizhi] varchar(50) NULL,
    [huiyuan_id] bigint NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_sex] varchar(50) NULL,
    [huiyuan_shengri] datetime NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [jiegua_date] datetime NULL,
    [jiegua_dianyuan] varchar(50) NULL,
    [ka_name] varchar(50) NULL,
    [kahao] varchar(50) NULL,
    [kaihu_date] datetime NULL,
    [kaneiyue] decimal(18,2) NULL DEFAULT 0,
    [kazhong] varchar(50) NULL,
    [xiaofeicishu] int NULL DEFAULT 0,
    [xiaofeijine] decimal(18,2) NULL DEFAULT 0,
    [zuihou_xiaofeishijian] datetime NULL
)
GO
CREATE TABLE [dbo].[t_huiyuan_huishou] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [huishou_date] datetime NULL,
    [huishou_dianyuan] varchar(50) NULL,
    [huiyuan_dizhi] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_sex] varchar(50) NULL,
    [huiyuan_shengri] datetime NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [kahao] varchar(50) NULL,
    [kazhong] varchar(50) NULL,
    [tuikuan_jine] decimal(18,2) NULL DEFAULT 0,
    [huiyuan_id] bigint NULL,
    [ka_name] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_huiyuan_yibuka] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [buka_date] datetime NULL,
    [buka_fukuan_type] varchar(50) NULL,
    [buka_shoufei] decimal(18,2) NULL DEFAULT 0,
    [kahao] varchar(50) NULL,
    [huiyuan_id] bigint NULL,
    [xian_kahao] varchar(50) NULL,
    [buka_dianyuan] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_jiange_tianshu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [t_jiange_tianshu] int NULL
)
GO
CREATE TABLE [dbo].[t_jifen_shezhi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [chuzhi_chuzhi] decimal(18,2) NULL DEFAULT 0,
    [chuzhi_xiaofei] decimal(18,2) NULL DEFAULT 0,
    [xinyong_xiaofei] decimal(18,2) NULL DEFAULT 0,
    [youhui_xiaofei] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_kazhong_leixing] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [baoyang] bit NULL DEFAULT 0,
    [cent] decimal(18,2) NULL DEFAULT 0,
    [changguixi] bit NULL DEFAULT 0,
    [cheap] varchar(50) NULL,
    [chongzhi_IsEdit] bit NULL DEFAULT 0,
    [dantang] bit NULL DEFAULT 0,
    [endyear] varchar(50) NULL,
    [faka_shoufei] decimal(18,2) NULL DEFAULT 0,
    [faxing] varchar(50) NULL DEFAULT '发行',
    [ganxi] bit NULL DEFAULT 0,
    [guochanjiang] bit NULL DEFAULT 0,
    [huankuan_qixian] varchar(50) NULL,
    [is_Grant_drape] bit NULL DEFAULT 0,
    [is_qixian] bit NULL DEFAULT 0,
    [jiezhang_quanxian] varchar(50) NULL DEFAULT '普通衣物/皮质衣物/其他衣物/鞋类美容/特价专区',
    [jinkoujiang] bit NULL DEFAULT 0,
    [ka_dazelv] decimal(18,2) NULL DEFAULT 100,
    [ka_keyongjine] decimal(18,2) NULL DEFAULT 0,
    [ka_leixing] varchar(50) NULL,
    [ka_name] varchar(50) NULL,
    [ka_shoufeijine] decimal(18,2) NULL DEFAULT 0,
    [ka_zhiliujin] decimal(18,2) NULL DEFAULT 0,
    [money] decimal(18,2) NULL DEFAULT 0,
    [piyi] bit NULL DEFAULT 0,
    [piyi_zhelv] decimal(18,2) NULL DEFAULT 100,
    [qingxi] bit NULL DEFAULT 0,
    [qixian_danwei] varchar(50) NULL,
    [ranse] bit NULL DEFAULT 0,
    [ranse_zhelv] decimal(18,2) NULL DEFAULT 100,
    [shangguang] bit NULL DEFAULT 0,
    [shuixi] bit NULL DEFAULT 0,
    [unityouxiaoqi] varchar(50) NULL,
    [xiyi] bit NULL DEFAULT 0,
    [xiyi_zhelv] decimal(18,2) NULL DEFAULT 100,
    [zeng_limit] varchar(50) NULL,
    [zengkuan_IsEdit] bit NULL DEFAULT 0,
    [zhibu] bit NULL DEFAULT 0,
    [zhibu_zhelv] decimal(18,2) NULL DEFAULT 100,
    [zuishaochongzhi] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_liushuihao] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [huiyuankahao] bigint NULL,
    [huiyuankahao1] bigint NULL,
    [piaodan_hao] bigint NULL,
    [yiwu_hao] bigint NULL
)
GO
CREATE TABLE [dbo].[t_mingxitable] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addday] int NULL DEFAULT 0,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [code] bigint NULL,
    [content] varchar(200) NULL,
    [d1] varchar(10) NULL,
    [d10] varchar(10) NULL,
    [d11] varchar(10) NULL,
    [d12] varchar(10) NULL,
    [d2] varchar(10) NULL,
    [d3] varchar(10) NULL,
    [d4] varchar(10) NULL,
    [d5] varchar(10) NULL,
    [d6] varchar(10) NULL,
    [d7] varchar(10) NULL,
    [d8] varchar(10) NULL,
    [d9] varchar(10) NULL,
    [dianming] varchar(50) NULL,
    [dnummber] decimal(18,2) NULL DEFAULT 0,
    [j1] varchar(10) NULL,
    [j10] varchar(10) NULL,
    [j11] varchar(10) NULL,
    [j12] varchar(10) NULL,
    [j2] varchar(10) NULL,
    [j3] varchar(10) NULL,
    [j4] varchar(10) NULL,
    [j5] varchar(10) NULL,
    [j6] varchar(10) NULL,
    [j7] varchar(10) NULL,
    [j8] varchar(10) NULL,
    [j9] varchar(10) NULL,
    [jnummber] decimal(18,2) NULL DEFAULT 0,
    [phao] varchar(50) NULL,
    [pzi] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [rudate] datetime NULL,
    [y1] varchar(10) NULL,
    [y10] varchar(10) NULL,
    [y11] varchar(10) NULL,
    [y12] varchar(10) NULL,
    [y2] varchar(10) NULL,
    [y3] varchar(10) NULL,
    [y4] varchar(10) NULL,
    [y5] varchar(10) NULL,
    [y6] varchar(10) NULL,
    [y7] varchar(10) NULL,
    [y8] varchar(10) NULL,
    [y9] varchar(10) NULL
)
GO
CREATE TABLE [dbo].[t_month_jiezhangdan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [benyue_quyi_pizhi] decimal(18,2) NULL DEFAULT 0,
    [benyue_quyi_putong] decimal(18,2) NULL DEFAULT 0,
    [benyue_quyi_qita] decimal(18,2) NULL DEFAULT 0,
    [benyue_quyi_zong] decimal(18,2) NULL DEFAULT 0,
    [benyue_quyitejia_yiwu] decimal(18,2) NULL DEFAULT 0,
    [benyue_shengyu] decimal(18,2) NULL DEFAULT 0,
    [benyue_shouyi_benyuehoufu] decimal(18,2) NULL DEFAULT 0,
    [benyue_shouyi_pizhi] decimal(18,2) NULL DEFAULT 0,
    [benyue_shouyi_putong] decimal(18,2) NULL DEFAULT 0,
    [benyue_shouyi_qita] decimal(18,2) NULL DEFAULT 0,
    [benyue_shouyi_zong] decimal(18,2) NULL DEFAULT 0,
    [benyue_shouyitejia_yiwu] decimal(18,2) NULL DEFAULT 0,
    [benyue_weifuzonge] decimal(18,2) NULL DEFAULT 0,
    [benyue_xianjine_jine] decimal(18,2) NULL DEFAULT 0,
    [benyue_yingyee] decimal(18,2) NULL DEFAULT 0,
    [benyueshouyi_benyuehoufu_chae] decimal(18,2) NULL DEFAULT 0,
    [buka_jine] decimal(18,2) NULL DEFAULT 0,
    [buka_shuliang] decimal(18,2) NULL DEFAULT 0,
    [changguixi] decimal(18,2) NULL DEFAULT 0,
    [chuzhika_xiaofei_jine] decimal(18,2) NULL DEFAULT 0,
    [dantang] decimal(18,2) NULL DEFAULT 0,
    [diannei_shengyu_zong] decimal(18,2) NULL DEFAULT 0,
    [fanxi_yiwu] decimal(18,2) NULL DEFAULT 0,
    [ganxi] decimal(18,2) NULL DEFAULT 0,
    [guashi_jine] decimal(18,2) NULL DEFAULT 0,
    [guashi_shuliang] decimal(18,2) NULL DEFAULT 0,
    [guoqi_weiqu] decimal(18,2) NULL DEFAULT 0,
    [houfu_weifu_chae] decimal(18,2) NULL DEFAULT 0,
    [huiyuan_liuliang] decimal(18,2) NULL DEFAULT 0,
    [jiezhang_date] datetime NULL,
    [jiezhang_month] varchar(50) NULL,
    [kehu_liuliang] decimal(18,2) NULL DEFAULT 0,
    [Month_jiezhangdan] varchar(50) NULL,
    [qita_xiaofei_jine] decimal(18,2) NULL DEFAULT 0,
    [quyi_fukuan_jine] decimal(18,2) NULL DEFAULT 0,
    [shouyi_fukuan_jine] decimal(18,2) NULL DEFAULT 0,
    [shouyi_piaodan] decimal(18,2) NULL DEFAULT 0,
    [shuixi] decimal(18,2) NULL DEFAULT 0,
    [suoyou_weixi] decimal(18,2) NULL DEFAULT 0,
    [tuika_jine] decimal(18,2) NULL DEFAULT 0,
    [tuika_shuliang] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_benyue] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_jine] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_yiqian] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_yiwu] decimal(18,2) NULL DEFAULT 0,
    [xinzeng_chuzhi_jine] decimal(18,2) NULL DEFAULT 0,
    [xinzeng_chuzhi_shuliang] decimal(18,2) NULL DEFAULT 0,
    [xinzeng_youhui_jine] decimal(18,2) NULL DEFAULT 0,
    [xinzeng_youhui_shuliang] decimal(18,2) NULL DEFAULT 0,
    [xinzengxinyongka_jine] decimal(18,2) NULL DEFAULT 0,
    [xinzengxinyongka_shuliang] decimal(18,2) NULL DEFAULT 0,
    [xuka_jine] decimal(18,2) NULL DEFAULT 0,
    [xuka_shuliang] decimal(18,2) NULL DEFAULT 0,
    [yinlianka_xiaofei_jine] decimal(18,2) NULL DEFAULT 0,
    [yiqian_shouyi_benyuehoufu] decimal(18,2) NULL DEFAULT 0,
    [yiqianshouyi_benyuehoufu_chae] decimal(18,2) NULL DEFAULT 0,
    [youhui_jiezhang_chae] decimal(18,2) NULL DEFAULT 0,
    [yuechu_weifu_jine] decimal(18,2) NULL DEFAULT 0,
    [yuedi_weifu_jine] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_month_zhangdan_tree] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [child_type] varchar(100) NULL,
    [money] decimal(18,2) NULL DEFAULT 0,
    [zong_type] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_piyi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [dalei] varchar(50) NULL,
    [dazhe] bit NULL DEFAULT 0,
    [dingjia] decimal(18,2) NULL,
    [f_name_image] image NULL,
    [gaobaoyang] decimal(18,2) NULL,
    [guochanjiang] decimal(18,2) NULL,
    [is_youhuiyiwu] bit NULL DEFAULT 0,
    [jinkoujiang] decimal(18,2) NULL,
    [order_id] int NULL,
    [qingxi] decimal(18,2) NULL,
    [quyu_mingcheng] varchar(50) NULL,
    [shangguang] decimal(18,2) NULL,
    [youhui_fangshi] varchar(50) NULL,
    [yunxu_edit] bit NULL DEFAULT 0,
    [yw_name] varchar(50) NULL,
    [zhekou] decimal(18,2) NULL,
    [zhujifu] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_qita_shouru] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [code] bigint NULL,
    [itemmoney] decimal(18,2) NULL DEFAULT 0,
    [rudate] datetime NULL,
    [itemname] varchar(50) NULL,
    [shouru_date] datetime NULL,
    [addyear] int NULL DEFAULT 0,
    [addmonth] int NULL DEFAULT 0,
    [addday] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [roadname] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_quyu_shezhi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [quyu_mingcheng] varchar(50) NULL,
    [start_hao] varchar(50) NULL,
    [end_hao] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_quyu_yijiahao] (
    [id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [com] varchar(50) NULL,
    [quyu_mingcheng] varchar(50) NULL,
    [quyu_yijiahao] bigint NULL,
    [zhanyong] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_quzou_yiwu] (
    [id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [baozhi_jine] decimal(18,2) NULL,
    [caozuo_date] datetime NULL,
    [changguixi] decimal(18,2) NULL,
    [chexiao] varchar(50) NULL,
    [chexiao_date] datetime NULL,
    [chexiaoyuan] varchar(50) NULL,
    [dange_jifen] decimal(18,2) NULL,
    [dangshi] int NULL,
    [danjian_shishou_jine] decimal(18,2) NULL,
    [dantang] decimal(18,2) NULL,
    [dazhe] bit NULL,
    [dianming] varchar(50) NULL,
    [f_beizhu] varchar(500) NULL,
    [fanxi] varchar(50) NULL,
    [fanxi_date] datetime NULL,
    [fanxiyuan] varchar(50) NULL,
    [fasong] int NULL,
    [fasong_date] datetime NULL,
    [fujia_price] decimal(18,2) NULL,
    [fukuan_type] varchar(50) NULL,
    [ganxi] decimal(18,2) NULL,
    [gaobaoyang] decimal(18,2) NULL,
    [guayi_type] varchar(50) NULL,
    [guochanjiang] decimal(18,2) NULL,
    [hh] varchar(50) NULL,
    [huiyuan_id] bigint NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [is_songxi] bit NULL,
    [jiaji_shijian] varchar(50) NULL,
    [jianshu] decimal(18,2) NULL,
    [jiaojieyuan] varchar(50) NULL,
    [jieshou] int NULL,
    [jieshou_date] datetime NULL,
    [jieshoushijian] datetime NULL,
    [jieshouyuan] varchar(50) NULL,
    [jifen] decimal(18,2) NULL,
    [jifen_type] varchar(50) NULL,
    [jinkoujiang] decimal(18,2) NULL,
    [kafujiaxianjin] decimal(18,2) NULL,
    [kaxianjin] decimal(18,2) NULL,
    [kazengkuan] decimal(18,2) NULL,
    [nian] int NULL,
    [piaodanhao] varchar(50) NULL,
    [piyi_price] decimal(18,2) NULL,
    [piyi_yuanjia] decimal(18,2) NULL,
    [qingxi] decimal(18,2) NULL,
    [quanxianjin] decimal(18,2) NULL,
    [quyi_beizhu] varchar(500) NULL,
    [quyi_date] varchar(50) NULL,
    [quyi_shijian] datetime NULL,
    [quyiyuan] varchar(50) NULL,
    [quyu_mingcheng] varchar(50) NULL,
    [quyu_yijiahao] varchar(50) NULL,
    [quzou] int NULL,
    [ranse] decimal(18,2) NULL,
    [ranse_price] decimal(18,2) NULL,
    [ranse_yuanjia] decimal(18,2) NULL,
    [roadname] varchar(50) NULL,
    [server_type] varchar(50) NULL,
    [shangguang] decimal(18,2) NULL,
    [shishou_jine] decimal(18,2) NULL,
    [shouyi_date] varchar(50) NULL,
    [shouyinyuan] varchar(50) NULL,
    [shuixi] decimal(18,2) NULL,
    [songxiID] bigint NULL,
    [tiaoxingmahao] bigint NULL,
    [tkh_kaneiyue] decimal(18,2) NULL,
    [tkh_zengkuanyue] decimal(18,2) NULL,
    [tuikuan] varchar(50) NULL,
    [tuikuan_date] datetime NULL,
    [tuikuan_jine] decimal(18,2) NULL,
    [tuikuan_type] varchar(50) NULL,
    [tuikuan_yingyujine] decimal(18,2) NULL,
    [tuikuan_yy_beizhu] varchar(500) NULL,
    [tuikuanyuan] varchar(50) NULL,
    [tuiyi] int NULL,
    [xfh_kaneiyue] decimal(18,2) NULL,
    [xfh_zengkuanyue] decimal(18,2) NULL,
    [xiaofeidate] datetime NULL,
    [xiuyi_price] decimal(18,2) NULL,
    [xiyi_price] decimal(18,2) NULL,
    [xiyi_yuanjia] decimal(18,2) NULL,
    [xiyiquan] decimal(18,2) NULL,
    [xiyizhuangtai] varchar(50) NULL,
    [yingshou_jine] decimal(18,2) NULL,
    [yiwu_color] varchar(50) NULL,
    [yiwu_dalei] varchar(50) NULL,
    [yiwu_danjia] decimal(18,2) NULL,
    [yiwu_fujian] varchar(50) NULL,
    [yiwu_name] varchar(50) NULL,
    [yiwu_pinpai] varchar(50) NULL,
    [yiwu_wangge] varchar(50) NULL,
    [yiwu_xiugai] varchar(50) NULL,
    [yiwu_xiugai_jiage] decimal(18,2) NULL,
    [yiwu_zhuangtai] varchar(50) NULL,
    [yiwuhao] varchar(50) NULL,
    [yue] int NULL,
    [zhangdanqishu] int NULL,
    [zhaoling] decimal(18,2) NULL,
    [zhehou_danjia] decimal(18,2) NULL,
    [zhehou_piyiprice] decimal(18,2) NULL,
    [zhehou_qitaprice] decimal(18,2) NULL,
    [zhehou_tejiaprice] decimal(18,2) NULL,
    [zhehou_xieleiprice] decimal(18,2) NULL,
    [zhehou_xiyiprice] decimal(18,2) NULL,
    [zhibu] decimal(18,2) NULL,
    [zhibu_price] decimal(18,2) NULL,
    [zhibu_yuanjia] decimal(18,2) NULL
)
GO
CREATE TABLE [dbo].[t_remark] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [f_lookdate] datetime NULL,
    [f_lookpeople] varchar(50) NULL,
    [ok] int NULL DEFAULT 0,
    [f_content] varchar(1000) NULL,
    [f_people] varchar(50) NULL,
    [f_date] datetime NULL
)
GO
CREATE TABLE [dbo].[t_richangzhichu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [biaoji] int NULL DEFAULT 0,
    [dianming] varchar(50) NULL,
    [name] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [kdate] datetime NULL,
    [edate] datetime NULL,
    [danwei] varchar(50) NULL,
    [shuliang] int NULL DEFAULT 0,
    [jine] decimal(18,2) NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [code] bigint NULL,
    [addyear] int NULL DEFAULT 0,
    [addmonth] int NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_richangzhichu_show] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [m1] decimal(18,2) NULL DEFAULT 0,
    [m10] decimal(18,2) NULL DEFAULT 0,
    [m11] decimal(18,2) NULL DEFAULT 0,
    [m12] decimal(18,2) NULL DEFAULT 0,
    [m13] decimal(18,2) NULL DEFAULT 0,
    [m14] decimal(18,2) NULL DEFAULT 0,
    [m15] decimal(18,2) NULL DEFAULT 0,
    [m16] decimal(18,2) NULL DEFAULT 0,
    [m17] decimal(18,2) NULL DEFAULT 0,
    [m18] decimal(18,2) NULL DEFAULT 0,
    [m19] decimal(18,2) NULL DEFAULT 0,
    [m2] decimal(18,2) NULL DEFAULT 0,
    [m20] decimal(18,2) NULL DEFAULT 0,
    [m21] decimal(18,2) NULL DEFAULT 0,
    [m22] decimal(18,2) NULL DEFAULT 0,
    [m23] decimal(18,2) NULL DEFAULT 0,
    [m24] decimal(18,2) NULL DEFAULT 0,
    [m25] decimal(18,2) NULL DEFAULT 0,
    [m26] decimal(18,2) NULL DEFAULT 0,
    [m27] decimal(18,2) NULL DEFAULT 0,
    [m28] decimal(18,2) NULL DEFAULT 0,
    [m29] decimal(18,2) NULL DEFAULT 0,
    [m3] decimal(18,2) NULL DEFAULT 0,
    [m30] decimal(18,2) NULL DEFAULT 0,
    [m31] decimal(18,2) NULL DEFAULT 0,
    [m4] decimal(18,2) NULL DEFAULT 0,
    [m5] decimal(18,2) NULL DEFAULT 0,
    [m6] decimal(18,2) NULL DEFAULT 0,
    [m7] decimal(18,2) NULL DEFAULT 0,
    [m8] decimal(18,2) NULL DEFAULT 0,
    [m9] decimal(18,2) NULL DEFAULT 0,
    [roadname] varchar(50) NULL,
    [bigint] bigint NULL
)
GO
CREATE TABLE [dbo].[t_sendMessage] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [phone] varchar(50) NULL,
    [content] varchar(500) NULL,
    [send_date] datetime NULL
)
GO
CREATE TABLE [dbo].[t_server] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [color] varchar(50) NULL,
    [dalei] varchar(50) NULL,
    [fujian] varchar(50) NULL,
    [pinpai] varchar(50) NULL,
    [wangge] varchar(50) NULL,
    [zhuangtai] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_shangjia_tem] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [piaodanhao] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_shebei] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [buydate] datetime NULL,
    [buymoney] decimal(18,2) NULL DEFAULT 0,
    [code] bigint NULL,
    [danjia] decimal(18,2) NULL DEFAULT 0,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [nownummber] int NULL DEFAULT 0,
    [nummber] int NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [salepeople] varchar(50) NULL,
    [yy] varchar(50) NULL,
    [zhelv] decimal(18,2) NULL DEFAULT 0,
    [nowmoney] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_shebei_maichu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [buymoney] decimal(18,2) NULL DEFAULT 0,
    [buypartment] varchar(50) NULL,
    [code] bigint NULL,
    [danwei] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [nummber] int NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [saledate] datetime NULL,
    [salemoney] decimal(18,2) NULL DEFAULT 0,
    [yuanyin] varchar(500) NULL,
    [zhemoney] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_shebei_sunhuai] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [chuliafangshi] varchar(50) NULL,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [peichang] decimal(18,2) NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [remark] varchar(500) NULL,
    [roadname] varchar(50) NULL,
    [sundate] datetime NULL,
    [yuanyin] varchar(500) NULL
)
GO
CREATE TABLE [dbo].[t_shebei_weixiu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [itemname] varchar(50) NULL,
    [peijianmoney] decimal(18,2) NULL DEFAULT 0,
    [people] varchar(50) NULL,
    [qitamoney] decimal(18,2) NULL DEFAULT 0,
    [roadname] varchar(50) NULL,
    [totlemoney] decimal(18,2) NULL DEFAULT 0,
    [weixiudanwei] varchar(50) NULL,
    [weixiumoney] decimal(18,2) NULL DEFAULT 0,
    [weixiuname] varchar(50) NULL,
    [xiudate] datetime NULL
)
GO
CREATE TABLE [dbo].[t_shengchanchengben] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [itemname] varchar(50) NULL,
    [orderid] int NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_shengchanchengben_guzizhefei] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [code] bigint NULL,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [itemname] varchar(50) NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_shengchanchengben_shebeizhefei] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [code] bigint NULL,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [itemname] varchar(50) NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_shouyi_kaidan] (
    [id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [baozhi_jine] decimal(18,2) NULL,
    [changguixi] decimal(18,2) NULL,
    [dangshi] int NULL,
    [danjian_shishou_jine] decimal(18,2) NULL,
    [dantang] decimal(18,2) NULL,
    [dazhe] bit NULL,
    [dianming] varchar(50) NULL,
    [f_beizhu] varchar(500) NULL,
    [fanxi] int NULL DEFAULT 0,
    [fasong] int NULL DEFAULT 0,
    [fasong_date] datetime NULL,
    [fujia_price] decimal(18,2) NULL,
    [fukuan_type] varchar(50) NULL,
    [ganxi] decimal(18,2) NULL,
    [gaobaoyang] decimal(18,2) NULL,
    [guayi_type] varchar(50) NULL,
    [guochanjiang] decimal(18,2) NULL,
    [huiyuan_id] bigint NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [is_songxi] bit NULL,
    [jiaji_shijian] varchar(50) NULL,
    [jianshu] decimal(18,2) NULL,
    [jiaojieyuan] varchar(50) NULL,
    [jieshou] int NULL,
    [jieshou_date] datetime NULL,
    [jieshoushijian] datetime NULL,
    [jieshouyuan] varchar(50) NULL,
    [jinkoujiang] decimal(18,2) NULL,
    [kafujiaxianjin] decimal(18,2) NULL,
    [kaxianjin] decimal(18,2) NULL,
    [kazengkuan] decimal(18,2) NULL,
    [nian] int NULL,
    [piaodanhao] varchar(50) NULL,
    [piyi_price] decimal(18,2) NULL,
    [piyi_yuanjia] decimal(18,2) NULL,
    [qingxi] decimal(18,2) NULL,
    [quanxianjin] decimal(18,2) NULL,
    [quyi_beizhu] varchar(500) NULL,
    [quyi_date] varchar(50) NULL,
    [quyi_shijian] datetime NULL,
    [quyiyuan] varchar(50) NULL,
    [quyu_mingcheng] varchar(50) NULL,
    [quyu_yijiahao] varchar(50) NULL,
    [quzou] int NULL DEFAULT 0,
    [ranse] decimal(18,2) NULL,
    [ranse_price] decimal(18,2) NULL,
    [ranse_yuanjia] decimal(18,2) NULL,
    [roadname] varchar(50) NULL,
    [server_type] varchar(50) NULL,
    [shangguang] decimal(18,2) NULL,
    [shishou_jine] decimal(18,2) NULL,
    [shouyi_date] varchar(50) NULL,
    [shouyinyuan] varchar(50) NULL,
    [shuixi] decimal(18,2) NULL,
    [songxiID] bigint NULL,
    [tiaoxingmahao] bigint NULL,
    [tuiyi] int NULL DEFAULT 0,
    [xiuyi_price] decimal(18,2) NULL,
    [xiyi_price] decimal(18,2) NULL,
    [xiyi_yuanjia] decimal(18,2) NULL,
    [xiyiquan] decimal(18,2) NULL,
    [xiyizhuangtai] varchar(50) NULL,
    [yingshou_jine] decimal(18,2) NULL,
    [yiwu_color] varchar(50) NULL,
    [yiwu_dalei] varchar(50) NULL,
    [yiwu_danjia] decimal(18,2) NULL,
    [yiwu_fujian] varchar(50) NULL,
    [yiwu_name] varchar(50) NULL,
    [yiwu_pinpai] varchar(50) NULL,
    [yiwu_wangge] varchar(50) NULL,
    [yiwu_xiugai] varchar(50) NULL,
    [yiwu_xiugai_jiage] decimal(18,2) NULL,
    [yiwu_zhuangtai] varchar(50) NULL,
    [yiwuhao] varchar(50) NULL,
    [yue] int NULL,
    [zhaoling] decimal(18,2) NULL,
    [zhehou_danjia] decimal(18,2) NULL,
    [zhehou_piyiprice] decimal(18,2) NULL,
    [zhehou_qitaprice] decimal(18,2) NULL,
    [zhehou_tejiaprice] decimal(18,2) NULL,
    [zhehou_xieleiprice] decimal(18,2) NULL,
    [zhehou_xiyiprice] decimal(18,2) NULL,
    [zhibu] decimal(18,2) NULL,
    [zhibu_price] decimal(18,2) NULL,
    [zhibu_yuanjia] decimal(18,2) NULL,
    [zhe_zonge] decimal(18,2) NULL
)
GO
CREATE TABLE [dbo].[t_shouyi_kaidantm] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [piaodanhao] varchar(50) NULL,
    [tiaoxingmahao] bigint NULL
)
GO
CREATE TABLE [dbo].[t_System] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [beiyong] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_tiaoma_chushizhi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [tiaoma_chushizhi] bigint NULL
)
GO
CREATE TABLE [dbo].[t_tree] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [pre_id] int NULL DEFAULT 0,
    [type_name] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_treeview] (
    [id] int NOT NULL PRIMARY KEY,
    [is_bottom] int NULL,
    [jine] decimal(18,2) NULL DEFAULT 0,
    [pre_id] int NULL,
    [selected] int NULL DEFAULT 1,
    [type_name] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_waidianxiaofei_shezhi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IS_xianzhi] bit NULL DEFAULT 0,
    [roadname] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_waidianxuka] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [chongzhi] decimal(18,2) NULL DEFAULT 0,
    [chongzhi_date] datetime NULL,
    [chongzhi_fukuan_type] varchar(50) NULL,
    [dazhe_bilv] decimal(18,2) NULL DEFAULT 0,
    [dianming] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [ka_name] varchar(50) NULL,
    [ka_type] varchar(50) NULL,
    [kahao] varchar(50) NULL,
    [kaneiyue] decimal(18,2) NULL DEFAULT 0,
    [luming] varchar(50) NULL,
    [phone] varchar(50) NULL,
    [zengkuan] decimal(18,2) NULL DEFAULT 0,
    [zuishaochongzhi] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_xiaofei_jilu] (
    [id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [dianming] varchar(50) NULL,
    [fukuan_type] varchar(50) NULL,
    [fuwu_name] varchar(50) NULL,
    [huiyuan_id] bigint NULL,
    [huiyuan_kahao] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_shouji] varchar(50) NULL,
    [jifen] decimal(18,2) NULL,
    [jifen_type] varchar(50) NULL,
    [kafujiaxianjin] decimal(18,2) NULL,
    [kaxianjin] decimal(18,2) NULL,
    [kazengkuan] decimal(18,2) NULL,
    [piaodanhao] varchar(50) NULL,
    [quanxianjin] decimal(18,2) NULL,
    [roadname] varchar(50) NULL,
    [shouyinyuan] varchar(50) NULL,
    [xfh_kaneiyue] decimal(18,2) NULL,
    [xfh_zengkuanyue] decimal(18,2) NULL,
    [xiaofei_jine] decimal(18,2) NULL,
    [xiaofeidate] datetime NULL,
    [xiyiquan] decimal(18,2) NULL,
    [yingshou_jine] decimal(18,2) NULL,
    [yiwujianshu] int NULL
)
GO
CREATE TABLE [dbo].[t_xie] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [dalei] varchar(50) NULL,
    [order_id] int NULL DEFAULT 0,
    [xie_name] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_xie_shuxing] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [order_id] int NULL DEFAULT 0,
    [xie_shuxing] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_xieserver] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [order_id] int NULL DEFAULT 0,
    [server_name] varchar(50) NULL,
    [xie_serverdalei] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_xinyongka_zhangdan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [benqiqiankuan] decimal(18,2) NULL DEFAULT 0,
    [dianyuan] varchar(50) NULL,
    [fukuan_type] varchar(50) NULL,
    [huankuan_date] datetime NULL,
    [huiyuan_id] bigint NULL,
    [huiyuan_kahao] varchar(50) NULL,
    [huiyuan_name] varchar(50) NULL,
    [huiyuan_tel] varchar(50) NULL,
    [jifen] decimal(18,2) NULL DEFAULT 0,
    [jiludate] datetime NULL,
    [kazhong_name] varchar(50) NULL,
    [shihuan__jine] decimal(18,2) NULL DEFAULT 0,
    [xiaofeijine] decimal(18,2) NULL DEFAULT 0,
    [xinyong_edu] decimal(18,2) NULL DEFAULT 0,
    [yinghuan_jine] decimal(18,2) NULL DEFAULT 0,
    [yinghuankuandate] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_xitong_dazhe] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [baoyang] int NULL DEFAULT 0,
    [changguixi] int NULL DEFAULT 0,
    [dantang] int NULL DEFAULT 0,
    [dazhe_fanwei] int NULL DEFAULT 0,
    [deadline] int NULL DEFAULT 0,
    [enddate] datetime NULL,
    [ganxi] int NULL DEFAULT 0,
    [gueke_youhui_dazhe] decimal(18,2) NULL DEFAULT 100,
    [guke_is_youhui] bit NULL DEFAULT 0,
    [guke_xiaofei_jine] decimal(18,2) NULL DEFAULT 0,
    [guochanjiang] int NULL DEFAULT 0,
    [is_member_zx] bit NULL DEFAULT 0,
    [jinkoujiang] int NULL DEFAULT 0,
    [piyi] int NULL DEFAULT 0,
    [piyi_dazhelv] decimal(18,2) NULL DEFAULT 100,
    [qingxi] int NULL DEFAULT 0,
    [ranse] int NULL DEFAULT 0,
    [ranse_dazhelv] decimal(18,2) NULL DEFAULT 100,
    [shangguang] int NULL DEFAULT 0,
    [shuixi] int NULL DEFAULT 0,
    [startdate] datetime NULL,
    [xiyi] int NULL DEFAULT 0,
    [xiyi_dazhelv] decimal(18,2) NULL DEFAULT 100,
    [zhibu] int NULL DEFAULT 0,
    [zhibu_dazhelv] decimal(18,2) NULL DEFAULT 100
)
GO
CREATE TABLE [dbo].[t_xiyi] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [changguixi] decimal(18,2) NULL,
    [dalei] varchar(50) NULL,
    [dantang] decimal(18,2) NULL,
    [dazhe] bit NULL DEFAULT 0,
    [dingjia] decimal(18,2) NULL,
    [f_name_image] image NULL,
    [is_youhuiyiwu] bit NULL DEFAULT 0,
    [jingran] decimal(18,2) NULL,
    [jingxi] decimal(18,2) NULL,
    [order_id] int NULL,
    [puran] decimal(18,2) NULL,
    [puxi] decimal(18,2) NULL,
    [quyu_mingcheng] varchar(50) NULL,
    [youhui_fangshi] varchar(50) NULL,
    [yunxu_edit] bit NULL DEFAULT 0,
    [yw_name] varchar(50) NULL,
    [zhekou] decimal(18,2) NULL,
    [zhujifu] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_xuka] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [chongzhi] decimal(18,2) NULL DEFAULT 0,
    [chongzhi_date] datetime NULL,
    [chongzhi_fukuan_type] varchar(50) NULL,
    [dianming] varchar(50) NULL,
    [dianyuan] varchar(50) NULL,
    [huiyuan_id] bigint NULL,
    [huiyuan_name] varchar(50) NULL,
    [jifen] decimal(18,2) NULL DEFAULT 0,
    [jifen_type] varchar(50) NULL,
    [ka_name] varchar(50) NULL,
    [ka_type] varchar(50) NULL,
    [kahao] varchar(50) NULL,
    [phone] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [xkh_kaneiyue] decimal(18,2) NULL DEFAULT 0,
    [xkh_zengkuanyue] decimal(18,2) NULL DEFAULT 0,
    [zengkuan] decimal(18,2) NULL DEFAULT 0,
    [zuishaochongzhi] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_year_jiezhangdan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [bennian_quyitejia_yiwu] decimal(18,2) NULL DEFAULT 0,
    [bennian_shouyitejia_yiwu] decimal(18,2) NULL DEFAULT 0,
    [bennian_xianjine_zonge] decimal(18,2) NULL DEFAULT 0,
    [bennian_yingyee] decimal(18,2) NULL DEFAULT 0,
    [bennianshouyi_bennian_houfu] decimal(18,2) NULL DEFAULT 0,
    [bennianshouyi_bennianhoufu_chae] decimal(18,2) NULL DEFAULT 0,
    [buka_count] decimal(18,2) NULL DEFAULT 0,
    [buka_money] decimal(18,2) NULL DEFAULT 0,
    [changguixi] decimal(18,2) NULL DEFAULT 0,
    [chuzhika_xiaofeizonge] decimal(18,2) NULL DEFAULT 0,
    [dantang] decimal(18,2) NULL DEFAULT 0,
    [dianneishengyu] decimal(18,2) NULL DEFAULT 0,
    [fanxiyiwu] decimal(18,2) NULL DEFAULT 0,
    [ganxi] decimal(18,2) NULL DEFAULT 0,
    [guashi_count] decimal(18,2) NULL DEFAULT 0,
    [houfu_weifu_chae] decimal(18,2) NULL DEFAULT 0,
    [huiyuan_liuliang] decimal(18,2) NULL DEFAULT 0,
    [jiezhang_date] datetime NULL,
    [jiezhang_year] varchar(50) NULL,
    [kehu_liuliang] decimal(18,2) NULL DEFAULT 0,
    [nian_jiezhangdan] varchar(50) NULL,
    [niandi_weifujine] decimal(18,2) NULL DEFAULT 0,
    [qitaxiaofei_jine] decimal(18,2) NULL DEFAULT 0,
    [quyi_fukuan_zenge] decimal(18,2) NULL DEFAULT 0,
    [quyi_pizhi] decimal(18,2) NULL DEFAULT 0,
    [quyi_putong] decimal(18,2) NULL DEFAULT 0,
    [quyi_qita] decimal(18,2) NULL DEFAULT 0,
    [quyi_zong] decimal(18,2) NULL DEFAULT 0,
    [shouyi_fukuan_money] decimal(18,2) NULL DEFAULT 0,
    [shouyi_piaodancount] decimal(18,2) NULL DEFAULT 0,
    [shouyi_pizhi] decimal(18,2) NULL DEFAULT 0,
    [shouyi_putong] decimal(18,2) NULL DEFAULT 0,
    [shouyi_qita] decimal(18,2) NULL DEFAULT 0,
    [shouyi_zong] decimal(18,2) NULL DEFAULT 0,
    [shuixi] decimal(18,2) NULL DEFAULT 0,
    [tuika_count] decimal(18,2) NULL DEFAULT 0,
    [tuika_money] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_benyue] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_jine] decimal(18,2) NULL DEFAULT 0,
    [tuikuan_yiqian] decimal(18,2) NULL DEFAULT 0,
    [tuikuanyiwu] decimal(18,2) NULL DEFAULT 0,
    [xinzengchuzhika_count] decimal(18,2) NULL DEFAULT 0,
    [xinzengchuzhika_money] decimal(18,2) NULL DEFAULT 0,
    [xinzengxinyongka_count] decimal(18,2) NULL DEFAULT 0,
    [xinzengxinyongka_money] decimal(18,2) NULL DEFAULT 0,
    [xinzengyouhuika_count] decimal(18,2) NULL DEFAULT 0,
    [xinzengyouhuika_money] decimal(18,2) NULL DEFAULT 0,
    [xuka_count] decimal(18,2) NULL DEFAULT 0,
    [xuka_money] decimal(18,2) NULL DEFAULT 0,
    [yinlianka_xiaofeijine] decimal(18,2) NULL DEFAULT 0,
    [yiqianshouyi_bennian_houfu] decimal(18,2) NULL DEFAULT 0,
    [yiqianshouyi_bennianhoufu_chae] decimal(18,2) NULL DEFAULT 0,
    [youhui_jiezhang_chae] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_year_zhangdan_tree] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [child_type] varchar(100) NULL,
    [money] decimal(18,2) NULL DEFAULT 0,
    [zong_type] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_yiwu_cailiao] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [yiwu_cailiao] varchar(50) NULL,
    [order_id] int NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_yiwu_color] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [yiwu_color] varchar(50) NULL,
    [order_id] int NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_yiwu_fujiafuwu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [order_id] int NULL DEFAULT 0,
    [totalpages] int NULL DEFAULT 0,
    [yiwu_fujian] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_yiwu_fuwudangci] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [yiwu_fuwudangci] varchar(50) NULL,
    [order_id] int NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_yiwu_pingpai] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cishu] int NULL DEFAULT 0,
    [order_id] int NULL DEFAULT 0,
    [totalpages] int NULL DEFAULT 0,
    [yiwu_pingpai] varchar(50) NULL,
    [zhujifu] varchar(50) NULL,
    [zuihou_date] datetime NULL
)
GO
CREATE TABLE [dbo].[t_yiwu_zhibu_price] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [yw_danwei] varchar(50) NULL,
    [yw_jiage] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_yiwu_zhuangtai] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cishu] int NULL DEFAULT 0,
    [order_id] int NULL DEFAULT 0,
    [totalpages] int NULL DEFAULT 0,
    [yiwu_zhuangtai] varchar(50) NULL,
    [zhujifu] varchar(50) NULL,
    [zuihou_date] datetime NULL
)
GO
CREATE TABLE [dbo].[t_yiwupeichang] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [card] varchar(50) NULL,
    [code] bigint NULL,
    [dianming] varchar(50) NULL,
    [fangshi] varchar(50) NULL,
    [money] decimal(18,2) NULL DEFAULT 0,
    [name] varchar(50) NULL,
    [peidate] datetime NULL,
    [people] varchar(50) NULL,
    [phone] varchar(50) NULL,
    [roadname] varchar(50) NULL,
    [yuanyin] varchar(500) NULL
)
GO
CREATE TABLE [dbo].[t_zhangdan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [zhangdan_date] datetime NULL,
    [jine] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_zhanghumoney] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addyear] int NULL DEFAULT 0,
    [addmonth] int NULL DEFAULT 0,
    [money] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_zhangmu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [addmonth] int NULL DEFAULT 0,
    [addyear] int NULL DEFAULT 0,
    [biaoji] int NULL DEFAULT 0,
    [caozuodate] datetime NULL,
    [code] bigint NULL,
    [rdb] varchar(50) NULL,
    [z_remark] varchar(500) NULL,
    [z_tizou] decimal(18,2) NULL DEFAULT 0,
    [z_tizou_date] datetime NULL,
    [z_tizoup] varchar(50) NULL,
    [z_totle] decimal(18,2) NULL DEFAULT 0,
    [z_touzi] decimal(18,2) NULL DEFAULT 0,
    [z_touzi_date] datetime NULL,
    [z_touzip] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[t_zhangmu_tree] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [pre_id] int NULL DEFAULT 0,
    [type_name] varchar(50) NULL,
    [jine] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_zongzhang] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [itemname] varchar(50) NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [orderid] int NULL,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_zongzhang_gudingzichan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [code] bigint NULL,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [itemname] varchar(50) NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_zongzhang_shebeijine] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [code] bigint NULL,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [itemname] varchar(50) NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[t_zongzhichu] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [itemname] varchar(50) NULL,
    [orderid] int NULL,
    [jan] decimal(18,2) NULL DEFAULT 0,
    [feb] decimal(18,2) NULL DEFAULT 0,
    [mar] decimal(18,2) NULL DEFAULT 0,
    [apr] decimal(18,2) NULL DEFAULT 0,
    [may] decimal(18,2) NULL DEFAULT 0,
    [jun] decimal(18,2) NULL DEFAULT 0,
    [jul] decimal(18,2) NULL DEFAULT 0,
    [aug] decimal(18,2) NULL DEFAULT 0,
    [sep] decimal(18,2) NULL DEFAULT 0,
    [oct] decimal(18,2) NULL DEFAULT 0,
    [nov] decimal(18,2) NULL DEFAULT 0,
    [dece] decimal(18,2) NULL DEFAULT 0,
    [totleyear] decimal(18,2) NULL DEFAULT 0
)
GO
CREATE TABLE [dbo].[TB_StoreNotes] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ShopID] varchar(50) NULL,
    [ShopName] varchar(50) NULL,
    [ShopPhone] varchar(50) NULL,
    [ShopAddress] varchar(50) NULL,
    [ShopAddTime] datetime NULL,
    [ShopUploadTime] datetime NULL,
    [SignID] varchar(50) NULL,
    [ShiYong] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[test] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY
)
GO
CREATE TABLE [dbo].[treeview_kainfo] (
    [id] int IDENTITY(1,1) NOT NULL,
    [piaodanhao] varchar(50) NULL,
    [tree_name] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[Vipinfo4wx] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Kahao] varchar(50) NULL,
    [Uid] varchar(50) NULL
)
GO
CREATE TABLE [dbo].[Xiadanyuyue] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Isablive] varchar(10) NULL DEFAULT '1',
    [kahao] varchar(50) NULL,
    [name] varchar(50) NULL,
    [phone] varchar(50) NULL,
    [address] varchar(50) NULL,
    [yuyue_date] datetime NULL,
    [remark] varchar(500) NULL
)
GO
CREATE TABLE [dbo].[Zhifuconfig] (
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Remark] varchar(500) NULL,
    [WeixinID] varchar(50) NULL,
    [Weixinmiyao] varchar(50) NULL,
    [Weixinremark] varchar(500) NULL,
    [WeixinShanghuhao] varchar(50) NULL,
    [ZhifubaoAPPID] varchar(50) NULL,
    [ZhifubaoPID] varchar(50) NULL,
    [ZhifubaoRemark] varchar(500) NULL
)
GO
