/*
 * Fixed integer codes in the same shape as t_member: each nested class holds readonly fields
 * reached through a static instance, so t_yiwuType.取衣.件数 is 54. The codes run from 50 to 58 with
 * no gaps or repeats.
 */
namespace launder
{
    public static class t_yiwuType
    {
        public static readonly T总件数 总件数 = new T总件数();
        public static readonly T收衣 收衣 = new T收衣();
        public static readonly T取衣 取衣 = new T取衣();
        public static readonly T返洗 返洗 = new T返洗();
        public static readonly T退衣 退衣 = new T退衣();
        public class T总件数
        {
            public readonly int 件数 = 50;
        }
        public class T收衣
        {
            public readonly int 票单 = 51;
            public readonly int 件数 = 52;
        }
        public class T取衣
        {
            public readonly int 票单 = 53;
            public readonly int 件数 = 54;
        }
        public class T返洗
        {
            public readonly int 票单 = 55;
            public readonly int 件数 = 56;
        }
        public class T退衣
        {
            public readonly int 票单 = 57;
            public readonly int 件数 = 58;
        }
    }
}
