/*
 * Shows a 3D model in the UI. Awake gives an orthographic camera a RenderTexture sized from this
 * RectTransform and shows it in the RawImage, and the model is parented under that camera.
 * SetModel loads a prefab through ResMgr and instantiates it, SetModelObj swaps models, and
 * dragging turns the model. OnDestroy removes the camera and the model under it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// UI中显示3D模型：模型放在渲染相机前，相机渲染到本物体的 RawImage 上；可拖动旋转
/// </summary>
[RequireComponent(typeof(RawImage))]
public class UI3DModel : MonoBehaviour, IDragHandler
{
    public string ModelABName;
    public string ModelName;
    //模型在相机前的位置和角度
    public Vector3 ModelPos = new Vector3(0, 0, 5);
    public Vector3 ModelRotation = Vector3.zero;
    //是否可以拖动旋转
    public bool IsCanDray = true;
    public bool IsInitAnim = true;
    public bool IsUIEffect = false;
    //渲染相机的正交大小
    public float CameraSize = 1;
    public Transform modelTran;
    public Camera rtCamera;

    public RectTransform rectTransform
    {
        get { return GetComponent<RectTransform>(); }
    }

    void Awake()
    {
        if (rtCamera == null)
        {
            rtCamera = new GameObject(name + "Camera").AddComponent<Camera>();
        }
        rtCamera.orthographic = true;
        rtCamera.orthographicSize = CameraSize;
        Vector2 size = rectTransform.sizeDelta;
        rtCamera.targetTexture = new RenderTexture((int)size.x, (int)size.y, 24);
        GetComponent<RawImage>().texture = rtCamera.targetTexture;
    }

    /// <summary>
    /// 从资源包加载模型
    /// </summary>
    public void SetModel(string abName, string modelName)
    {
        ModelABName = abName;
        ModelName = modelName;
        ResMgr.Instance.Load(abName, modelName, (GameObject prefab) =>
        {
            SetModelObj(Instantiate(prefab));
        });
    }

    /// <summary>
    /// 显示模型，替换之前的模型
    /// </summary>
    public void SetModelObj(GameObject modelObj)
    {
        // Passing the current model again keeps it instead of destroying it.
        if (modelTran != null && modelTran != modelObj.transform)
        {
            Destroy(modelTran.gameObject);
        }
        modelTran = modelObj.transform;
        // Reapplying CameraSize lets a change made after Awake take effect with the next model.
        rtCamera.orthographicSize = CameraSize;
        // false keeps local values, so ModelPos is measured from the camera: (0, 0, 5) is 5 units
        // in front of it.
        modelTran.SetParent(rtCamera.transform, false);
        modelTran.localPosition = ModelPos;
        modelTran.localEulerAngles = ModelRotation;
    }

    public void SetPos(Vector3 pos)
    {
        ModelPos = pos;
        if (modelTran != null)
        {
            modelTran.localPosition = pos;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (IsCanDray && modelTran != null)
        {
            // A rightward drag of 10 pixels turns the model by -10 degrees about its Y axis.
            modelTran.localEulerAngles += new Vector3(0, -eventData.delta.x, 0);
        }
    }

    void OnDestroy()
    {
        if (rtCamera != null)
        {
            Destroy(rtCamera.gameObject);
        }
    }
}
