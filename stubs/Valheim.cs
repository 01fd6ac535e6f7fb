// Stands in for Valheim, the Unity engine and the BepInEx mod loader, which can't run here.
using System.IO;
using System.Reflection;

public class GuiPixelFix : UnityEngine.MonoBehaviour
{
    private void LateUpdate()
    {
    }
}

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public class RectTransform
    {
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }

    public class MonoBehaviour
    {
        private readonly RectTransform rectTransform = new RectTransform();

        public T GetComponent<T>() where T : class
        {
            return rectTransform as T;
        }

        public void SendMessage(string methodName)
        {
            // Finds only non-public methods and throws when none matches; Unity also calls public
            // ones and just logs an error.
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
        }
    }
}

namespace BepInEx
{
    public class BepInPlugin : System.Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }

    public class BepInProcess : System.Attribute
    {
        public BepInProcess(string ProcessName)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected Configuration.ConfigFile Config;

        public BaseUnityPlugin()
        {
            // Named after the class in the working directory; BepInEx uses its config folder and
            // the plugin GUID.
            Config = new Configuration.ConfigFile(GetType().Name + ".cfg");
        }
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile
    {
        private readonly string path;

        public ConfigFile(string path)
        {
            this.path = path;
        }

        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            string prefix = key + " = ";
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            string line = System.Array.Find(lines, l => l.StartsWith(prefix));
            if (line == null)
            {
                line = prefix + defaultValue;
                File.AppendAllLines(path, new[] { "## " + description, line });
            }
            return new ConfigEntry<T> { Value = (T)System.Convert.ChangeType(line.Substring(prefix.Length), typeof(T)) };
        }
    }
}
