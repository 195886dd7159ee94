using System;
using System.Collections.Generic;

namespace AL4
{
    /// <summary>
    /// Base of all AL4 arrays. A slice (FixA*(src, from, to) or new_FixA*) is a view over its source's list:
    /// reads and writes reach the source. Reads outside an array give the element default ("", 0, false,
    /// the element NONE); writes past the end of a whole array extend it.
    /// </summary>
    public abstract class ArrayAny
    {
        public abstract int Count { get; }
        public abstract void Clear();
        public abstract void Delete(long index);
        public abstract void Delete_range(long start, long count);
        public abstract void Allocate(int count);
        public abstract void Insert_default(int index);
        public abstract object Get_item(int index);
        public abstract bool Set_item(int index, object value);
        /// <summary>Ends a slice: it no longer reaches its source.</summary>
        public abstract void Dispose();

        /// <summary>A list of the temporary slices a method makes; release_temp_lists ends them in finally.</summary>
        public static List<ArrayAny> allocate_list_temps() { return new List<ArrayAny>(); }

        public static void release_temp_lists(List<ArrayAny> temps)
        {
            if (temps == null) return;
            foreach (ArrayAny a in temps) a.Dispose();
            temps.Clear();
        }

        public static void clear_list_temps(List<ArrayAny> temps) { release_temp_lists(temps); }
    }

    /// <summary>The storage and operations shared by the typed arrays.</summary>
    public abstract class ArrayOf<T> : ArrayAny
    {
        public List<T> BaseList = new List<T>();
        /// <summary>First index in BaseList (non-zero for a slice).</summary>
        public int Starting;
        /// <summary>Length of a slice; -1 for a whole array.</summary>
        protected int Len = -1;

        protected virtual T Default { get { return default(T); } }
        /// <summary>Called when the array takes / lets go of an element (hard object arrays count them).</summary>
        protected virtual void Hold(T v) { }
        protected virtual void Let_go(T v) { }

        public override int Count { get { return Len < 0 ? BaseList.Count - Starting : Len; } }

        protected T Get(long i)
        {
            if (i < 0 || i >= Count) return Default;
            return BaseList[Starting + (int)i];
        }

        protected void Set(long i, T v)
        {
            if (i < 0) return;
            if (i >= Count)
            {
                if (Len >= 0) return;
                while (Count <= i) BaseList.Add(Default);
            }
            Hold(v);
            T old = BaseList[Starting + (int)i];
            BaseList[Starting + (int)i] = v;
            Let_go(old);
        }

        public void Add(T v)
        {
            Hold(v);
            BaseList.Insert(Starting + Count, v);
            if (Len >= 0) Len++;
        }

        public void Insert(long index, T v)
        {
            if (index < 0) index = 0;
            if (index > Count) index = Count;
            Hold(v);
            BaseList.Insert(Starting + (int)index, v);
            if (Len >= 0) Len++;
        }

        public override void Delete(long index) { Delete_range(index, 1); }

        /// <summary>Deletes count elements from start; the range is cut to the array, so (0, MaxLongint) empties it.</summary>
        public override void Delete_range(long start, long count)
        {
            if (start < 0) { count += start; start = 0; }
            if (count > Count - start) count = Count - start;
            if (count <= 0) return;
            List<T> gone = BaseList.GetRange(Starting + (int)start, (int)count);
            BaseList.RemoveRange(Starting + (int)start, (int)count);
            if (Len >= 0) Len -= (int)count;
            foreach (T v in gone) Let_go(v);
        }

        /// <summary>Deletes the first element equal to v; true when one was found.</summary>
        public bool Remove(T v)
        {
            int i = IndexOf(v);
            if (i < 0) return false;
            Delete(i);
            return true;
        }

        /// <summary>Index of the first element equal to v, or -1.</summary>
        public int IndexOf(T v)
        {
            EqualityComparer<T> eq = EqualityComparer<T>.Default;
            for (int i = 0; i < Count; i++) if (eq.Equals(BaseList[Starting + i], v)) return i;
            return -1;
        }

        public void Swap(long a, long b)
        {
            if (a < 0 || b < 0 || a >= Count || b >= Count) return;
            T t = BaseList[Starting + (int)a];
            BaseList[Starting + (int)a] = BaseList[Starting + (int)b];
            BaseList[Starting + (int)b] = t;
        }

        public override void Clear()
        {
            if (Len >= 0) { Dispose(); return; }
            Delete_range(0, Count);
        }

        public override void Dispose()
        {
            if (Len < 0 && Starting == 0) return;
            BaseList = new List<T>();
            Starting = 0;
            Len = -1;
        }

        /// <summary>Sets the length to count, filling with the default or cutting off the end.</summary>
        public override void Allocate(int count)
        {
            if (count < 0) count = 0;
            if (Count > count) Delete_range(count, Count - count);
            while (Count < count) Add(Default);
        }

        public override void Insert_default(int index) { Insert(index, Default); }
        public override object Get_item(int index) { return Get(index); }
        public override bool Set_item(int index, object value)
        {
            if (index < 0 || (Len >= 0 && index >= Count)) return false;
            Set(index, (T)AL4_object.Convert_to(value, typeof(T)));
            return true;
        }

        /// <summary>A new whole array of the same kind with the same elements.</summary>
        public ArrayAny Clone_array()
        {
            ArrayOf<T> c = (ArrayOf<T>)MemberwiseClone();
            c.BaseList = new List<T>();
            c.Starting = 0;
            c.Len = -1;
            for (int i = 0; i < Count; i++) c.Add(BaseList[Starting + i]);
            return c;
        }

        /// <summary>Makes this array a view of src[from..to] (inclusive).</summary>
        protected void View_of(ArrayOf<T> src, long from, long to)
        {
            if (from < 0) from = 0;
            if (to > src.Count - 1) to = src.Count - 1;
            BaseList = src.BaseList;
            Starting = src.Starting + (int)Math.Min(from, src.Count);
            Len = (int)Math.Max(0, to - from + 1);
        }
    }

    // ---------------------------------------------------------------- strings
    public class ArrayStr : ArrayOf<string>
    {
        protected override string Default { get { return ""; } }
        public string this[long i] { get { return Get(i); } set { Set(i, value); } }
        public string get_str(long i) { return Get(i); }
        public void set_str(long i, string v) { Set(i, v ?? ""); }
    }

    public class DynAStr : ArrayStr
    {
        public DynAStr() { }
    }

    public class FixAStr : ArrayStr
    {
        public FixAStr(params string[] items) { if (items != null) BaseList.AddRange(items); }
        public FixAStr(int n) { Allocate(n); }
        public FixAStr(ArrayStr src, long from, long to) { View_of(src, from, to); }
        public static FixAStr new_FixAStr(List<ArrayAny> temps, ArrayStr src, long from, long to)
        {
            FixAStr r = new FixAStr(src, from, to);
            temps.Add(r);
            return r;
        }
    }

    // ---------------------------------------------------------------- integers
    public class ArrayInt : ArrayOf<long>
    {
        public long this[long i] { get { return Get(i); } set { Set(i, value); } }
        public long get_int(long i) { return Get(i); }
        public void set_int(long i, long v) { Set(i, v); }
    }

    public class DynAInt : ArrayInt
    {
        public DynAInt() { }
    }

    public class FixAInt : ArrayInt
    {
        public FixAInt(int n) { Allocate(n); }
        public FixAInt(ArrayInt src, long from, long to) { View_of(src, from, to); }
        public static FixAInt new_FixAInt(List<ArrayAny> temps, ArrayInt src, long from, long to)
        {
            FixAInt r = new FixAInt(src, from, to);
            temps.Add(r);
            return r;
        }
    }

    // ---------------------------------------------------------------- bytes
    public class ArrayByte : ArrayOf<byte>
    {
        public byte this[long i] { get { return Get(i); } set { Set(i, value); } }
        public byte get_byte(long i) { return Get(i); }
        public void set_byte(long i, byte v) { Set(i, v); }
    }

    public class DynAByte : ArrayByte
    {
        public DynAByte() { }
    }

    public class FixAByte : ArrayByte
    {
        public FixAByte(int n) { Allocate(n); }
        public FixAByte(ArrayByte src, long from, long to) { View_of(src, from, to); }
        public static FixAByte new_FixAByte(List<ArrayAny> temps, ArrayByte src, long from, long to)
        {
            FixAByte r = new FixAByte(src, from, to);
            temps.Add(r);
            return r;
        }
    }

    // ---------------------------------------------------------------- reals
    public class ArrayReal : ArrayOf<double>
    {
        public double this[long i] { get { return Get(i); } set { Set(i, value); } }
        public double get_real(long i) { return Get(i); }
        public void set_real(long i, double v) { Set(i, v); }
    }

    public class DynAReal : ArrayReal
    {
        public DynAReal() { }
    }

    public class FixAReal : ArrayReal
    {
        public FixAReal(int n) { Allocate(n); }
    }

    // ---------------------------------------------------------------- booleans
    public class ArrayBool : ArrayOf<bool>
    {
        public bool this[long i] { get { return Get(i); } set { Set(i, value); } }
        public bool get_bool(long i) { return Get(i); }
        public void set_bool(long i, bool v) { Set(i, v); }
    }

    public class DynABool : ArrayBool
    {
        public DynABool() { }
    }

    public class FixABool : ArrayBool
    {
        public FixABool(int n) { Allocate(n); }
    }

    // ---------------------------------------------------------------- object links
    /// <summary>
    /// An array of hard links: each element holds one hard count (+2), released when it is replaced or
    /// deleted. Element_none (the element class's NONE link) fills new slots.
    /// </summary>
    public class ArrayObjHard : ArrayOf<Ref_obj>
    {
        public Ref_obj Element_none;
        public ArrayObjHard(Ref_obj elementNone) { Element_none = elementNone; }

        protected override Ref_obj Default { get { return Element_none; } }
        protected override void Hold(Ref_obj v) { if (v != null && v.Count >= 0) v.Count += 2; }
        protected override void Let_go(Ref_obj v) { if (v != null) v.Ref_dec_hard(); }

        public Ref_obj this[long i] { get { return Get(i); } set { Set(i, value); } }
        public Ref_obj get_obj(long i) { return Get(i); }
        public void set_obj(long i, Ref_obj v) { Set(i, v); }

        public void Del_struc(long i) { Delete(i); }
        public void Delete_range_struc(long start, long count) { Delete_range(start, count); }

        /// <summary>A new array holding a clone of each structure element.</summary>
        public ArrayAny Clone_struct_array()
        {
            ArrayObjHard c = (ArrayObjHard)MemberwiseClone();
            c.BaseList = new List<Ref_obj>();
            c.Starting = 0;
            c.Len = -1;
            for (int i = 0; i < Count; i++)
            {
                Ref_obj e = BaseList[Starting + i];
                AL4_object o = e.Obj as AL4_object;
                c.Add(o == null || o.Is_NONE_object ? e : o.Clone());
            }
            return c;
        }
    }

    public class DynAObjHard : ArrayObjHard
    {
        public DynAObjHard(Ref_obj elementNone) : base(elementNone) { }
        public static DynAObjHard new_DynAStruct(Ref_obj elementNone) { return new DynAObjHard(elementNone); }
    }

    public class FixAObj : ArrayObjHard
    {
        public FixAObj(Ref_obj elementNone) : base(elementNone) { }
        public FixAObj(ArrayObjHard src, long from, long to) : base(src.Element_none) { View_of(src, from, to); }
        public static FixAObj new_FixAObj(List<ArrayAny> temps, ArrayObjHard src, long from, long to)
        {
            FixAObj r = new FixAObj(src, from, to);
            temps.Add(r);
            return r;
        }
    }

    /// <summary>An array of weak links: it keeps no counts.</summary>
    public class DynAObjWeak : ArrayOf<Ref_obj>
    {
        public Ref_obj Element_none;
        public DynAObjWeak(Ref_obj elementNone) { Element_none = elementNone; }
        protected override Ref_obj Default { get { return Element_none; } }
        public Ref_obj this[long i] { get { return Get(i); } set { Set(i, value); } }
        public Ref_obj get_obj(long i) { return Get(i); }
        public void set_obj(long i, Ref_obj v) { Set(i, v); }
    }
}
