// Stand-in for Boo's runtime (Boo.Lang), not Boo itself: only what src/ calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // Joins the text and the value's text, as Boo's + on a string does.
        public static string op_Addition(string lhs, object rhs)
        {
            return lhs + rhs;
        }
    }
}
