// Stand-in for the Unity player loop: the loaded scene, the frames, mouse messages, coroutines,
// Destroy, DontDestroyOnLoad and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Simulates the player loop over static state: each Frame advances the frame count and time,
    /// delivers mouse messages, sends Start and Update to behaviours, resumes coroutines whose wait
    /// is over, then performs queued Destroy calls and any pending scene load.
    /// </summary>
    internal static class Scene
    {
        internal static readonly List<GameObject> ml_roots = new List<GameObject>();
        internal static readonly List<GameObject> ml_kept = new List<GameObject>();
        static readonly List<Coroutine> ml_coroutines = new List<Coroutine>();
        static readonly List<Object> ml_toDestroy = new List<Object>();
        internal static int m_frame;
        internal static int m_pendingLoad = -1;
        static MonoBehaviour m_mouseTarget;

        // Every object in the scene, depth first in creation order.
        internal static IEnumerable<GameObject> All()
        {
            foreach (GameObject root in ml_roots.ToArray())
                foreach (GameObject g in Tree(root)) yield return g;
        }

        internal static IEnumerable<GameObject> Tree(GameObject g)
        {
            yield return g;
            foreach (Transform child in g.transform.ml_children.ToArray())
                foreach (GameObject c in Tree(child.gameObject)) yield return c;
        }

        /// <summary>
        /// Searches only the scene's roots, so objects kept by DontDestroyOnLoad are never found
        /// here, unlike Unity's FindObjectOfType, which also finds them.
        /// </summary>
        internal static T Find<T>() where T : Object =>
            All().Where(g => g.activeInHierarchy).SelectMany(g => g.ml_components).OfType<T>().FirstOrDefault();

        internal static void Keep(Object obj)
        {
            GameObject g = obj as GameObject ?? (obj as Component)?.gameObject;
            // A child object, or a component on one, is not a root and is silently ignored here;
            // Unity also keeps only root objects but logs a warning in that case.
            if (g != null && ml_roots.Remove(g)) ml_kept.Add(g);
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null) ml_toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj is GameObject g)
            {
                foreach (GameObject c in Tree(g).ToList())
                {
                    // Objects are only flagged as destroyed and no OnDestroy message is sent,
                    // unlike Unity, which calls OnDestroy on each destroyed behaviour.
                    c.m_destroyed = true;
                    c.ml_components.ForEach(k => k.m_destroyed = true);
                }
                if (g.transform.parent != null) g.transform.parent.ml_children.Remove(g.transform);
                ml_roots.Remove(g);
                ml_kept.Remove(g);
            }
            else if (obj != null)
            {
                obj.m_destroyed = true;
            }
        }

        // --- Coroutines -------------------------------------------------------------------
        internal static Coroutine Run(MonoBehaviour owner, string name, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, name, routine);
            ml_coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void Stop(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in ml_coroutines.Where(c => c.m_owner == (object)owner && (name == null || c.m_name == name)).ToList())
            {
                c.m_done = true;
                ml_coroutines.Remove(c);
            }
        }

        static bool Ready(Coroutine c)
        {
            switch (c.m_wait)
            {
                case null: return true;
                case float until: return Time.time >= until - 1e-4f;
                case Coroutine other: return other.m_done;
                default: return m_frame > c.m_waitFrame;
            }
        }

        // Runs the coroutine to its next yield, entering yielded IEnumerators as Unity does.
        static void Advance(Coroutine c)
        {
            while (!c.m_done)
            {
                IEnumerator top = c.ml_stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    // As Unity: the exception is logged and the coroutine ends.
                    Debug.LogException(e);
                    more = false;
                    c.ml_stack.Clear();
                    c.ml_stack.Push(top);
                }
                if (!more)
                {
                    c.ml_stack.Pop();
                    if (c.ml_stack.Count == 0) { c.m_done = true; ml_coroutines.Remove(c); }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested) { c.ml_stack.Push(nested); continue; }
                c.m_waitFrame = m_frame;
                c.m_wait = y is WaitForSeconds w ? Time.time + w.m_seconds : y is Coroutine other ? other : (object)"frame";
                return;
            }
        }

        // --- Frames -------------------------------------------------------------------------
        internal static void Frame()
        {
            m_frame++;
            Time.time += Time.deltaTime;
            Input.f_BeginFrame();
            Mouse();
            foreach (MonoBehaviour b in Behaviours().ToList())
            {
                if (b.m_destroyed || !b.enabled || !b.gameObject.activeInHierarchy) continue;
                if (!b.m_started) { b.m_started = true; b.Send("Start"); }
                b.Send("Update");
            }
            foreach (Coroutine c in ml_coroutines.ToList())
            {
                if (c.m_done) continue;
                if (c.m_owner.m_destroyed || !c.m_owner.gameObject.activeInHierarchy) { c.m_done = true; ml_coroutines.Remove(c); continue; }
                if (Ready(c)) Advance(c);
            }
            EndOfFrame();
        }

        // The objects kept by DontDestroyOnLoad, then the scene's.
        internal static IEnumerable<GameObject> Everything() => ml_kept.SelectMany(Tree).Concat(All());

        static IEnumerable<MonoBehaviour> Behaviours() => Everything().SelectMany(g => g.ml_components).OfType<MonoBehaviour>();

        static void EndOfFrame()
        {
            foreach (Object o in ml_toDestroy.ToList()) DestroyNow(o);
            ml_toDestroy.Clear();
            if (m_pendingLoad >= 0)
            {
                int id = m_pendingLoad;
                m_pendingLoad = -1;
                foreach (GameObject g in ml_roots.ToList()) DestroyNow(g);
                ml_coroutines.RemoveAll(c => c.m_owner.m_destroyed);
                Console.WriteLine($"SceneManager.LoadScene {id}");
                Host.m_builder(id);
            }
        }

        // OnMouseDown goes to the nearest collider under the mouse; OnMouseDrag and OnMouseUp to the same object.
        static void Mouse()
        {
            if (Input.GetMouseButtonDown(0))
            {
                BoxCollider hit = Physics.Nearest(Camera.main.ScreenPointToRay(Input.mousePosition), float.MaxValue, out _);
                m_mouseTarget = null;
                if (hit != null)
                {
                    foreach (MonoBehaviour b in hit.gameObject.ml_components.OfType<MonoBehaviour>().ToList())
                    {
                        m_mouseTarget ??= b;
                        b.Send("OnMouseDown");
                    }
                }
            }
            else if (m_mouseTarget != null && Input.GetMouseButton(0))
            {
                foreach (MonoBehaviour b in m_mouseTarget.gameObject.ml_components.OfType<MonoBehaviour>().ToList()) b.Send("OnMouseDrag");
            }
            if (m_mouseTarget != null && Input.GetMouseButtonUp(0))
            {
                foreach (MonoBehaviour b in m_mouseTarget.gameObject.ml_components.OfType<MonoBehaviour>().ToList()) b.Send("OnMouseUp");
                m_mouseTarget = null;
            }
        }

        internal static void Clear()
        {
            foreach (GameObject g in ml_roots.Concat(ml_kept).ToList()) DestroyNow(g);
            ml_coroutines.Clear();
            ml_toDestroy.Clear();
            m_pendingLoad = -1;
            m_mouseTarget = null;
        }
    }
}
