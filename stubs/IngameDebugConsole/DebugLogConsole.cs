// Replacement for the in-game debug console (IngameDebugConsole), written from its callers:
// commands registered with AddCommandInstance run when their name is typed into the console's
// command field (DebugLogManager, on the IngameDebugConsole view) or given to ExecuteCommand.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace IngameDebugConsole
{
    public static class DebugLogConsole
    {
        class Command
        {
            public string description;
            public MethodInfo method;
            public object instance;
        }

        static readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        public static void AddCommandInstance(string command, string description, string methodName, object instance)
        {
            var method = instance.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                Debug.LogError(methodName + " does not exist in " + instance.GetType());
                return;
            }
            commands[command] = new Command { description = description, method = method, instance = instance };
        }

        /// <summary>Runs the typed command: its name, then arguments separated by spaces.</summary>
        public static void ExecuteCommand(string command)
        {
            var parts = command.Trim().Split(' ');
            Command c;
            if (!commands.TryGetValue(parts[0], out c))
            {
                Debug.LogWarning("Can't find command: " + parts[0]);
                return;
            }
            var parameters = c.method.GetParameters();
            var args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
                args[i] = i + 1 < parts.Length ? System.Convert.ChangeType(parts[i + 1], parameters[i].ParameterType) : null;
            c.method.Invoke(c.instance, args);
        }
    }

    /// <summary>The console's view: a command typed into its input field runs on Enter.</summary>
    public class DebugLogManager : MonoBehaviour
    {
        void Awake()
        {
            var input = GetComponentInChildren<InputField>(true);
            if (input == null) return;
            input.onEndEdit.AddListener(command =>
            {
                if (command.Length == 0) return;
                DebugLogConsole.ExecuteCommand(command);
                input.text = "";
            });
        }
    }
}
