// Replacement for the fog of war system (FOWSystem), written from its callers: a grid of
// textureSize x textureSize cells over worldSize world units, centred on the system's position
// (setPos). Every updateFrequency seconds the cells within an active revealer's range become
// visible (red channel) and explored (green channel, kept). Three buffers: 0 the last refresh,
// 1 the current one, 2 the explored cells; blendFactor runs from 0 to 1 over textureBlendTime
// after each refresh. Nothing is drawn: the textures only have the grid's size.
using System.Collections.Generic;
using UnityEngine;

public class FOWSystem : MonoBehaviour
{
    public class Revealer
    {
        public bool isActive;
        public Vector3 pos;
        /// <summary>The range, in world units, within which cells are revealed.</summary>
        public float outer = 10f;
    }

    public static FOWSystem instance;
    static readonly List<Revealer> revealers = new List<Revealer>();

    public int worldSize = 256;
    public int textureSize = 128;
    public float updateFrequency = 0.1f;
    public float textureBlendTime = 0.5f;
    public int blurIterations = 2;
    public Vector2 heightRange = new Vector2(0f, 10f);
    public LayerMask raycastMask;
    public float raycastRadius = 0.25f;
    public float margin = 0.4f;
    public bool debug;

    Vector3 origin;
    Color32[] buffer0, buffer1, buffer2;
    float nextUpdate, blendStart;

    public Vector3 setPos { set { origin = value; } }
    public Texture2D texture0 { get; private set; }
    public Texture2D texture1 { get; private set; }
    public float blendFactor { get; private set; }

    public static Revealer CreateRevealer()
    {
        var r = new Revealer();
        revealers.Add(r);
        return r;
    }

    public static void DeleteRevealer(Revealer r) { revealers.Remove(r); }

    void Awake()
    {
        instance = this;
        origin = transform.position;
        ClearFow();
    }

    void Update()
    {
        blendFactor = textureBlendTime > 0 ? Mathf.Clamp01((Time.time - blendStart) / textureBlendTime) : 1f;
        if (Time.time < nextUpdate) return;
        nextUpdate = Time.time + updateFrequency;
        Refresh();
    }

    void Refresh()
    {
        var visible = new Color32[buffer1.Length];
        foreach (var r in revealers)
        {
            if (!r.isActive) continue;
            for (int y = 0; y < textureSize; y++)
                for (int x = 0; x < textureSize; x++)
                {
                    Vector3 center = CellCenter(x, y);
                    float dx = center.x - r.pos.x, dz = center.z - r.pos.z;
                    if (dx * dx + dz * dz > r.outer * r.outer) continue;
                    int i = y * textureSize + x;
                    visible[i].r = 255;
                    buffer2[i].g = 255;
                }
        }
        for (int i = 0; i < visible.Length; i++) visible[i].g = buffer2[i].g;
        buffer0 = buffer1;
        buffer1 = visible;
        blendStart = Time.time;
        blendFactor = 0;
    }

    Vector3 CellCenter(int x, int y)
    {
        float cell = (float)worldSize / textureSize;
        return new Vector3(origin.x - worldSize * 0.5f + (x + 0.5f) * cell, 0, origin.z - worldSize * 0.5f + (y + 0.5f) * cell);
    }

    /// <summary>The cell's index at a world position, or -1 outside the grid.</summary>
    int Cell(Vector3 pos)
    {
        int x = Mathf.FloorToInt((pos.x - origin.x + worldSize * 0.5f) * textureSize / worldSize);
        int y = Mathf.FloorToInt((pos.z - origin.z + worldSize * 0.5f) * textureSize / worldSize);
        return x < 0 || y < 0 || x >= textureSize || y >= textureSize ? -1 : y * textureSize + x;
    }

    public bool IsVisible(Vector3 pos)
    {
        int i = Cell(pos);
        return i >= 0 && buffer1[i].r > 0;
    }

    public bool IsExplored(Vector3 pos)
    {
        int i = Cell(pos);
        return i >= 0 && buffer2[i].g > 0;
    }

    /// <summary>A world height on the grid's scale of heights from 0 to 255.</summary>
    public int WorldToGridHeight(float height)
    {
        float t = (height - heightRange.x) / Mathf.Max(heightRange.y - heightRange.x, 1e-5f);
        return Mathf.Clamp(Mathf.RoundToInt(t * 255f), 0, 255);
    }

    public void ClearFow()
    {
        int n = textureSize * textureSize;
        buffer0 = new Color32[n];
        buffer1 = new Color32[n];
        buffer2 = new Color32[n];
        texture0 = new Texture2D(textureSize, textureSize);
        texture1 = new Texture2D(textureSize, textureSize);
    }

    public Color32[] GetFowBuffer(int index)
    {
        return index == 0 ? buffer0 : index == 1 ? buffer1 : buffer2;
    }

    public void SetFowBuffer(Color32[] buffer0, Color32[] buffer1, Color32[] buffer2)
    {
        this.buffer0 = buffer0;
        this.buffer1 = buffer1;
        this.buffer2 = buffer2;
    }
}
