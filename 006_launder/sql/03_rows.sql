-- Rows the program assumes exist in database xiyi.

-- One-row settings, as the program's own clear-data function re-creates them (F_beifen).
INSERT INTO chuansongdai (is_date,mouth,cent,paper,other,chizhika_type,is_youhui_jizhang,is_suoping,guest,yujing) VALUES (0,'输送线一',0,'58','否','磁条卡\IC卡',0,0,'是','是')
INSERT INTO t_tiaoma_chushizhi (tiaoma_chushizhi) VALUES (10001)
INSERT INTO t_xitong_dazhe (xiyi_dazhelv) VALUES (100)
-- The store row that F_main looks up by the name it sets at start (fendian_name).
INSERT INTO t_dianmian_sz (dianming,gongsijianjie,dayin_dianming,dayin_luming) VALUES ('试用门店','贵重物品请提前声明!','试用门店','试用')
GO

-- Card kinds: one issued kind of each type the code selects (ka_leixing stored-value, discount or credit card; faxing issued).
-- Rates of 100 mean full price; the service flags let the card's rate apply to every service.
INSERT INTO t_kazhong_leixing (ka_name,ka_leixing,faxing,ka_dazelv,xiyi,piyi,zhibu,ranse,changguixi,dantang,shuixi,ganxi,qingxi,shangguang,baoyang,jinkoujiang,guochanjiang,xiyi_zhelv,piyi_zhelv,ranse_zhelv,zhibu_zhelv,ka_zhiliujin,zuishaochongzhi,faka_shoufei,ka_shoufeijine,ka_keyongjine,money,cent,is_qixian,chongzhi_IsEdit,zengkuan_IsEdit,is_Grant_drape) VALUES ('普通储值卡','储值卡','发行',100,1,1,1,1,1,1,1,1,1,1,1,1,1,100,100,100,100,0,0,0,0,0,0,0,0,1,1,0)
INSERT INTO t_kazhong_leixing (ka_name,ka_leixing,faxing,ka_dazelv,xiyi,piyi,zhibu,ranse,changguixi,dantang,shuixi,ganxi,qingxi,shangguang,baoyang,jinkoujiang,guochanjiang,xiyi_zhelv,piyi_zhelv,ranse_zhelv,zhibu_zhelv,ka_zhiliujin,zuishaochongzhi,faka_shoufei,ka_shoufeijine,ka_keyongjine,money,cent,is_qixian,chongzhi_IsEdit,zengkuan_IsEdit,is_Grant_drape,endyear,qixian_danwei) VALUES ('普通优惠卡','优惠卡','发行',100,1,1,1,1,1,1,1,1,1,1,1,1,1,100,100,100,100,0,0,0,0,0,0,0,0,1,1,0,'1','年')
INSERT INTO t_kazhong_leixing (ka_name,ka_leixing,faxing,ka_dazelv,xiyi,piyi,zhibu,ranse,changguixi,dantang,shuixi,ganxi,qingxi,shangguang,baoyang,jinkoujiang,guochanjiang,xiyi_zhelv,piyi_zhelv,ranse_zhelv,zhibu_zhelv,ka_zhiliujin,zuishaochongzhi,faka_shoufei,ka_shoufeijine,ka_keyongjine,money,cent,is_qixian,chongzhi_IsEdit,zengkuan_IsEdit,is_Grant_drape) VALUES ('普通信用卡','信用卡','发行',100,1,1,1,1,1,1,1,1,1,1,1,1,1,100,100,100,100,0,0,0,0,0,0,0,0,1,1,0)
GO

-- The first operator: login code 001 (the code treats 001 as the built-in administrator), password
-- compared in plain text (local_class.p_jiami returns its input), every permission text the code tests
-- and every right the rights forms (Frm_PersonnelSet, F_Quanxian) offer.
INSERT INTO pub_login_user (login_code,login_name,login_pass,IsRememberPwd,quanxian) VALUES ('001','管理员','888',0,'推送补发/总部卡充值/连锁卡发行/连锁卡充值/连锁卡退款/总部卡记录/卡发行记录/卡充值记录/卡退款记录/总部信息/经营方案/上传设置/本店数据导出/总部数据导入/自动数据传输/工厂衣物接收/职员结账/结账查询/账目查询/员工统计/可以卡查询/职员留言/短信群发/店员交班/其他收入/店内支出/店内总账/月账单/年账单/收取衣物/衣物送洗/衣物上挂/顾客取衣/衣物返洗/衣物退款/票单打印/附加信息/未上挂衣物/可下挂衣物/衣物查询/返洗查询/退款查询/衣物统计/会员发卡/会员充值/会员挂失/会员退卡/店内会员/其他消费/会员账单/会员统计/会员修改/会员密码/礼品兑换/变更记录/消费记录/黑白名单/信用卡还款/散客管理/信用卡调整/信用卡账单/消费统计/衣物名称设置/衣物说明管理/衣物挂点设置/衣物位置调整/基本数据设置/会员卡类设置/店内活动设置/积分礼品设置/店内员工/员工修改/员工权限/数据恢复/数据备份/数据清空/操作日志/软件升级/到期注册/软件帮助/软件提醒/软件版本/手持机设置/会员查询/可疑卡查询/外店消费查询/短信查询/微账单/在线下单/上门收衣/预约下单/客户评价/短信设置/连锁店管理/会员充值/蓄卡/信用卡服务/关闭软件/卡种类设置/名称价格设置/衣物属性管理/活动打折设置/挂失解挂/生产预警/耗材领取/耗材信息/工具领取/工具归还/日常支出/衣物赔偿/工-资/耗-材/固定资产/工-具/设-备/总支出额/生产成本/纯利润/总账管理/收衣流程设置/会员积分设置/手持机数据传输/操作员管理/织补价格设置/变更查询/消费金额统计/操作员修改/权限设置/支-出/业务分析/数据初始化/U盘数据传输/短信发送')
GO

-- Settlement report tree (Frm_zhiyuanjiezhang). Roots: 1 accounts, 2 members, 50 garments (LoadNode).
-- Fixed parents of the per-card-kind rows: 22, 25, 28, 31, 34, 37 (local_class.InsertStrutTreeViewKaInFo).
-- Rows from id 75 up are added per card kind at run time; 74 is the last fixed id.
-- is_bottom: 1 adds to turnover, -1 subtracts, NULL (group rows) does not count.
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (1,0,'账目总额',0,NULL,1) -- t_zhangmu.总额.总额
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (2,0,'会员总额',0,NULL,1) -- t_member.总额.会员
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (3,1,'收衣收款',0,NULL,1) -- t_zhangmu.总额.收衣总数
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (4,1,'取衣收款',0,NULL,1) -- t_zhangmu.总额.取衣
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (5,1,'退款',0,NULL,1) -- t_zhangmu.总额.退款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (6,1,'其他消费',0,NULL,1) -- t_zhangmu.总额.其他.总额
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (7,1,'其他收入',0,1,1) -- t_zhangmu.其他收入.其他收入
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (8,1,'未付款',0,1,1) -- t_zhangmu.未付款.未付款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (10,3,'洗衣券',0,1,1) -- t_zhangmu.总额.洗衣卷
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (11,4,'洗衣券',0,1,1) -- t_zhangmu.总额.取衣洗衣券
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (12,5,'洗衣券',0,-1,1) -- t_zhangmu.总额.退款洗衣卷
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (22,3,'储值卡',0,NULL,1) -- t_zhangmu.总额.储值卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (23,3,'优惠卡',0,1,1) -- t_zhangmu.总额.优惠卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (24,3,'信用卡',0,1,1) -- t_zhangmu.总额.信用卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (25,3,'赠款',0,NULL,1) -- t_zhangmu.总额.赠款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (26,3,'银联卡',0,1,1) -- t_zhangmu.总额.银联卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (27,3,'现金',0,1,1) -- t_zhangmu.总额.现金_洗衣卷
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (28,4,'储值卡',0,NULL,1) -- t_zhangmu.总额.取衣储值卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (29,4,'优惠卡',0,1,1) -- t_zhangmu.总额.取衣优惠卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (30,4,'信用卡',0,1,1) -- t_zhangmu.总额.取衣信用卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (31,4,'赠款',0,NULL,1) -- t_zhangmu.总额.取衣赠款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (32,4,'银联卡',0,1,1) -- t_zhangmu.总额.取衣银联卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (33,4,'现金',0,1,1) -- t_zhangmu.总额.取衣后付
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (34,5,'储值卡',0,NULL,1) -- t_zhangmu.总额.退款储值卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (35,5,'优惠卡',0,-1,1) -- t_zhangmu.总额.退款优惠卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (36,5,'信用卡',0,-1,1) -- t_zhangmu.总额.退款信用卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (37,5,'赠款',0,NULL,1) -- t_zhangmu.总额.退款赠款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (38,5,'银联卡',0,-1,1) -- t_zhangmu.总额.退款银联卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (39,5,'现金',0,-1,1) -- t_zhangmu.总额.退款后付
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (40,6,'储值卡',0,1,1) -- t_zhangmu.总额.其他.储值
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (41,6,'赠款',0,1,1) -- t_zhangmu.总额.其他.赠款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (42,6,'现金',0,1,1) -- t_zhangmu.总额.其他.现金
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (43,2,'办卡',0,NULL,1) -- t_member.办卡.办卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (44,43,'现金',0,1,1) -- t_member.办卡.现金
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (45,43,'银联卡',0,1,1) -- t_member.办卡.银联卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (46,2,'充值',0,NULL,1) -- t_member.充值.充值
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (47,46,'现金',0,1,1) -- t_member.充值.现金
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (48,46,'银联卡/微信',0,1,1) -- t_member.充值.银联卡_微信
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (50,0,'衣物总件数',0,NULL,1) -- t_yiwuType.总件数.件数
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (51,50,'收衣票单',0,NULL,1) -- t_yiwuType.收衣.票单
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (52,50,'收衣件数',0,NULL,1) -- t_yiwuType.收衣.件数
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (53,50,'取衣票单',0,NULL,1) -- t_yiwuType.取衣.票单
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (54,50,'取衣件数',0,NULL,1) -- t_yiwuType.取衣.件数
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (55,50,'返衣票单',0,NULL,1) -- t_yiwuType.返洗.票单
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (56,50,'返衣件数',0,NULL,1) -- t_yiwuType.返洗.件数
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (57,50,'退衣票单',0,NULL,1) -- t_yiwuType.退衣.票单
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (58,50,'退衣件数',0,NULL,1) -- t_yiwuType.退衣.件数
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (60,2,'补卡',0,NULL,1) -- t_member.补卡.补卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (61,60,'现金',0,1,1) -- t_member.补卡.现金
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (62,60,'银联卡',0,1,1) -- t_member.补卡.银联卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (63,2,'信用卡还款',0,1,1) -- t_member.补卡.信用卡还款
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (64,2,'退卡',0,-1,1) -- t_member.退卡
INSERT INTO t_treeview (id,pre_id,type_name,jine,is_bottom,selected) VALUES (74,-1,'(保留)',0,NULL,1) -- last fixed id: card-kind rows start at 75
GO
