// Stand-in for the Unity engine (UnityEngine): Screen and Camera. No rendering: a camera holds
// its settings and projects points as a pinhole camera does.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public RenderTexture targetTexture;

        /// <summary>A render of the frame: the camera's behaviours get OnRenderImage(source, destination).</summary>
        public void Render()
        {
            var source = new RenderTexture(Screen.width, Screen.height, 24);
            var destination = targetTexture ?? new RenderTexture(Screen.width, Screen.height, 24);
            foreach (var b in gameObject.GetComponents<MonoBehaviour>())
            {
                var m = Engine.FindMessage(b.GetType(), "OnRenderImage", true);
                if (m != null && b.isActiveAndEnabled) Engine.Invoke(b, m, new object[] { source, destination });
            }
        }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (var go in Engine.SceneObjects())
                    if (go.CompareTag("MainCamera") && go.activeInHierarchy)
                    {
                        var cam = go.GetComponent<Camera>();
                        if (cam != null && cam.enabled) return cam;
                    }
                return null;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var p = transform.InverseTransformPoint(position);
            float half = Screen.height * 0.5f;
            float scale = orthographic ? half / orthographicSize : (p.z == 0 ? 0 : half / (Mathf.Sin(fieldOfView * Mathf.Deg2Rad * 0.5f) / Mathf.Cos(fieldOfView * Mathf.Deg2Rad * 0.5f)) / p.z);
            return new Vector3(Screen.width * 0.5f + p.x * scale, half + p.y * scale, p.z);
        }
    }
}
