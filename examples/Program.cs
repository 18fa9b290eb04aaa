using System;
using System.Linq;
using System.Reflection;

namespace Examples
{
    // Runs one part's example: Examples.exe NNN [job] [args...] calls Examples.PartNNN.Run(args after NNN).
    internal static class Program
    {
        private static int Main(string[] args)
        {
            var parts = Assembly.GetExecutingAssembly().GetTypes()
                .Where(t => t.Namespace == "Examples" && t.Name.StartsWith("Part")).OrderBy(t => t.Name).ToList();
            var type = args.Length > 0 ? parts.FirstOrDefault(t => t.Name == "Part" + args[0]) : null;
            if (type == null)
            {
                Console.WriteLine("usage: Examples.exe NNN [job] [args...]; parts: " + string.Join(" ", parts.Select(t => t.Name.Substring(4))));
                return 2;
            }
            try
            {
                var result = type.GetMethod("Run").Invoke(null, new object[] { args.Skip(1).ToArray() });
                return result is int code ? code : 0;
            }
            catch (TargetInvocationException e)
            {
                // A job refused by an exception: its message, as the code gives it.
                Console.WriteLine(e.InnerException.Message);
                return 1;
            }
        }
    }
}
