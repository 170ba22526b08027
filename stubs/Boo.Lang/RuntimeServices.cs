// Stand-in for Boo's runtime (Boo.Lang.dll, not served by NuGet): the one operator that MainMenue's
// points label calls.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }
	}
}
