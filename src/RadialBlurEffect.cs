/*
 * For each camera frame, pass 0 blurs a downsampled copy, and pass 1 blends the source with that
 * blur. Without a material the frame is copied unchanged.
 */
using UnityEngine;

/// <summary>
/// 径向模糊：相机渲染时把参数设给材质，降采样后模糊，再与原图按 lerpFactor 混合
/// </summary>
public class RadialBlurEffect : PostEffectBase
{
    //模糊程度
    public float blurFactor = 1.0f;
    //清晰图与模糊图的混合
    public float lerpFactor = 0.5f;
    //降采样（宽高右移的位数）
    public int downSampleFactor = 2;
    //模糊中心（0-1屏幕空间）
    public Vector2 blurCenter = new Vector2(0.5f, 0.5f);

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        if (_Material == null)
        {
            Graphics.Blit(source, destination);
            return;
        }
        // Each shift step halves both sides, so downSampleFactor 2 turns 1920x1080 into 480x270.
        RenderTexture blur = RenderTexture.GetTemporary(source.width >> downSampleFactor, source.height >> downSampleFactor);
        _Material.SetFloat("_BlurFactor", blurFactor);
        _Material.SetVector("_BlurCenter", blurCenter);
        Graphics.Blit(source, blur, _Material, 0);
        _Material.SetTexture("_BlurTex", blur);
        _Material.SetFloat("_LerpFactor", lerpFactor);
        Graphics.Blit(source, destination, _Material, 1);
        // The temporary texture goes back to the pool only after pass 1 has read it as _BlurTex.
        RenderTexture.ReleaseTemporary(blur);
    }
}
