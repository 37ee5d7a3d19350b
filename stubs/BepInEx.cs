// Stand-in for BepInEx 5: the members the plug-in calls, with settings from BepInEx/config/<GUID>.cfg.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace BepInEx
{
    public class BepInPlugin(string GUID, string Name, string Version) : Attribute
    {
        public string GUID { get; } = GUID;
        public string Name { get; } = Name;
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        private BepInPlugin Info => GetType().GetCustomAttribute<BepInPlugin>();

        /// <summary>
        /// Each access makes a new ConfigFile here, whereas BepInEx keeps one per plug-in.
        /// </summary>
        public Configuration.ConfigFile Config => new($"BepInEx/config/{Info.GUID}.cfg");
        protected Logging.ManualLogSource Logger => new(Info.Name);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile(string path)
    {
        /// <summary>
        /// Section is ignored and the file is never written here, unlike BepInEx, which reads keys
        /// per section and saves defaults to the file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            string line = File.Exists(path) ? File.ReadLines(path).LastOrDefault(setting => setting.Split('=')[0].Trim() == key) : null;
            object value = line == null ? defaultValue : Convert.ChangeType(line.Split('=')[1].Trim(), typeof(T), CultureInfo.InvariantCulture);
            return new ConfigEntry<T> { Value = (T)configDescription.AcceptableValues.Clamp(value) };
        }
    }

    public class ConfigEntry<T>
    {
        public T Value { get; set; }
    }

    public class ConfigDescription(string description, AcceptableValueBase acceptableValues)
    {
        public AcceptableValueBase AcceptableValues { get; } = acceptableValues;
    }

    public abstract class AcceptableValueBase
    {
        public abstract object Clamp(object value);
    }

    public class AcceptableValueRange<T>(T minValue, T maxValue) : AcceptableValueBase where T : IComparable
    {
        public override object Clamp(object value) =>
            minValue.CompareTo(value) > 0 ? minValue : maxValue.CompareTo(value) < 0 ? maxValue : value;
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string sourceName)
    {
        public void LogError(object data) => Console.WriteLine($"[Error  :{sourceName}] {data}");
    }
}
