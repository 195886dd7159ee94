using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Reflection;

namespace AL4
{
    /// <summary>
    /// Root of every AL4 object. Its DynamicObject base serves the generator's Ref_C_X() / Ref_Structure_any()
    /// calls made on dynamic receivers (they return the object itself) and == / != between objects of
    /// unrelated classes; real members and operators keep priority.
    /// Also the target of the `(C_X)(A_obj)x` casts.
    /// </summary>
    public class A_obj : DynamicObject
    {
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            if (binder.Name.StartsWith("Ref_", StringComparison.Ordinal) && args.Length == 0)
            {
                result = this;
                return true;
            }
            return base.TryInvokeMember(binder, args, out result);
        }

        /// <summary>
        /// `a.Obj == b.Obj` on objects of two unrelated classes: C# binds == by the run-time classes and
        /// finds no operator, so the comparison is served here as reference identity.
        /// </summary>
        public override bool TryBinaryOperation(BinaryOperationBinder binder, object arg, out object result)
        {
            if (binder.Operation == System.Linq.Expressions.ExpressionType.Equal) { result = ReferenceEquals(this, arg); return true; }
            if (binder.Operation == System.Linq.Expressions.ExpressionType.NotEqual) { result = !ReferenceEquals(this, arg); return true; }
            return base.TryBinaryOperation(binder, arg, out result);
        }
    }

    /// <summary>
    /// The object model as the thread code in src/global_defs.cs names it (`WELREVIK` there is an
    /// alias of this namespace): the two links, the NONE instance and the counted assignments.
    /// </summary>
    public class WELREVIK_object : A_obj
    {
        public Ref_obj hard_link;
        public Ref_obj weak_link;

        /// <summary>The class's NONE hard link; each generated class overrides it.</summary>
        public virtual Ref_obj NONE_obj_instance()
        {
            return AL4_object.NoneObj_AL4_object == null ? null : AL4_object.NoneObj_AL4_object.hard_link;
        }

        /// <summary>
        /// Releases the old target and stores obj's hard link with one more hard count (+2). A NONE object
        /// (count -1) is stored uncounted.
        /// </summary>
        public static void Object_assign_hard(ref Ref_obj target, WELREVIK_object obj)
        {
            Ref_obj old = target;
            Ref_obj nw = obj.hard_link;
            if (nw.Count >= 0) nw.Count += 2;
            target = nw;
            if (old != null) old.Ref_dec_hard();
        }

        /// <summary>Stores obj's weak link; it keeps no count and turns to NONE when the object is erased.</summary>
        public static void Object_assign_weak(ref Ref_obj target, WELREVIK_object obj)
        {
            target = obj.weak_link;
        }

        public static int RTTI_type_kind(int type) { return AL4_object.RTTI_type_kind(type); }
    }

    /// <summary>Base of the generated classes. Reads go through the object, writes through `write`.</summary>
    public class AL4_object : WELREVIK_object
    {
        /// <summary>The object that takes writes: the object itself, or the Dummy object for a NONE object.</summary>
        public dynamic write;
        public Methods_AL4_object DO;
        public bool Is_NONE_object;
        /// <summary>Set once the hard count reached 0 and the object was erased.</summary>
        public bool Erased;
        /// <summary>The owner given to Owned_by (not counted).</summary>
        public Ref_obj Owner_link;

        public static AL4_object NoneObj_AL4_object;
        public static AL4_object DummyObj_AL4_object;

        public AL4_object()
        {
            write = this;
        }

        /// <summary>Identity, also for two unrelated classes compared through dynamic (`a.Obj == b.Obj`).</summary>
        public static bool operator ==(AL4_object a, AL4_object b) { return ReferenceEquals(a, b); }
        public static bool operator !=(AL4_object a, AL4_object b) { return !ReferenceEquals(a, b); }

        public static AL4.Ref_obj New()
        {
            AL4_object Result = new AL4_object();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.DO = new Methods_AL4_object(Result);
            return Result.hard_link;
        }

        public static AL4.Ref_obj New_nofields()
        {
            AL4_object Result = new AL4_object();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            return Result.hard_link;
        }

        public static void init_class_AL4_object()
        {
            if (NoneObj_AL4_object != null) return;
            NoneObj_AL4_object = (AL4_object)New_nofields().Obj;
            NoneObj_AL4_object.hard_link.Count = -1;
            NoneObj_AL4_object.Is_NONE_object = true;
            DummyObj_AL4_object = (AL4_object)New_nofields().Obj;
            NoneObj_AL4_object.write = DummyObj_AL4_object;
            NoneObj_AL4_object.DO = new Noneclass_AL4_object(NoneObj_AL4_object);
            DummyObj_AL4_object.DO = new Noneclass_AL4_object(DummyObj_AL4_object);
        }

        public static new void Object_assign_hard(ref Ref_obj target, WELREVIK_object obj) { WELREVIK_object.Object_assign_hard(ref target, obj); }
        public static new void Object_assign_weak(ref Ref_obj target, WELREVIK_object obj) { WELREVIK_object.Object_assign_weak(ref target, obj); }
        /// <summary>The same with the source given by its link (one generator variant, Methods_C_Name_session.cs).</summary>
        public static void Object_assign_hard(ref Ref_obj target, Ref_obj source) { WELREVIK_object.Object_assign_hard(ref target, (WELREVIK_object)source.Obj); }
        public static void Object_assign_hard<T>(ref Ref_obj<T> target, WELREVIK_object obj) where T : AL4_object
        {
            Ref_obj t = target;
            Object_assign_hard(ref t, obj);
            target = t;
        }

        /// <summary>The base class's NONE object, or null for a direct subclass of AL4_object.</summary>
        public virtual AL4_object NONE_base_obj() { return null; }

        public void Owned_by(Ref_obj owner) { Owner_link = owner; }

        /// <summary>A copy with fresh links (count 1). Every St_* class overrides it.</summary>
        public virtual Ref_obj Clone()
        {
            AL4_object c = (AL4_object)MemberwiseClone();
            c.hard_link = new Ref_obj(c, 1);
            c.weak_link = new Ref_obj(c, 1);
            c.write = c;
            c.Is_NONE_object = false;
            c.Erased = false;
            return c.hard_link;
        }

        public T expr<T>() { return (T)(object)this; }
        public dynamic Unconst_ref { get { return write; } }

        /// <summary>This object's hard link when it is a T, else T's NONE hard link.</summary>
        public Ref_obj As_obj<T>()
        {
            if (this is T && !Is_NONE_object) return hard_link;
            return None_link_of(typeof(T));
        }

        /// <summary>Serves `x.Obj.cast(out v).f_y`: v and the result are this object.</summary>
        public AL4_object cast(out dynamic v) { v = this; return this; }

        internal static Ref_obj None_link_of(Type t)
        {
            FieldInfo f = t.GetField("NoneObj_" + t.Name, BindingFlags.Public | BindingFlags.Static);
            AL4_object none = f == null ? null : f.GetValue(null) as AL4_object;
            return (none ?? NoneObj_AL4_object).hard_link;
        }

        // ---------------------------------------------------------------- instance RTTI
        public virtual int RTTI_object_type() { return 0; }
        public virtual int RTTI_object_field_count() { return 0; }
        public virtual string RTTI_object_field_name(int index) { return ""; }
        public virtual int RTTI_object_info_field(int index, int What) { return 0; }
        public virtual string RTTI_object_get_string(int index, int Index_in_array)
        {
            object v = Field_value(index, Index_in_array);
            return v as string ?? "";
        }
        public virtual bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { return Set_field_value(index, Value, Index_in_array); }
        public virtual bool RTTI_object_set_int(int index, long Value, int Index_in_array) { return Set_field_value(index, Value, Index_in_array); }
        public virtual bool RTTI_object_set_real(int index, double Value, int Index_in_array) { return Set_field_value(index, Value, Index_in_array); }
        public virtual bool RTTI_object_set_string(int index, string Value, int Index_in_array) { return Set_field_value(index, Value, Index_in_array); }
        public virtual bool RTTI_object_set_byte(int index, byte Value, int Index_in_array) { return Set_field_value(index, Value, Index_in_array); }
        public virtual bool RTTI_object_set_object(int index, Ref_obj Value, int Index_in_array) { return Set_field_value(index, Value, Index_in_array); }

        public virtual bool RTTI_object_get_bool(int index, int Index_in_array)
        {
            object v = Field_value(index, Index_in_array);
            return v is bool && (bool)v;
        }
        public virtual byte RTTI_object_get_byte(int index, int Index_in_array)
        {
            object v = Field_value(index, Index_in_array);
            return v is bool || v == null || v is string || v is Ref_obj ? (byte)0 : Convert.ToByte(v);
        }
        public virtual long RTTI_object_get_int(int index, int Index_in_array)
        {
            object v = Field_value(index, Index_in_array);
            if (v is bool) return (bool)v ? 1 : 0;
            return v == null || v is string || v is Ref_obj ? 0 : Convert.ToInt64(v);
        }
        public virtual double RTTI_object_get_real(int index, int Index_in_array)
        {
            object v = Field_value(index, Index_in_array);
            return v == null || v is bool || v is string || v is Ref_obj ? 0 : Convert.ToDouble(v);
        }
        public virtual Ref_obj RTTI_object_get_object(int index, int Index_in_array)
        {
            Ref_obj r = Field_value(index, Index_in_array) as Ref_obj;
            return r ?? NONE_obj_instance();
        }
        public virtual void RTTI_object_field_array_insert(int index, int Index_in_array)
        {
            ArrayAny a = Field(index, out _) as ArrayAny;
            if (a != null) a.Insert_default(Index_in_array);
        }
        public virtual void RTTI_object_field_array_delete(int index, int Index_in_array, int count)
        {
            ArrayAny a = Field(index, out _) as ArrayAny;
            if (a != null) a.Delete_range(Index_in_array, count);
        }
        public virtual void RTTI_object_field_array_allocate(int index, int count)
        {
            ArrayAny a = Field(index, out _) as ArrayAny;
            if (a != null) a.Allocate(count);
        }

        /// <summary>The field named by RTTI_object_field_name(index): F_name, or f_name in structures.</summary>
        object Field(int index, out FieldInfo fi)
        {
            fi = null;
            string name = RTTI_object_field_name(index);
            if (string.IsNullOrEmpty(name)) return null;
            const BindingFlags bf = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            Type t = GetType();
            fi = t.GetField("F_" + name, bf) ?? t.GetField("f_" + name, bf) ?? t.GetField(name, bf);
            return fi == null ? null : fi.GetValue(fi.IsStatic ? null : this);
        }

        object Field_value(int index, int Index_in_array)
        {
            object v = Field(index, out _);
            ArrayAny a = v as ArrayAny;
            return a != null ? a.Get_item(Index_in_array) : v;
        }

        bool Set_field_value(int index, object value, int Index_in_array)
        {
            FieldInfo fi;
            object v = Field(index, out fi);
            if (fi == null) return false;
            ArrayAny a = v as ArrayAny;
            if (a != null) return a.Set_item(Index_in_array, value);
            try
            {
                fi.SetValue(fi.IsStatic ? null : (object)write, Convert_to(value, fi.FieldType));
                return true;
            }
            catch (Exception) { return false; }
        }

        internal static object Convert_to(object value, Type t)
        {
            if (value == null || t.IsInstanceOfType(value)) return value;
            return Convert.ChangeType(value, t);
        }

        // ---------------------------------------------------------------- whole-program RTTI
        // Field type codes (RTTI_object_info_field What 0): 3 int, 4 real, 5 string, 179 bool, 180 byte
        // array, higher codes the nested structures and enums; a reference to a class whose type number
        // (RTTI_object_type(): 7 for C_Color_commander, 8 + position in Main's init list for the others)
        // is n has the code n - 1. Kind 3 = object reference, 4 = structure, 1 = any other value.
        static Dictionary<int, Type> rtti_types;

        /// <summary>The classes by their type number.</summary>
        static Dictionary<int, Type> RTTI_table()
        {
            if (rtti_types != null) return rtti_types;
            Dictionary<int, Type> d = new Dictionary<int, Type>();
            Type[] all;
            try { all = typeof(AL4_object).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { all = Array.FindAll(e.Types, x => x != null); }
            foreach (Type t in all)
            {
                if (t.IsAbstract || !typeof(AL4_object).IsAssignableFrom(t) || t == typeof(AL4_object)) continue;
                try
                {
                    AL4_object o = (AL4_object)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
                    int n = o.RTTI_object_type();
                    if (n > 0 && (!d.ContainsKey(n) || t.IsAssignableFrom(d[n]))) d[n] = t;
                }
                catch (Exception) { }
            }
            rtti_types = d;
            return d;
        }

        static Type Class_of_code(int code)
        {
            Type t;
            return RTTI_table().TryGetValue(code + 1, out t) ? t : null;
        }

        public static int RTTI_type_kind(int type)
        {
            Type t = type >= 6 && type < 179 ? Class_of_code(type) : null;
            if (t == null) return type == 0 ? 0 : 1;
            return typeof(Structure_any).IsAssignableFrom(t) ? 4 : 3;
        }

        public static string RTTI_type_name(int type, byte flags)
        {
            switch (type)
            {
                case 3: return "int";
                case 4: return "real";
                case 5: return "string";
                case 179: return "bool";
                case 180: return "byte";
            }
            Type t = Class_of_code(type);
            return t == null ? "" : t.Name;
        }

        /// <summary>The number of class codes (the highest class code + 1).</summary>
        public static int RTTI_count_classes()
        {
            int max = 0;
            foreach (int k in RTTI_table().Keys) if (k > max) max = k;
            return max;
        }

        /// <summary>The code of the class's generated base class, or 0.</summary>
        public static int RTTI_base_class(int type)
        {
            Type t = Class_of_code(type);
            if (t == null) return 0;
            foreach (KeyValuePair<int, Type> p in RTTI_table()) if (p.Value == t.BaseType) return p.Key - 1;
            return 0;
        }

        /// <summary>The generated classes carry no tables of their records and enums: A is left empty.</summary>
        public static void RTTI_class_records(int type, ArrayInt A) { A.Clear(); }
        public static void RTTI_class_enums(int type, ArrayInt A) { A.Clear(); }
        public static int RTTI_enum_count(int type) { return 0; }
        public static string RTTI_enum_item(int type, int item) { return ""; }
    }

    /// <summary>What codes of RTTI_object_info_field as one generator names them (Zip.cs).</summary>
    public static class RM
    {
        public const int M2_typeof_Type_of_field_item = 0;
        public const int M2_typeof_Array_interval = 1;
        public const int M2_typeof_Index_max = 2;
        public const int M2_typeof_Dynamic_array = 3;
        public const int M2_typeof_Size = 4;
    }

    /// <summary>
    /// Type numbers and field type codes as one generator names them (Zip.cs): T_Preview_zip and T_Process
    /// are class type numbers, the others field codes (a class reference's code is its type number - 1).
    /// </summary>
    public static class M1_T_OBJECT
    {
        public const int T_Integer = 3;
        public const int T_Real = 4;
        public const int T_String = 5;
        public const int T_Color_commander = 6;
        public const int T_Preview_zip = 40;
        public const int T_Process = 53;
        public const int T_C_Process = 52;
        public const int T_Boolean = 179;
        public const int T_C_DateTime_St_date_time = 221;
        public const int T_C_Geometry_St_point = 262;
        public const int T_C_Geometry_St_rect = 263;
    }

    /// <summary>Base of the structure classes St_* (value-like, fields f_*, links at count 1, no methods object).</summary>
    public class Structure_any : AL4_object
    {
        public Structure_any() : base() { }
    }

    /// <summary>Base of the methods objects Methods_C_X / Noneclass_C_X.</summary>
    public class Methods_AL4_object
    {
        public AL4_object This_obj;

        public Methods_AL4_object() { }
        public Methods_AL4_object(AL4_object obj_this) { This_obj = obj_this; }

        /// <summary>The bound object's hard link (a variant of This_obj some files read).</summary>
        public Ref_obj hard_link { get { return This_obj == null ? AL4_object.NoneObj_AL4_object.hard_link : This_obj.hard_link; } }

        public virtual void CONSTRUCT() { }
        public virtual void DESTRUCT() { }
        /// <summary>Called when the hard count reaches 0; Noneclass_* override it with a no-op.</summary>
        public virtual void Erase() { DESTRUCT(); }

        // Names the generated methods use unqualified.
        public static void Object_assign_hard(ref Ref_obj target, WELREVIK_object obj) { WELREVIK_object.Object_assign_hard(ref target, obj); }
        public static void Object_assign_weak(ref Ref_obj target, WELREVIK_object obj) { WELREVIK_object.Object_assign_weak(ref target, obj); }
        public static bool Is_none(Ref_obj x) { return AL4_system.Is_none(x); }
        public static void Any_exception(Exception e) { AL4_system.Any_exception(e); }
        public static bool ArrayContains<T>(T[] a, T v) { return AL4_system.ArrayContains(a, v); }
        public static double Safe_div(double a, double b) { return AL4_system.Safe_div(a, b); }
        public static int Recursion_counter { get { return AL4_system.Recursion_counter; } set { AL4_system.Recursion_counter = value; } }
    }

    /// <summary>Methods object of the NONE and Dummy AL4_object: erasing does nothing.</summary>
    public class Noneclass_AL4_object : Methods_AL4_object
    {
        public Noneclass_AL4_object(AL4_object obj_this) : base(obj_this) { }
        public override void Erase() { }
    }

    public class TooDeepRecursionException : Exception
    {
        public TooDeepRecursionException() : base("Too deep recursion") { }
    }

    /// <summary>Thrown by AL4_system.STOP; Main catches it and reports Stop_message.</summary>
    public class Stop : Exception
    {
        public string Stop_message;
        public Stop(string message) : base(message) { Stop_message = message; }
        public Stop() : this("") { }
    }

    /// <summary>The system statics as the thread code names them.</summary>
    public class WELREVIK_system : AL4_system { }
}
