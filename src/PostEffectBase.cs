/*
 * Camera post-effect base. Its _Material getter creates the material from shader on first read,
 * and returns null while shader is missing or unsupported.
 */
using UnityEngine;

/// <summary>
/// 屏幕后处理基类：挂在相机上，材质在第一次使用时由 shader 创建
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PostEffectBase : MonoBehaviour
{
    public Shader shader;
    private Material material;

    public Material _Material
    {
        get
        {
            if (material == null && shader != null && shader.isSupported)
            {
                material = new Material(shader);
            }
            return material;
        }
    }
}
