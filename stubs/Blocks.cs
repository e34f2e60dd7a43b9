// Stand-in for the platform's block helpers that the generated scene logic calls: the block tracer,
// comparisons, arithmetic, lists, strings, casts and the lookup of enum values by full name.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Varwin
{
    public interface IBlocklyLogger
    {
        void Log(string blockId);
    }

    // The platform's block tracer shows which block runs; the stand-in shows nothing.
    public static class BlocklyLogger
    {
        private static readonly IBlocklyLogger Silent = new SilentLogger();

        public static IBlocklyLogger EnterScope(string blockId) => Silent;

        public static void ExitScope(IBlocklyLogger logger)
        {
        }

        private sealed class SilentLogger : IBlocklyLogger
        {
            public void Log(string blockId)
            {
            }
        }
    }

    public static class VCompare
    {
        public static bool NotEmpty(object value) => value is bool truth ? truth : value != null;

        // Numbers compare by value whatever their types; anything else by its own equality.
        public static new bool Equals(object a, object b)
        {
            if (a == null || b == null) return a == b;
            if (IsNumber(a) && IsNumber(b)) return Convert.ToDouble(a) == Convert.ToDouble(b);
            return a.Equals(b);
        }

        public static bool NotEquals(object a, object b) => !Equals(a, b);

        public static bool Greater(object a, object b) => Convert.ToDouble(a) > Convert.ToDouble(b);

        private static bool IsNumber(object value) => value is int or long or float or double or decimal;
    }

    public static class VMath
    {
        public static dynamic Sum(dynamic a, dynamic b) => a + b;

        public static dynamic Subtraction(dynamic a, dynamic b) => a - b;
    }

    public static class VList
    {
        public static bool IsEmpty(IList list) => list.Count == 0;

        // One-based; 0 when the item is not in the list.
        public static int GetItemIndexOf(IList list, object item) => list.IndexOf(item) + 1;

        public static object GetItem(IList list, int index, bool remove)
        {
            var item = list[index];
            if (remove) list.RemoveAt(index);
            return item;
        }
    }

    public static class VString
    {
        public static string Concat(params object[] values) => string.Concat(values);

        // One-based; 0 when the part is not in the text.
        public static int IndexOf(string text, string part) => text.IndexOf(part, StringComparison.Ordinal) + 1;

        public static string ConvertToString(object value) => Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    public static class DynamicCast
    {
        public static float ConvertToFloat(object value) => Convert.ToSingle(value, CultureInfo.InvariantCulture);

        public static Vector3 ConvertToVector3(object x, object y, object z) => new Vector3(ConvertToFloat(x), ConvertToFloat(y), ConvertToFloat(z));
    }

    public static class DynamicValueDictionary
    {
        // The full name of an enum type, nested types joined by dots, then one of its values.
        public static dynamic Get(string fullName)
        {
            var dot = fullName.LastIndexOf('.');
            var typeName = fullName.Substring(0, dot);
            var type = typeof(DynamicValueDictionary).Assembly.GetTypes().First(candidate => candidate.FullName.Replace('+', '.') == typeName);
            return Enum.Parse(type, fullName.Substring(dot + 1));
        }
    }
}
