/*
 * Counts frames and unscaled time, and every interval seconds writes frames divided by time to fps
 * and to a Text child it creates. For example, 31 frames in 0.52 s show FPS: 59.6.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 帧率：每过 interval 秒按这段时间的帧数计算一次，显示在子物体 FPS 的 Text 上
/// </summary>
public class ShowFPS : MonoBehaviour
{
    public float interval = 0.5f;
    public float fps;
    private int frames;
    private float elapsed;
    private Text label;

    void Awake()
    {
        label = new GameObject("FPS").AddComponent<Text>();
        label.transform.SetParent(transform, false);
    }

    void Update()
    {
        frames++;
        elapsed += Time.unscaledDeltaTime;
        if (elapsed >= interval)
        {
            fps = frames / elapsed;
            label.text = "FPS: " + fps.ToString("F1");
            frames = 0;
            elapsed = 0;
        }
    }
}
