// Stands in for the Vcp framework's helpers: written from what the reporting module calls.
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Nito.AsyncEx;

namespace Ixtetor.Vcp.Reflection
{
    public static class ReflectionHelper
    {
        public static string[] GetPublicConstantsRecursively(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(x => x.IsLiteral)
                .Select(x => x.GetValue(null).ToString())
                .Concat(type.GetNestedTypes().SelectMany(GetPublicConstantsRecursively))
                .ToArray();
        }
    }
}

namespace Ixtetor.Vcp.Threading
{
    public static class AsyncHelper
    {
        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            return AsyncContext.Run(func);
        }
    }
}
