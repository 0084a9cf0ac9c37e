// Stand-in for the CAD program: it loads the hosted assemblies as the CAD does, starts GcWindows'
// module as the native side does (Module1's gcrxCreateModuleObject, then InitializeModule, which
// reaches Application.Initialize), opens a drawing, initialises the extension applications, runs
// the [CommandMethod] commands named on standard input, raising Idle (and the editor reactor's idle)
// after the start and after each command, and at the end of input terminates the applications and
// the module (UninitializeModule, which reaches Application.CleanUp).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Runtime;
using CoreApplication = Solvania.Renvevel.ApplicationServices.Core.Application;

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
                if (name == "GcWindows")
                    StartModule(assembly);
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
            Run("open Drawing1.dwg", () => CoreApplication.DocumentManager.Add("Drawing1.dwg"));
            Console.WriteLine("commands: " + string.Join(" ", commands.Keys.OrderBy(k => k)));
            PlayShellCallbacks(commands);
            PlayStatusBarItems();
            Idle();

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
                Idle();
            }

            foreach (IExtensionApplication app in applications)
                Run("terminate " + app.GetType().FullName, app.Terminate);
            if (s_module != IntPtr.Zero)
                Run("uninitialize module", () => CallModule1("UninitializeModule", s_module));
            return 0;
        }

        static Type s_module1;
        static IntPtr s_module;

        /// <summary>
        /// The native side's start of GcWindows: it makes the module object for the module's
        /// instance handle, asks for the API version and initialises the module.
        /// </summary>
        static unsafe void StartModule(Assembly gcWindows)
        {
            s_module1 = gcWindows.GetType("Module1");
            Run("create module object", () =>
            {
                long instance = Marshal.GetHINSTANCE(gcWindows.ManifestModule).ToInt64();
                s_module = CallModule1("gcrxCreateModuleObject", new IntPtr(&instance));
            });
            Run("API version", () =>
            {
                int* version = stackalloc int[4];
                CallModule1("gcrxGetApiVersion", new IntPtr(version), new IntPtr(version + 1), new IntPtr(version + 2), new IntPtr(version + 3));
                Console.WriteLine("  API " + version[0] + "." + version[1] + " (build " + version[2] + "." + version[3] + ")");
            });
            if (s_module != IntPtr.Zero)
                Run("initialize module", () => CallModule1("InitializeModule", s_module));
        }

        /// <summary>Calls a Module1 function whose parameters are all native pointers; returns its pointer result.</summary>
        static unsafe IntPtr CallModule1(string name, params IntPtr[] pointers)
        {
            MethodInfo method = s_module1?.GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            if (method == null)
                throw new MissingMethodException("Module1", name);
            ParameterInfo[] parameters = method.GetParameters();
            object[] values = new object[parameters.Length];
            for (int i = 0; i < values.Length; i++)
                values[i] = pointers[i];
            object result = method.Invoke(null, values);
            return result is Pointer ? new IntPtr(Pointer.Unbox(result)) : result is IntPtr pointer ? pointer : IntPtr.Zero;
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

        /// <summary>
        /// Raises the host's Idle, as the CAD's message loop does once its queue is empty, and tells the
        /// editor reactor of GcWindows (Module1.OnSystemIdle); only errors are printed.
        /// </summary>
        static void Idle()
        {
            try
            {
                CoreApplication.RaiseIdle();
                if (s_module1 != null)
                    CallModule1("OnSystemIdle", IntPtr.Zero);
            }
            catch (System.Exception e)
            {
                Report("idle", e);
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
