/*
 * Fixed integer codes grouped under nested classes and reached through static instances, so
 * t_member.充值.现金 is 47, while 退卡 is a direct static field. All are readonly, so none can change at
 * run time, and none repeats a value in t_yiwuType.
 */
namespace launder
{
    public static class t_member
    {
        public static readonly T总额 总额 = new T总额();
        public static readonly T办卡 办卡 = new T办卡();
        public static readonly T充值 充值 = new T充值();
        public static readonly T补卡 补卡 = new T补卡();
        public static readonly int 退卡 = 64;
        public class T总额
        {
            public readonly int 会员 = 2;
        }
        public class T办卡
        {
            public readonly int 办卡 = 43;
            public readonly int 现金 = 44;
            public readonly int 银联卡 = 45;
        }
        public class T充值
        {
            public readonly int 充值 = 46;
            public readonly int 现金 = 47;
            public readonly int 银联卡_微信 = 48;
        }
        public class T补卡
        {
            public readonly int 补卡 = 60;
            public readonly int 现金 = 61;
            public readonly int 银联卡 = 62;
            public readonly int 信用卡还款 = 63;
        }
    }
}
