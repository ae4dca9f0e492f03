/*
 * Runs commands against the scene that ExampleScene.Build creates and reports which top-level
 * objects each command opened or closed. Run handles open, wait, win and lose itself. Any other
 * line goes to Member, which reads or writes a field, or calls a method, of a game type by
 * reflection. Parse turns text into values, and Show turns results back into text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the game's scripts: builds the scene, then reads the player's input
/// from standard input, one command a line, and lets a frame pass after each. Objects that enter or
/// leave the scene's top level are listed after the command.
/// </summary>
public static class Program
{
    public static void Main()
    {
        ExampleScene.Build();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
                continue;
            Console.WriteLine("> " + line);
            List<GameObject> before = Roots();
            try
            {
                Run(line);
                // Runs Start of whatever the command created, so an opened menu prints its output
                // before the opened list.
                UnityHost.Wait(0);
            }
            catch (Exception e)
            {
                // Methods called by reflection, including Awake and Start, have their exceptions
                // wrapped; the inner exception is printed and the loop goes on.
                Exception cause = e is TargetInvocationException ? e.InnerException : e;
                Console.WriteLine("error: " + cause.GetType().Name + ": " + cause.Message);
            }
            foreach (GameObject gameObject in Roots())
                if (!before.Contains(gameObject))
                    Console.WriteLine("opened " + gameObject.name);
            // A root that was destroyed, or removed by a scene load, counts as closed. A root that
            // only got a parent is still in the scene and is not listed.
            foreach (GameObject gameObject in before)
                if (!UnityHost.IsInScene(gameObject))
                    Console.WriteLine("closed " + gameObject.name);
        }
    }

    static List<GameObject> Roots()
    {
        return UnityHost.scene.FindAll(gameObject => gameObject.transform.parent == null);
    }

    static void Run(string line)
    {
        // Splits at the first space only. An unknown open path makes Load return null, and
        // Instantiate then throws.
        string[] words = line.Split(new[] { ' ' }, 2);
        string argument = words.Length > 1 ? words[1].Trim() : null;
        if (words[0] == "open")
            UnityEngine.Object.Instantiate(Resources.Load(argument));
        else if (words[0] == "wait")
            UnityHost.Wait(float.Parse(argument, CultureInfo.InvariantCulture));
        else if (words[0] == "win" || words[0] == "lose")
        {
            // win makes player 1 the winner and lose makes player 2 the winner, as chosen earlier
            // by selectMyPlayer and selectEnemy.
            CharacterInfoEditor.CharacterInfo player = UFE.config.player1Character, enemy = UFE.config.player2Character;
            UFE.FightOver(words[0] == "win" ? player : enemy, words[0] == "win" ? enemy : player);
        }
        else
            Member(line);
    }

    /// <summary>Type.method [argument], Type.field = text, or Type.field.</summary>
    static void Member(string line)
    {
        int dot = line.IndexOf('.');
        Type type = dot < 0 ? null : typeof(GameConstants).Assembly.GetType(line.Substring(0, dot));
        if (type == null)
            throw new ArgumentException("unknown command");
        // UFEBridgeScript.enemyIndex = 3 sets a field, UFEBridgeScript.enemyIndex prints it, and
        // UFEBridgeScript.enemyChangeIndexUp calls a method.
        string[] parts = line.Substring(dot + 1).Split(new[] { '=' }, 2);
        string[] words = parts[0].Trim().Split(new[] { ' ' }, 2);
        string name = words[0];
        FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance);
        // Fields of any visibility match, but methods match only if public, and a field wins over
        // a method of the same name.
        MethodInfo method = field == null ? type.GetMethod(name) : null;
        if (field == null && method == null)
            throw new ArgumentException(type.Name + " has no " + name);
        bool isStatic = field != null ? field.IsStatic : method.IsStatic;
        // Instance members act on the newest scene object that has a component of that type.
        object target = isStatic ? null : UnityHost.Find(type);
        if (target == null && !isStatic)
            throw new ArgumentException("no " + type.Name + " in the scene");
        if (method != null)
        {
            ParameterInfo[] parameters = method.GetParameters();
            // Only a first parameter is filled, from the text after the name, or from empty text
            // if there is none.
            object[] arguments = parameters.Length == 0 ? null
                : new[] { Parse(words.Length > 1 ? words[1] : "", parameters[0].ParameterType) };
            object result = method.Invoke(target, arguments);
            if (method.ReturnType != typeof(void))
                Console.WriteLine(type.Name + "." + name + ": " + Show(result));
        }
        else if (parts.Length > 1)
        {
            string text = parts[1].Trim();
            if (field.FieldType == typeof(Text))
                ((Text)field.GetValue(target)).text = text;
            else
                field.SetValue(target, Parse(text, field.FieldType));
        }
        else
            Console.WriteLine(type.Name + "." + name + ": " + Show(field.GetValue(target)));
    }

    /// <summary>
    /// ArrayList text is split at commas without trimming, and a GameObject is made outside the
    /// scene. Enums parse by name, and everything else uses the invariant culture, so 2.5 means two
    /// and a half.
    /// </summary>
    static object Parse(string text, Type type)
    {
        if (type == typeof(GameObject))
            return new GameObject(text);
        if (type == typeof(ArrayList))
            return new ArrayList(text.Split(','));
        if (type.IsEnum)
            return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// A destroyed GameObject still passes the is test and shows as removed. Collections show as,
    /// for example, [Team 1, Team 2], and null shows as empty text.
    /// </summary>
    static string Show(object value)
    {
        if (value is Text)
            return "\"" + ((Text)value).text + "\"";
        if (value is Slider)
            return ((Slider)value).value.ToString(CultureInfo.InvariantCulture);
        if (value is GameObject)
            return UnityHost.IsInScene((GameObject)value) ? (((GameObject)value).activeSelf ? "shown" : "hidden") : "removed";
        if (value is IEnumerable && !(value is string))
        {
            string shown = "";
            foreach (object element in (IEnumerable)value)
                shown += (shown == "" ? "" : ", ") + Show(element);
            return "[" + shown + "]";
        }
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
