// Stand-in for the UnityScript runtime libraries (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Extensions)
// that the UnityScript-to-C# converter left calls to: string joining and an array's length.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right) => left + right;
        public static string op_Addition(string left, object right) => left + right;
    }
}

namespace UnityScript.Lang
{
    public static class Extensions
    {
        public static int get_length(System.Array array) => array.Length;
    }
}
