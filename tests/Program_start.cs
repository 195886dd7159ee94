using System;
using System.Reflection;
using System.Threading;
using AL4;
using EvviTor;
using Xunit;

// The tests share one process and one set of started classes, and Mono's Windows Forms
// does not take windows opened on several threads at once: one test runs at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts every class as Main does (src/C_Color_commander.Main.cs): init_class_AL4_object,
/// then each init_class_*, then the fields of the NONE and dummy objects.</summary>
static class Program_start
{
    static readonly object init_lock = new object();
    static bool inited;

    public static void Init_classes()
    {
        lock (init_lock)
        {
            if (inited) return;
            inited = true;
            AL4_object.init_class_AL4_object();
            Type[] types = typeof(C_Color_commander).Assembly.GetTypes();
            const BindingFlags F = BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly;
            foreach (Type t in types)
                if (!t.ContainsGenericParameters)
                    t.GetMethod("init_class_" + t.Name, F, null, Type.EmptyTypes, null)?.Invoke(null, null);
            foreach (Type t in types)
            {
                MethodInfo m = t.ContainsGenericParameters ? null : t.GetMethod("Do_init_fields_not_simple", F);
                if (m == null) continue;
                foreach (string f in new[] { "NoneObj_", "DummyObj_" })
                {
                    object o = t.GetField(f + t.Name, BindingFlags.Public | BindingFlags.Static)?.GetValue(null);
                    if (o != null) m.Invoke(null, new[] { o });
                }
            }
        }
    }

    /// <summary>Runs X_Body on a UI (STA) thread of its own, as the program's window runs, and
    /// passes on what it throws.</summary>
    public static void Run_ui(Action X_Body)
    {
        Init_classes();
        Exception error = null;
        Thread t = new Thread(() => { try { X_Body(); } catch (Exception e) { error = e; } });
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) throw new Exception("UI thread failed", error);
    }
}
