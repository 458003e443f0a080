namespace launder.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static CultureInfo resourceCulture;
        private static System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static System.Drawing.Bitmap _1001
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_1001", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _1002
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_1002", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _1003
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_1003", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _123
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("123", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _20
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("20", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _20080320132824608
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("20080320132824608", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _20080320132825472
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("20080320132825472", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _220
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("220", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _3
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_3", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _3333
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("3333", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap _4
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("_4", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap A
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("A", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap b
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("b", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap b1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("b1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap baojing
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("baojing", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap Beijingchagn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Beijingchagn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap btn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("btn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap btnselect
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("btnselect", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap c
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("c", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap chaxun
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("chaxun", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap cheng
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("cheng", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap chongzhibtn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("chongzhibtn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap chongzhibtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("chongzhibtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap chongzhibtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("chongzhibtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap closea
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("closea", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap closeb
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("closeb", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap daohangbeijing
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("daohangbeijing", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap fakabtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("fakabtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap fakabtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("fakabtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap huiyuanbtn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("huiyuanbtn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap huiyuanbtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("huiyuanbtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap huiyuanbtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("huiyuanbtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap jiezhangbtn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("jiezhangbtn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap jiezhangbtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("jiezhangbtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap jiezhangbtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("jiezhangbtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap lan
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("lan", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap loadingaaa
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("loadingaaa", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap log_beijing
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("log_beijing", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap log_beijing1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("log_beijing1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap morebtn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("morebtn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap morebtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("morebtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap quyibtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("quyibtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap quyibtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("quyibtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap Sctab
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("Sctab", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap shouyibtn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("shouyibtn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap shouyibtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("shouyibtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap shouyibtn11
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("shouyibtn11", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap shouyibtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("shouyibtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap shouyibtn21
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("shouyibtn21", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap top
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("top", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap top1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("top1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap top2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("top2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap tuichubtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("tuichubtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap tuichubtn11
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("tuichubtn11", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap tuichubtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("tuichubtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("launder.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap u盘备份
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("u盘备份", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap U盘数据传输
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("U盘数据传输", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap wenhao
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("wenhao", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap wuhao
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("wuhao", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap wuhao1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("wuhao1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap ww
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("ww", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap wxzf
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("wxzf", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap wxzz
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("wxzz", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap yiwubtn
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("yiwubtn", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap yiwubtn1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("yiwubtn1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap yiwubtn2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("yiwubtn2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap yuyue
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("yuyue", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zfbsys
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zfbsys", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zfbzf
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zfbzf", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zhifubao
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zhifubao", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zhuangtai
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zhuangtai", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zidingyishouyi
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zidingyishouyi", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zz
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zz", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap zzb
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("zzb", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 上传设置
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("上传设置", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 上门
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("上门", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 上门收衣
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("上门收衣", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员修改
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员修改", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员充值
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员充值", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员发卡
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员发卡", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员发卡1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员发卡1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员发卡11
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员发卡11", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员密码
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员密码", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员挂失
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员挂失", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 会员查询
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("会员查询", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 关闭moving
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("关闭moving", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 其他收入
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("其他收入", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 到期注册
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("到期注册", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 加载器2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("加载器2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 取衣按钮
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("取衣按钮", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 取衣按钮1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("取衣按钮1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 图标120像素大小
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("图标120像素大小", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 图标120支出
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("图标120支出", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 图标120顾客取衣
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("图标120顾客取衣", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 图标120顾客挂衣
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("图标120顾客挂衣", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 图标120顾客收衣
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("图标120顾客收衣", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 在线下单
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("在线下单", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 基本数据设置
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("基本数据设置", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 基本数据设置1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("基本数据设置1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 如何注册
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("如何注册", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 如何注册1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("如何注册1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 密码
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("密码", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 左边
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("左边", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 年长单
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("年长单", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 年长单1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("年长单1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 底部状态栏
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("底部状态栏", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 店内会员
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("店内会员", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 手工接受
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("手工接受", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 手工接受1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("手工接受1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 批量背景
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("批量背景", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 批量背景1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("批量背景1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 批量背景2
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("批量背景2", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 批量背景3
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("批量背景3", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 搜索背景
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("搜索背景", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 搜索背景1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("搜索背景1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 操作员修改
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("操作员修改", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 操作员管理
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("操作员管理", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 收取衣物
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("收取衣物", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 收衣服读卡
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("收衣服读卡", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 收衣流程副本
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("收衣流程副本", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 数据恢复
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("数据恢复", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 数据清空
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("数据清空", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 最大化
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("最大化", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 最小化moving
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("最小化moving", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 最小化切换
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("最小化切换", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 最小化切换ing
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("最小化切换ing", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 月账单
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("月账单", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 权限设计
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("权限设计", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 查询
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("查询", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 檫试
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("檫试", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 正常
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("正常", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 正常1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("正常1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 洗衣管理
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("洗衣管理", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 洗衣管理专家
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("洗衣管理专家", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 活动打折设置
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("活动打折设置", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 消费金额查询
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("消费金额查询", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 短信
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("短信", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 短信1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("短信1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 短信发送
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("短信发送", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 短信发送1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("短信发送1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 短信发送11
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("短信发送11", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 结账查询
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("结账查询", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 绿
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("绿", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 职员结账
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("职员结账", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 背景1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("背景1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 背景图
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("背景图", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 自动数据传输
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("自动数据传输", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 蓝
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("蓝", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物位置调整
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物位置调整", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物发送
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物发送", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物名称价格设置副本
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物名称价格设置副本", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物属性设置
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物属性设置", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物挂点设置副本
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物挂点设置副本", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物接收
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物接收", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物接收1
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物接收1", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物查询
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物查询", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物返洗
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物返洗", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 衣物退款
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("衣物退款", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 评价
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("评价", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 账目查询
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("账目查询", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 退出
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("退出", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 顶部
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("顶部", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 顶部版本号修改副本
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("顶部版本号修改副本", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 预约下单
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("预约下单", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 预约下单_1_
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("预约下单(1)", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }

        internal static System.Drawing.Bitmap 黄
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("黄", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }
    

        internal static System.Drawing.Bitmap dorrazo
        {
            get
            {
                object objectValue = RuntimeHelpers.GetObjectValue(ResourceManager.GetObject("dorrazo", resourceCulture));
                return (System.Drawing.Bitmap) objectValue;
            }
        }
    }
}
