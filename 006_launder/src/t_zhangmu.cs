/*
 * Exposes fixed integer ids through static singleton objects, so callers write paths such as
 * t_zhangmu.总额.取衣 or t_zhangmu.总额.其他.现金 instead of bare numbers. Every value is a readonly field
 * set when its object is constructed and never changes afterwards.
 */
namespace launder
{
    // The report-tree rows of t_treeview, by the names the code reads them under; each value is
    // the row id (006_launder/sql/03_rows.sql).
    public static class t_zhangmu
    {
        public static readonly T总额 总额 = new T总额();
        public static readonly T其他收入 其他收入 = new T其他收入();
        public static readonly T未付款 未付款 = new T未付款();
        /// <summary>
        /// The field that repeats its class's name holds the group's own id; for example, 总额.总额 is
        /// 1, and the child ids sit beside it.
        /// </summary>
        public class T总额
        {
            public readonly int 总额 = 1;
            public readonly int 收衣总数 = 3;
            public readonly int 取衣 = 4;
            public readonly int 退款 = 5;
            /// <summary>
            /// In this nested group, 总额.其他.总额 is 6, but its other members jump to 40–42, so the ids
            /// do not follow the nesting order.
            /// </summary>
            public readonly T其他 其他 = new T其他();
            public readonly int 洗衣卷 = 10;
            public readonly int 取衣洗衣券 = 11;
            public readonly int 退款洗衣卷 = 12;
            public readonly int 储值卡 = 22;
            public readonly int 优惠卡 = 23;
            public readonly int 信用卡 = 24;
            public readonly int 赠款 = 25;
            public readonly int 银联卡 = 26;
            public readonly int 现金_洗衣卷 = 27;
            public readonly int 取衣储值卡 = 28;
            public readonly int 取衣优惠卡 = 29;
            public readonly int 取衣信用卡 = 30;
            public readonly int 取衣赠款 = 31;
            public readonly int 取衣银联卡 = 32;
            public readonly int 取衣后付 = 33;
            public readonly int 退款储值卡 = 34;
            public readonly int 退款优惠卡 = 35;
            public readonly int 退款信用卡 = 36;
            public readonly int 退款赠款 = 37;
            public readonly int 退款银联卡 = 38;
            public readonly int 退款后付 = 39;
            public class T其他
            {
                public readonly int 总额 = 6;
                public readonly int 储值 = 40;
                public readonly int 赠款 = 41;
                public readonly int 现金 = 42;
            }
        }
        /// <summary>
        /// 其他收入 and 未付款 each hold only their own id, 7 and 8.
        /// </summary>
        public class T其他收入
        {
            public readonly int 其他收入 = 7;
        }
        public class T未付款
        {
            public readonly int 未付款 = 8;
        }
    }
}
