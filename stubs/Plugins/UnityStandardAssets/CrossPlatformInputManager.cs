// Stand-in for Unity Standard Assets: the CrossPlatformInput namespace, which src only imports (type only).
namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
    }
}
