// Stand-in for the UnityScript runtime (Boo.Lang and UnityScript.Lang), outside code that no registry
// serves: only the members that src/ calls.
using System;

namespace Boo.Lang
{
    public interface ICallable
    {
        object Call(object[] args);
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // As its callers use it: joins the two values as text.
        public static string op_Addition(object lhs, object rhs) => string.Concat(lhs, rhs);

        public static bool EqualityOperator(object lhs, object rhs) => Equals(lhs, rhs);
    }
}

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(Array array) => array.Length;
    }
}
