// Stand-in for Unity's Time, Debug, PlayerPrefs, Input, Animator, audio, particles, curves and
// attributes (the Unity engine is not rebuilt): no rendering, no sound, no animation state machine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static double now;

        public static float time { get { return (float)now; } }
        public static float deltaTime { get; private set; }

        internal static void Advance(float seconds)
        {
            now += seconds;
            deltaTime = seconds;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }

        /// <summary>
        /// Draws nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color)
        {
        }
    }

    /// <summary>Kept in memory only.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public enum KeyCode
    {
        None = 0,
        W = 119
    }

    /// <summary>Host-side: the host sets the device tilt, the axes and the keys.</summary>
    public static class Input
    {
        static Dictionary<string, float> axes = new Dictionary<string, float>();
        static HashSet<KeyCode> held = new HashSet<KeyCode>();
        static HashSet<KeyCode> down = new HashSet<KeyCode>();
        static HashSet<KeyCode> up = new HashSet<KeyCode>();

        public static Vector3 acceleration;

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        /// <summary>A key's down and up last one frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key))
            {
                down.Add(key);
            }
            if (!pressed && held.Remove(key))
            {
                up.Add(key);
            }
        }

        public static void ResetInputAxes()
        {
            axes.Clear();
            held.Clear();
            down.Clear();
            up.Clear();
        }

        public static float GetAxis(string axisName)
        {
            // An axis never set reads 0, and a set axis comes back unsmoothed. Unity throws for an
            // axis that is not set up and smooths keyboard axes.
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up.Contains(key);
        }

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
        }
    }

    public enum AvatarIKGoal
    {
        LeftFoot,
        RightFoot,
        LeftHand,
        RightHand
    }

    /// <summary>
    /// Keeps its parameters and IK goals with their weights; plays nothing. As in Unity, IK goals
    /// and weights take effect only when set in OnAnimatorIK, the IK pass after Update.
    /// </summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        Dictionary<AvatarIKGoal, Vector3> ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
        Dictionary<AvatarIKGoal, Quaternion> ikRotations = new Dictionary<AvatarIKGoal, Quaternion>();
        Dictionary<AvatarIKGoal, float> ikPositionWeights = new Dictionary<AvatarIKGoal, float>();
        Dictionary<AvatarIKGoal, float> ikRotationWeights = new Dictionary<AvatarIKGoal, float>();
        internal bool ikPass;

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition)
        {
            Set(ikPositions, goal, goalPosition);
        }

        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation)
        {
            Set(ikRotations, goal, goalRotation);
        }

        public void SetIKPositionWeight(AvatarIKGoal goal, float value)
        {
            Set(ikPositionWeights, goal, value);
        }

        public void SetIKRotationWeight(AvatarIKGoal goal, float value)
        {
            Set(ikRotationWeights, goal, value);
        }

        /// <summary>Outside the IK pass the value is ignored.</summary>
        void Set<T>(Dictionary<AvatarIKGoal, T> goals, AvatarIKGoal goal, T value)
        {
            if (ikPass)
            {
                goals[goal] = value;
            }
        }

        public float GetIKPositionWeight(AvatarIKGoal goal)
        {
            return ikPositionWeights.TryGetValue(goal, out float value) ? value : 0f;
        }

        public float GetIKRotationWeight(AvatarIKGoal goal)
        {
            return ikRotationWeights.TryGetValue(goal, out float value) ? value : 0f;
        }

        public Vector3 GetIKPosition(AvatarIKGoal goal)
        {
            return ikPositions.TryGetValue(goal, out Vector3 value) ? value : Vector3.zero;
        }

        public Quaternion GetIKRotation(AvatarIKGoal goal)
        {
            return ikRotations.TryGetValue(goal, out Quaternion value) ? value : Quaternion.identity;
        }
    }

    /// <summary>A blank placeholder with a length.</summary>
    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / frequency };
        }
    }

    /// <summary>Keeps what it would play; makes no sound.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1f;
        public float minDistance = 1f;
        public float spatialBlend;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = clip != null;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public struct Keyframe
    {
        public float time;
        public float value;

        public Keyframe(float time, float value)
        {
            this.time = time;
            this.value = value;
        }
    }

    /// <summary>Linear between its keys, flat outside them.</summary>
    public class AnimationCurve
    {
        Keyframe[] keys;

        public AnimationCurve(params Keyframe[] keys)
        {
            // Keys are kept in the order given, while Unity sorts them by time; Evaluate here
            // assumes ascending times.
            this.keys = keys;
        }

        public float Evaluate(float time)
        {
            if (keys.Length == 0)
            {
                return 0f;
            }
            if (time <= keys[0].time)
            {
                return keys[0].value;
            }
            for (int i = 1; i < keys.Length; i++)
            {
                if (time <= keys[i].time)
                {
                    Keyframe a = keys[i - 1];
                    // A straight line, unlike Unity, where keys made from time and value get flat
                    // tangents and the curve eases between them. Halfway from 1 to 0.3 gives 0.65
                    // here.
                    return a.value + (keys[i].value - a.value) * (time - a.time) / (keys[i].time - a.time);
                }
            }
            return keys[keys.Length - 1].value;
        }
    }

    public sealed class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Ignores its argument, unlike Unity, where adding the component also adds the required
        /// one; Scenes adds AudioSource itself before pedalkontrol.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute
    {
    }
}
