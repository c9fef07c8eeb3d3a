// Stand-in for UnityScript's runtime library (UnityScript.Lang): its growing Array and the
// late-bound member access and calls of converted scripts, through the Boo runtime stand-in.
using System;
using System.Collections.Generic;
using Boo.Lang.Runtime;

namespace UnityScript
{
    // Only imported by the scripts; the namespace needs a type to exist.
    internal static class Namespace { }
}

namespace UnityScript.Lang
{
    public class Array
    {
        readonly List<object> items = new List<object>();

        public int length => items.Count;

        /// <summary>Reading past the end gives null; writing past it grows the array.</summary>
        public object this[int index]
        {
            get => index < items.Count ? items[index] : null;
            set
            {
                while (items.Count <= index) items.Add(null);
                items[index] = value;
            }
        }
    }

    public static class UnityRuntimeServices
    {
        public static object Invoke(object target, string name, object[] args, Type scriptBaseType) => RuntimeServices.Invoke(target, name, args);
        public static object GetProperty(object target, string name) => RuntimeServices.GetProperty(target, name);
    }
}
