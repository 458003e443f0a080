-- Stored procedures: lists and lookups (paging over a named table, one value from a named table,
-- the system discount row, the settlement report tree). Their callers: launder_class/Member.cs,
-- Caiwu.cs, ____/Frm_zhiyuanjiezhang.cs.

CREATE PROCEDURE [dbo].[GetRecordFromfenye] @tblName varchar(50), @fldName varchar(50) = 'order_id', @PageSize int = 56, @PageIndex int = 1, @IsCount bit = 0, @OrderType bit = 0, @strWhere varchar(1000) = ''
AS
BEGIN
    -- One page (1-based @PageIndex, @PageSize rows) of table @tblName ordered by @fldName
    -- (@OrderType 1 = descending), optionally filtered by @strWhere (a condition without WHERE).
    -- @IsCount 1 returns the row count instead, as column Total.
    DECLARE @where varchar(1100)
    DECLARE @order varchar(200)
    DECLARE @sql varchar(4000)
    DECLARE @skip int
    SET @where = ''
    IF (isnull(@strWhere,'') <> '')
        SET @where = ' WHERE ' + @strWhere
    IF (isnull(@PageIndex,0) < 1)
        SET @PageIndex = 1
    IF (isnull(@PageSize,0) < 1)
        SET @PageSize = 56
    IF (isnull(@OrderType,0) = 1)
        SET @order = ' ORDER BY [' + @fldName + '] DESC, id DESC'
    ELSE
        SET @order = ' ORDER BY [' + @fldName + '], id'
    IF (isnull(@IsCount,0) = 1)
    BEGIN
        SET @sql = 'SELECT count(*) AS Total FROM [' + @tblName + ']' + @where
        EXEC(@sql)
        RETURN
    END
    SET @skip = (@PageIndex - 1) * @PageSize
    IF (@skip = 0)
        SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(20)) + ' * FROM [' + @tblName + ']' + @where + @order
    ELSE
    BEGIN
        IF (@where = '')
            SET @where = ' WHERE '
        ELSE
            SET @where = @where + ' AND '
        SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(20)) + ' * FROM [' + @tblName + ']' + @where
                 + 'id NOT IN (SELECT TOP ' + CAST(@skip AS varchar(20)) + ' id FROM [' + @tblName + ']'
                 + CASE WHEN isnull(@strWhere,'') <> '' THEN ' WHERE ' + @strWhere ELSE '' END + @order + ')' + @order
    END
    EXEC(@sql)
END
GO

CREATE PROCEDURE [dbo].[GetRecordFromfenye_sx] @tblName varchar(50), @fldName varchar(50) = 'order_id', @PageSize int = 56, @PageIndex int = 1, @IsCount bit = 0, @OrderType bit = 0, @strWhere varchar(1000) = ''
AS
BEGIN
    -- Same paging as GetRecordFromfenye, used for the price lists t_xiyi / t_piyi.
    EXEC GetRecordFromfenye @tblName, @fldName, @PageSize, @PageIndex, @IsCount, @OrderType, @strWhere
END
GO

CREATE PROCEDURE [dbo].[GetRecordFromfenye_zhuangtai] @tblName varchar(50), @fldName varchar(50) = 'order_id', @PageSize int = 84, @PageIndex int = 1, @zhu_id varchar(50) = 'order_id'
AS
BEGIN
    -- One page of a garment-attribute table ordered by @fldName: the key column @zhu_id ascending,
    -- any other column (use count cishu, last use zuihou_date) descending, then by @zhu_id.
    DECLARE @order varchar(200)
    DECLARE @sql varchar(4000)
    DECLARE @skip int
    IF (isnull(@PageIndex,0) < 1)
        SET @PageIndex = 1
    IF (isnull(@PageSize,0) < 1)
        SET @PageSize = 84
    IF (@fldName = @zhu_id)
        SET @order = ' ORDER BY [' + @zhu_id + '], id'
    ELSE
        SET @order = ' ORDER BY [' + @fldName + '] DESC, [' + @zhu_id + '], id'
    SET @skip = (@PageIndex - 1) * @PageSize
    IF (@skip = 0)
        SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(20)) + ' * FROM [' + @tblName + ']' + @order
    ELSE
        SET @sql = 'SELECT TOP ' + CAST(@PageSize AS varchar(20)) + ' * FROM [' + @tblName + '] WHERE id NOT IN (SELECT TOP '
                 + CAST(@skip AS varchar(20)) + ' id FROM [' + @tblName + ']' + @order + ')' + @order
    EXEC(@sql)
END
GO

CREATE PROCEDURE [dbo].[L_GetTableValue] @table varchar(50), @code varchar(50), @value varchar(50) = NULL OUTPUT
AS
BEGIN
    -- The id of the row of table @table whose code is @code (asset and expense tables share code).
    DECLARE @sql nvarchar(1000)
    SET @sql = N'SELECT @v = CAST(id AS varchar(50)) FROM [' + @table + N'] WHERE code = @c'
    EXEC sp_executesql @sql, N'@c varchar(50), @v varchar(50) OUTPUT', @c = @code, @v = @value OUTPUT
END
GO

CREATE PROCEDURE [dbo].[L_GetXTZKInform]
AS
BEGIN
    SELECT * FROM t_xitong_dazhe
END
GO

CREATE PROCEDURE [dbo].[InsertTreeViewStruct]
AS
BEGIN
    -- Puts back the fixed rows (ids 1-74) of the settlement report tree when they are missing.
    DECLARE @n int
    SELECT @n = count(*) FROM t_treeview WHERE id <= 74
    IF (@n = 0)
    BEGIN
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (1,0,'账目总额',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (2,0,'会员总额',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (3,1,'收衣收款',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (4,1,'取衣收款',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (5,1,'退款',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (6,1,'其他消费',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (7,1,'其他收入',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (8,1,'未付款',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (10,3,'洗衣券',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (11,4,'洗衣券',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (12,5,'洗衣券',0,-1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (22,3,'储值卡',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (23,3,'优惠卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (24,3,'信用卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (25,3,'赠款',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (26,3,'银联卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (27,3,'现金',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (28,4,'储值卡',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (29,4,'优惠卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (30,4,'信用卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (31,4,'赠款',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (32,4,'银联卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (33,4,'现金',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (34,5,'储值卡',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (35,5,'优惠卡',0,-1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (36,5,'信用卡',0,-1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (37,5,'赠款',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (38,5,'银联卡',0,-1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (39,5,'现金',0,-1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (40,6,'储值卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (41,6,'赠款',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (42,6,'现金',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (43,2,'办卡',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (44,43,'现金',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (45,43,'银联卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (46,2,'充值',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (47,46,'现金',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (48,46,'银联卡/微信',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (50,0,'衣物总件数',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (51,50,'收衣票单',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (52,50,'收衣件数',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (53,50,'取衣票单',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (54,50,'取衣件数',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (55,50,'返衣票单',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (56,50,'返衣件数',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (57,50,'退衣票单',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (58,50,'退衣件数',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (60,2,'补卡',0,NULL,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (61,60,'现金',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (62,60,'银联卡',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (63,2,'信用卡还款',0,1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (64,2,'退卡',0,-1,1)
        INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (74,-1,'(保留)',0,NULL,1)
    END
END
GO

-- Clerk settlement helpers (Finance.ZhiYuanJiezhang / zhiyuan_money). No caller in the tree reads a
-- result or a written row, so these only read: the period's payment totals of one shop line, and
-- the last settlement's cash total.
CREATE PROCEDURE [dbo].[L_ZhiyuanJiezhang] @date1 varchar(50) = NULL, @date2 varchar(50) = NULL, @luming varchar(50) = ''
AS
BEGIN
    SELECT count(*) AS [count], isnull(sum(yingshou_jine),0) AS yingshou_jine, isnull(sum(xiaofei_jine),0) AS xiaofei_jine
    FROM t_xiaofei_jilu
    WHERE xiaofeidate BETWEEN CAST(@date1 AS datetime) AND CAST(@date2 AS datetime)
      AND (isnull(@luming,'') = '' OR roadname = @luming)
END
GO

CREATE PROCEDURE [dbo].[L_ZhiyuanJieZhang_money]
AS
BEGIN
    SELECT TOP 1 xianjin_zonge, jiezhang_date, jiezhangyuan FROM t_fendian_zhangdan ORDER BY id DESC
END
GO
