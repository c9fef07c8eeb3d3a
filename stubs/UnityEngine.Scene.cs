// Stand-in for the Unity engine's player loop: the scene's roots, Main (as Awake), the frames
// (Update, LateUpdate, FixedUpdate), Instantiate, Destroy, and the clocks of sounds and animations.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    internal static class Scene
    {
        internal static readonly List<Transform> roots = new List<Transform>();
        internal static readonly List<Component> pending = new List<Component>();
        static readonly List<(Object obj, int frame)> doomed = new List<(Object, int)>();
        internal static bool loading;
        internal static int frame;
        internal static readonly List<string> errors = new List<string>();

        internal static void Reset()
        {
            roots.Clear();
            pending.Clear();
            doomed.Clear();
            errors.Clear();
            loading = false;
            frame = 0;
        }

        /// <summary>Every object of the scene, depth first, in scene order.</summary>
        internal static IEnumerable<Transform> All()
        {
            var stack = new Stack<Transform>();
            for (int i = roots.Count - 1; i >= 0; i--) stack.Push(roots[i]);
            while (stack.Count > 0)
            {
                Transform t = stack.Pop();
                yield return t;
                for (int i = t.children.Count - 1; i >= 0; i--) stack.Push(t.children[i]);
            }
        }

        static IEnumerable<Transform> Subtree(Transform t)
        {
            yield return t;
            foreach (Transform c in t.children.ToArray())
                foreach (Transform d in Subtree(c)) yield return d;
        }

        internal static void Added(Component c)
        {
            if (c is MonoBehaviour m) m.Hooks();
            if (!loading && c.go.activeInHierarchy) RunMain(c);
            else if (!c.go.isAsset || c.go.transform.parent != null) pending.Add(c);
        }

        internal static void Awaken(GameObject g)
        {
            if (loading) return;
            foreach (Transform t in Subtree(g.transform))
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.components.ToArray())
                    if (!c.awakened && !c.destroyed) RunMain(c);
            }
        }

        static void RunMain(Component c)
        {
            c.awakened = true;
            pending.Remove(c);
            if (c is MonoBehaviour m && m.mainCall != null) Call(m, m.mainCall, "Main");
        }

        internal static void Call(MonoBehaviour m, Action a, string what)
        {
            try { a(); }
            catch (Exception e)
            {
                Exception inner = e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                string where = inner.StackTrace?.Split('\n').FirstOrDefault()?.Trim() ?? "";
                string line = $"error: {m.GetType().Name}.{what}: {inner.GetType().Name}: {inner.Message} {where}";
                errors.Add(line);
                Console.Error.WriteLine(line);
            }
        }

        internal static GameObject Clone(GameObject source, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject copy = CopyTree(source, null, map);
            foreach (var pair in map.ToArray())
                if (pair.Key is Component c) c.CopyTo((Component)pair.Value, v => v != null && map.TryGetValue(v, out object m) ? m : v);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Awaken(copy);
            return copy;
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name, parent == null);
            copy.tag = source.tag;
            copy.transform.localScale = source.transform.localScale;
            if (!source.activeSelf) copy.SetActive(false);
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null) copy.transform.SetParent(parent, false);
            foreach (Component c in source.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.go = copy;
                copy.components.Add(n);
                map[c] = n;
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, copy.transform, map);
            foreach (Component n in copy.components)
                if (n is MonoBehaviour m) m.Hooks();
            if (loading) pending.AddRange(copy.components.Where(c => !(c is Transform)));
            return copy;
        }

        internal static void ScheduleDestroy(Object obj, float seconds)
        {
            // Delay is counted in frames at a fixed 60 per second, so 0.5 seconds lands on frame +
            // 30 whatever deltaTime is, unlike Unity, which measures the delay in game time.
            doomed.Add((obj, frame + (int)Math.Ceiling(seconds * 60f)));
        }

        static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject g)
            {
                Transform p = g.transform.parent;
                if (p != null) p.children.Remove(g.transform);
                else roots.Remove(g.transform);
                foreach (Transform t in Subtree(g.transform))
                {
                    t.gameObject.destroyed = true;
                    foreach (Component c in t.gameObject.components) c.destroyed = true;
                }
            }
            else if (obj is Component c)
            {
                // Destroying a Transform here destroys its whole GameObject, unlike Unity, which
                // refuses to destroy a Transform and only logs an error.
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                c.destroyed = true;
                c.go.components.Remove(c);
            }
            else obj.destroyed = true;
        }

        /// <summary>One frame: Main of new components, Update, LateUpdate, FixedUpdate, the clocks,
        /// then what was destroyed goes.</summary>
        internal static void Frame()
        {
            frame++;
            loading = false;
            foreach (Component c in pending.ToArray())
                if (!c.awakened && !c.destroyed && c.go.activeInHierarchy) RunMain(c);

            var scripts = new List<MonoBehaviour>();
            var clocks = new List<Behaviour>();
            foreach (Transform t in All())
            {
                if (!t.gameObject.activeInHierarchy) continue;
                foreach (Component c in t.gameObject.components)
                {
                    if (c is MonoBehaviour m) scripts.Add(m);
                    else if (c is AudioSource || c is Animation) clocks.Add((Behaviour)c);
                }
            }
            foreach (MonoBehaviour m in scripts)
                if (m.updateCall != null && Live(m)) Call(m, m.updateCall, "Update");
            foreach (MonoBehaviour m in scripts)
                if (m.lateUpdateCall != null && Live(m)) Call(m, m.lateUpdateCall, "LateUpdate");
            // FixedUpdate runs exactly once per frame, after LateUpdate, unlike Unity, which calls
            // it on its fixed timestep before Update, zero or more times per frame.
            foreach (MonoBehaviour m in scripts)
                if (m.fixedUpdateCall != null && Live(m)) Call(m, m.fixedUpdateCall, "FixedUpdate");
            foreach (Behaviour b in clocks)
            {
                if (b is AudioSource a) a.Advance(Time.deltaTime);
                else if (b is Animation n && n.enabled) n.Advance(Time.deltaTime);
            }
            foreach (var d in doomed.Where(d => d.frame <= frame).ToArray())
            {
                doomed.Remove(d);
                DestroyNow(d.obj);
            }
        }

        static bool Live(MonoBehaviour m) => !m.destroyed && m.awakened && m.enabled && m.go.activeInHierarchy;
    }
}
