// Names that only `using` lines and aliases of the generated files need: the namespaces they import and
// the types they import statically or alias. Nothing in them is used.
namespace AL4
{
    /// <summary>
    /// Every class here is empty because a using static line or an alias only has to resolve the
    /// type name, so nothing has to be declared inside.
    /// </summary>
    public class Ref_T { }
    public class Int_function { }
    public class Object_class { }
    /// <summary>
    /// A second Class_ref_objects also exists in namespace EvviTor. An unqualified use written
    /// inside EvviTor resolves to that one, since members of the enclosing namespace are looked up
    /// before imported ones.
    /// </summary>
    public class Class_ref_objects { }
    public class Environment_AL4 { }
    public class File_as_Structure_any { }
    /// <summary>
    /// The nested enum has no members. It only gives a static import or alias of
    /// AL4_method_description.MET_DES_MODIF a type to resolve to.
    /// </summary>
    public class AL4_method_description { public enum MET_DES_MODIF { } }
    public class Web { }
    public class Virtual_file_system { }
    public class Utilities_b { }
    public class Utilities_1 { }
    public class Text_file { }
    public class String_tools { }
    public class String_functions { }
    public class St_highest { }
    public class Shell_commands { }
    public class Regex_tools { }
    public class NewC { }
    public class Mathematics { }
    public class MakeC_libC { }
    public class MD5 { }
    public class Long_int { }
    public class Links { }
    public class Link_events { }
    public class HTrace { }
    public class HTML { }
    public class Globals { }
    public class G_directory { }
    /// <summary>
    /// G, AL4_ and the other short names stand exactly as the using lines spell them, and renaming
    /// one breaks the line that refers to it.
    /// </summary>
    public class G { }
    public class File_utilities { }
    public class File_time { }
    public class File_stream { }
    public class File_operations { }
    public class File_ascii_binary_or_directory { }
    public class Fifo { }
    public class Double_functions { }
    public class DMem { }
    public class Check { }
    public class Cc { }
    public class AL4_file { }
    public class AL4_env { }
    public class AL4_ { }
}
namespace AL4.GUI { class Namespace_marker { } }
namespace AL4.GUI.LowLevel { class Namespace_marker { } }
namespace AL4.C { class Namespace_marker { } }
namespace AL4.Macro_constants { class Namespace_marker { } }
namespace System.AL4 { class Namespace_marker { } }
namespace System.AL4.Scribbler { class Namespace_marker { } }
namespace System.AL4.ScreenControls { class Namespace_marker { } }
namespace System.AL4.Geometry { class Namespace_marker { } }
namespace System.AL4.Containers { class Namespace_marker { } }
namespace System.AL4.ColorSwitcher { class Namespace_marker { } }
namespace EvviTor { public class Class_ref_objects { } }
