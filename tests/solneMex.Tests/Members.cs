using System.Reflection;

namespace solneMex.Tests
{
    /// <summary>
    /// Reaches a form's own fields and handlers, so a test drives it the way its controls do.
    /// </summary>
    internal static class Members
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object target, string name) => (T)target.GetType().GetField(name, Any).GetValue(target);

        public static object Call(object target, string method, params object[] args) => target.GetType().GetMethod(method, Any).Invoke(target, args);
    }
}
