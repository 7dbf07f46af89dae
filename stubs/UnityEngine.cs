// Stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour {
    public GameObject gameObject;

    public static void Destroy(GameObject obj)
    {
        // This stub only sets a flag, at once, while Unity removes the object after the current
        // frame.
        obj.destroyed = true;
    }
}

public class GameObject {
    public bool activeSelf = true;
    public bool destroyed;
    MonoBehaviour script;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        script = new T { gameObject = this };
        SendMessage("Awake");
        return (T)script;
    }

    public void SetActive(bool value)
    {
        bool shown = value && !activeSelf;
        activeSelf = value;
        if (shown)
        {
            SendMessage("OnEnable");
        }
    }

    public void SendMessage(string methodName)
    {
        if (!destroyed)
        {
            script.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(script, null);
        }
    }
}

public class Time {
    public static float deltaTime;
}
