/*
 * Tests UI mesh effects and small UI components, partly through Lua. Vertices rebuilds a Graphic
 * and reads back each vertex of its mesh. Colors renders each vertex as y:red so whole meshes
 * compare as one string. The tests cover the two gradient effects, PolygonImage's sprite geometry,
 * the two UV scrollers, UIInputField's pattern stripping and ShowFPS.
 */
using System.Collections.Generic;
using UIUtil;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UiEffectsTests : LuaTest
{
    static List<UIVertex> Vertices(Graphic g)
    {
        // Rebuild first, so the mesh reflects the current fields and enabled effects before it is
        // read.
        g.Rebuild();
        var list = new List<UIVertex>();
        for (int i = 0; i < g.mesh.currentVertCount; i++)
        {
            var v = new UIVertex();
            g.mesh.PopulateUIVertex(ref v, i);
            list.Add(v);
        }
        return list;
    }

    static string Colors(List<UIVertex> vertices)
    {
        return string.Join(" ", vertices.ConvertAll(v => v.position.y + ":" + v.color.r));
    }

    [Fact]
    public void GradientsColourFromBottomToTop()
    {
        var text = new GameObject("Title", typeof(Text)).GetComponent<Text>();
        var custom = text.gameObject.AddComponent<CustomGradient>();
        custom.topColor = new Color32(200, 0, 0, 255);
        custom.bottomColor = new Color32(100, 0, 0, 255);
        // The quad spans y -50 to 50. Vertices at -50 take bottomColor red 100 and those at 50
        // take topColor red 200, in the order bottom, top, top, bottom.
        Assert.Equal("-50:100 50:200 50:200 -50:100", Colors(Vertices(text)));

        var image = new GameObject("Bar", typeof(Image)).GetComponent<Image>();
        image.gameObject.AddComponent<UIUtil.Gradient>();
        // The Image stream has six vertices, two triangles with shared corners repeated. The
        // default Gradient gives red 0 at the bottom and 255 at the top.
        List<UIVertex> stream = Vertices(image);
        Assert.Equal(6, stream.Count);
        Assert.Equal("-50:0 50:255 50:255 50:255 -50:0 -50:0", Colors(stream));

        // The colours through the wrap, and an inactive effect leaves the mesh alone.
        lua["custom"] = custom;
        lua["mesh"] = text.mesh;
        // topColor is set equal to bottomColor, so every vertex becomes red 100.
        lua.DoString("custom.topColor = custom.bottomColor custom:ModifyMesh(mesh)");
        Assert.Equal("-50:100 50:100 50:100 -50:100", Colors(Vertices(text)));
        custom.topColor = new Color32(0, 0, 0, 255);
        // With the effect disabled, the next rebuild keeps the text's own white (255) whatever
        // topColor holds.
        custom.enabled = false;
        Assert.Equal("-50:255 50:255 50:255 -50:255", Colors(Vertices(text)));
    }

    [Fact]
    public void PolygonImageReplacesTheQuadWithTheSpritesTrianglesButKeepsARectangle()
    {
        var polygon = new GameObject("Icon").AddComponent<PolygonImage>();
        var image = polygon.GetComponent<Image>();
        ((RectTransform)image.transform).sizeDelta = new Vector2(200, 100);
        image.sprite = new Sprite();
        // A sprite without custom geometry still yields the usual 4-vertex quad.
        Assert.Equal(4, Vertices(image).Count);

        // The triangle's bounds, 0 to 2 on both axes, map onto the 200×100 rect. So (1,2) becomes
        // (0,50) with uv (1/2, 2/2) = (0.5, 1), and the indices copy the sprite's triangle.
        image.sprite.OverrideGeometry(new[] { new Vector2(0, 0), new Vector2(1, 2), new Vector2(2, 0) }, new ushort[] { 0, 1, 2 });
        var vertices = Vertices(image);
        Assert.Equal(new[] { new Vector3(-100, -50), new Vector3(0, 50), new Vector3(100, -50) }, vertices.ConvertAll(v => v.position));
        Assert.Equal(new Vector2(0.5f, 1), vertices[1].uv0);
        Assert.Equal(new List<int> { 0, 1, 2 }, image.mesh.GetIndices());

        // Sliced type falls back to a quad.
        image.type = Image.Type.Sliced;
        Assert.Equal(4, Vertices(image).Count);
    }

    [Fact]
    public void UvScrollersMoveWithTimeUntilStopped()
    {
        var move = new GameObject("Sky", typeof(RawImage)).AddComponent<RawImageMoveUV>();
        var go = new GameObject("River", typeof(RawImage)).AddComponent<RawImageUVGo>();
        // Ten steps of 0.05 s would differ; here it is five steps of 0.1 s, after which the two
        // scrollers hold the asserted uvRects.
        Engine.RunUntil(() => false, 0.5f, 0.1f);
        Assert.Equal(new Rect(-0.5f, 0.5f, 16, 9), move.GetComponent<RawImage>().uvRect);
        Assert.Equal(0.25f, go.GetComponent<RawImage>().uvRect.x, 3);

        lua["uv"] = go;
        // IsStop freezes x for 0.5 s. After resuming at Speed 1 for 0.9 s, x would be 0.25 + 0.9 =
        // 1.15, asserted as 0.15, so x stays within one unit.
        lua.DoString("uv.Speed = 1 uv.IsStop = true");
        Engine.RunUntil(() => false, 0.5f, 0.1f);
        Assert.Equal(0.25f, go.GetComponent<RawImage>().uvRect.x, 3);
        lua.DoString("uv.IsStop = false");
        Engine.RunUntil(() => false, 0.9f, 0.1f);
        Assert.Equal(0.15f, go.GetComponent<RawImage>().uvRect.x, 3);
    }

    [Fact]
    public void InputFieldStripsWhatItsPatternsMatch()
    {
        var field = new GameObject("Name").AddComponent<UIInputField>();
        lua["field"] = field;
        // Each pattern is a regex whose matches are removed when text is set. "Ann<b>42</b>" loses
        // the tags and the digits, leaving "Ann".
        lua.DoString("field:AddPatterns('[0-9]') field:AddPatterns('<[^>]*>')");
        field.text = "Ann<b>42</b>";
        Assert.Equal("Ann", field.text);
        lua.DoString("field:ClearPatterns('[0-9]')");
        field.text = "Bob 7";
        Assert.Equal("Bob 7", field.text);
        // ClearPatterns without a pattern is rejected by the wrap's overload check.
        var error = Assert.Throws<LuaInterface.LuaException>(() => lua.DoString("field:ClearPatterns()"));
        Assert.Contains("no overload for method takes '1' arguments", error.Message);
    }

    [Fact]
    public void ShowFpsMeasuresFramesPerSecond()
    {
        var fps = new GameObject("Console").AddComponent<ShowFPS>();
        // One second of frames at 1/30 s each yields fps 30 within one decimal.
        Engine.RunUntil(() => false, 1f, 1f / 30);
        Assert.Equal(30f, fps.fps, 1);
    }
}
