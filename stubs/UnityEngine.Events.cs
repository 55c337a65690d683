// Stand-in for Unity's engine: UnityEvent, and namespaces that this project only imports.
using System;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action calls;
        public void AddListener(Action call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
