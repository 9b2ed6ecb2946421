// Stand-in for Unity's Application and its player loop (the Unity engine is not rebuilt).
// Host-side: AddScene registers a scene builder in the build list, Step plays one frame.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        internal class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float due;
            public float rate;
        }

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            int frame;
            float wakeAt;

            public bool Due
            {
                get { return frame < frameCount && Time.time >= wakeAt; }
            }

            /// <summary>Runs to the next yield; false when the routine has ended.</summary>
            public bool Resume()
            {
                if (!routine.MoveNext())
                {
                    return false;
                }
                frame = frameCount;
                // Any yield other than WaitForSeconds, a nested routine included, resumes on the
                // next frame here, unlike Unity, which waits for a yielded routine to finish.
                var wait = routine.Current as WaitForSeconds;
                wakeAt = wait == null ? 0f : Time.time + wait.seconds;
                return true;
            }
        }

        static List<string> buildList = new List<string>();
        static Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static string requested;
        static int frameCount;
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

        public static string loadedLevelName { get; private set; }
        public static int loadedLevel { get; private set; }

        /// <summary>Host-side: the last address that OpenURL opened.</summary>
        public static string openedURL { get; private set; }

        /// <summary>Host-side: adds a scene to the build list, with the builder that makes its objects.</summary>
        public static void AddScene(string name, Action builder)
        {
            if (!builders.ContainsKey(name))
            {
                buildList.Add(name);
            }
            builders[name] = builder;
        }

        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            requested = name;
        }

        public static void LoadLevel(int index)
        {
            requested = buildList[index];
        }

        public static void OpenURL(string url)
        {
            // Only records and prints the address, unlike Unity, which opens it.
            openedURL = url;
            Console.WriteLine("OpenURL: " + url);
        }

        /// <summary>Host-side: plays one frame of that many seconds.</summary>
        public static void Step(float seconds)
        {
            frameCount++;
            Time.Advance(seconds);
            var behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.scene.ToArray())
            {
                foreach (Component component in go.components)
                {
                    if (component is MonoBehaviour behaviour)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    behaviour.Call("Awake");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                if (behaviour.awoken && !behaviour.started && Running(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
            }
            // FixedUpdate runs once per stepped frame whatever its length, unlike Unity, which
            // runs it on a fixed timestep zero or more times per frame.
            foreach (string message in new[] { "FixedUpdate", "Update" })
            {
                foreach (MonoBehaviour behaviour in behaviours)
                {
                    if (behaviour.started && Running(behaviour))
                    {
                        behaviour.Call(message);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                var animator = behaviour.GetComponent<Animator>();
                // OnAnimatorIK runs for every started behaviour beside an enabled Animator, with
                // layer 0. Unity calls it only for layers with IK Pass turned on.
                if (animator != null && animator.enabled && behaviour.started && Running(behaviour))
                {
                    animator.ikPass = true;
                    behaviour.Call("OnAnimatorIK", 0);
                    animator.ikPass = false;
                }
            }
            foreach (Invocation invocation in invokes.ToArray())
            {
                while (invocation.due <= Time.time && !invocation.owner.gameObject.destroyed && invokes.Contains(invocation))
                {
                    if (invocation.owner.Has(invocation.method))
                    {
                        invocation.owner.Call(invocation.method);
                    }
                    else
                    {
                        Debug.LogError("Trying to Invoke method: " + invocation.owner.GetType().Name + "." + invocation.method + " couldn't be called.");
                    }
                    if (invocation.rate < 0f)
                    {
                        invokes.Remove(invocation);
                        break;
                    }
                    invocation.due += invocation.rate;
                }
            }
            foreach (Coroutine coroutine in coroutines.ToArray())
            {
                if (coroutine.owner.gameObject.activeInHierarchy && coroutine.Due && !coroutine.Resume())
                {
                    coroutines.Remove(coroutine);
                }
            }
            foreach (KeyValuePair<Object, float> destroy in destroys.ToArray())
            {
                if (destroy.Value <= Time.time)
                {
                    destroys.Remove(destroy);
                    if (destroy.Key is GameObject go)
                    {
                        go.Remove();
                    }
                    else if (destroy.Key is Component component)
                    {
                        component.gameObject.components.Remove(component);
                    }
                }
            }
            invokes.RemoveAll(invocation => invocation.owner.gameObject.destroyed);
            coroutines.RemoveAll(coroutine => coroutine.owner.gameObject.destroyed);
            Input.EndFrame();
            if (requested != null)
            {
                foreach (GameObject go in GameObject.scene.ToArray())
                {
                    go.Remove();
                }
                invokes.Clear();
                coroutines.Clear();
                destroys.Clear();
                loadedLevelName = requested;
                loadedLevel = buildList.IndexOf(requested);
                requested = null;
                builders[loadedLevelName]();
            }
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }
    }
}
