// Stand-in for the CAD's native host functions behind the contextual ribbon's bindings and commands:
// the in-place text editor's state (its character state, and the rest of its state by the names the
// bridge reads) and its commands, the drawing's effective properties, and the hatch swatches. The
// names are this stand-in's. The host (the stand-in program) shows no editor and draws no hatch: the
// editor's state and the effective properties hold the values written to them (Transparency is the
// one effective property the ribbon binds, ByLayer at first; each change is reported to the
// effective-property reactors), each editor command and swatch request is reported on the console,
// and a swatch is a plain image of the asked size.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Solvania.Renvevel.Colors;
using Solvania.Renvevel.Internal;
using Solvania.Renvevel.Windows.Data;

internal partial class Module1
{
    static readonly IntPtr s_ipeCharState = Marshal.AllocHGlobal(8);
    static readonly Dictionary<IPECharFlags, object> s_ipeCharValues = new Dictionary<IPECharFlags, object>();
    static readonly Dictionary<string, object> s_textEditorValues = new Dictionary<string, object>();
    static readonly Dictionary<IntPtr, EffectivePropertySource> s_effectivePropertyReactors = new Dictionary<IntPtr, EffectivePropertySource>();
    static readonly Dictionary<string, KeyValuePair<Type, object>> s_effectiveProperties =
        new Dictionary<string, KeyValuePair<Type, object>>(StringComparer.OrdinalIgnoreCase)
        {
            ["Transparency"] = new KeyValuePair<Type, object>(typeof(TransparencyItem), new TransparencyItem(new Transparency(TransparencyMethod.ByLayer))),
        };

    /// <summary>The character state at the text editor's caret or selection.</summary>
    internal static unsafe IPECharState* GetIPECharState() => (IPECharState*)s_ipeCharState.ToPointer();

    internal static unsafe object GetIPECharValue(IPECharState* state, IPECharFlags member) =>
        s_ipeCharValues.TryGetValue(member, out object value) ? value : null;

    internal static unsafe void SetIPECharValue(IPECharState* state, IPECharFlags member, object value) => s_ipeCharValues[member] = value;

    internal static object GetTextEditorValue(string name) => s_textEditorValues.TryGetValue(name, out object value) ? value : null;

    internal static void SetTextEditorValue(string name, object value) => s_textEditorValues[name] = value;

    internal static void ExecuteIPECommand(string command, int option) => Trace("ExecuteIPECommand(" + command + ", " + option + ")");

    /// <summary>The host's name and value type of the drawing's effective property of that name; null where there is none.</summary>
    internal static string FindEffectiveProperty(string name, out Type type)
    {
        type = null;
        foreach (KeyValuePair<string, KeyValuePair<Type, object>> property in s_effectiveProperties)
        {
            if (string.Equals(property.Key, name, StringComparison.OrdinalIgnoreCase))
            {
                type = property.Value.Key;
                return property.Key;
            }
        }
        return null;
    }

    internal static object GetEffectivePropertyValue(string name) => s_effectiveProperties[name].Value;

    /// <summary>Sets the effective value and tells each effective-property reactor of the change.</summary>
    internal static unsafe void SetEffectivePropertyValue(string name, object value)
    {
        s_effectiveProperties[name] = new KeyValuePair<Type, object>(s_effectiveProperties[name].Key, value);
        fixed (char* changed = name)
            foreach (EffectivePropertySource source in new List<EffectivePropertySource>(s_effectivePropertyReactors.Values))
                source.Changed(changed);
    }

    /// <summary>An effective-property reactor for the source; delete frees it and ends its reports.</summary>
    internal static unsafe GcMgEffectivePropertyReactor* CreateEffectivePropertyReactor(EffectivePropertySource source)
    {
        var reactor = new IntPtr(@new(16));
        s_effectivePropertyReactors[reactor] = source;
        return (GcMgEffectivePropertyReactor*)reactor.ToPointer();
    }

    internal static IntPtr GetPatSwatchImage(string name, Color patternColor, Color backgroundColor, int width, int height) =>
        SwatchImage("GetPatSwatchImage(" + name + ")", width, height);

    internal static IntPtr GetGradientSwatchImage(string name, double angle, bool shifted, Color startColor, Color stopColor, int width, int height) =>
        SwatchImage("GetGradientSwatchImage(" + name + ")", width, height);

    internal static IntPtr GetUserDefinedSwatchImage(bool doubled, Color patternColor, Color backgroundColor, int width, int height) =>
        SwatchImage("GetUserDefinedSwatchImage(" + doubled + ")", width, height);

    internal static IntPtr GetUnknownPatternSwatchImage(int width, int height) => SwatchImage("GetUnknownPatternSwatchImage()", width, height);

    /// <summary>A plain bitmap of the size, as a GDI bitmap handle the caller deletes.</summary>
    static IntPtr SwatchImage(string request, int width, int height)
    {
        Trace(request + " " + width + "x" + height);
        using (var bitmap = new System.Drawing.Bitmap(width, height))
            return bitmap.GetHbitmap();
    }
}
