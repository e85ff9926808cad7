// Plain stand-in for the Unity engine's UI, TextMesh Pro text and scene list. Nothing is drawn: the
// host prints what these hold.
using System;
using System.Linq;
using UnityEngine.UI;

namespace UnityEngine.UI
{
    /// <summary>
    /// What Text and TMP_Text share: a text, its colour and the size it takes, 8 units a
    /// character and 16 a line.
    /// </summary>
    public class Graphic : Component
    {
        public string text = "";
        public Color color = new Color(1, 1, 1);

        public float preferredWidth  => text.Split('\n').Max(line => line.Length) * 8f;
        public float preferredHeight => text.Split('\n').Length * 16f;
    }

    public class Text : Graphic
    {
    }

    /// <summary>
    /// Keeps its value between minValue and maxValue.
    /// </summary>
    public class Slider : Component
    {
        float _value, _maxValue = 1;

        public float minValue;
        public float maxValue { get => _maxValue; set { _maxValue = value; this.value = _value; } }
        public float value { get => _value; set => _value = Mathf.Clamp(value, minValue, _maxValue); }
    }
}

namespace TMPro
{
    public class TMP_Text : Graphic
    {
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    /// <summary>
    /// Loading only makes a scene the active one; the host sets the list of build scenes.
    /// </summary>
    public static class SceneManager
    {
        static int _active;

        public static string[] scenesInBuild = new string[0];

        public static int sceneCountInBuildSettings => scenesInBuild.Length;

        public static Scene GetActiveScene() => new Scene { buildIndex = _active, name = _active < scenesInBuild.Length ? scenesInBuild[_active] : "" };

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= scenesInBuild.Length) throw new ArgumentException("Scene " + sceneBuildIndex + " is not in the build");
            _active = sceneBuildIndex;
        }
    }
}
