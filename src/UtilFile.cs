/*
 * Static wrappers that read, append or overwrite whole text files in UTF-8.
 */
using System.IO;
using System.Text;
using UnityEngine;

public class UtilFile : Object
{
    public static string ReadText(string fileName)
    {
        return File.ReadAllText(fileName, Encoding.UTF8);
    }

    public static void AppendText(string fileName, string content)
    {
        // AppendAllText creates the file if it does not exist. WriteText below replaces any
        // existing content.
        File.AppendAllText(fileName, content, Encoding.UTF8);
    }

    public static void WriteText(string fileName, string content)
    {
        File.WriteAllText(fileName, content, Encoding.UTF8);
    }
}
