// Stand-in for the iTween plug-in: no animation runs; ScaleTo sets its target scale at once, and
// ScaleFrom ends at the current scale, so it changes nothing.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            table[args[i]] = args[i + 1];
        return table;
    }

    public static void ScaleFrom(GameObject target, Hashtable args)
    {
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 scale = target.transform.localScale;
        target.transform.localScale = new Vector3(Axis(args, "x", scale.x), Axis(args, "y", scale.y), Axis(args, "z", scale.z));
    }

    static float Axis(Hashtable args, string key, float current)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : current;
    }
}
