// Stand-in for the Unity engine: these namespaces hold one type each, only so that the game's
// `using` lines resolve; the game calls nothing in them.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour { }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest { }
}
