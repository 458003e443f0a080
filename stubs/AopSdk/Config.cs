// Stand-in for the Alipay payment SDK (namespaces Com.Alipay, AopSdk.util, AopSdk.Example,
// AliPay), for its callers (F_main.Lifecycle, Frmzhifu): only the static Com.Alipay.Config with
// appId and pid, which the program sets from its settings and reads back. The other namespaces
// are imported by the program and nothing is used from them. No payment host is reached.
// Not part of the program.
namespace Com.Alipay
{
    public static class Config
    {
        public static string appId { get; set; }
        public static string pid { get; set; }
    }
}

namespace AopSdk.util { internal static class NamespaceMarker { } }
namespace AopSdk.Example { internal static class NamespaceMarker { } }
namespace AliPay { internal static class NamespaceMarker { } }
