/*
 * Whenever the text changes, removes every match of each added regular expression, applying the
 * patterns in the order they were added. For example, pattern \s turns "a b" into "ab".
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.UI;

/// <summary>
/// 输入框：输入的内容中去掉过滤规则（正则表达式）匹配的部分
/// </summary>
public class UIInputField : InputField
{
    private List<string> patterns = new List<string>();

    public void AddPatterns(string patternR)
    {
        if (!patterns.Contains(patternR))
        {
            patterns.Add(patternR);
        }
    }

    public void ClearPatterns(string patternR)
    {
        patterns.Remove(patternR);
    }

    void Awake()
    {
        onValueChanged.AddListener(Filter);
    }

    private void Filter(string value)
    {
        string filtered = value;
        foreach (string pattern in patterns)
        {
            filtered = Regex.Replace(filtered, pattern, "");
        }
        if (filtered != value)
        {
            // Setting text raises onValueChanged again, and once no pattern changes the text, the
            // inequality check stops the repetition.
            text = filtered;
        }
    }
}
