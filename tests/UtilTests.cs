/*
 * Tests static helpers: colour parsing, marker trimming, time-of-day and timestamp maths, and
 * UTF-8 file reading and writing. It also covers dictionary and list helpers, bundle naming from
 * image paths, ByteCode's head and body layout, and GenericList's typed lookup. Each test builds
 * its own inputs and reads only the results. Only ByteCode's shared default body has to be
 * restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class UtilTests : EngineTest
{
    [Fact]
    public void ToColorReadsSixDigitsOpaqueAndEightWithAlpha()
    {
        Assert.Equal(new Color(1, 128 / 255f, 0, 1), "FF8000".ToColor());
        Assert.Equal(new Color(1, 128 / 255f, 0, 64 / 255f), "FF800040".ToColor());
        // The hex must be bare; a leading '#' throws FormatException.
        Assert.Throws<FormatException>(() => "#FF8000".ToColor());
    }

    [Fact]
    public void TrimCutsAtTheMarkAndKeepsTheStringWithoutIt()
    {
        // TrimLeft drops everything through the first mark and TrimRight everything from the last.
        // A string without the mark comes back unchanged.
        Assert.Equal("b/c", "a/b/c".TrimLeft("/"));
        Assert.Equal("a/b", "a/b/c".TrimRight("/"));
        Assert.Equal("b", "a/b/c".TrimBoth("/", "/"));
        Assert.Equal("abc", "abc".TrimLeft("/"));
        Assert.Equal("abc", "abc".TrimRight("/"));
    }

    [Fact]
    public void NextDateTimeIsTodayBeforeTheHourAndTomorrowAfterIt()
    {
        // One hour ahead is reached today, about 1 h away; one hour back has passed, so the next
        // is tomorrow, about 23 h away. The ±0.01 h windows absorb the time between calls.
        DateTime later = DateTime.Now.AddHours(1);
        DateTime earlier = DateTime.Now.AddHours(-1);
        double untilLater = (UtilTime.GetNextDateTime(later.Hour, later.Minute, later.Second) - DateTime.Now).TotalHours;
        double untilEarlier = (UtilTime.GetNextDateTime(earlier.Hour, earlier.Minute, earlier.Second) - DateTime.Now).TotalHours;
        Assert.InRange(untilLater, 0.99, 1.01);
        Assert.InRange(untilEarlier, 22.99, 23.01);
        // 3 h 2 min 1 s = 10800 + 120 + 1 = 10921 s. One day after the epoch is 86400 s.
        Assert.Equal(3 * 3600 + 2 * 60 + 1, UtilTime.GetTimeOfDay(3, 2, 1));
        Assert.Equal(86400, UtilTime.GetTimeStamp(new DateTime(1970, 1, 2)));
    }

    [Fact]
    public void UtilFileWritesAppendsAndReadsUtf8()
    {
        string path = Path.GetTempFileName();
        // Text with non-ASCII characters reads back equal after a write and an append. Reading a
        // deleted path throws FileNotFoundException.
        UtilFile.WriteText(path, "登录");
        UtilFile.AppendText(path, "ok");
        Assert.Equal("登录ok", UtilFile.ReadText(path));
        File.Delete(path);
        Assert.Throws<FileNotFoundException>(() => UtilFile.ReadText(path));
    }

    [Fact]
    public void CollectionsGiveTheDefaultForMissingKeysAndNull()
    {
        var dict = new Dictionary<string, int> { { "a", 1 } };
        // A missing key and a null dictionary both yield default(int), 0. RandomChoice returns the
        // only item, null for a null list, and throws on an empty list.
        Assert.Equal(1, dict.GetValueOrDefault("a"));
        Assert.Equal(0, dict.GetValueOrDefault("b"));
        Assert.Equal(0, ((Dictionary<string, int>)null).GetValueOrDefault("a"));
        Assert.Equal("only", UtilCollections.RandomChoice(new List<string> { "only" }));
        Assert.Null(UtilCollections.RandomChoice<string>(null));
        Assert.Throws<ArgumentOutOfRangeException>(() => UtilCollections.RandomChoice(new List<int>()));
    }

    [Fact]
    public void AssetBundleNameComesFromTheImagePath()
    {
        // The folder names Common and Btn appear lowercased and joined by underscores in the
        // bundle name.
        Assert.Equal("img_common_btn", ConstConfig.GetABNameByPath("Assets/Art/Image/Common/Btn", ConstConfig.ImageABHead));
        Assert.Empty(StatementList.StatementString());
        Assert.Equal(3, StatementList.StatementColor32Array(3).Length);
    }

    [Fact]
    public void ByteCodeReadsTheIdFromItsHeadAndSharesTheDefaultBuffers()
    {
        var code = new ByteCode();
        // A new ByteCode counts a 4-byte head plus a 1024-byte body. After a 4-byte head and a
        // 2-byte body the length is 6, and getId reads the int written into the head.
        Assert.Equal(4 + 1024, code.getLength());
        code.setHead(BitConverter.GetBytes(10010003));
        code.setBody(new byte[] { 1, 2 });
        Assert.Equal(10010003, code.getId());
        Assert.Equal(6, code.getLength());
        var first = new ByteCode();
        // A new instance's body is one shared buffer: a write through one is seen by another. The
        // byte is reset to 0 so later tests see the buffer unchanged.
        first.getBody()[0] = 9;
        Assert.Equal(9, new ByteCode().getBody()[0]);
        first.getBody()[0] = 0;
    }

    [Fact]
    public void GenericListGivesEachItemFromTheListOfItsType()
    {
        var asset = ScriptableObject.CreateInstance<GenericListObject>();
        GenericList list = asset.list;
        var go = new GameObject("hero");
        list.intList.Add(7);
        list.stringList.Add("a");
        list.stringList.Add("b");
        list.gameObjectList.Add(go);
        list.gameComponent.Add(go.transform);
        // typeIndex picks the typed list (0 int, 1 string, 3 GameObject, 4 component) and index
        // the element within it. GetItem returns the name and that element.
        list.itemList.Add(new TypeItem { name = "hp", typeIndex = 0, index = 0 });
        list.itemList.Add(new TypeItem { name = "tip", typeIndex = 1, index = 1 });
        list.itemList.Add(new TypeItem { name = "body", typeIndex = 3, index = 0 });
        list.itemList.Add(new TypeItem { name = "root", typeIndex = 4, index = 0 });
        list.itemList.Add(new TypeItem { name = "bad", typeIndex = 1, index = 5 });

        // Count counts itemList entries, including the bad one, whose index 5 lies past the two
        // strings and throws.
        Assert.Equal(5, list.Count);
        Assert.Equal(new object[] { "hp", 7 }, list.GetItem(0));
        Assert.Equal(new object[] { "tip", "b" }, list.GetItem(1));
        Assert.Same(go, list.GetItem(2)[1]);
        Assert.Same(go.transform, list.GetItem(3)[1]);
        Assert.Equal(typeof(Component), list.itemList[3].type);
        Assert.Equal("Comp", list.itemList[3].typeName);
        Assert.Throws<ArgumentOutOfRangeException>(() => list.GetItem(4));

        // Loading the asset replaces the typed lists that the constructor made.
        list.intList = new List<int> { 8 };
        // GetItem reads the current list field, so the replaced intList is seen at once.
        Assert.Equal(new object[] { "hp", 8 }, list.GetItem(0));
    }
}
