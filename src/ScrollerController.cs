/*
 * Serves EnhancedScroller as its delegate. LoadData installs this component and reloads, after
 * which the scroller asks for CellNum, for each cell's size, and for cell views that a Lua
 * function fills. Call SetTableAndFunc and set CellNum before LoadData; otherwise cells come back
 * unfilled or the count is out of date.
 */
using System;
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using UnityEngine;

/// <summary>
/// 列表控制：作为 EnhancedScroller 的代理，单元格数量和大小在这里设置，单元格内容由 Lua 函数填充
/// </summary>
public class ScrollerController : MonoBehaviour, IEnhancedScrollerDelegate
{
    public EnhancedScroller scroller;
    public EnhancedScrollerCellView cellViewPrefab;
    //单元格数量
    public int CellNum;
    //单元格大小（没有 CellSizeList 时使用）
    public float CellSize = 100;
    //每个单元格的大小，Lua 数组（从1开始）
    public LuaTable CellSizeList;

    private LuaTable luaTable;
    private LuaFunction luaFunc;

    /// <summary>
    /// 设置填充单元格的 Lua 表和它的函数名，函数以 (表, 单元格, 数据索引, 单元格索引) 调用
    /// </summary>
    public void SetTableAndFunc(LuaTable table, string func)
    {
        luaTable = table;
        luaFunc = table.GetLuaFunction(func);
    }

    public void LoadData()
    {
        scroller.Delegate = this;
        scroller.ReloadData();
    }

    public int GetNumberOfCells(EnhancedScroller scroller)
    {
        return CellNum;
    }

    public float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
    {
        if (CellSizeList != null)
        {
            // Lua arrays start at 1, so dataIndex 0 reads CellSizeList[1]. Convert.ToSingle
            // accepts whichever numeric type the table gives.
            return Convert.ToSingle(CellSizeList[dataIndex + 1]);
        }
        return CellSize;
    }

    public EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
    {
        // The scroller hands back a recycled view of the prefab where it has one, so the Lua
        // function can receive reused views.
        EnhancedScrollerCellView cellView = scroller.GetCellView(cellViewPrefab);
        cellView.name = "Cell " + dataIndex;
        if (luaFunc != null)
        {
            luaFunc.Call(luaTable, cellView, dataIndex, cellIndex);
        }
        return cellView;
    }
}
