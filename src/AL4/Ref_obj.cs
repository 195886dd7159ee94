using System;
using System.Collections.Generic;

namespace AL4
{
    /// <summary>
    /// A link to an AL4 object. Every hard holder of an object shares the object's hard_link, so Count is
    /// the object's hard count: it steps by 2 per hard holder (New() 0, New_nofields() 2; weak and structure
    /// links start at 1). A count of -1 marks a NONE object (or a break dummy): counting never frees it.
    /// </summary>
    public class Ref_obj
    {
        /// <summary>The referenced object; dynamic, since callers use both the cast and the uncast forms.</summary>
        public dynamic Obj;
        public int Count;
        /// <summary>Thread migration bookkeeping (src/global_defs.cs).</summary>
        public Ref_obj Parent_ref;
        public Ref_obj Migrated_ref;
        public int Thread_handle;

        public Ref_obj(object o, int count)
        {
            Obj = o;
            Count = count;
        }

        /// <summary>
        /// Drops one hard hold (-2). When the count reaches 0 the object is erased: its methods object's
        /// Erase runs DESTRUCT, which releases the fields, and the weak link turns to the class's NONE object.
        /// A NONE link (count below 0) releases nothing.
        /// </summary>
        public virtual void Ref_dec_hard()
        {
            if (results != null && results.Count != 0) results.Remove(this);
            if (Count < 0) return;
            Count -= 2;
            if (Count <= 0) Release_object();
        }

        /// <summary>Links handed out by As_result whose count no release has taken back yet (per thread).</summary>
        [ThreadStatic] static List<Ref_obj> results;

        /// <summary>
        /// Hands the link out as a generated function hands its result: with one hard count for the caller, who
        /// releases it after a hard assignment. A result the caller only reads is never released: its count is
        /// taken back at the next hand-out, so it holds nothing for long.
        /// </summary>
        public Ref_obj As_result()
        {
            if (results == null) results = new List<Ref_obj>();
            Ref_obj[] unreleased = results.ToArray();
            results.Clear();
            foreach (Ref_obj r in unreleased) r.Ref_dec_hard();
            if (Count < 0) return this;
            Count += 2;
            results.Add(this);
            return this;
        }

        /// <summary>Releases a temporary structure local; a NONE link releases nothing.</summary>
        public void Discard_struct()
        {
            if (Count < 0) return;
            Count -= 2;
            if (Count <= 0) Release_object();
        }

        /// <summary>The last hold is gone: a class object (one with a methods object) is erased once.</summary>
        void Release_object()
        {
            Count = 0;
            AL4_object o = Obj as AL4_object;
            if (o == null || o.Is_NONE_object || o.Erased || o.DO == null) return;
            o.Erased = true;
            // A release runs in the callers' finally blocks: an error in DESTRUCT is reported, not thrown
            // over the error that may be unwinding.
            try { o.DO.Erase(); }
            catch (Exception e) { AL4_system.Any_exception(e); }
            Ref_obj none = o.NONE_obj_instance();
            if (none != null && o.weak_link != null && !ReferenceEquals(o.weak_link, none)) o.weak_link.Obj = none.Obj;
        }

        public T As<T>() { return (T)Obj; }
        /// <summary>The object's As_obj&lt;T&gt; (Methods_C_Color_commander.Do_key_down_open_places.cs calls it on the link).</summary>
        public Ref_obj As_obj<T>() { AL4_object o = Obj as AL4_object; return o == null ? AL4_object.None_link_of(typeof(T)) : o.As_obj<T>(); }
        public dynamic Dereference() { return Obj; }
        public dynamic Unconst { get { return Obj; } }
        public object get_obj(bool write) { return write ? Obj.write : Obj; }

        public static explicit operator AL4_object(Ref_obj r) { return r == null ? null : (AL4_object)r.Obj; }
    }

    /// <summary>A typed view of a Ref_obj (one generator variant, Methods_C_Copy_move.Move_file.cs).</summary>
    public class Ref_obj<T> where T : AL4_object
    {
        public Ref_obj Link;
        public Ref_obj(Ref_obj link) { Link = link; }
        public T Obj { get { return (T)Link.Obj; } }
        public int Count { get { return Link.Count; } set { Link.Count = value; } }
        public void Ref_dec_hard() { Link.Ref_dec_hard(); }
        public void Discard_struct() { Link.Discard_struct(); }
        public static implicit operator Ref_obj<T>(Ref_obj r) { return new Ref_obj<T>(r); }
        public static implicit operator Ref_obj(Ref_obj<T> r) { return r == null ? null : r.Link; }
    }

    /// <summary>Initial counts for the Ref_obj constructor: a New hard link, a weak or structure link, a New_nofields hard link.</summary>
    public static class Ref_type
    {
        public const int hard = 0;
        public const int hard_const = 1;
        public const int none = 2;
    }

    public enum links { hard_link = 0, weak_link = 1, NO_fields = 2 }

    public enum Ref_obj_link_control_ { Code_hard_link = 0, Code_weak_link = 1, Code_none = 2 }
}
