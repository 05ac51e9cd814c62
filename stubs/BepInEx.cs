// Stand-in for BepInEx and Unity, which no registry serves: only what the plugin uses.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInProcess : Attribute
    {
        public BepInProcess(string processName) { }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}
