// Stand-in for the Unity engine, which no registry serves: only the members that the scripts in
// src/ call, so that they build and run outside the editor.
using System;
using System.IO;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public class ScriptableObject
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The StreamingAssets folder beside the running program.
        /// </summary>
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, "StreamingAssets");

        public static void Quit()
        {
            Environment.Exit(0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text { get; set; }
    }

    public class InputField
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// There are no scenes to show here, so loading one logs its build index.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Debug.Log("Loaded scene " + sceneBuildIndex);
        }
    }
}
