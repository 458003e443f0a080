-- Stored procedures: garments (status queries, statistics, revoke/refund look-ups, price lists,
-- images). Their callers: launder_class/Finance.cs, ZhangdanMingxi.cs, Member.cs, Search.cs,
-- ClothesManage.cs, OtherCLass.cs, ______/F_ClothesPrice.cs.

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_weisongxi] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE fasong = 0 AND tuiyi = 0 AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_yisongxi] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE (jiaojieyuan IS NOT NULL AND jiaojieyuan <> '') AND (jieshouyuan IS NULL OR jieshouyuan = '') AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_yijieshou] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE (jieshouyuan IS NOT NULL AND jieshouyuan <> '') AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_yixihao] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE xiyizhuangtai LIKE '%已洗%' AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_shusongxian] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE (quyu_mingcheng LIKE '%输送线%' OR guayi_type LIKE '%输送线%') AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_dangrishanggua] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE datediff(dd, jieshou_date, getdate()) = 0 AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_daoqi_weixiwan] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE CAST(quyi_date AS datetime) <= getdate() AND isnull(xiyizhuangtai,'') NOT LIKE '%已洗%' AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_daoqi_weiquzou] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE CAST(quyi_date AS datetime) <= getdate() AND quzou = 0
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_yiquzou] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofei_jilu WHERE quyi_shijian IS NOT NULL
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_yixiagua] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofei_jilu WHERE xiyizhuangtai = '已下挂'
      AND (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao)
    ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_select] @tiaoxingmahao varchar(50) = '', @piaodanhao varchar(50) = ''
AS
BEGIN
    SELECT * FROM v_xiaofeijilu WHERE (isnull(@tiaoxingmahao,'') = '' OR CAST(tiaoxingmahao AS varchar(50)) = @tiaoxingmahao) AND (isnull(@piaodanhao,'') = '' OR piaodanhao LIKE '%' + @piaodanhao) ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_YiWu_chaxun_Mingxi]
AS
BEGIN
    -- garments in the shop by state
    SELECT count(*) AS zongshu,
           isnull(sum(CASE WHEN fasong = 0 AND tuiyi = 0 AND quzou = 0 THEN 1 ELSE 0 END),0) AS weisongxi,
           isnull(sum(CASE WHEN jiaojieyuan <> '' AND isnull(jieshouyuan,'') = '' THEN 1 ELSE 0 END),0) AS yisongxi,
           isnull(sum(CASE WHEN jieshouyuan <> '' THEN 1 ELSE 0 END),0) AS yijieshou,
           isnull(sum(CASE WHEN xiyizhuangtai LIKE '%已洗%' THEN 1 ELSE 0 END),0) AS yixihao,
           isnull(sum(jianshu),0) AS jianshu
    FROM t_shouyi_kaidan WHERE quzou = 0
END
GO

-- The program re-creates this procedure with ALTER PROC at every start (F_main.Lifecycle.cs); the body
-- below is that same text, so the ALTER has a procedure to replace.
CREATE PROCEDURE [dbo].[L_YiWu_tongji]
@date1 varchar(50),
@date2 varchar(50),
@yiwu_dalei varchar(50),
@yiwu_name varchar(50),
@server_type varchar(50),
@xiyizhuangtai varchar(50)
as
  if (@xiyizhuangtai = '未送洗')
                begin
select* from  t_shouyi_kaidan where   left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and((fasong = 0 and tuiyi = 0 and quzou = 0)  and xiyizhuangtai like '%未送洗%') order by piaodanhao desc
   end
if (@xiyizhuangtai = '已送洗')
                begin
select* from  t_shouyi_kaidan where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  and(jiaojieyuan is not null and jiaojieyuan <> '') and(jieshouyuan is null or jieshouyuan = '') and(quyiyuan is null or quyiyuan = '')  order by piaodanhao desc
   end
if (@xiyizhuangtai = '已接收')
                begin
select* from  t_shouyi_kaidan where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and(jieshoushijian <> '' or jieshoushijian <> null)
   end

if (@xiyizhuangtai = '已洗好')
                begin
select* from  t_shouyi_kaidan where left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and xiyizhuangtai like '%已洗完%' order by piaodanhao desc
   end

if (@xiyizhuangtai = '已取走')
                begin
select* from  t_shouyi_kaidan where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date))<= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  and quzou = 1 order by piaodanhao desc
   end

if (@xiyizhuangtai = '退款衣物')
                begin
select* from  v_xiaofei_jilu where  left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type and tuikuan  like '%退款%' order by piaodanhao desc
   end
if (@xiyizhuangtai = '返洗衣物')
                begin
select* from  v_xiaofei_jilu where   left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  and(fanxiyuan is not null   or fanxi_date is not null) order by piaodanhao desc
   end
if (@xiyizhuangtai = '')
                begin
select* from  t_shouyi_kaidan where   left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 and left(shouyi_date, charindex(' ',shouyi_date)) <= @date2 and yiwu_dalei like @yiwu_dalei and yiwu_name like @yiwu_name and server_type like @server_type  order by piaodanhao desc
   end
GO

CREATE PROCEDURE [dbo].[L_YiWu_tongji_mingxi] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @yiwu_dalei varchar(50) = '%', @yiwu_name varchar(50) = '%', @server_type varchar(50) = '%', @xiyizhuangtai varchar(50) = ''
AS
BEGIN
    -- totals of the rows L_YiWu_tongji lists for the same state
    IF (@xiyizhuangtai = '退款衣物')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM v_xiaofei_jilu WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND tuikuan LIKE '%退款%'
    ELSE IF (@xiyizhuangtai = '返洗衣物')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM v_xiaofei_jilu WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND (fanxiyuan IS NOT NULL OR fanxi_date IS NOT NULL)
    ELSE IF (@xiyizhuangtai = '未送洗')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM t_shouyi_kaidan WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND fasong = 0 AND tuiyi = 0 AND quzou = 0 AND xiyizhuangtai LIKE '%未送洗%'
    ELSE IF (@xiyizhuangtai = '已送洗')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM t_shouyi_kaidan WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND (jiaojieyuan IS NOT NULL AND jiaojieyuan <> '') AND (jieshouyuan IS NULL OR jieshouyuan = '') AND (quyiyuan IS NULL OR quyiyuan = '')
    ELSE IF (@xiyizhuangtai = '已接收')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM t_shouyi_kaidan WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND jieshoushijian IS NOT NULL
    ELSE IF (@xiyizhuangtai = '已洗好')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM t_shouyi_kaidan WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND xiyizhuangtai LIKE '%已洗完%'
    ELSE IF (@xiyizhuangtai = '已取走')
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM t_shouyi_kaidan WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type AND quzou = 1
    ELSE
        SELECT count(*) AS [count], count(DISTINCT piaodanhao) AS piaodanshu, isnull(sum(jianshu),0) AS jianshu, isnull(sum(zhehou_danjia),0) AS zhehou_danjia FROM t_shouyi_kaidan WHERE left(shouyi_date, charindex(' ', shouyi_date)) >= @date1 AND left(shouyi_date, charindex(' ', shouyi_date)) <= @date2 AND yiwu_dalei LIKE @yiwu_dalei AND yiwu_name LIKE @yiwu_name AND server_type LIKE @server_type
END
GO

CREATE PROCEDURE [dbo].[L_CheXiao] @text varchar(50)
AS
BEGIN
    -- the garment to revoke, by barcode
    SELECT * FROM t_shouyi_kaidan WHERE CAST(tiaoxingmahao AS varchar(50)) = @text
END
GO

CREATE PROCEDURE [dbo].[L_CheXiao_Piaodan] @text varchar(50)
AS
BEGIN
    -- the garments of the ticket to revoke
    SELECT * FROM t_shouyi_kaidan WHERE piaodanhao = @text ORDER BY id
END
GO

CREATE PROCEDURE [dbo].[L_TuiKuan] @text varchar(50)
AS
BEGIN
    -- the picked-up garments of the ticket to refund
    SELECT * FROM t_quzou_yiwu WHERE piaodanhao = @text ORDER BY id
END
GO

CREATE PROCEDURE [dbo].[L_TuiKuan_Tiaoma] @text varchar(50)
AS
BEGIN
    -- the picked-up garment to refund, by barcode
    SELECT * FROM t_quzou_yiwu WHERE CAST(tiaoxingmahao AS varchar(50)) = @text
END
GO

CREATE PROCEDURE [dbo].[S_sjtongpiaodan] @date1 varchar(50) = '', @date2 varchar(50) = ''
AS
BEGIN
    -- @date1 = ticket number, @date2 = garment barcode (Search.S_Tongpiaodan)
    SELECT * FROM t_shouyi_kaidan
    WHERE (isnull(@date1,'') <> '' AND piaodanhao = @date1)
       OR (isnull(@date2,'') <> '' AND CAST(tiaoxingmahao AS varchar(50)) = @date2)
    ORDER BY id
END
GO

CREATE PROCEDURE [dbo].[L_GetClothesPT] @type varchar(50)
AS
BEGIN
    SELECT * FROM t_xiyi WHERE dalei = @type ORDER BY order_id
END
GO

CREATE PROCEDURE [dbo].[L_GetClothesPY] @type varchar(50)
AS
BEGIN
    SELECT * FROM t_piyi WHERE dalei = @type ORDER BY order_id
END
GO

CREATE PROCEDURE [dbo].[L_GetSearch_weixiwan]
AS
BEGIN
    SELECT * FROM v_xiaofei_jilu WHERE isnull(xiyizhuangtai,'') NOT LIKE '%已洗%' ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_GetSearch_yixiwan]
AS
BEGIN
    SELECT * FROM v_xiaofei_jilu WHERE xiyizhuangtai LIKE '%已洗%' ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[L_GetSearch_zidingyi]
AS
BEGIN
    SELECT * FROM v_xiaofei_jilu ORDER BY piaodanhao DESC
END
GO

CREATE PROCEDURE [dbo].[sp_Modif_name_Image] @id int, @f_name_image image
AS
BEGIN
    UPDATE t_xiyi SET f_name_image = @f_name_image WHERE id = @id
    RETURN 0
END
GO

CREATE PROCEDURE [dbo].[sp_Modif_name_ImagePY] @id int, @f_name_image image
AS
BEGIN
    UPDATE t_piyi SET f_name_image = @f_name_image WHERE id = @id
    RETURN 0
END
GO

CREATE PROCEDURE [dbo].[XY_ReadImage] @type varchar(25)
AS
BEGIN
    -- the picture of a garment name in the price lists
    SELECT id, yw_name, f_name_image FROM t_xiyi WHERE yw_name = @type AND f_name_image IS NOT NULL
END
GO
