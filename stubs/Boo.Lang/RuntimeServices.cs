// Stand-in for the UnityScript (Boo) runtime: the "+" of a string and a value, joined as text.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
