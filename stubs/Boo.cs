// Stand-in for the Boo runtime (Boo.Lang, Boo.Lang.Runtime) that UnityScript compiled against:
// the late-bound calls the converted scripts make, written from how they call them. Numbers of
// any boxed type compare and combine as numbers; members are reached by name.
using System;
using System.Globalization;
using System.Numerics;
using System.Reflection;

namespace Boo.Lang
{
    [AttributeUsage(AttributeTargets.All)]
    public class DuckTypedAttribute : Attribute { }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase;

        public static string op_Addition(string a, string b) => a + b;
        public static string op_Addition(string a, object b) => a + Text(b);
        public static string op_Addition(object a, string b) => Text(a) + b;

        static string Text(object o) => o is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : o?.ToString() ?? "";

        internal static bool IsNumber(object o) => o is int || o is long || o is float || o is double || o is short || o is byte || o is decimal || o is uint || o is ulong || o is sbyte || o is ushort;

        static bool IsReal(object o) => o is float || o is double || o is decimal;

        public static bool EqualityOperator(object a, object b)
        {
            if (IsNumber(a) && IsNumber(b))
                return IsReal(a) || IsReal(b) ? Convert.ToDouble(a) == Convert.ToDouble(b) : Convert.ToInt64(a) == Convert.ToInt64(b);
            if (a is UnityEngine.Object ua) return ua == (b as UnityEngine.Object) && (b == null || b is UnityEngine.Object);
            if (b is UnityEngine.Object ub) return ub == (a as UnityEngine.Object) && a == null;
            return Equals(a, b);
        }

        /// <summary>The result takes the wider type: int, long, float, then double.</summary>
        public static object InvokeBinaryOperator(string operatorName, object a, object b)
        {
            if (operatorName == "op_Addition" && (a is string || b is string)) return Text(a) + Text(b);
            if (!IsNumber(a) || !IsNumber(b))
                throw new InvalidOperationException($"{operatorName} is not applicable to {a?.GetType().Name ?? "null"} and {b?.GetType().Name ?? "null"}");
            if (IsReal(a) || IsReal(b))
            {
                double x = Convert.ToDouble(a), y = Convert.ToDouble(b);
                object r = Apply(operatorName, x, y);
                return r is double d && !(a is double || b is double) ? (object)(float)d : r;
            }
            long i = Convert.ToInt64(a), j = Convert.ToInt64(b);
            object n = Apply(operatorName, i, j);
            return n is long l && !(a is long || b is long) ? (object)(int)l : n;
        }

        static object Apply<T>(string op, T x, T y) where T : INumber<T>
        {
            switch (op)
            {
                case "op_Addition": return x + y;
                case "op_Subtraction": return x - y;
                case "op_Multiply": return x * y;
                case "op_Division": return x / y;
                case "op_LessThan": return x < y;
                case "op_LessThanOrEqual": return x <= y;
                case "op_GreaterThan": return x > y;
                case "op_GreaterThanOrEqual": return x >= y;
                // Other operators, such as op_Modulus, throw in this stub, while Boo's runtime
                // also evaluates them for numbers.
                default: throw new InvalidOperationException(op);
            }
        }

        public static bool ToBool(object o)
        {
            if (o == null) return false;
            if (o is bool b) return b;
            if (IsNumber(o)) return Convert.ToDouble(o) != 0;
            if (o is string s) return s.Length > 0;
            if (o is UnityEngine.Object u) return u != null;
            return true;
        }

        public static int UnboxInt32(object o) => Convert.ToInt32(o, CultureInfo.InvariantCulture);
        public static float UnboxSingle(object o) => Convert.ToSingle(o);

        /// <summary>A value converted as Boo does to the type a member or parameter declares.</summary>
        internal static object Coerce(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            if (type == typeof(object)) return value;
            if (type.IsPrimitive && (IsNumber(value) || value is bool))
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            if (type == typeof(string)) return Text(value);
            return value;
        }

        public static object SetProperty(object target, string name, object value)
        {
            Type t = target.GetType();
            FieldInfo f = t.GetField(name, Members);
            if (f != null) { f.SetValue(target, Coerce(value, f.FieldType)); return value; }
            PropertyInfo p = t.GetProperty(name, Members);
            if (p == null) throw new MissingMemberException(t.Name, name);
            p.SetValue(target, Coerce(value, p.PropertyType));
            return value;
        }

        internal static object GetProperty(object target, string name)
        {
            if (target == null) throw new NullReferenceException($"Object reference not set to an instance of an object ({name}).");
            Type t = target.GetType();
            FieldInfo f = t.GetField(name, Members);
            if (f != null) return f.GetValue(target);
            PropertyInfo p = t.GetProperty(name, Members);
            if (p == null) throw new MissingMemberException(t.Name, name);
            return p.GetValue(target);
        }

        /// <summary>target[index] of an array, a list or anything with an indexer.</summary>
        public static object GetSlice(object target, string name, object[] args)
        {
            if (!string.IsNullOrEmpty(name)) target = GetProperty(target, name);
            if (target is Array a) return a.GetValue(Convert.ToInt32(args[0]));
            PropertyInfo p = target.GetType().GetProperty("Item");
            return p.GetValue(target, new[] { Coerce(args[0], p.GetIndexParameters()[0].ParameterType) });
        }

        /// <summary>Calls the method of that name whose parameters take the arguments, converting them.</summary>
        internal static object Invoke(object target, string name, object[] args)
        {
            if (target == null) throw new NullReferenceException($"Object reference not set to an instance of an object ({name}).");
            MethodInfo best = null;
            int bestScore = -1;
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
            {
                if (m.Name != name || m.IsGenericMethodDefinition) continue;
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length != args.Length) continue;
                int score = 0;
                bool fits = true;
                for (int i = 0; i < ps.Length && fits; i++)
                {
                    Type pt = ps[i].ParameterType;
                    object a = args[i];
                    if (a == null ? !pt.IsValueType : pt.IsInstanceOfType(a)) score += 2;
                    else if (a != null && (IsNumber(a) || a is bool) && pt.IsPrimitive) score += 1;
                    else if (a != null && pt == typeof(string)) score += 0;
                    else fits = false;
                }
                if (fits && score > bestScore) { best = m; bestScore = score; }
            }
            if (best == null) throw new MissingMethodException(target.GetType().Name, name);
            ParameterInfo[] bp = best.GetParameters();
            object[] converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++) converted[i] = Coerce(args[i], bp[i].ParameterType);
            try { return best.Invoke(target, converted); }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
