// Stand-in for the CAD program: it loads the hosted assemblies as the CAD does, initialises their
// extension applications, runs the [CommandMethod] commands named on standard input and terminates
// the applications at the end of input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Solvania.Renvevel.Runtime;

namespace Solvania.Renvevel.Host
{
    public static partial class Program
    {
        static readonly string[] HostedAssemblies = { "Solvania.Renvevel.MPolygon", "Solvania.Renvevel.BoundaryRepresentation", "GcWindows" };

        public static int Main()
        {
            var applications = new List<IExtensionApplication>();
            var commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in HostedAssemblies)
            {
                Assembly assembly;
                try
                {
                    assembly = Assembly.Load(name);
                }
                catch (System.Exception e)
                {
                    Report("load " + name, e);
                    continue;
                }
                Console.WriteLine("loaded " + assembly.GetName().Name);
                int unreadable = 0;
                foreach (Type type in LoadableTypes(assembly, ref unreadable))
                {
                    try
                    {
                        if (!type.IsAbstract && typeof(IExtensionApplication).IsAssignableFrom(type))
                            Run("initialize " + type.FullName, () =>
                            {
                                var app = (IExtensionApplication)Activator.CreateInstance(type);
                                app.Initialize();
                                applications.Add(app);
                            });
                        foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                            foreach (CommandMethodAttribute command in method.GetCustomAttributes<CommandMethodAttribute>())
                                commands[command.GlobalName] = method;
                    }
                    catch (System.Exception)
                    {
                        unreadable++;
                    }
                }
                if (unreadable > 0)
                    Console.WriteLine(unreadable + " types of " + name + " could not be read: they need assemblies this machine lacks");
            }
            Console.WriteLine("commands: " + string.Join(" ", commands.Keys.OrderBy(k => k)));
            PlayShellCallbacks(commands);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string name = line.Trim();
                if (name.Length == 0)
                    continue;
                if (!commands.TryGetValue(name, out MethodInfo method))
                {
                    Console.WriteLine("Unknown command \"" + name + "\".");
                    continue;
                }
                Run(name, () => method.Invoke(method.IsStatic ? null : Activator.CreateInstance(method.DeclaringType, true), null));
            }

            foreach (IExtensionApplication app in applications)
                Run("terminate " + app.GetType().FullName, app.Terminate);
            return 0;
        }

        static Type[] LoadableTypes(Assembly assembly, ref int unreadable)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                unreadable = e.Types.Count(t => t == null);
                return e.Types.Where(t => t != null).ToArray();
            }
        }

        static void Run(string what, Action action)
        {
            try
            {
                action();
                Console.WriteLine(what + ": done");
            }
            catch (System.Exception e)
            {
                Report(what, e);
            }
        }

        static void Report(string what, System.Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            Console.WriteLine(what + ": error: " + e.GetType().Name + ": " + e.Message);
        }
    }
}
