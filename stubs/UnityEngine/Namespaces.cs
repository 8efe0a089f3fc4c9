// Stand-in for the Unity namespaces that the scripts import and call nothing from: each needs a
// type to exist.
namespace UnityEngine.Advertisements
{
	internal static class Imported { }
}

namespace UnityEngine.SceneManagement
{
	internal static class Imported { }
}

namespace UnityEngine.Networking
{
	internal static class Imported { }
}
