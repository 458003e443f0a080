-- 11_procs_assets.sql
-- Stored procedures of the database xiyi: assets and expenses.
-- Their callers are in launder_class/Caiwu.cs and Finance.cs and the forms F_zhicu,
-- F_Touzi and f_qita_shouru: lists of a date range (*_show) and their totals (*_totle, returned in
-- @out), the rows these procedures write (daily expenses t_richangzhichu, wages t_gongzi, tools
-- t_gongju, equipment t_shebei and its sales, fixed-asset sales, other income t_qita_shouru,
-- investment and withdrawals t_zhangmu), the current value of equipment and fixed assets, and
-- the cash book t_mingxitable (L_GetMingxidate, L_GetMingxiMoney).
-- The forms write the cash-book lines (t_mingxitable) and the per-day rows of
-- t_richangzhichu_show themselves; these procedures write only their own table.
-- Amounts arrive as text and are stored as given; dates arrive as text (DateTime.ToString()).
-- The procedures use no cursors, temp tables or CTEs.

-- Lists of a date range and their totals
CREATE PROCEDURE L_Gongju_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_gongju
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
order by buydate desc
END
GO

CREATE PROCEDURE L_Gongju_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(money as decimal(18,2))),0))
from t_gongju
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
END
GO

-- Tools lost or broken (shown under the name v_gongju_sunshi)
CREATE PROCEDURE L_Gongju_sunshi_show
AS
BEGIN
select * from t_gongju_sunshi
order by sundate desc
END
GO

CREATE PROCEDURE L_Gongju_sunshi_totle
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(sunmoney as decimal(18,2))),0))
from t_gongju_sunshi
END
GO

-- Tools still in stock and their remaining value
CREATE PROCEDURE L_gongju_yumoney
AS
BEGIN
select *, cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as yumoney
from t_gongju
where cast(nownummber as decimal(18,2)) > 0
order by buydate desc
END
GO

CREATE PROCEDURE L_Gongju_yumoney_totle
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(cast(nownummber as decimal(18,2)) * cast(permoney as decimal(18,2)) as decimal(18,2))),0))
from t_gongju
END
GO

-- Wages of a month
CREATE PROCEDURE L_Gongzi_show
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
-- an empty @month lists the whole year
select * from t_gongzi
where cast(nian as int) = cast(@year as int)
  and (isnull(@month,'') = '' or cast(mouth as int) = cast(@month as int))
order by mouth, name
END
GO

CREATE PROCEDURE L_Gongzi_totle
    @year varchar(50),
    @month varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(shifa as decimal(18,2))),0))
from t_gongzi
where cast(nian as int) = cast(@year as int)
  and (isnull(@month,'') = '' or cast(mouth as int) = cast(@month as int))
END
GO

-- Fixed assets bought, sold, maintained
CREATE PROCEDURE L_Gudingzichan_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_gudingzichan
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
order by buydate desc
END
GO

CREATE PROCEDURE L_Gudingzichan_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(buymoney as decimal(18,2))),0))
from t_gudingzichan
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Gudingzichan_sale_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_gudingzichan_maichu
where cast(saledate as datetime) >= cast(@date1 as datetime) and cast(saledate as datetime) < cast(@date2 as datetime)
order by saledate desc
END
GO

CREATE PROCEDURE L_Gudingzichan_sale_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(salemoney as decimal(18,2))),0))
from t_gudingzichan_maichu
where cast(saledate as datetime) >= cast(@date1 as datetime) and cast(saledate as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Gudingzichan_weihu_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_gudingzichan_weihu
where cast(weihudate as datetime) >= cast(@date1 as datetime) and cast(weihudate as datetime) < cast(@date2 as datetime)
order by weihudate desc
END
GO

CREATE PROCEDURE L_Gudingzichan_weihu_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(totlemoney as decimal(18,2))),0))
from t_gudingzichan_weihu
where cast(weihudate as datetime) >= cast(@date1 as datetime) and cast(weihudate as datetime) < cast(@date2 as datetime)
END
GO

-- Equipment bought, sold, damaged, repaired
CREATE PROCEDURE L_Shebei_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_shebei
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
order by buydate desc
END
GO

CREATE PROCEDURE L_Shebei_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(buymoney as decimal(18,2))),0))
from t_shebei
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Shebeimaichu_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_shebei_maichu
where cast(saledate as datetime) >= cast(@date1 as datetime) and cast(saledate as datetime) < cast(@date2 as datetime)
order by saledate desc
END
GO

CREATE PROCEDURE L_Shebeimaichu_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(salemoney as decimal(18,2))),0))
from t_shebei_maichu
where cast(saledate as datetime) >= cast(@date1 as datetime) and cast(saledate as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Shebeisunhuai_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_shebei_sunhuai
where cast(sundate as datetime) >= cast(@date1 as datetime) and cast(sundate as datetime) < cast(@date2 as datetime)
order by sundate desc
END
GO

CREATE PROCEDURE L_Shebeisunhuai_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(peichang as decimal(18,2))),0))
from t_shebei_sunhuai
where cast(sundate as datetime) >= cast(@date1 as datetime) and cast(sundate as datetime) < cast(@date2 as datetime)
END
GO

CREATE PROCEDURE L_Shebeiweixiu_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_shebei_weixiu
where cast(xiudate as datetime) >= cast(@date1 as datetime) and cast(xiudate as datetime) < cast(@date2 as datetime)
order by xiudate desc
END
GO

CREATE PROCEDURE L_Shebeiweixiu_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(totlemoney as decimal(18,2))),0))
from t_shebei_weixiu
where cast(xiudate as datetime) >= cast(@date1 as datetime) and cast(xiudate as datetime) < cast(@date2 as datetime)
END
GO

-- Compensation paid for garments
CREATE PROCEDURE L_Yiwupeichang_show
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_yiwupeichang
where cast(peidate as datetime) >= cast(@date1 as datetime) and cast(peidate as datetime) < cast(@date2 as datetime)
order by peidate desc
END
GO

CREATE PROCEDURE L_Yiwupeichang_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(money as decimal(18,2))),0))
from t_yiwupeichang
where cast(peidate as datetime) >= cast(@date1 as datetime) and cast(peidate as datetime) < cast(@date2 as datetime)
END
GO

-- Consumables bought in the range and the value left of them
CREATE PROCEDURE L_Haocai_yumoney
    @date1 varchar(50),
    @date2 varchar(50)
AS
BEGIN
select * from t_haocai
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
order by buydate desc
END
GO

CREATE PROCEDURE L_Haocai_yumoney_totle
    @date1 varchar(50),
    @date2 varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(nowmoney as decimal(18,2))),0))
from t_haocai
where cast(buydate as datetime) >= cast(@date1 as datetime) and cast(buydate as datetime) < cast(@date2 as datetime)
END
GO

-- Consumables handed out
CREATE PROCEDURE L_Haocai_lingqu_totle
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(lingmoney as decimal(18,2))),0))
from t_haocai_lingqu
END
GO

-- Daily expenses of a month, one row per expense with the amount per day m1..m31
CREATE PROCEDURE L_Richangzhichu_show
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
select * from t_richangzhichu_show
where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = cast(@month as int)
order by code
END
GO

CREATE PROCEDURE L_Richangzhichu_show_totle
    @year varchar(50),
    @month varchar(50),
    @bigint varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
-- @bigint (the expense code) narrows to one expense when not empty
select @out = convert(varchar(50), isnull(sum(isnull(cast(m1 as decimal(18,2)),0) + isnull(cast(m2 as decimal(18,2)),0) + isnull(cast(m3 as decimal(18,2)),0) + isnull(cast(m4 as decimal(18,2)),0) + isnull(cast(m5 as decimal(18,2)),0) + isnull(cast(m6 as decimal(18,2)),0) + isnull(cast(m7 as decimal(18,2)),0) + isnull(cast(m8 as decimal(18,2)),0) + isnull(cast(m9 as decimal(18,2)),0) + isnull(cast(m10 as decimal(18,2)),0) + isnull(cast(m11 as decimal(18,2)),0) + isnull(cast(m12 as decimal(18,2)),0) + isnull(cast(m13 as decimal(18,2)),0) + isnull(cast(m14 as decimal(18,2)),0) + isnull(cast(m15 as decimal(18,2)),0) + isnull(cast(m16 as decimal(18,2)),0) + isnull(cast(m17 as decimal(18,2)),0) + isnull(cast(m18 as decimal(18,2)),0) + isnull(cast(m19 as decimal(18,2)),0) + isnull(cast(m20 as decimal(18,2)),0) + isnull(cast(m21 as decimal(18,2)),0) + isnull(cast(m22 as decimal(18,2)),0) + isnull(cast(m23 as decimal(18,2)),0) + isnull(cast(m24 as decimal(18,2)),0) + isnull(cast(m25 as decimal(18,2)),0) + isnull(cast(m26 as decimal(18,2)),0) + isnull(cast(m27 as decimal(18,2)),0) + isnull(cast(m28 as decimal(18,2)),0) + isnull(cast(m29 as decimal(18,2)),0) + isnull(cast(m30 as decimal(18,2)),0) + isnull(cast(m31 as decimal(18,2)),0)),0))
from t_richangzhichu_show
where cast(addyear as int) = cast(@year as int) and cast(addmonth as int) = cast(@month as int)
  and (isnull(@bigint,'') = '' or code = @bigint)
END
GO

-- Current value of one fixed asset, the same straight-line rate F_Touzi uses for depreciation
CREATE PROCEDURE L_Gudingzichan_nowmoney
    @dazhe varchar(50),
    @nownummber varchar(50),
    @buynummber varchar(50),
    @buymoney varchar(50),
    @id varchar(50),
    @date varchar(50)
AS
BEGIN
-- value of the units still held, written down by the yearly rate @dazhe (per cent, 1/1200 a month) since purchase
update t_gudingzichan set nowmoney =
    case when cast(@buynummber as decimal(18,2)) = 0 then 0
         when 1 - isnull(cast(@dazhe as decimal(18,4)),0) / 1200 * datediff(mm, cast(buydate as datetime), cast(@date as datetime)) <= 0 then 0
         else cast(@buymoney as decimal(18,2)) / cast(@buynummber as decimal(18,2)) * cast(@nownummber as decimal(18,2)) * (1 - isnull(cast(@dazhe as decimal(18,4)),0) / 1200 * datediff(mm, cast(buydate as datetime), cast(@date as datetime))) end
where id = @id
END
GO

CREATE PROCEDURE L_gudingzichan_nowmoney_show
    @date varchar(50)
AS
BEGIN
select * from t_gudingzichan
where cast(buydate as datetime) <= cast(@date as datetime)
order by buydate desc
END
GO

CREATE PROCEDURE L_gudingzichan_nowmoney_totle
    @date varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(case when cast(nummber as decimal(18,2)) = 0 then 0
         when 1 - isnull(cast(zhelv as decimal(18,4)),0) / 1200 * datediff(mm, cast(buydate as datetime), cast(@date as datetime)) <= 0 then 0
         else cast(buymoney as decimal(18,2)) / cast(nummber as decimal(18,2)) * cast(nownummber as decimal(18,2)) * (1 - isnull(cast(zhelv as decimal(18,4)),0) / 1200 * datediff(mm, cast(buydate as datetime), cast(@date as datetime))) end as decimal(18,2))),0))
from t_gudingzichan
where cast(buydate as datetime) <= cast(@date as datetime)
END
GO

-- Current value of one piece of equipment
CREATE PROCEDURE L_ShebeiNowMoney_show
    @buydate varchar(50),
    @zhelv varchar(50),
    @id varchar(50),
    @buymoney varchar(50),
    @date varchar(50),
    @money varchar(50),
    @nummber varchar(50),
    @nownummber varchar(50)
AS
BEGIN
-- @money is the value the caller computed; when empty the value is computed here
if isnull(@money,'') <> ''
    update t_shebei set nowmoney = @money where id = @id
else
    update t_shebei set nowmoney =
        case when cast(@nummber as decimal(18,2)) = 0 then 0
         when 1 - isnull(cast(@zhelv as decimal(18,4)),0) / 1200 * datediff(mm, cast(@buydate as datetime), cast(@date as datetime)) <= 0 then 0
         else cast(@buymoney as decimal(18,2)) / cast(@nummber as decimal(18,2)) * cast(@nownummber as decimal(18,2)) * (1 - isnull(cast(@zhelv as decimal(18,4)),0) / 1200 * datediff(mm, cast(@buydate as datetime), cast(@date as datetime))) end
    where id = @id
END
GO

CREATE PROCEDURE L_ShebeiNowMoney_totle
    @date varchar(50),
    @out varchar(50) OUTPUT
AS
BEGIN
select @out = convert(varchar(50), isnull(sum(cast(case when cast(nummber as decimal(18,2)) = 0 then 0
         when 1 - isnull(cast(zhelv as decimal(18,4)),0) / 1200 * datediff(mm, cast(buydate as datetime), cast(@date as datetime)) <= 0 then 0
         else cast(buymoney as decimal(18,2)) / cast(nummber as decimal(18,2)) * cast(nownummber as decimal(18,2)) * (1 - isnull(cast(zhelv as decimal(18,4)),0) / 1200 * datediff(mm, cast(buydate as datetime), cast(@date as datetime))) end as decimal(18,2))),0))
from t_shebei
where cast(buydate as datetime) <= cast(@date as datetime)
END
GO

-- Adds a daily expense (F_zhicu); @bigint is the code shared with its cash-book line and show rows
CREATE PROCEDURE L_RichangZhichu
    @kdate varchar(50),
    @edate varchar(50),
    @name varchar(50),
    @danwei varchar(50),
    @shuliang int,
    @jine varchar(50),
    @people varchar(50),
    @bigint varchar(50),
    @roadname varchar(50),
    @shop varchar(50)
AS
BEGIN
insert into t_richangzhichu(code, kdate, edate, name, danwei, shuliang, jine, people, dianming, roadname, addyear, addmonth, biaoji)
values(@bigint, @kdate, @edate, @name, @danwei, @shuliang, @jine, @people, @shop, @roadname,
    datepart(yy, cast(@kdate as datetime)), datepart(mm, cast(@kdate as datetime)), '1')
END
GO

CREATE PROCEDURE L_EditRichangZhichu
    @kdate varchar(50),
    @edate varchar(50),
    @name varchar(50),
    @danwei varchar(50),
    @shuliang int,
    @jine varchar(50),
    @people varchar(50),
    @bigint varchar(50),
    @id varchar(50)
AS
BEGIN
update t_richangzhichu set code = @bigint, kdate = @kdate, edate = @edate, name = @name, danwei = @danwei,
    shuliang = @shuliang, jine = @jine, people = @people,
    addyear = datepart(yy, cast(@kdate as datetime)), addmonth = datepart(mm, cast(@kdate as datetime))
where id = @id
END
GO

-- Adds a month's wage of one employee (F_zhicu reads nian and mouth back from t_gongzi)
CREATE PROCEDURE L_GongziTJ
    @year varchar(50),
    @mouth varchar(50),
    @name varchar(50),
    @jiben varchar(50),
    @jintie varchar(50),
    @jiangjin varchar(50),
    @ticheng varchar(50),
    @buzhu varchar(50),
    @jiaban varchar(50),
    @kouchu varchar(50),
    @shifa varchar(50),
    @people varchar(50),
    @dianming varchar(50),
    @roadname varchar(50),
    @code varchar(50)
AS
BEGIN
insert into t_gongzi(code, nian, mouth, name, jiben, jintie, jiangjin, ticheng, buzhu, jiaban, kouchu, shifa, people, dianming, roadname, addyear, addmonth, biaoji)
values(@code, @year, @mouth, @name, @jiben, @jintie, @jiangjin, @ticheng, @buzhu, @jiaban, @kouchu, @shifa, @people, @dianming, @roadname, @year, @mouth, '1')
END
GO

CREATE PROCEDURE L_GongziXG
    @year varchar(50),
    @mouth varchar(50),
    @name varchar(50),
    @jiben varchar(50),
    @jintie varchar(50),
    @jiangjin varchar(50),
    @ticheng varchar(50),
    @buzhu varchar(50),
    @jiaban varchar(50),
    @kouchu varchar(50),
    @shifa varchar(50),
    @people varchar(50),
    @code varchar(50),
    @id varchar(50)
AS
BEGIN
update t_gongzi set code = @code, nian = @year, mouth = @mouth, name = @name, jiben = @jiben, jintie = @jintie, jiangjin = @jiangjin,
    ticheng = @ticheng, buzhu = @buzhu, jiaban = @jiaban, kouchu = @kouchu, shifa = @shifa, people = @people, addyear = @year, addmonth = @mouth
where id = @id
END
GO

-- Adds a tool purchase; all units are in stock
CREATE PROCEDURE L_GongJuGM
    @date datetime,
    @name varchar(50),
    @danwei varchar(50),
    @nummber varchar(50),
    @money varchar(50),
    @permoney varchar(50),
    @salep varchar(50),
    @people varchar(50),
    @code varchar(50),
    @year varchar(50),
    @dianming varchar(50),
    @roadname varchar(50),
    @month varchar(50)
AS
BEGIN
insert into t_gongju(code, buydate, itemname, danwei, nummber, nownummber, sunnummber, money, permoney, salepeople, people, addyear, addmonth, dianming, roadname, biaoji)
values(@code, @date, @name, @danwei, @nummber, @nummber, 0, @money, @permoney, @salep, @people, @year, @month, @dianming, @roadname, '1')
END
GO

CREATE PROCEDURE L_GongJuXG
    @date datetime,
    @name varchar(50),
    @danwei varchar(50),
    @nummber varchar(50),
    @money varchar(50),
    @permoney varchar(50),
    @salep varchar(50),
    @people varchar(50),
    @id varchar(50),
    @year varchar(50),
    @code varchar(50),
    @month varchar(50)
AS
BEGIN
-- units already handed out or lost stay out of stock: the stock moves by the change of the number bought
update t_gongju set nownummber = cast(nownummber as decimal(18,2)) + cast(@nummber as decimal(18,2)) - cast(nummber as decimal(18,2)),
    code = @code, buydate = @date, itemname = @name, danwei = @danwei, nummber = @nummber, money = @money, permoney = @permoney,
    salepeople = @salep, people = @people, addyear = @year, addmonth = @month
where id = @id
END
GO

-- Adds an equipment purchase
CREATE PROCEDURE L_SheBeiBuy
    @date varchar(50),
    @name varchar(50),
    @danwei varchar(50),
    @danjia varchar(50),
    @nummber varchar(50),
    @money varchar(50),
    @zhelv varchar(50),
    @salep varchar(50),
    @people varchar(50)
AS
BEGIN
insert into t_shebei(buydate, itemname, danwei, danjia, nummber, nownummber, buymoney, zhelv, salepeople, people, addyear, addmonth, biaoji)
values(@date, @name, @danwei, @danjia, @nummber, @nummber, @money, @zhelv, @salep, @people,
    datepart(yy, cast(@date as datetime)), datepart(mm, cast(@date as datetime)), '1')
END
GO

CREATE PROCEDURE L_SheBeiXG
    @date varchar(50),
    @name varchar(50),
    @danwei varchar(50),
    @danjia varchar(50),
    @nummber varchar(50),
    @money varchar(50),
    @zhelv varchar(50),
    @salep varchar(50),
    @people varchar(50),
    @id varchar(50)
AS
BEGIN
update t_shebei set nownummber = cast(nownummber as decimal(18,2)) + cast(@nummber as decimal(18,2)) - cast(nummber as decimal(18,2)),
    buydate = @date, itemname = @name, danwei = @danwei, danjia = @danjia, nummber = @nummber, buymoney = @money, zhelv = @zhelv,
    salepeople = @salep, people = @people, addyear = datepart(yy, cast(@date as datetime)), addmonth = datepart(mm, cast(@date as datetime))
where id = @id
END
GO

-- Records a sale of equipment and takes the units out of stock
CREATE PROCEDURE L_shebeimaichu_luru
    @date varchar(50),
    @name varchar(50),
    @nummber varchar(50),
    @yuanyin varchar(50),
    @danwei varchar(50),
    @money varchar(50),
    @people varchar(50),
    @code varchar(50)
AS
BEGIN
insert into t_shebei_maichu(saledate, itemname, nummber, yuanyin, danwei, salemoney, people, code, addyear, addmonth, biaoji)
values(@date, @name, @nummber, @yuanyin, @danwei, @money, @people, @code,
    datepart(yy, cast(@date as datetime)), datepart(mm, cast(@date as datetime)), '1')
update t_shebei set nownummber = cast(nownummber as decimal(18,2)) - cast(@nummber as decimal(18,2)) where code = @code
END
GO

CREATE PROCEDURE L_shebeimaichu_edit
    @date varchar(50),
    @name varchar(50),
    @nummber varchar(50),
    @yuanyin varchar(50),
    @buypart varchar(50),
    @money varchar(50),
    @people varchar(50),
    @renummber varchar(50),
    @id varchar(50),
    @code varchar(50)
AS
BEGIN
-- @renummber is the number of the sale before the edit
update t_shebei set nownummber = cast(nownummber as decimal(18,2)) + cast(@renummber as decimal(18,2)) - cast(@nummber as decimal(18,2)) where code = @code
update t_shebei_maichu set saledate = @date, itemname = @name, nummber = @nummber, yuanyin = @yuanyin, buypartment = @buypart,
    salemoney = @money, people = @people, addyear = datepart(yy, cast(@date as datetime)), addmonth = datepart(mm, cast(@date as datetime))
where id = @id
END
GO

-- Records a sale of a fixed asset and takes the units out of stock
CREATE PROCEDURE L_Gudingzichan_sale_luru
    @date varchar(50),
    @name varchar(50),
    @nummber varchar(50),
    @yuanyin varchar(50),
    @jieshou varchar(50),
    @money varchar(50),
    @people varchar(50),
    @code varchar(50),
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
insert into t_gudingzichan_maichu(saledate, itemname, nummber, yuanyin, buypartment, salemoney, people, code, addyear, addmonth, biaoji)
values(@date, @name, @nummber, @yuanyin, @jieshou, @money, @people, @code, @year, @month, '1')
update t_gudingzichan set nownummber = cast(nownummber as decimal(18,2)) - cast(@nummber as decimal(18,2)) where code = @code
END
GO

CREATE PROCEDURE L_Gudingzichan_sale_edit
    @date varchar(50),
    @name varchar(50),
    @nummber varchar(50),
    @yuanyin varchar(50),
    @jieshou varchar(50),
    @money varchar(50),
    @people varchar(50),
    @id varchar(50),
    @lastbunum varchar(50),
    @code varchar(50)
AS
BEGIN
-- @lastbunum is the number of the sale before the edit
update t_gudingzichan set nownummber = cast(nownummber as decimal(18,2)) + cast(@lastbunum as decimal(18,2)) - cast(@nummber as decimal(18,2)) where code = @code
update t_gudingzichan_maichu set saledate = @date, itemname = @name, nummber = @nummber, yuanyin = @yuanyin, buypartment = @jieshou,
    salemoney = @money, people = @people
where id = @id
END
GO

-- Adds an other-income entry (f_qita_shouru)
CREATE PROCEDURE L_Qitashouru
    @itemname varchar(50),
    @itemmoney varchar(50),
    @shouru_date varchar(50),
    @code varchar(50),
    @rudate varchar(50),
    @addyear varchar(50),
    @addmonth varchar(50),
    @addday varchar(50),
    @biaoji varchar(50),
    @people varchar(50)
AS
BEGIN
insert into t_qita_shouru(itemname, itemmoney, shouru_date, code, rudate, addyear, addmonth, addday, biaoji, people)
values(@itemname, @itemmoney, @shouru_date, @code, @rudate, @addyear, @addmonth, @addday, @biaoji, @people)
END
GO

CREATE PROCEDURE L_Editqitashouru
    @itemname varchar(50),
    @itemmoney varchar(50),
    @shouru_date varchar(50),
    @code varchar(50),
    @rudate varchar(50),
    @addyear varchar(50),
    @addmonth varchar(50),
    @addday varchar(50),
    @biaoji varchar(50),
    @people varchar(50)
AS
BEGIN
-- the entry is found by its code
update t_qita_shouru set itemname = @itemname, itemmoney = @itemmoney, shouru_date = @shouru_date, rudate = @rudate,
    addyear = @addyear, addmonth = @addmonth, addday = @addday, biaoji = @biaoji, people = @people
where code = @code
END
GO

CREATE PROCEDURE L_LoadGongJu
AS
BEGIN
select * from t_gongju
order by buydate desc
END
GO

CREATE PROCEDURE L_LoadGongZhi
AS
BEGIN
select * from t_gongzi
order by nian desc, mouth desc
END
GO

CREATE PROCEDURE L_LoadSheBei
AS
BEGIN
select * from t_shebei
order by buydate desc
END
GO

CREATE PROCEDURE L_GetRiChangZhiChu
AS
BEGIN
select * from t_richangzhichu
order by kdate desc
END
GO

CREATE PROCEDURE L_Getqitashouru
AS
BEGIN
select * from t_qita_shouru
order by rudate desc
END
GO

CREATE PROCEDURE L_GetZhangMu
AS
BEGIN
select * from t_zhangmu
order by id
END
GO

-- Records money put into the business; the running total z_totle grows by it
CREATE PROCEDURE L_QiantouMoney
    @money varchar(50),
    @date varchar(50),
    @cdate varchar(50),
    @year varchar(50),
    @month varchar(50)
AS
BEGIN
declare @totle decimal(18,2)
set @totle = isnull((select isnull(cast(z_totle as decimal(18,2)),0) from t_zhangmu where id = (select max(id) from t_zhangmu)), 0)
insert into t_zhangmu(z_touzi, z_touzi_date, caozuodate, addyear, addmonth, z_totle, rdb, biaoji)
values(@money, @date, @cdate, @year, @month, @totle + cast(@money as decimal(18,2)), 'touzi', '1')
END
GO

-- Records money taken out of the business
CREATE PROCEDURE L_QiantiMoney
    @money varchar(50),
    @date varchar(50)
AS
BEGIN
declare @totle decimal(18,2)
set @totle = isnull((select isnull(cast(z_totle as decimal(18,2)),0) from t_zhangmu where id = (select max(id) from t_zhangmu)), 0)
insert into t_zhangmu(z_tizou, z_tizou_date, caozuodate, addyear, addmonth, z_totle, rdb, biaoji)
values(@money, @date, getdate(), datepart(yy, cast(@date as datetime)), datepart(mm, cast(@date as datetime)), @totle - cast(@money as decimal(18,2)), 'tizou', '1')
END
GO

-- Corrects the latest investment
CREATE PROCEDURE L_HoutouMoney
    @money varchar(50),
    @date varchar(50)
AS
BEGIN
-- changes the amount of the latest investment and its running total
update t_zhangmu set z_totle = cast(z_totle as decimal(18,2)) - isnull(cast(z_touzi as decimal(18,2)),0) + cast(@money as decimal(18,2)),
    z_touzi = @money, z_touzi_date = @date
where id = (select max(id) from t_zhangmu where rdb = 'touzi')
END
GO

-- Corrects the latest withdrawal
CREATE PROCEDURE L_HoutiMoney
    @money varchar(50),
    @date varchar(50)
AS
BEGIN
update t_zhangmu set z_totle = cast(z_totle as decimal(18,2)) + isnull(cast(z_tizou as decimal(18,2)),0) - cast(@money as decimal(18,2)),
    z_tizou = @money, z_tizou_date = @date
where id = (select max(id) from t_zhangmu where rdb <> 'touzi')
END
GO

-- Cash book (t_mingxitable): the day of the latest line before @date, whose balance digits y1..y12 the forms fill in
CREATE PROCEDURE L_GetMingxidate
    @date datetime
AS
BEGIN
select max(rudate) as rudate from t_mingxitable
where rudate < @date
END
GO

-- Cash-book balance: all income (jnummber) less all expenses (dnummber)
CREATE PROCEDURE L_GetMingxiMoney
    @value varchar(50) OUTPUT
AS
BEGIN
select @value = convert(varchar(50), isnull(sum(isnull(cast(jnummber as decimal(18,2)),0) - isnull(cast(dnummber as decimal(18,2)),0)),0))
from t_mingxitable
END
GO
