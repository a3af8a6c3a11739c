// Stand-in for the UnityScript and Boo runtime classes that BasicAnimal calls; no registry here serves
// either, so these are small replacements written from their callers, not the real runtimes.
using System;
using System.Collections;

namespace UnityScript.Lang
{
    /// <summary>A growable list of objects.</summary>
    public class Array : ArrayList
    {
        public Array() { }
        public Array(params object[] items) : base(items) { }

        public int length => Count;
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object items) => ((IEnumerable)items).GetEnumerator();
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool EqualityOperator(object left, object right) => Equals(left, right);

        /// <summary>Is the item in the list.</summary>
        public static bool op_Member(object item, object list)
        {
            foreach (object x in (IEnumerable)list)
                if (Equals(item, x))
                    return true;
            return false;
        }

        public static object Coerce(object value, Type type) => type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
    }
}
