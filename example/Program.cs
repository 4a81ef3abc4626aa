// Plays the engine's part for one script of src/: creates it, gives its serialized fields their
// objects as a scene would, and passes it the UI events read from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static int Main(string[] args)
    {
        Type type = args.Length == 1 ? typeof(spravka).Assembly.GetType(args[0]) : null;
        if (type == null)
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <script>");
            return 2;
        }
        object script = Activator.CreateInstance(type);
        if (script is TMP_InputValidator validator)
        {
            // The validator checks an input field rather than owning one, so each line is typed
            // into one field a character at a time.
            string text = "";
            for (string line; (line = Console.ReadLine()) != null;)
            {
                foreach (char ch in line)
                {
                    int pos = text.Length;
                    validator.Validate(ref text, ref pos, ch);
                }
                Console.WriteLine(text);
            }
            return 0;
        }
        Dictionary<string, object> fields = Wire(script);
        for (string line; (line = Console.ReadLine()) != null;)
        {
            string[] words = line.Trim().Split(' ', 2);
            string arg = words.Length > 1 ? words[1] : "";
            Dictionary<string, string> labels = fields.Where(field => field.Value is Text || field.Value is TextMeshProUGUI)
                .ToDictionary(field => field.Key, field => (string)((dynamic)field.Value).text);
            MethodInfo handler = type.GetMethod(words[0]);
            if (fields.TryGetValue(words[0], out object control) && control is InputField input)
            {
                input.text = arg;
            }
            else if (control is TMP_Dropdown dropdown)
            {
                dropdown.value = int.Parse(arg);
            }
            else if (handler != null)
            {
                handler.Invoke(script, handler.GetParameters().Length == 0 ? null : new object[] { int.Parse(arg) });
            }
            else
            {
                Console.Error.WriteLine("no input field, dropdown or handler named " + words[0]);
            }
            foreach (KeyValuePair<string, string> label in labels)
            {
                string text = ((dynamic)fields[label.Key]).text;
                if (text != label.Value)
                {
                    Console.WriteLine(label.Key + ": " + text);
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// Gives each [SerializeField] field of the script a new object of the field's type, as a scene
    /// does, and returns them by field name.
    /// </summary>
    public static Dictionary<string, object> Wire(object script)
    {
        Dictionary<string, object> fields = new Dictionary<string, object>();
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (field.IsDefined(typeof(SerializeField)))
            {
                fields[field.Name] = Activator.CreateInstance(field.FieldType);
                field.SetValue(script, fields[field.Name]);
            }
        }
        return fields;
    }
}
