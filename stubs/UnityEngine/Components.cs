// Stand-in for the Unity engine, written for this project (not Unity's code): camera, art, text, sound and
// immediate-mode GUI. Nothing is drawn and no sound is played; each keeps the state that the scripts read.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public static Camera main => Player.Active().Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c);

        public float orthographicSize { get; set; } = 5;
        public float aspect => (float)Screen.width / Screen.height;
        public Color backgroundColor { get; set; }
        public float nearClipPlane => 0.3f;

        // An orthographic camera: the screen spans 2 * orthographicSize in height around the camera.
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            var c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
        }

        public Ray ScreenPointToRay(Vector3 p) => new Ray(ScreenToWorldPoint(p), Vector3.forward);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
    }

    public struct RaycastHit { }

    public sealed class Material : Object
    {
        public Material(string name) => this.name = name;
        public Color color { get; set; } = Color.white;
    }

    public sealed class Renderer : Component
    {
        public Material material { get; set; }
    }

    public sealed class TextMesh : Component
    {
        public string text { get; set; } = string.Empty;
    }

    public sealed class TextAsset : Object
    {
        public TextAsset(string text) => this.text = text;
        public string text { get; }
    }

    public sealed class Animator : Behaviour { }

    public sealed class AudioClip : Object { }

    public sealed class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }

    public static class AudioListener
    {
        public static bool pause { get; set; }
    }

    public static class GUI
    {
        // True in the frame where the mouse is released inside the rect (GUI y counts from the top).
        public static bool Button(Rect position, string text) =>
            Input.up && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

        public static void Label(Rect position, string text) => Player.labels.Add(text);
        public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);
    }

    public sealed class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName) => styles.TryGetValue(styleName, out var s) ? s : styles[styleName] = new GUIStyle();
    }

    public sealed class GUIStyle
    {
        public GUIStyleState normal { get; } = new GUIStyleState();
    }

    public sealed class GUIStyleState
    {
        public Texture2D background { get; set; } = new Texture2D();
    }

    public sealed class Texture2D : Object
    {
        public int width { get; set; }
        public int height { get; set; }
    }
}
