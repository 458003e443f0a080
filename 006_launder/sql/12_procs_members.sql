-- Stored procedures: member cards (lists, histories, reports, lookups). Parameters, the table the
-- caller fills and the columns it reads are those of their callers (launder_class/Finance.cs,
-- ZhangdanMingxi.cs, Member.cs). Dates arrive as text and are compared as datetime.

CREATE PROCEDURE [dbo].[L_Member_xiaofeijilu] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM t_xiaofei_jilu WHERE huiyuan_id = @kahao AND xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY xiaofeidate DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_xiaofeijilu_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(yiwujianshu),0) AS yiwujianshu, isnull(sum(yingshou_jine),0) AS yingshou_jine,
           isnull(sum(xiaofei_jine),0) AS xiaofei_jine, isnull(sum(kazengkuan),0) AS zengkuanxiaofei,
           isnull(sum(CASE WHEN fukuan_type LIKE '%未付款%' THEN yingshou_jine ELSE 0 END),0) AS weifukuan,
           isnull(sum(kaxianjin),0) AS kaxianjin, isnull(sum(kafujiaxianjin),0) AS kafujiaxianjin
    FROM t_xiaofei_jilu WHERE huiyuan_id = @kahao AND xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_tuikuanjilu] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM v_xiaofei_jilu WHERE huiyuan_id = @kahao AND tuikuan_date IS NOT NULL AND tuikuan_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY tuikuan_date DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_tuikuanjilu_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(tuikuan_jine),0) AS tuikuan_jine, isnull(sum(kazengkuan),0) AS zengkuan,
           isnull(sum(kaxianjin),0) AS kaxianjin, isnull(sum(kafujiaxianjin),0) AS kafujiaxianjin
    FROM v_xiaofei_jilu WHERE huiyuan_id = @kahao AND tuikuan_date IS NOT NULL AND tuikuan_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_xukajilu] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM t_xuka WHERE kahao = @kahao AND chongzhi_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY chongzhi_date DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_xukajilu_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(chongzhi),0) AS chongzhi, isnull(sum(zengkuan),0) AS zengkuan
    FROM t_xuka WHERE kahao = @kahao AND chongzhi_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_huankuanjilu] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM t_xinyongka_zhangdan WHERE huiyuan_kahao = @kahao AND huankuan_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY huankuan_date DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_huankuanjilu_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(shihuan__jine),0) AS shihuan__jine
    FROM t_xinyongka_zhangdan WHERE huiyuan_kahao = @kahao AND huankuan_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_dangqianyiwu] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE kahao = @kahao AND quzou = 0 AND CAST(shouyi_date AS datetime) BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_dangqianyiwu_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia
    FROM v_xiaofeijilu WHERE kahao = @kahao AND quzou = 0 AND CAST(shouyi_date AS datetime) BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_qitaxiaofei] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    -- other consumption: payment records with no garment behind them
    SELECT x.* FROM t_xiaofei_jilu x WHERE x.huiyuan_kahao = @kahao AND x.xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
      AND NOT EXISTS (SELECT 1 FROM t_quzou_yiwu q WHERE q.piaodanhao = x.piaodanhao) AND NOT EXISTS (SELECT 1 FROM t_shouyi_kaidan s WHERE s.piaodanhao = x.piaodanhao) ORDER BY x.xiaofeidate DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_qitaxiaofei_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(x.yiwujianshu),0) AS jianshu, isnull(sum(x.xiaofei_jine),0) AS xiaofei_jine
    FROM t_xiaofei_jilu x WHERE x.huiyuan_kahao = @kahao AND x.xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
      AND NOT EXISTS (SELECT 1 FROM t_quzou_yiwu q WHERE q.piaodanhao = x.piaodanhao) AND NOT EXISTS (SELECT 1 FROM t_shouyi_kaidan s WHERE s.piaodanhao = x.piaodanhao)
END
GO

CREATE PROCEDURE [dbo].[L_Member_lipinchaxun] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM t_cenxiaofei_jilu WHERE kahao = @kahao AND xiaofei_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY xiaofei_date DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_liqinchaxun_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(goods_nums),0) AS goods_nums, isnull(sum(xiaofei_cent),0) AS xiaofei_cent
    FROM t_cenxiaofei_jilu WHERE kahao = @kahao AND xiaofei_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_tuikachaxun] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT * FROM t_huiyuan_huishou WHERE kahao = @kahao AND huishou_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY huishou_date DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_tuika_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(tuikuan_jine),0) AS tuikuan_jine
    FROM t_huiyuan_huishou WHERE kahao = @kahao AND huishou_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_Member_kahuishou_chaxun] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @name varchar(50) = '', @tel varchar(50) = ''
AS
BEGIN
    SELECT * FROM t_huiyuan_huishou WHERE huishou_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) AND isnull(huiyuan_name,'') LIKE '%' + isnull(@name,'') + '%' AND isnull(huiyuan_shouji,'') LIKE '%' + isnull(@tel,'') + '%' ORDER BY huishou_date DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_kahuishou_chaxun_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @name varchar(50) = '', @tel varchar(50) = ''
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(tuikuan_jine),0) AS tuikuan_jine FROM t_huiyuan_huishou WHERE huishou_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) AND isnull(huiyuan_name,'') LIKE '%' + isnull(@name,'') + '%' AND isnull(huiyuan_shouji,'') LIKE '%' + isnull(@tel,'') + '%'
END
GO

CREATE PROCEDURE [dbo].[L_Member_waidianxiaofei] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL, @dian varchar(50) = ''
AS
BEGIN
    SELECT * FROM t_xiaofei_jilu WHERE huiyuan_kahao = @kahao AND xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) AND (isnull(@dian,'') = '' OR dianming = @dian OR roadname = @dian) ORDER BY xiaofeidate DESC
END
GO

CREATE PROCEDURE [dbo].[L_Member_waidian_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @kahao varchar(50) = NULL, @dian varchar(50) = ''
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(xiaofei_jine),0) AS xiaofei_jine, isnull(sum(yiwujianshu),0) AS jianshu FROM t_xiaofei_jilu WHERE huiyuan_kahao = @kahao AND xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) AND (isnull(@dian,'') = '' OR dianming = @dian OR roadname = @dian)
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_kalei] @kazhong varchar(50) = '', @kaname varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE (isnull(@kazhong,'') = '' OR kazhong = @kazhong) AND (isnull(@kaname,'') = '' OR ka_name = @kaname) ORDER BY kahao
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_kalei_mingxi] @kazhong varchar(50) = '', @kaname varchar(50) = ''
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(kaneiyue),0) AS kaneiyue, isnull(sum(xiaofeijine),0) AS xiaofeijine, isnull(sum(xiaofeicishu),0) AS xiaofeicishu, isnull(sum(f_zengkuan),0) AS f_zengkuan FROM v_huiyuan_faka WHERE (isnull(@kazhong,'') = '' OR kazhong = @kazhong) AND (isnull(@kaname,'') = '' OR ka_name = @kaname)
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_paiming] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE zuihou_xiaofeishijian BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY xiaofeijine DESC
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_paiming_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(kaneiyue),0) AS kaneiyue, isnull(sum(xiaofeijine),0) AS xiaofeijine, isnull(sum(xiaofeicishu),0) AS xiaofeicishu, isnull(sum(f_zengkuan),0) AS f_zengkuan FROM v_huiyuan_faka WHERE zuihou_xiaofeishijian BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_qixian] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE jiezhiriqi BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY jiezhiriqi
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_shengri] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE datepart(mm,huiyuan_shengri) * 100 + datepart(dd,huiyuan_shengri) BETWEEN datepart(mm,CAST(@date1 AS datetime)) * 100 + datepart(dd,CAST(@date1 AS datetime)) AND datepart(mm,CAST(@date2 AS datetime)) * 100 + datepart(dd,CAST(@date2 AS datetime)) ORDER BY huiyuan_shengri
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_weixiaof_tianshu] @start decimal(20,0) = 0
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE datediff(dd, isnull(zuihou_xiaofeishijian, kaihu_date), getdate()) >= @start ORDER BY zuihou_xiaofeishijian
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_xinzeng] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE kaihu_date BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime) ORDER BY kaihu_date
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_yue] @start varchar(50) = '0', @end varchar(50) = '0'
AS
BEGIN
    SELECT * FROM v_huiyuan_faka WHERE kaneiyue BETWEEN CAST(@start AS decimal(18,2)) AND CAST(@end AS decimal(18,2)) ORDER BY kaneiyue DESC
END
GO

CREATE PROCEDURE [dbo].[L_HuiYuan_xiaofei_yue_mingxi] @start decimal(20,2) = 0, @end decimal(20,2) = 0
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(kaneiyue),0) AS kaneiyue, isnull(sum(xiaofeijine),0) AS xiaofeijine, isnull(sum(xiaofeicishu),0) AS xiaofeicishu, isnull(sum(f_zengkuan),0) AS f_zengkuan FROM v_huiyuan_faka WHERE kaneiyue BETWEEN @start AND @end
END
GO

CREATE PROCEDURE [dbo].[L_GetVipInform] @vipID bigint
AS
BEGIN
    SELECT * FROM t_huiyuan_faka WHERE huiyuan_id = @vipID
END
GO

CREATE PROCEDURE [dbo].[L_GetCardInform] @kaname varchar(50)
AS
BEGIN
    SELECT * FROM t_kazhong_leixing WHERE ka_name = @kaname
END
GO

CREATE PROCEDURE [dbo].[L_GetCardName] @text varchar(50), @value varchar(50) = NULL OUTPUT
AS
BEGIN
    -- card kind name of the card number
    SELECT @value = ka_name FROM t_huiyuan_faka WHERE kahao = @text
END
GO

CREATE PROCEDURE [dbo].[L_GetValue] @text varchar(50), @value varchar(50) = NULL OUTPUT
AS
BEGIN
    -- member id of the card number
    SELECT @value = CAST(huiyuan_id AS varchar(50)) FROM t_huiyuan_faka WHERE kahao = @text
END
GO

CREATE PROCEDURE [dbo].[L_GetValueNull] @name varchar(50), @phone varchar(50), @value varchar(50) = NULL OUTPUT
AS
BEGIN
    -- member id of a member found by name and phone
    SELECT @value = CAST(huiyuan_id AS varchar(50)) FROM t_huiyuan_faka WHERE huiyuan_name = @name AND huiyuan_shouji = @phone
END
GO

CREATE PROCEDURE [dbo].[L_HuiyuanNummber]
AS
BEGIN
    SELECT count(*) AS nummber, isnull(sum(kaneiyue),0) AS kaneiyue, isnull(sum(xiaofeijine),0) AS xiaofeijine FROM t_huiyuan_faka
END
GO

CREATE PROCEDURE [dbo].[L_Showhuiyuan]
AS
BEGIN
    SELECT * FROM t_huiyuan_faka ORDER BY huiyuan_id
END
GO

CREATE PROCEDURE [dbo].[L_GetOtherShopCard]
AS
BEGIN
    -- payment records made with cards issued by another shop
    SELECT x.* FROM t_xiaofei_jilu x
    WHERE EXISTS (SELECT 1 FROM t_huiyuan_faka h WHERE h.kahao = x.huiyuan_kahao AND isnull(h.faka_luming,'') <> isnull(x.roadname,''))
    ORDER BY x.xiaofeidate DESC
END
GO
