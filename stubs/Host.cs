// Stand-in for the pipe-design program's main form (MainFormWithIterface): the plug-in interface,
// and a Main that hands one record to a plug-in: Host.exe PLUGIN.dll PIPECODE name=value ...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[] pipeCodes, Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>> action) DrawMethod();
    }

    public static class Host
    {
        public static void Main(string[] args)
        {
            var actions = Assembly.LoadFrom(args[0]).GetTypes()
                .Where(t => typeof(IDrawMethod).IsAssignableFrom(t))
                .Select(t => ((IDrawMethod)Activator.CreateInstance(t)).DrawMethod())
                .SelectMany(m => m.pipeCodes, (m, pipeCode) => (pipeCode, m.action))
                .ToDictionary(p => p.pipeCode, p => p.action);
            if (!actions.TryGetValue(args[1], out var action))
            {
                Console.WriteLine($"No plug-in draws pipe code {args[1]}");
                return;
            }
            var s = new Dictionary<string, string>();
            var d = new Dictionary<string, double>();
            foreach (var pair in args.Skip(2).Select(arg => arg.Split(new[] { '=' }, 2)))
            {
                if (double.TryParse(pair[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
                    d[pair[0]] = number;
                else
                    s[pair[0]] = pair[1];
            }
            action(s, d, new List<ulong>());
        }
    }
}
