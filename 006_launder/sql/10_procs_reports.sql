-- 10_procs_reports.sql
-- Stored procedures of the database xiyi: reports and ledgers.
-- Their callers are in launder_class (DianneiZhangmu, Finance, ZhangdanMingxi, YewuTongji, Search,
-- Caiwu) and the forms that use them (F_DianneiZhangmu, F_Touzi).
-- Holds: the in-shop account lists and their summaries (L_<X>_ZhangMu1/2/3, L_Diannei<X>_Mingxi*,
-- L_Dianneizhangmu_Zongzhangmu*, L_DianneiZhangmu_tongji_*), the bill lists and summaries
-- (L_<X>_Zhangdan, L_<X>_Mingxi), business and monthly statistics (L_*_Tongji, L_TongJI*), the
-- per-clerk reports (L_DianYuan_banka_*), and the yearly ledgers t_shengchanchengben,
-- t_zongzhichu and t_zongzhang (L_shengchanchengben_*, L_zongzhichu_*, L_zongzhang_*,
-- L_chunlirun_*), which are computed from the rows the program writes.
-- Conventions, as the callers use them:
--  * dates come as text (DateTime.ToString() of the client); a range is @date1 <= d < @date2, the
--    callers already add one day to the end date;
--  * the "2" variant of an in-shop account takes the cashier in its one parameter (F_DianneiZhangmu
--    calls it in "by person" mode), the "3" variant takes no filter;
--  * sums come back as isnull(sum(..),0) so the labels show 0 rather than an empty text.
-- The procedures use no cursors, temp tables or CTEs.

-- Garments taken in; a ticket refunded after the range still counts (date range)
CREATE PROCEDURE L_Piaodan_ZhangMu1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime))
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Piaodan_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select * from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Piaodan_ZhangMu3
AS
BEGIN
select * from t_quzou_yiwu
where tuikuan_type is null
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Piaodan_ZhangMuTongji1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(jianshu),0) as jianshu from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime))
END
GO

CREATE PROCEDURE L_Piaodan_ZhangMuTongji2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select isnull(sum(jianshu),0) as jianshu from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1
END
GO

CREATE PROCEDURE L_Piaodan_ZhangMuTongji3
AS
BEGIN
select isnull(sum(jianshu),0) as jianshu from t_quzou_yiwu
where tuikuan_type is null
END
GO

-- Garments paid in cash or by bank card (date range)
CREATE PROCEDURE L_Money_ZhangMu1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and (fukuan_type = '现金付款' or fukuan_type = '银联卡付款'))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime) and (fukuan_type like '%现金付款%' or fukuan_type like '%银联卡付款%'))
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Money_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select * from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1 and (fukuan_type = '现金付款' or fukuan_type = '银联卡付款')
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Money_ZhangMu3
AS
BEGIN
select * from t_quzou_yiwu
where tuikuan_type is null and (fukuan_type = '现金付款' or fukuan_type = '银联卡付款')
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_DianneiMoney_Mingxi1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(jianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type like '%现金付款%' then danjian_shishou_jine else 0 end),0) as qianshu,
       isnull(sum(case when fukuan_type like '%银联卡付款%' then danjian_shishou_jine else 0 end),0) as yinshu from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and (fukuan_type = '现金付款' or fukuan_type = '银联卡付款'))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime) and (fukuan_type like '%现金付款%' or fukuan_type like '%银联卡付款%'))
END
GO

CREATE PROCEDURE L_DianneiMoney_Mingxi2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select isnull(sum(jianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type like '%现金付款%' then danjian_shishou_jine else 0 end),0) as qianshu,
       isnull(sum(case when fukuan_type like '%银联卡付款%' then danjian_shishou_jine else 0 end),0) as yinshu from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1 and (fukuan_type = '现金付款' or fukuan_type = '银联卡付款')
END
GO

CREATE PROCEDURE L_DianneiMoney_Mingxi3
AS
BEGIN
select isnull(sum(jianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type like '%现金付款%' then danjian_shishou_jine else 0 end),0) as qianshu,
       isnull(sum(case when fukuan_type like '%银联卡付款%' then danjian_shishou_jine else 0 end),0) as yinshu from t_quzou_yiwu
where tuikuan_type is null and (fukuan_type = '现金付款' or fukuan_type = '银联卡付款')
END
GO

-- Garments paid by stored-value card (date range)
CREATE PROCEDURE L_Chuzhika_ZhangMu1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and (fukuan_type like '%储值%'))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime) and (fukuan_type like '%储值%'))
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Chuzhika_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select * from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1 and (fukuan_type like '%储值%')
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Chuzhika_ZhangMu3
AS
BEGIN
select * from t_quzou_yiwu
where tuikuan_type is null and (fukuan_type like '%储值%')
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_DianneiChuzhika_Mingxi1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(jianshu),0) as yiwu, isnull(sum(danjian_shishou_jine),0) as qian from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and (fukuan_type like '%储值%'))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime) and (fukuan_type like '%储值%'))
END
GO

CREATE PROCEDURE L_DianneiChuzhika_Mingxi2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select isnull(sum(jianshu),0) as yiwu, isnull(sum(danjian_shishou_jine),0) as qian from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1 and (fukuan_type like '%储值%')
END
GO

CREATE PROCEDURE L_DianneiChuzhika_Mingxi3
AS
BEGIN
select isnull(sum(jianshu),0) as yiwu, isnull(sum(danjian_shishou_jine),0) as qian from t_quzou_yiwu
where tuikuan_type is null and (fukuan_type like '%储值%')
END
GO

-- Garments paid by discount card (date range)
CREATE PROCEDURE L_Youhuika_ZhangMu1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and (fukuan_type like '%优惠卡%'))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime) and (fukuan_type like '%优惠卡%'))
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Youhuika_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select * from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1 and (fukuan_type like '%优惠卡%')
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Youhuika_ZhangMu3
AS
BEGIN
select * from t_quzou_yiwu
where tuikuan_type is null and (fukuan_type like '%优惠卡%')
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_DianneiYouhuika_Mingxi1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(jianshu),0) as yiwu, isnull(sum(danjian_shishou_jine),0) as qian from t_quzou_yiwu
where (tuikuan_type is null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and (fukuan_type like '%优惠卡%'))
       or (tuikuan_type is not null and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and caozuo_date >= cast(@date2 as datetime) and (fukuan_type like '%优惠卡%'))
END
GO

CREATE PROCEDURE L_DianneiYouhuika_Mingxi2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select isnull(sum(jianshu),0) as yiwu, isnull(sum(danjian_shishou_jine),0) as qian from t_quzou_yiwu
where tuikuan_type is null and shouyinyuan = @date1 and (fukuan_type like '%优惠卡%')
END
GO

CREATE PROCEDURE L_DianneiYouhuika_Mingxi3
AS
BEGIN
select isnull(sum(jianshu),0) as yiwu, isnull(sum(danjian_shishou_jine),0) as qian from t_quzou_yiwu
where tuikuan_type is null and (fukuan_type like '%优惠卡%')
END
GO

-- Unpaid tickets: not picked up and unpaid, or postpaid and picked up after the range (date range)
CREATE PROCEDURE L_WeiFukuan_ZhangMu1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
  and ((quyi_shijian is null and fukuan_type like '%未付款%')
       or (quyi_shijian is not null and quyi_shijian >= cast(@date2 as datetime) and fukuan_type like '%后付%'))
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_WeiFukuan_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select * from t_quzou_yiwu
where quyi_shijian is null and fukuan_type like '%未付款%' and shouyinyuan = @date1
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_WeiFukuan_ZhangMu3
AS
BEGIN
select * from t_quzou_yiwu
where quyi_shijian is null and fukuan_type like '%未付款%'
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_DianneiWeiFukuan_Mingxi2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier (F_DianneiZhangmu, mode "by person")
select isnull(sum(jianshu),0) as yiwushu, isnull(sum(danjian_shishou_jine),0) as weifumoney from t_quzou_yiwu
where quyi_shijian is null and fukuan_type like '%未付款%' and shouyinyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiWeiFukuan_Mingxi3
AS
BEGIN
select isnull(sum(jianshu),0) as yiwushu, isnull(sum(danjian_shishou_jine),0) as weifumoney from t_quzou_yiwu
where quyi_shijian is null and fukuan_type like '%未付款%'
END
GO

-- Summary of the unpaid tickets of a date range (yiwushu, weifumoney)
CREATE PROCEDURE L_WeiFukuan_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(jianshu),0) as yiwushu, isnull(sum(danjian_shishou_jine),0) as weifumoney from t_quzou_yiwu
where cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
  and ((quyi_shijian is null and fukuan_type like '%未付款%')
       or (quyi_shijian is not null and quyi_shijian >= cast(@date2 as datetime) and fukuan_type like '%后付%'))
END
GO

-- Postpaid consumption records
CREATE PROCEDURE L_Houfu_ZhangdMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier
select * from t_xiaofei_jilu
where fukuan_type like '%后付%' and shouyinyuan = @date1
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Houfu_ZhangdMu3
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%后付%'
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_DianneiHoufu_Mingxi2
    @date1 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(xiaofei_jine),0) as qian, isnull(sum(yiwujianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type like '%优惠卡%' then xiaofei_jine else 0 end),0) as youhui,
       isnull(sum(case when fukuan_type like '%储值%' then xiaofei_jine else 0 end),0) as chuxuka,
       isnull(sum(case when fukuan_type like '%银联卡%' then xiaofei_jine else 0 end),0) as yinlianka
from t_xiaofei_jilu
where fukuan_type like '%后付%' and shouyinyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiHoufu_Mingxi3
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(xiaofei_jine),0) as qian, isnull(sum(yiwujianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type like '%优惠卡%' then xiaofei_jine else 0 end),0) as youhui,
       isnull(sum(case when fukuan_type like '%储值%' then xiaofei_jine else 0 end),0) as chuxuka,
       isnull(sum(case when fukuan_type like '%银联卡%' then xiaofei_jine else 0 end),0) as yinlianka
from t_xiaofei_jilu
where fukuan_type like '%后付%'
END
GO

CREATE PROCEDURE L_Houfu_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(xiaofei_jine),0) as qian, isnull(sum(yiwujianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type like '%优惠卡%' then xiaofei_jine else 0 end),0) as youhui,
       isnull(sum(case when fukuan_type like '%储值%' then xiaofei_jine else 0 end),0) as chuxuka,
       isnull(sum(case when fukuan_type like '%银联卡%' then xiaofei_jine else 0 end),0) as yinlianka
from t_xiaofei_jilu
where fukuan_type like '%后付%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Houfu_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%后付%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

-- Consumption paid with laundry coupons
CREATE PROCEDURE L_Xiyijuan_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the cashier
select * from t_xiaofei_jilu
where fukuan_type like '%洗衣卷%' and shouyinyuan = @date1
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Xiyijuan_ZhangMu3
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%洗衣卷%'
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_DianneiXiyijuan_Mingxi2
    @date1 varchar(50)
AS
BEGIN
select isnull(sum(yiwujianshu),0) as yiwushu, isnull(sum(xiyiquan),0) as moneyshu
from t_xiaofei_jilu
where fukuan_type like '%洗衣卷%' and shouyinyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiXiyijuan_Mingxi3
AS
BEGIN
select isnull(sum(yiwujianshu),0) as yiwushu, isnull(sum(xiyiquan),0) as moneyshu
from t_xiaofei_jilu
where fukuan_type like '%洗衣卷%'
END
GO

CREATE PROCEDURE L_Xiyijuan_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(yiwujianshu),0) as yiwu, isnull(sum(xiyiquan),0) as moneyshu
from t_xiaofei_jilu
where fukuan_type like '%洗衣卷%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Xiyijuan_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%洗衣卷%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

-- Coupon payments topped up with cash
CREATE PROCEDURE L_Xiyijuan_Zhangdan2
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%现金+洗衣卷%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

-- Refunded garments
CREATE PROCEDURE L_Tuikuan_Zhangmu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the clerk who refunded
select * from t_quzou_yiwu
where tuikuan_type is not null and tuikuanyuan = @date1
order by tuikuan_date desc
END
GO

CREATE PROCEDURE L_Tuikuan_Zhangmu3
AS
BEGIN
select * from t_quzou_yiwu
where tuikuan_type is not null
order by tuikuan_date desc
END
GO

CREATE PROCEDURE L_DianneiTuikuan_Mingxi2
    @date1 varchar(50)
AS
BEGIN
select isnull(sum(case when tuikuan_type like '%优惠卡%' then tuikuan_jine else 0 end),0) as tuiyou,
       isnull(sum(tuikuan_jine),0) as tuimoney,
       isnull(sum(case when tuikuan_type like '%储值%' then tuikuan_jine else 0 end),0) as chuxu
from t_quzou_yiwu
where tuikuan_type is not null and tuikuanyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiTuikuan_Mingxi3
AS
BEGIN
select isnull(sum(case when tuikuan_type like '%优惠卡%' then tuikuan_jine else 0 end),0) as tuiyou,
       isnull(sum(tuikuan_jine),0) as tuimoney,
       isnull(sum(case when tuikuan_type like '%储值%' then tuikuan_jine else 0 end),0) as chuxu
from t_quzou_yiwu
where tuikuan_type is not null
END
GO

CREATE PROCEDURE L_DianneiTuikuan_ZhangMu_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(case when tuikuan_type like '%优惠卡%' then tuikuan_jine else 0 end),0) as tuiyou,
       isnull(sum(tuikuan_jine),0) as tuimoney,
       isnull(sum(case when tuikuan_type like '%储值%' then tuikuan_jine else 0 end),0) as chuxu
from t_quzou_yiwu
where tuikuan_type is not null and tuikuan_date >= cast(@date1 as datetime) and tuikuan_date < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Tuikuan_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(case when tuikuan_type like '%优惠卡%' then tuikuan_jine else 0 end),0) as tuiyou,
       isnull(sum(tuikuan_jine),0) as tuimoney,
       isnull(sum(case when tuikuan_type like '%储值%' then tuikuan_jine else 0 end),0) as chuxu
from t_quzou_yiwu
where tuikuan_type is not null and tuikuan_date >= cast(@date1 as datetime) and tuikuan_date < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Tuikuan_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where tuikuan_type is not null and tuikuan_date >= cast(@date1 as datetime) and tuikuan_date < cast(@date2 as datetime)
order by tuikuan_date desc
END
GO

-- Member cards issued in this shop
CREATE PROCEDURE L_Banka_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the clerk who issued the card
select * from t_huiyuan_faka
where kaihu_date is not null and banka_dianyuan = @date1
order by kaihu_date desc
END
GO

CREATE PROCEDURE L_Banka_ZhangMu3
AS
BEGIN
select * from t_huiyuan_faka
where kaihu_date is not null
order by kaihu_date desc
END
GO

CREATE PROCEDURE L_DianneiBanka_Mingxi2
    @date1 varchar(50)
AS
BEGIN
select isnull(sum(case when kazhong like '%储值%' then 1 else 0 end),0) as chushu,
       isnull(sum(case when kazhong like '%储值%' then banka_jine else 0 end),0) as chumoney,
       isnull(sum(case when kazhong like '%优惠%' then 1 else 0 end),0) as youshu,
       isnull(sum(case when kazhong like '%优惠%' then banka_jine else 0 end),0) as youmoney,
       isnull(sum(bankazengkuan),0) as zeng
from t_huiyuan_faka
where kaihu_date is not null and banka_dianyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiBanka_Mingxi3
AS
BEGIN
select isnull(sum(case when kazhong like '%储值%' then 1 else 0 end),0) as chushu,
       isnull(sum(case when kazhong like '%储值%' then banka_jine else 0 end),0) as chumoney,
       isnull(sum(case when kazhong like '%优惠%' then 1 else 0 end),0) as youshu,
       isnull(sum(case when kazhong like '%优惠%' then banka_jine else 0 end),0) as youmoney,
       isnull(sum(bankazengkuan),0) as zeng
from t_huiyuan_faka
where kaihu_date is not null
END
GO

-- Card sales of a date range (t_banka)
CREATE PROCEDURE L_Banka_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50),
    @dian varchar(50)
AS
BEGIN
-- @dian (the shop's road name) keeps the cards issued there; empty keeps all
select * from t_banka
where banka_date >= cast(@date1 as datetime) and banka_date < cast(@date2 as datetime) and (isnull(@dian,'') = '' or kahao in (select kahao from t_huiyuan_faka where faka_luming = @dian))
order by banka_date desc
END
GO

-- Summary of the card sales (chushu, chumoney, youshu, youmoney, zeng)
CREATE PROCEDURE L_Banka_Mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @luming varchar(50)
AS
BEGIN
select isnull(sum(case when ka_type like '%储值%' then 1 else 0 end),0) as chushu,
       isnull(sum(case when ka_type like '%储值%' then banka else 0 end),0) as chumoney,
       isnull(sum(case when ka_type like '%优惠%' then 1 else 0 end),0) as youshu,
       isnull(sum(case when ka_type like '%优惠%' then banka else 0 end),0) as youmoney,
       isnull(sum(zengkuan),0) as zeng
from t_banka
where banka_date >= cast(@date1 as datetime) and banka_date < cast(@date2 as datetime) and (isnull(@luming,'') = '' or kahao in (select kahao from t_huiyuan_faka where faka_luming = @luming))
END
GO

-- Replacement cards
CREATE PROCEDURE L_Buka_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the clerk
select * from t_huiyuan_faka
where buka_date is not null and buka_dianyuan = @date1
order by buka_date desc
END
GO

CREATE PROCEDURE L_Buka_ZhangMu3
AS
BEGIN
select * from t_huiyuan_faka
where buka_date is not null
order by buka_date desc
END
GO

CREATE PROCEDURE L_DianneiBuka_Mingxi2
    @date1 varchar(50)
AS
BEGIN
select count(*) as bushu, isnull(sum(buka_shoufei),0) as bumoney from t_huiyuan_faka
where buka_date is not null and buka_dianyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiBuka_Mingxi3
AS
BEGIN
select count(*) as bushu, isnull(sum(buka_shoufei),0) as bumoney from t_huiyuan_faka
where buka_date is not null
END
GO

CREATE PROCEDURE L_Buka_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_huiyuan_faka
where buka_date is not null and buka_date >= cast(@date1 as datetime) and buka_date < cast(@date2 as datetime)
order by buka_date desc
END
GO

CREATE PROCEDURE L_Buka_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(*) as bushu, isnull(sum(buka_shoufei),0) as bumoney from t_huiyuan_faka
where buka_date is not null and buka_date >= cast(@date1 as datetime) and buka_date < cast(@date2 as datetime)
END
GO

-- Card top-ups
CREATE PROCEDURE L_Xuka_ZhangMu2
    @date1 varchar(50)
AS
BEGIN
-- @date1 carries the clerk
select * from t_xuka
where dianyuan = @date1
order by chongzhi_date desc
END
GO

CREATE PROCEDURE L_Xuka_ZhangMu3
AS
BEGIN
select * from t_xuka
order by chongzhi_date desc
END
GO

CREATE PROCEDURE L_DianneiXuka_Mingxi2
    @date1 varchar(50)
AS
BEGIN
select isnull(sum(case when ka_type like '%储值%' then 1 else 0 end),0) as chushu,
       isnull(sum(case when ka_type like '%储值%' then chongzhi else 0 end),0) as chumoney,
       isnull(sum(case when ka_type like '%优惠%' then 1 else 0 end),0) as youshu,
       isnull(sum(case when ka_type like '%优惠%' then chongzhi else 0 end),0) as youmoney,
       isnull(sum(zengkuan),0) as zeng
from t_xuka
where dianyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiXuka_Mingxi3
AS
BEGIN
select isnull(sum(case when ka_type like '%储值%' then 1 else 0 end),0) as chushu,
       isnull(sum(case when ka_type like '%储值%' then chongzhi else 0 end),0) as chumoney,
       isnull(sum(case when ka_type like '%优惠%' then 1 else 0 end),0) as youshu,
       isnull(sum(case when ka_type like '%优惠%' then chongzhi else 0 end),0) as youmoney,
       isnull(sum(zengkuan),0) as zeng
from t_xuka
END
GO

CREATE PROCEDURE L_Xuka_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xuka
where chongzhi_date >= cast(@date1 as datetime) and chongzhi_date < cast(@date2 as datetime)
order by chongzhi_date desc
END
GO

CREATE PROCEDURE L_Xuka_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(case when ka_type like '%储值%' then 1 else 0 end),0) as chushu,
       isnull(sum(case when ka_type like '%储值%' then chongzhi else 0 end),0) as chumoney,
       isnull(sum(case when ka_type like '%优惠%' then 1 else 0 end),0) as youshu,
       isnull(sum(case when ka_type like '%优惠%' then chongzhi else 0 end),0) as youmoney,
       isnull(sum(zengkuan),0) as zeng
from t_xuka
where chongzhi_date >= cast(@date1 as datetime) and chongzhi_date < cast(@date2 as datetime)
END
GO

-- Consumption paid with cards of other shops: cards registered here without an issue date, or issued on another road
CREATE PROCEDURE L_Waidianka_ZhangMu2
    @date1 varchar(50),
    @dian varchar(50)
AS
BEGIN
-- @date1 carries the cashier; @dian is this shop's road name
select * from t_xiaofei_jilu
where isnull(huiyuan_kahao,'') <> '' and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian) and shouyinyuan = @date1
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Waidianka_ZhangMu3
    @dian varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where isnull(huiyuan_kahao,'') <> '' and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_DianneiWaidianka_Mingxi2
    @date1 varchar(50),
    @dian varchar(50)
AS
BEGIN
select count(distinct huiyuan_kahao) as kashu, isnull(sum(xiaofei_jine),0) as shoumoney, isnull(sum(kazengkuan),0) as zengkuan
from t_xiaofei_jilu
where isnull(huiyuan_kahao,'') <> '' and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian) and shouyinyuan = @date1
END
GO

CREATE PROCEDURE L_DianneiWaidianka_Mingxi3
    @dian varchar(50)
AS
BEGIN
select count(distinct huiyuan_kahao) as kashu, isnull(sum(xiaofei_jine),0) as shoumoney, isnull(sum(kazengkuan),0) as zengkuan
from t_xiaofei_jilu
where isnull(huiyuan_kahao,'') <> '' and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian)
END
GO

CREATE PROCEDURE L_Waidianka_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50),
    @dian varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where isnull(huiyuan_kahao,'') <> '' and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Waidianka_Mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dian varchar(50),
    @kahao varchar(50) = ''
AS
BEGIN
-- @kahao (optional) narrows to one card
select count(distinct huiyuan_kahao) as kashu, isnull(sum(xiaofei_jine),0) as shoumoney, isnull(sum(kazengkuan),0) as zengkuan
from t_xiaofei_jilu
where isnull(huiyuan_kahao,'') <> '' and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
  and (isnull(@kahao,'') = '' or huiyuan_kahao = @kahao)
END
GO

-- One other-shop card's consumption
CREATE PROCEDURE L_Waidianka_kahao
    @kahao varchar(50),
    @date1 varchar(50),
    @date2 varchar(50),
    @dian varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where huiyuan_kahao = @kahao and huiyuan_kahao in (select kahao from t_huiyuan_faka where kaihu_date is null or faka_luming <> @dian) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

-- Shift settlements (t_fendian_zhangdan) of a range / of one clerk / all
CREATE PROCEDURE L_Dianneizhangmu_Zongzhangmu1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_fendian_zhangdan
where cast(jiezhang_date as datetime) >= cast(@date1 as datetime) and cast(jiezhang_date as datetime) < cast(@date2 as datetime)
order by jiezhang_date desc
END
GO

CREATE PROCEDURE L_Dianneizhangmu_Zongzhangmu2
    @yuan varchar(50)
AS
BEGIN
select * from t_fendian_zhangdan
where jiezhangyuan = @yuan
order by jiezhang_date desc
END
GO

CREATE PROCEDURE L_Dianneizhangmu_Zongzhangmu3
AS
BEGIN
select * from t_fendian_zhangdan
order by jiezhang_date desc
END
GO

-- Totals of the shift settlements
CREATE PROCEDURE L_DianneiZhangmu_tongji_date
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(*) as jiezhangshu,
       isnull(sum(cast(piaodan_num as decimal(18,2))),0) as piaodan_num,
       isnull(sum(cast(yiwu_num as decimal(18,2))),0) as yiwu_num,
       isnull(sum(cast(xianjin_zonge as decimal(18,2))),0) as xianjin_zonge,
       isnull(sum(cast(heji_zonge as decimal(18,2))),0) as heji_zonge
from t_fendian_zhangdan
where cast(jiezhang_date as datetime) >= cast(@date1 as datetime) and cast(jiezhang_date as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_DianneiZhangmu_tongji_dianyuan
    @dianyuan varchar(50)
AS
BEGIN
select count(*) as jiezhangshu,
       isnull(sum(cast(piaodan_num as decimal(18,2))),0) as piaodan_num,
       isnull(sum(cast(yiwu_num as decimal(18,2))),0) as yiwu_num,
       isnull(sum(cast(xianjin_zonge as decimal(18,2))),0) as xianjin_zonge,
       isnull(sum(cast(heji_zonge as decimal(18,2))),0) as heji_zonge
from t_fendian_zhangdan
where jiezhangyuan = @dianyuan
END
GO

CREATE PROCEDURE L_DianneiZhangmu_tongji_totle
AS
BEGIN
select count(*) as jiezhangshu,
       isnull(sum(cast(piaodan_num as decimal(18,2))),0) as piaodan_num,
       isnull(sum(cast(yiwu_num as decimal(18,2))),0) as yiwu_num,
       isnull(sum(cast(xianjin_zonge as decimal(18,2))),0) as xianjin_zonge,
       isnull(sum(cast(heji_zonge as decimal(18,2))),0) as heji_zonge
from t_fendian_zhangdan
END
GO
-- Bill lists of a date range, one per payment kind (consumption records t_xiaofei_jilu)
CREATE PROCEDURE L_Money_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where (fukuan_type = '现金付款' or fukuan_type = '银联卡付款') and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Money_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(yiwujianshu),0) as yiwushu,
       isnull(sum(case when fukuan_type = '现金付款' then xiaofei_jine else 0 end),0) as qianshu,
       isnull(sum(case when fukuan_type = '银联卡付款' then xiaofei_jine else 0 end),0) as yinshu
from t_xiaofei_jilu
where (fukuan_type = '现金付款' or fukuan_type = '银联卡付款') and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

-- All garments taken in within the range
CREATE PROCEDURE L_Piaodan_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_Piaodan_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(jianshu),0) as yiwushu, isnull(sum(danjian_shishou_jine),0) as qian
from t_quzou_yiwu
where cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Chuzhika_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%储值%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Chuzhika_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(yiwujianshu),0) as yiwushu, isnull(sum(xiaofei_jine),0) as qian,
       isnull(sum(yiwujianshu),0) as yiwu, isnull(sum(kaxianjin),0) as kaxianjin, isnull(sum(kazengkuan),0) as kazengkuan
from t_xiaofei_jilu
where fukuan_type like '%储值%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Youhuika_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%优惠卡%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_Youhuika_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select isnull(sum(yiwujianshu),0) as yiwu, isnull(sum(xiaofei_jine),0) as qian
from t_xiaofei_jilu
where fukuan_type like '%优惠卡%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_WeiFukuan_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%未付款%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

-- Other consumption: records without garments
CREATE PROCEDURE L_Qtxiaofei_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where piaodanhao not in (select piaodanhao from t_quzou_yiwu where piaodanhao is not null) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_QTxiaofei_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(*) as count, isnull(sum(xiaofei_jine),0) as xiaofei_jine, isnull(sum(xiaofei_jine),0) as qian
from t_xiaofei_jilu
where piaodanhao not in (select piaodanhao from t_quzou_yiwu where piaodanhao is not null) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

-- Consumption paid partly from gift balance
CREATE PROCEDURE L_zengkuan_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%赠款%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_zengkuan_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(yiwujianshu),0) as yiwushu, isnull(sum(xiaofei_jine),0) as qian, isnull(sum(kazengkuan),0) as zengkuan
from t_xiaofei_jilu
where fukuan_type like '%赠款%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

-- Consumption on credit cards
CREATE PROCEDURE L_xinyongka_Zhangdan1
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%信用卡%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_xinyongka_Zhangdan1_mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(yiwujianshu),0) as yiwushu, isnull(sum(xiaofei_jine),0) as qian
from t_xiaofei_jilu
where fukuan_type like '%信用卡%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
END
GO

-- Credit-card repayments (t_xinyongka_zhangdan)
CREATE PROCEDURE L_xinyongka_Zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xinyongka_zhangdan
where cast(huankuan_date as datetime) >= cast(@date1 as datetime) and cast(huankuan_date as datetime) < cast(@date2 as datetime)
order by huankuan_date desc
END
GO

CREATE PROCEDURE L_xinyongka_Mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(*) as count, isnull(sum(cast(shihuan__jine as decimal(18,2))),0) as shihuan__jine
from t_xinyongka_zhangdan
where cast(huankuan_date as datetime) >= cast(@date1 as datetime) and cast(huankuan_date as datetime) < cast(@date2 as datetime)
END
GO

-- Other income (t_qita_shouru)
CREATE PROCEDURE L_qita_shouru_zhangdan
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_qita_shouru
where cast(rudate as datetime) >= cast(@date1 as datetime) and cast(rudate as datetime) < cast(@date2 as datetime)
order by rudate desc
END
GO

CREATE PROCEDURE L_qita_shouru_zhangdan_mingxi
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(*) as count, isnull(sum(cast(itemmoney as decimal(18,2))),0) as itemmoney
from t_qita_shouru
where cast(rudate as datetime) >= cast(@date1 as datetime) and cast(rudate as datetime) < cast(@date2 as datetime)
END
GO

-- Business statistics: stored-value, postpaid and discount-card consumption
CREATE PROCEDURE L_chuxuka_Tongji
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%储值%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_houfu_Tongji
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%后付%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_youhuika_Tongji
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where fukuan_type like '%优惠卡%' and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
order by xiaofeidate desc
END
GO

-- Number of tickets and garments washed in the range
CREATE PROCEDURE L_Nummber_Tongji
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu
from t_quzou_yiwu
where cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
END
GO

-- Consumption totals by customer kind, road, card kind and card name
CREATE PROCEDURE L_Xiaofeijine_tongji_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @gukeleixing varchar(50),
    @roadname varchar(50),
    @kazhong varchar(50),
    @kaname varchar(50)
AS
BEGIN
-- @gukeleixing: the member kind keeps member consumption, the walk-in kind walk-in consumption, anything else all;
-- @roadname, @kazhong and @kaname narrow the result when not empty.
select count(*) as count, isnull(sum(yiwujianshu),0) as yiwujianshu,
       isnull(sum(yingshou_jine),0) as yingshou_jine, isnull(sum(xiaofei_jine),0) as xiaofei_jine
from t_xiaofei_jilu
where xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime)
  and (isnull(@gukeleixing,'') not like '%会员%' or isnull(huiyuan_kahao,'') <> '')
  and (isnull(@gukeleixing,'') not like '%散客%' or isnull(huiyuan_kahao,'') = '')
  and (isnull(@roadname,'') = '' or roadname = @roadname)
  and (isnull(@kazhong,'') = '' or huiyuan_kahao in (select kahao from t_huiyuan_faka where kazhong = @kazhong))
  and (isnull(@kaname,'') = '' or huiyuan_kahao in (select kahao from t_huiyuan_faka where ka_name = @kaname))
END
GO

-- Garments of one month by service: puxi washing, jingxi dry cleaning, dantang ironing only, ranse dyeing, piyi leather, zhibu mending
CREATE PROCEDURE L_TongJI
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu,
       isnull(sum(case when server_type like '%水洗%' then jianshu else 0 end),0) as puxi,
       isnull(sum(case when server_type like '%干洗%' then jianshu else 0 end),0) as jingxi,
       isnull(sum(case when server_type like '%单烫%' then jianshu else 0 end),0) as dantang,
       isnull(sum(case when server_type like '%染色%' then jianshu else 0 end),0) as ranse,
       isnull(sum(case when yiwu_dalei like '%皮%' then jianshu else 0 end),0) as piyi,
       isnull(sum(case when server_type like '%织补%' then jianshu else 0 end),0) as zhibu
from t_quzou_yiwu
where datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
END
GO

CREATE PROCEDURE L_TongJI_puxi
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where server_type like '%水洗%' and datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_TongJI_jingxi
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where server_type like '%干洗%' and datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_TongJI_dantang
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where server_type like '%单烫%' and datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_TongJI_ranse
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where server_type like '%染色%' and datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_TongJI_piyi
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where yiwu_dalei like '%皮%' and datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
order by piaodanhao desc
END
GO

CREATE PROCEDURE L_TongJI_zhibu
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where server_type like '%织补%' and datepart(yy, cast(shouyi_date as datetime)) = cast(@year as int) and datepart(mm, cast(shouyi_date as datetime)) = cast(@month as int)
order by piaodanhao desc
END
GO

-- Per-clerk reports: garments a clerk took in, handed out, sent, hung up, re-washed, refunded; cards; other sales
CREATE PROCEDURE L_DianYuan_banka_shouyi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
order by shouyi_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_shouyi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_DianYuan_banka_quyi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or quyiyuan = @dianyuan) and quyi_shijian >= cast(@date1 as datetime) and quyi_shijian < cast(@date2 as datetime)
order by quyi_shijian desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_quyi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or quyiyuan = @dianyuan) and quyi_shijian >= cast(@date1 as datetime) and quyi_shijian < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_DianYuan_banka_songxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_shouyi_kaidan
where (isnull(@dianyuan,'') = '' or jiaojieyuan = @dianyuan) and fasong_date >= cast(@date1 as datetime) and fasong_date < cast(@date2 as datetime)
order by fasong_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_songxi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_shouyi_kaidan
where (isnull(@dianyuan,'') = '' or jiaojieyuan = @dianyuan) and fasong_date >= cast(@date1 as datetime) and fasong_date < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_DianYuan_banka_guayi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_shouyi_kaidan
where (isnull(@dianyuan,'') = '' or jieshouyuan = @dianyuan) and jieshou_date >= cast(@date1 as datetime) and jieshou_date < cast(@date2 as datetime)
order by jieshou_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_guayi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_shouyi_kaidan
where (isnull(@dianyuan,'') = '' or jieshouyuan = @dianyuan) and jieshou_date >= cast(@date1 as datetime) and jieshou_date < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_DianYuan_banka_tangyi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and server_type like '%烫%'
order by shouyi_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_tangyi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and server_type like '%烫%'
END
GO

CREATE PROCEDURE L_DianYuan_banka_xiyi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and server_type like '%洗%'
order by shouyi_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_xiyi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and server_type like '%洗%'
END
GO

CREATE PROCEDURE L_DianYuan_banka_fanxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or fanxiyuan = @dianyuan) and cast(fanxi_date as datetime) >= cast(@date1 as datetime) and cast(fanxi_date as datetime) < cast(@date2 as datetime)
order by fanxi_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_fanxi_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(danjian_shishou_jine),0) as jine
from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or fanxiyuan = @dianyuan) and cast(fanxi_date as datetime) >= cast(@date1 as datetime) and cast(fanxi_date as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_DianYuan_banka_tuikuan
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or tuikuanyuan = @dianyuan) and cast(tuikuan_date as datetime) >= cast(@date1 as datetime) and cast(tuikuan_date as datetime) < cast(@date2 as datetime) and tuikuan_type is not null
order by tuikuan_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_tuikuan_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(distinct piaodanhao) as piaodanshu, isnull(sum(jianshu),0) as jianshu, isnull(sum(tuikuan_jine),0) as jine
from t_quzou_yiwu
where (isnull(@dianyuan,'') = '' or tuikuanyuan = @dianyuan) and cast(tuikuan_date as datetime) >= cast(@date1 as datetime) and cast(tuikuan_date as datetime) < cast(@date2 as datetime) and tuikuan_type is not null
END
GO

CREATE PROCEDURE L_DianYuan_banka_qita
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select * from t_xiaofei_jilu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime) and piaodanhao not in (select piaodanhao from t_quzou_yiwu where piaodanhao is not null)
order by xiaofeidate desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_qita_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select count(*) as count, isnull(sum(xiaofei_jine),0) as jine
from t_xiaofei_jilu
where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime) and piaodanhao not in (select piaodanhao from t_quzou_yiwu where piaodanhao is not null)
END
GO

-- Cards a clerk issued (card kind and name optional)
CREATE PROCEDURE L_DianYuan_banka_tongji
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50),
    @ka_zhong varchar(50),
    @ka_name varchar(50)
AS
BEGIN
select * from t_huiyuan_faka
where (isnull(@dianyuan,'') = '' or banka_dianyuan = @dianyuan) and kaihu_date is not null and kaihu_date >= cast(@date1 as datetime) and kaihu_date < cast(@date2 as datetime)
  and (isnull(@ka_zhong,'') = '' or kazhong = @ka_zhong)
  and (isnull(@ka_name,'') = '' or ka_name = @ka_name)
order by kaihu_date desc
END
GO

CREATE PROCEDURE L_DianYuan_banka_tongji_mingxi
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50),
    @ka_zhong varchar(50),
    @ka_name varchar(50)
AS
BEGIN
select count(*) as kashu, isnull(sum(banka_jine),0) as jine, isnull(sum(bankazengkuan),0) as zengkuan
from t_huiyuan_faka
where (isnull(@dianyuan,'') = '' or banka_dianyuan = @dianyuan) and kaihu_date is not null and kaihu_date >= cast(@date1 as datetime) and kaihu_date < cast(@date2 as datetime)
  and (isnull(@ka_zhong,'') = '' or kazhong = @ka_zhong)
  and (isnull(@ka_name,'') = '' or ka_name = @ka_name)
END
GO

-- One row with the clerk's figures of every activity
CREATE PROCEDURE L_DianYuan_banka_zongzhang
    @date1 varchar(50),
    @date2 varchar(50),
    @dianyuan varchar(50)
AS
BEGIN
select
       (select isnull(sum(jianshu),0) from t_quzou_yiwu where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime)) as shouyi,
       (select isnull(sum(jianshu),0) from t_quzou_yiwu where (isnull(@dianyuan,'') = '' or quyiyuan = @dianyuan) and quyi_shijian >= cast(@date1 as datetime) and quyi_shijian < cast(@date2 as datetime)) as quyi,
       (select isnull(sum(jianshu),0) from t_shouyi_kaidan where (isnull(@dianyuan,'') = '' or jiaojieyuan = @dianyuan) and fasong_date >= cast(@date1 as datetime) and fasong_date < cast(@date2 as datetime)) as songxi,
       (select isnull(sum(jianshu),0) from t_shouyi_kaidan where (isnull(@dianyuan,'') = '' or jieshouyuan = @dianyuan) and jieshou_date >= cast(@date1 as datetime) and jieshou_date < cast(@date2 as datetime)) as guayi,
       (select isnull(sum(jianshu),0) from t_quzou_yiwu where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and server_type like '%烫%') as tangyi,
       (select isnull(sum(jianshu),0) from t_quzou_yiwu where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and cast(shouyi_date as datetime) >= cast(@date1 as datetime) and cast(shouyi_date as datetime) < cast(@date2 as datetime) and server_type like '%洗%') as xiyi,
       (select isnull(sum(jianshu),0) from t_quzou_yiwu where (isnull(@dianyuan,'') = '' or fanxiyuan = @dianyuan) and cast(fanxi_date as datetime) >= cast(@date1 as datetime) and cast(fanxi_date as datetime) < cast(@date2 as datetime)) as fanxi,
       (select isnull(sum(tuikuan_jine),0) from t_quzou_yiwu where (isnull(@dianyuan,'') = '' or tuikuanyuan = @dianyuan) and cast(tuikuan_date as datetime) >= cast(@date1 as datetime) and cast(tuikuan_date as datetime) < cast(@date2 as datetime) and tuikuan_type is not null) as tuikuan,
       (select isnull(sum(xiaofei_jine),0) from t_xiaofei_jilu where (isnull(@dianyuan,'') = '' or shouyinyuan = @dianyuan) and xiaofeidate >= cast(@date1 as datetime) and xiaofeidate < cast(@date2 as datetime) and piaodanhao not in (select piaodanhao from t_quzou_yiwu where piaodanhao is not null)) as qita,
       (select count(*) from t_huiyuan_faka where (isnull(@dianyuan,'') = '' or banka_dianyuan = @dianyuan) and kaihu_date is not null and kaihu_date >= cast(@date1 as datetime) and kaihu_date < cast(@date2 as datetime)) as banka
END
GO
-- ---------------------------------------------------------------------------------------------
-- Yearly ledgers. Each procedure fills one row (itemname, orderid, jan ... dece) of its ledger
-- for @year, inserting the row the first time. The rows are computed from the tables the
-- program writes (expenses, wages, assets, sales); the depreciation rows come from
-- t_shengchanchengben_shebeizhefei / _guzizhefei, which F_Touzi fills just before.
-- t_shengchanchengben: cost rows have orderid 1..19, other income 20, business income 21,
-- the consumption amount 30 and the net profit 31 (F_Touzi leaves the last two out of the cost view).
-- ---------------------------------------------------------------------------------------------

-- Production cost of a year
CREATE PROCEDURE L_shengchanchengben_shebeizhefei
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '设备折旧')
    insert into t_shengchanchengben(itemname, orderid) values('设备折旧', 1)
update t_shengchanchengben set orderid = 1,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int)),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_shengchanchengben_shebeizhefei where cast(totleyear as int) = cast(@year as int))
where itemname = '设备折旧'
END
GO

CREATE PROCEDURE L_shengchanchengben_guzizhefei
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '固资折旧')
    insert into t_shengchanchengben(itemname, orderid) values('固资折旧', 2)
update t_shengchanchengben set orderid = 2,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int)),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_shengchanchengben_guzizhefei where cast(totleyear as int) = cast(@year as int))
where itemname = '固资折旧'
END
GO

CREATE PROCEDURE L_shengchanchengben_richanzhichu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '日常支出')
    insert into t_shengchanchengben(itemname, orderid) values('日常支出', 3)
update t_shengchanchengben set orderid = 3,
    jan = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 1),
    feb = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 2),
    mar = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 3),
    apr = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 4),
    may = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 5),
    jun = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 6),
    jul = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 7),
    aug = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 8),
    sep = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 9),
    oct = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 10),
    nov = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 11),
    dece = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 12)
where itemname = '日常支出'
END
GO

CREATE PROCEDURE L_shengchanchengben_haocaisunshi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '耗材损耗')
    insert into t_shengchanchengben(itemname, orderid) values('耗材损耗', 4)
update t_shengchanchengben set orderid = 4,
    jan = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '耗材损耗'
END
GO

CREATE PROCEDURE L_shengchanchengben_gudingzichan_weihu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '固资维护')
    insert into t_shengchanchengben(itemname, orderid) values('固资维护', 5)
update t_shengchanchengben set orderid = 5,
    jan = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '固资维护'
END
GO

CREATE PROCEDURE L_shengchanchengben_shebeisunshi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '设备维修')
    insert into t_shengchanchengben(itemname, orderid) values('设备维修', 6)
update t_shengchanchengben set orderid = 6,
    jan = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '设备维修'
END
GO

CREATE PROCEDURE L_shengchanchengben_yiwupeichang
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '衣物赔偿')
    insert into t_shengchanchengben(itemname, orderid) values('衣物赔偿', 7)
update t_shengchanchengben set orderid = 7,
    jan = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '衣物赔偿'
END
GO

CREATE PROCEDURE L_shengchanchengben_gongzi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '工资')
    insert into t_shengchanchengben(itemname, orderid) values('工资', 8)
update t_shengchanchengben set orderid = 8,
    jan = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 1),
    feb = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 2),
    mar = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 3),
    apr = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 4),
    may = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 5),
    jun = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 6),
    jul = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 7),
    aug = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 8),
    sep = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 9),
    oct = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 10),
    nov = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 11),
    dece = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 12)
where itemname = '工资'
END
GO

CREATE PROCEDURE L_shengchanchengben_gongjusunshi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '工具损失')
    insert into t_shengchanchengben(itemname, orderid) values('工具损失', 9)
update t_shengchanchengben set orderid = 9,
    jan = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '工具损失'
END
GO

CREATE PROCEDURE L_shengchanchengben_qitashouru
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '其他收入')
    insert into t_shengchanchengben(itemname, orderid) values('其他收入', 20)
update t_shengchanchengben set orderid = 20,
    jan = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '其他收入'
END
GO

-- Business income: consumption not paid from card balance or unpaid, card sales, top-ups, other income
CREATE PROCEDURE L_shengchanchengben_yingyeshoulu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '营业收入')
    insert into t_shengchanchengben(itemname, orderid) values('营业收入', 21)
update t_shengchanchengben set orderid = 21,
    jan = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 1 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 1)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 1)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1)),
    feb = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 2 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 2)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 2)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2)),
    mar = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 3 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 3)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 3)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3)),
    apr = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 4 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 4)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 4)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4)),
    may = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 5 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 5)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 5)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5)),
    jun = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 6 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 6)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 6)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6)),
    jul = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 7 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 7)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 7)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7)),
    aug = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 8 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 8)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 8)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8)),
    sep = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 9 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 9)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 9)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9)),
    oct = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 10 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 10)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 10)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10)),
    nov = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 11 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 11)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 11)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11)),
    dece = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 12 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 12)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 12)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12))
where itemname = '营业收入'
END
GO

CREATE PROCEDURE L_shengchanchengben_xiaofeijine
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '消费金额')
    insert into t_shengchanchengben(itemname, orderid) values('消费金额', 30)
update t_shengchanchengben set orderid = 30,
    jan = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 1),
    feb = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 2),
    mar = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 3),
    apr = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 4),
    may = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 5),
    jun = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 6),
    jul = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 7),
    aug = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 8),
    sep = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 9),
    oct = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 10),
    nov = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 11),
    dece = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 12)
where itemname = '消费金额'
END
GO

-- Net profit = consumption minus the cost rows
CREATE PROCEDURE L_chunlirun_chunlirun
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_shengchanchengben where itemname = '纯 利 润')
    insert into t_shengchanchengben(itemname, orderid) values('纯 利 润', 31)
update t_shengchanchengben set orderid = 31,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(nov as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_shengchanchengben where itemname = '消费金额') - (select isnull(sum(cast(dece as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19)
where itemname = '纯 利 润'
END
GO

-- Total production cost of the ledger as last computed
CREATE PROCEDURE L_shengchanchengben_tongji
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(isnull(cast(jan as decimal(18,2)),0) + isnull(cast(feb as decimal(18,2)),0) + isnull(cast(mar as decimal(18,2)),0) + isnull(cast(apr as decimal(18,2)),0) + isnull(cast(may as decimal(18,2)),0) + isnull(cast(jun as decimal(18,2)),0) + isnull(cast(jul as decimal(18,2)),0) + isnull(cast(aug as decimal(18,2)),0) + isnull(cast(sep as decimal(18,2)),0) + isnull(cast(oct as decimal(18,2)),0) + isnull(cast(nov as decimal(18,2)),0) + isnull(cast(dece as decimal(18,2)),0)),0)) from t_shengchanchengben where orderid between 1 and 19
END
GO

-- Net profit of the year as last computed
CREATE PROCEDURE L_chunlirun_tongji
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(isnull(cast(jan as decimal(18,2)),0) + isnull(cast(feb as decimal(18,2)),0) + isnull(cast(mar as decimal(18,2)),0) + isnull(cast(apr as decimal(18,2)),0) + isnull(cast(may as decimal(18,2)),0) + isnull(cast(jun as decimal(18,2)),0) + isnull(cast(jul as decimal(18,2)),0) + isnull(cast(aug as decimal(18,2)),0) + isnull(cast(sep as decimal(18,2)),0) + isnull(cast(oct as decimal(18,2)),0) + isnull(cast(nov as decimal(18,2)),0) + isnull(cast(dece as decimal(18,2)),0)),0)) from t_shengchanchengben where itemname = '纯 利 润'
END
GO

-- Total expenditure of a year (t_zongzhichu)
CREATE PROCEDURE L_zongzhichu_gongju
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '工具购买')
    insert into t_zongzhichu(itemname, orderid) values('工具购买', 1)
update t_zongzhichu set orderid = 1,
    jan = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(money as decimal(18,2))),0) from t_gongju where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '工具购买'
END
GO

CREATE PROCEDURE L_zongzhichu_gongzi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '工资')
    insert into t_zongzhichu(itemname, orderid) values('工资', 2)
update t_zongzhichu set orderid = 2,
    jan = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 1),
    feb = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 2),
    mar = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 3),
    apr = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 4),
    may = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 5),
    jun = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 6),
    jul = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 7),
    aug = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 8),
    sep = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 9),
    oct = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 10),
    nov = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 11),
    dece = (select isnull(sum(cast(shifa as decimal(18,2))),0) from t_gongzi where cast(nian as int) = cast(@year as int) and cast(mouth as int) = 12)
where itemname = '工资'
END
GO

CREATE PROCEDURE L_zongzhichu_gudingzichan
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '固资购买')
    insert into t_zongzhichu(itemname, orderid) values('固资购买', 3)
update t_zongzhichu set orderid = 3,
    jan = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_gudingzichan where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '固资购买'
END
GO

CREATE PROCEDURE L_zongzhichu_gudingzichan_weihu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '固资维护')
    insert into t_zongzhichu(itemname, orderid) values('固资维护', 4)
update t_zongzhichu set orderid = 4,
    jan = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_gudingzichan_weihu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '固资维护'
END
GO

CREATE PROCEDURE L_zongzhichu_haocai
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '耗材购买')
    insert into t_zongzhichu(itemname, orderid) values('耗材购买', 5)
update t_zongzhichu set orderid = 5,
    jan = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(money as decimal(18,2))),0) from t_haocai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '耗材购买'
END
GO

CREATE PROCEDURE L_zongzhichu_richanzhichu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '日常支出')
    insert into t_zongzhichu(itemname, orderid) values('日常支出', 6)
update t_zongzhichu set orderid = 6,
    jan = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 1),
    feb = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 2),
    mar = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 3),
    apr = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 4),
    may = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 5),
    jun = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 6),
    jul = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 7),
    aug = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 8),
    sep = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 9),
    oct = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 10),
    nov = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 11),
    dece = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 12)
where itemname = '日常支出'
END
GO

CREATE PROCEDURE L_zongzhichu_shebei
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '设备购买')
    insert into t_zongzhichu(itemname, orderid) values('设备购买', 7)
update t_zongzhichu set orderid = 7,
    jan = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(buymoney as decimal(18,2))),0) from t_shebei where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '设备购买'
END
GO

CREATE PROCEDURE L_zongzhichu_shebei_weixiu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '设备维修')
    insert into t_zongzhichu(itemname, orderid) values('设备维修', 8)
update t_zongzhichu set orderid = 8,
    jan = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(totlemoney as decimal(18,2))),0) from t_shebei_weixiu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '设备维修'
END
GO

CREATE PROCEDURE L_zongzhichu_yiwupeichang
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhichu where itemname = '衣物赔偿')
    insert into t_zongzhichu(itemname, orderid) values('衣物赔偿', 9)
update t_zongzhichu set orderid = 9,
    jan = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(money as decimal(18,2))),0) from t_yiwupeichang where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '衣物赔偿'
END
GO

-- Total expenditure
CREATE PROCEDURE L_zongzhichu_totlemoney
    @year varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
-- t_zongzhichu holds the year last computed by the L_zongzhichu_* procedures
select @out = convert(varchar(50), isnull(sum(isnull(cast(jan as decimal(18,2)),0) + isnull(cast(feb as decimal(18,2)),0) + isnull(cast(mar as decimal(18,2)),0) + isnull(cast(apr as decimal(18,2)),0) + isnull(cast(may as decimal(18,2)),0) + isnull(cast(jun as decimal(18,2)),0) + isnull(cast(jul as decimal(18,2)),0) + isnull(cast(aug as decimal(18,2)),0) + isnull(cast(sep as decimal(18,2)),0) + isnull(cast(oct as decimal(18,2)),0) + isnull(cast(nov as decimal(18,2)),0) + isnull(cast(dece as decimal(18,2)),0)),0)) from t_zongzhichu
END
GO

-- General ledger of a year (t_zongzhang)
CREATE PROCEDURE L_zongzhang_touzi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '投资')
    insert into t_zongzhang(itemname, orderid) values('投资', 1)
update t_zongzhang set orderid = 1,
    jan = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '投资'
END
GO

CREATE PROCEDURE L_zongzhang_tizoujine
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '提走')
    insert into t_zongzhang(itemname, orderid) values('提走', 2)
update t_zongzhang set orderid = 2,
    jan = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '提走'
END
GO

CREATE PROCEDURE L_zongzhang_xiaofeijine
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '消费金额')
    insert into t_zongzhang(itemname, orderid) values('消费金额', 3)
update t_zongzhang set orderid = 3,
    jan = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 1),
    feb = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 2),
    mar = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 3),
    apr = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 4),
    may = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 5),
    jun = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 6),
    jul = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 7),
    aug = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 8),
    sep = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 9),
    oct = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 10),
    nov = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 11),
    dece = (select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 12)
where itemname = '消费金额'
END
GO

CREATE PROCEDURE L_zongzhang_yingyeshoulu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '营业收入')
    insert into t_zongzhang(itemname, orderid) values('营业收入', 4)
update t_zongzhang set orderid = 4,
    jan = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 1 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 1)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 1)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1)),
    feb = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 2 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 2)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 2)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2)),
    mar = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 3 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 3)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 3)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3)),
    apr = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 4 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 4)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 4)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4)),
    may = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 5 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 5)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 5)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5)),
    jun = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 6 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 6)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 6)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6)),
    jul = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 7 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 7)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 7)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7)),
    aug = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 8 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 8)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 8)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8)),
    sep = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 9 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 9)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 9)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9)),
    oct = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 10 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 10)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 10)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10)),
    nov = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 11 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 11)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 11)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11)),
    dece = ((select isnull(sum(cast(xiaofei_jine as decimal(18,2))),0) from t_xiaofei_jilu where datepart(yy, xiaofeidate) = cast(@year as int) and datepart(mm, xiaofeidate) = 12 and fukuan_type not like '%储值%' and fukuan_type not like '%未付款%')
           + (select isnull(sum(cast(banka as decimal(18,2))),0) from t_banka where datepart(yy, cast(banka_date as datetime)) = cast(@year as int) and datepart(mm, cast(banka_date as datetime)) = 12)
           + (select isnull(sum(cast(chongzhi as decimal(18,2))),0) from t_xuka where datepart(yy, cast(chongzhi_date as datetime)) = cast(@year as int) and datepart(mm, cast(chongzhi_date as datetime)) = 12)
           + (select isnull(sum(cast(itemmoney as decimal(18,2))),0) from t_qita_shouru where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12))
where itemname = '营业收入'
END
GO

CREATE PROCEDURE L_zongzhang_tuikajine
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '退卡金额')
    insert into t_zongzhang(itemname, orderid) values('退卡金额', 5)
update t_zongzhang set orderid = 5,
    jan = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 1),
    feb = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 2),
    mar = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 3),
    apr = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 4),
    may = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 5),
    jun = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 6),
    jul = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 7),
    aug = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 8),
    sep = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 9),
    oct = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 10),
    nov = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 11),
    dece = (select isnull(sum(cast(tuikuan_jine as decimal(18,2))),0) from t_huiyuan_huishou where datepart(yy, cast(huishou_date as datetime)) = cast(@year as int) and datepart(mm, cast(huishou_date as datetime)) = 12)
where itemname = '退卡金额'
END
GO

CREATE PROCEDURE L_zongzhang_richanzhichu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '日常支出')
    insert into t_zongzhang(itemname, orderid) values('日常支出', 6)
update t_zongzhang set orderid = 6,
    jan = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 1),
    feb = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 2),
    mar = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 3),
    apr = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 4),
    may = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 5),
    jun = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 6),
    jul = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 7),
    aug = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 8),
    sep = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 9),
    oct = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 10),
    nov = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 11),
    dece = (select isnull(sum(cast(jine as decimal(18,2))),0) from t_richangzhichu where datepart(yy, cast(kdate as datetime)) = cast(@year as int) and datepart(mm, cast(kdate as datetime)) = 12)
where itemname = '日常支出'
END
GO

-- Sum of the expenditure ledger
CREATE PROCEDURE L_zongzhang_zongzhichu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '总支出')
    insert into t_zongzhang(itemname, orderid) values('总支出', 7)
update t_zongzhang set orderid = 7,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhichu),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhichu),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhichu),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhichu),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhichu),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhichu),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhichu),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhichu),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhichu),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhichu),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhichu),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhichu)
where itemname = '总支出'
END
GO

CREATE PROCEDURE L_zongzhang_haocaisunhao
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '耗材损耗')
    insert into t_zongzhang(itemname, orderid) values('耗材损耗', 8)
update t_zongzhang set orderid = 8,
    jan = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(lingmoney as decimal(18,2))),0) from t_haocai_lingqu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '耗材损耗'
END
GO

-- Net profit: consumption minus the production-cost rows
CREATE PROCEDURE L_zongzhang_chunlirun
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '纯利润')
    insert into t_zongzhang(itemname, orderid) values('纯利润', 9)
update t_zongzhang set orderid = 9,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(nov as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang where itemname = '消费金额') - (select isnull(sum(cast(dece as decimal(18,2))),0) from t_shengchanchengben where orderid between 1 and 19)
where itemname = '纯利润'
END
GO

-- Value of consumables in stock, bought up to the month
CREATE PROCEDURE L_zongzhang_haocaiyue
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '耗材余额')
    insert into t_zongzhang(itemname, orderid) values('耗材余额', 10)
update t_zongzhang set orderid = 10,
    jan = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 1))),
    feb = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 2))),
    mar = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 3))),
    apr = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 4))),
    may = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 5))),
    jun = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 6))),
    jul = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 7))),
    aug = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 8))),
    sep = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 9))),
    oct = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 10))),
    nov = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 11))),
    dece = (select isnull(sum(cast(nowmoney as decimal(18,2))),0) from t_haocai where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 12)))
where itemname = '耗材余额'
END
GO

CREATE PROCEDURE L_zongzhang_gongjusunshi
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '工具损失')
    insert into t_zongzhang(itemname, orderid) values('工具损失', 11)
update t_zongzhang set orderid = 11,
    jan = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(sunmoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '工具损失'
END
GO

CREATE PROCEDURE L_zongzhang_gongjupeichang
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '工具赔偿')
    insert into t_zongzhang(itemname, orderid) values('工具赔偿', 12)
update t_zongzhang set orderid = 12,
    jan = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(peimoney as decimal(18,2))),0) from t_gongju_sunshi where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '工具赔偿'
END
GO

-- Value of tools in stock, bought up to the month
CREATE PROCEDURE L_zongzhang_gongju
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '工具余额')
    insert into t_zongzhang(itemname, orderid) values('工具余额', 13)
update t_zongzhang set orderid = 13,
    jan = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 1))),
    feb = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 2))),
    mar = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 3))),
    apr = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 4))),
    may = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 5))),
    jun = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 6))),
    jul = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 7))),
    aug = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 8))),
    sep = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 9))),
    oct = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 10))),
    nov = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 11))),
    dece = (select isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0) from t_gongju where (cast(addyear as int) < cast(@year as int) or (cast(addyear as int) = cast(@year as int) and cast(addmonth as int) <= 12)))
where itemname = '工具余额'
END
GO

CREATE PROCEDURE L_zongzhang_shebeipeichang
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '设备赔偿')
    insert into t_zongzhang(itemname, orderid) values('设备赔偿', 14)
update t_zongzhang set orderid = 14,
    jan = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(peichang as decimal(18,2))),0) from t_shebei_sunhuai where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '设备赔偿'
END
GO

CREATE PROCEDURE L_zongzhang_shebeimaichu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '设备卖出')
    insert into t_zongzhang(itemname, orderid) values('设备卖出', 15)
update t_zongzhang set orderid = 15,
    jan = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_shebei_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '设备卖出'
END
GO

-- Equipment value per month (F_Touzi fills t_zongzhang_shebeijine)
CREATE PROCEDURE L_zongzhang_shebei
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '设备余额')
    insert into t_zongzhang(itemname, orderid) values('设备余额', 16)
update t_zongzhang set orderid = 16,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int)),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang_shebeijine where cast(totleyear as int) = cast(@year as int))
where itemname = '设备余额'
END
GO

CREATE PROCEDURE L_zongzhang_guzimaichu
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '固资卖出')
    insert into t_zongzhang(itemname, orderid) values('固资卖出', 17)
update t_zongzhang set orderid = 17,
    jan = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 1),
    feb = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 2),
    mar = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 3),
    apr = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 4),
    may = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 5),
    jun = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 6),
    jul = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 7),
    aug = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 8),
    sep = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 9),
    oct = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 10),
    nov = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 11),
    dece = (select isnull(sum(cast(salemoney as decimal(18,2))),0) from t_gudingzichan_maichu where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = 12)
where itemname = '固资卖出'
END
GO

-- Fixed-asset value per month (F_Touzi fills t_zongzhang_gudingzichan)
CREATE PROCEDURE L_zongzhang_gudingzichan
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '固资余额')
    insert into t_zongzhang(itemname, orderid) values('固资余额', 18)
update t_zongzhang set orderid = 18,
    jan = (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    feb = (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    mar = (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    apr = (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    may = (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    jun = (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    jul = (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    aug = (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    sep = (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    oct = (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    nov = (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int)),
    dece = (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang_gudingzichan where cast(totleyear as int) = cast(@year as int))
where itemname = '固资余额'
END
GO

-- Account balance at the end of each month: investment less withdrawals before the year, plus this year's investment and income less withdrawals and expenditure
CREATE PROCEDURE L_zongzhang_zhanghujine
    @year varchar(50)
AS
BEGIN
if not exists (select * from t_zongzhang where itemname = '帐户金额')
    insert into t_zongzhang(itemname, orderid) values('帐户金额', 19)
update t_zongzhang set orderid = 19,
    jan = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    feb = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    mar = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    apr = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    may = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    jun = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    jul = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    aug = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    sep = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    oct = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    nov = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '总支出'),
    dece = (select isnull(sum(cast(z_touzi as decimal(18,2))),0) - isnull(sum(cast(z_tizou as decimal(18,2))),0) from t_zhangmu where cast(addyear as int) < cast(@year as int))
           + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jan as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(feb as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(mar as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(apr as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(may as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jun as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(jul as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(aug as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(sep as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(oct as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(nov as decimal(18,2))),0) from t_zongzhang where itemname = '总支出') + (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang where itemname = '投资') + (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang where itemname = '营业收入') - (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang where itemname = '提走') - (select isnull(sum(cast(dece as decimal(18,2))),0) from t_zongzhang where itemname = '总支出')
where itemname = '帐户金额'
END
GO

-- Investment and withdrawals of the year in the general ledger
CREATE PROCEDURE L_zongzhang_tongji
    @year varchar(50)
AS
BEGIN
select (select isnull(sum(isnull(cast(jan as decimal(18,2)),0) + isnull(cast(feb as decimal(18,2)),0) + isnull(cast(mar as decimal(18,2)),0) + isnull(cast(apr as decimal(18,2)),0) + isnull(cast(may as decimal(18,2)),0) + isnull(cast(jun as decimal(18,2)),0) + isnull(cast(jul as decimal(18,2)),0) + isnull(cast(aug as decimal(18,2)),0) + isnull(cast(sep as decimal(18,2)),0) + isnull(cast(oct as decimal(18,2)),0) + isnull(cast(nov as decimal(18,2)),0) + isnull(cast(dece as decimal(18,2)),0)),0) from t_zongzhang where itemname = '投资') as touzi,
       (select isnull(sum(isnull(cast(jan as decimal(18,2)),0) + isnull(cast(feb as decimal(18,2)),0) + isnull(cast(mar as decimal(18,2)),0) + isnull(cast(apr as decimal(18,2)),0) + isnull(cast(may as decimal(18,2)),0) + isnull(cast(jun as decimal(18,2)),0) + isnull(cast(jul as decimal(18,2)),0) + isnull(cast(aug as decimal(18,2)),0) + isnull(cast(sep as decimal(18,2)),0) + isnull(cast(oct as decimal(18,2)),0) + isnull(cast(nov as decimal(18,2)),0) + isnull(cast(dece as decimal(18,2)),0)),0) from t_zongzhang where itemname = '提走') as tizou
END
GO
