// Stand-in for the ThoughtWorks QR code library (namespaces ThoughtWorks.QRCode.Codec and
// ThoughtWorks.QRCode.Codec.Data). The program imports both namespaces in ten files and calls
// nothing from them, so this holds the namespaces only; a caller that needs QR codes would hand
// on to the served QRCoder package. Not part of the program.
namespace ThoughtWorks.QRCode.Codec { internal static class NamespaceMarker { } }
namespace ThoughtWorks.QRCode.Codec.Data { internal static class NamespaceMarker { } }
