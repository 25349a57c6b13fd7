// Stand-in for the Unity engine, which can't run here: only what the project calls, held in memory.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class SerializeField : Attribute { }

    public static class Application
    {
        public static int targetFrameRate;
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> m_ints = new();

        public static int GetInt(string key) => m_ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => m_ints[key] = value;
    }
}
