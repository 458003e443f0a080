// Stand-in for the WeChat Pay SDK (namespace WxPayAPI), for its callers (F_main.Lifecycle,
// Frmzhifu): only the static WxPayConfig with APPID, MCHID and KEY, which the program sets and
// reads back. No payment host is reached. Not part of the program.
namespace WxPayAPI
{
    public static class WxPayConfig
    {
        public static string APPID { get; set; }
        public static string MCHID { get; set; }
        public static string KEY { get; set; }
    }
}
