// Stand-in for the Unity player: the scene, the life cycle as Unity calls it, the frame loop, and the
// host side (step frames, tap an object, press a key, dump the scene as text in place of a renderer).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>
        /// Simulated frame length; the unscaled clocks advance by this much each frame.
        /// </summary>
        public const float FrameTime = 1f / 30f;

        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        /// <summary>
        /// What the device reports; a test may change these.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static NetworkReachability reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static readonly List<string> openedUrls = new List<string>();

        internal static void Wake(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken)
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            if (behaviour.enabledFlag && !behaviour.destroyed && behaviour.gameObject.activeInHierarchy)
            {
                Enable(behaviour);
            }
        }

        internal static void Enable(MonoBehaviour behaviour)
        {
            if (!behaviour.live)
            {
                behaviour.live = true;
                behaviour.Call("OnEnable");
            }
        }

        internal static void Disable(MonoBehaviour behaviour)
        {
            if (behaviour.live)
            {
                behaviour.live = false;
                behaviour.Call("OnDisable");
            }
        }

        /// <summary>
        /// The object has just become active in the hierarchy: Awake and OnEnable for it and its
        /// active children.
        /// </summary>
        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour && !behaviour.destroyed && go.activeInHierarchy)
                {
                    Wake(behaviour);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf && go.activeInHierarchy)
                {
                    Activate(child.gameObject);
                }
            }
        }

        /// <summary>
        /// The object has just left the active hierarchy: OnDisable, and its coroutines stop.
        /// </summary>
        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour behaviour)
                {
                    StopCoroutines(behaviour);
                    Disable(behaviour);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    Deactivate(child.gameObject);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour behaviour)
        {
            foreach (Coroutine c in coroutines)
            {
                if (c.owner == behaviour)
                {
                    c.done = true;
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed)
            {
                return;
            }
            if (obj is Transform t)
            {
                obj = t.gameObject;
            }
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                {
                    Deactivate(go);
                }
                DestroyTree(go);
                Transform parent = go.transform.parent;
                if (parent != null)
                {
                    parent.children.Remove(go.transform);
                }
                roots.Remove(go);
            }
            else if (obj is Component c)
            {
                if (c is MonoBehaviour behaviour)
                {
                    StopCoroutines(behaviour);
                    Disable(behaviour);
                    if (behaviour.awoken)
                    {
                        behaviour.Call("OnDestroy");
                    }
                }
                c.gameObject.components.Remove(c);
                c.destroyed = true;
            }
            else
            {
                obj.destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components)
            {
                if (c is MonoBehaviour behaviour && behaviour.awoken)
                {
                    behaviour.Call("OnDestroy");
                }
                c.destroyed = true;
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            go.destroyed = true;
        }

        internal static void ProcessDestroys()
        {
            while (pendingDestroy.Count > 0)
            {
                Object obj = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        static IEnumerable<GameObject> ActiveObjects()
        {
            var stack = new Stack<GameObject>(roots.Where(r => r.activeSelf).Reverse());
            while (stack.Count > 0)
            {
                GameObject go = stack.Pop();
                yield return go;
                for (int i = go.transform.children.Count - 1; i >= 0; i--)
                {
                    GameObject child = go.transform.children[i].gameObject;
                    if (child.activeSelf)
                    {
                        stack.Push(child);
                    }
                }
            }
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            return ActiveObjects().SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.live).ToList();
        }

        /// <summary>
        /// Sends a message to every live behaviour, as the player does for OnApplicationPause.
        /// </summary>
        static void Broadcast(string message, object arg)
        {
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                behaviour.Call(message, arg);
            }
        }

        /// <summary>
        /// One frame: pending web requests finish, then Start for new behaviours, Update, coroutines,
        /// LateUpdate, and the objects destroyed during the frame go.
        /// </summary>
        public static void Step()
        {
            WWW.WaitPending();
            Time.BeginFrame();
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                if (!behaviour.started && behaviour.live)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                if (behaviour.started && behaviour.live)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                coroutine.Tick();
            }
            coroutines.RemoveAll(c => c.done);
            foreach (MonoBehaviour behaviour in LiveBehaviours())
            {
                if (behaviour.started && behaviour.live)
                {
                    behaviour.Call("LateUpdate");
                }
            }
            ProcessDestroys();
            keysDown.Clear();
        }

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Ceiling(seconds / FrameTime - 1e-3); frames > 0; frames--)
            {
                Step();
            }
        }

        /// <summary>
        /// A tap on the object, as NGUI's camera delivers it: the UICamera.onClick hook, then the
        /// OnClick message (UIButton, UIEventListener, scripts), then OnMouseDown.
        /// </summary>
        public static void Tap(GameObject go)
        {
            if (go == null || !go.activeInHierarchy)
            {
                throw new ArgumentException("Cannot tap " + (go == null ? "a missing object" : go.name) + ": it is not active");
            }
            if (UICamera.onClick != null)
            {
                UICamera.onClick(go);
            }
            go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnMouseDown", null, SendMessageOptions.DontRequireReceiver);
            ProcessDestroys();
        }

        /// <summary>
        /// Holds the key down for one frame.
        /// </summary>
        public static void PressKey(KeyCode key)
        {
            keysDown.Add(key);
            Step();
        }

        /// <summary>
        /// The player goes to the background (true) or comes back (false).
        /// </summary>
        public static void Pause(bool paused)
        {
            Broadcast("OnApplicationPause", paused);
            Broadcast("OnApplicationFocus", !paused);
        }

        /// <summary>
        /// Finds an active object by its path of names from a root, e.g. "UI Root/SmallItemPopup(Clone)/Close".
        /// </summary>
        public static GameObject Find(string path)
        {
            int slash = path.IndexOf('/');
            string rootName = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject root in roots.ToArray())
            {
                if (root.name == rootName && root.activeSelf)
                {
                    Transform found = slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
                    if (found != null && found.gameObject.activeInHierarchy)
                    {
                        return found.gameObject;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// The active scene as text: each active object, indented under its parent, with what its
        /// components show.
        /// </summary>
        public static string Dump()
        {
            var sb = new StringBuilder();
            foreach (GameObject root in roots.ToArray())
            {
                DumpObject(sb, root, 0);
            }
            return sb.ToString();
        }

        static void DumpObject(StringBuilder sb, GameObject go, int depth)
        {
            if (!go.activeSelf)
            {
                return;
            }
            sb.Append(' ', depth * 2).Append(go.name);
            string[] parts = go.components.Select(c => c.Describe()).Where(d => d != null).ToArray();
            if (parts.Length > 0)
            {
                sb.Append(" [").Append(string.Join("; ", parts)).Append(']');
            }
            sb.AppendLine();
            foreach (Transform child in go.transform.children)
            {
                DumpObject(sb, child.gameObject, depth + 1);
            }
        }

        /// <summary>
        /// Empties the scene, restarts the clocks and forgets the log handlers, loaded assets, texts,
        /// device settings and PlayerPrefs, for a fresh run in the same process.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject root in roots.ToArray())
            {
                DestroyNow(root);
            }
            roots.Clear();
            pendingDestroy.Clear();
            coroutines.Clear();
            keysDown.Clear();
            openedUrls.Clear();
            UICamera.onClick = null;
            UICamera.selectedObject = null;
            Time.Reset();
            Application.ClearLogHandlers();
            Resources.Clear();
            Localization.Reset();
            PlayerPrefs.DeleteAll();
            platform = RuntimePlatform.Android;
            Screen.width = 1280;
            Screen.height = 720;
            reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            SceneManagement.SceneManager.active = new SceneManagement.Scene { name = "Loader" };
        }
    }
}
