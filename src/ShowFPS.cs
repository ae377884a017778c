using UnityEngine;

/// <summary>
/// 帧率：每过 interval 秒按这段时间的帧数计算一次
/// </summary>
public class ShowFPS : MonoBehaviour
{
    public float interval = 0.5f;
    public float fps;
    private int frames;
    private float elapsed;

    void Update()
    {
        frames++;
        elapsed += Time.unscaledDeltaTime;
        if (elapsed >= interval)
        {
            fps = frames / elapsed;
            frames = 0;
            elapsed = 0;
        }
    }
}
