// Stand-in for the uCPf colour picker add-on: its uCPf.PhoneVideo.UI namespace, which src only imports (no types used).
namespace uCPf.PhoneVideo.UI
{
    internal static class NamespaceMarker
    {
    }
}
