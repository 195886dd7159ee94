using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace AL4
{
    /// <summary>
    /// The AL4 system statics: recursion guard, error reporting, string and number helpers, the limit lists
    /// read by Limit_handler. (Localize_str is declared in Localize_table.cs.)
    /// </summary>
    public partial class AL4_system
    {
        /// <summary>Command-line arguments, copied in by Main.</summary>
        public static List<string> System_parameters = new List<string>();

        /// <summary>Nesting depth of the guarded generated methods, and its limit.</summary>
        public static int Recursion_counter = 0;
        public static int Max_recursion_deep = 500;

        public const long MaxLongint = int.MaxValue;

        /// <summary>Out target of the one `cast(out ...)` call site (Methods_C_Preview_dir.cs).</summary>
        public static dynamic Dummy_cast_st_file_detail;

        /// <summary>Set to have Write/WriteLine output go somewhere other than the console.</summary>
        public static RedirectWrite Redirect_write;
        public static bool Need_console = false;

        /// <summary>The last error reported by Any_exception.</summary>
        public static Exception Last_exception;

        // ------------------------------------------------------------ limits (read by Limit_handler)
        public enum Restriction { TIME, FUNC, ITERATORS }
        public static List<int> id_limits = new List<int>();
        public static List<Restriction> kind_limits = new List<Restriction>();
        public static List<long> value_limits = new List<long>();
        public static long total_func = 0;
        public static long total_loops = 0;

        // ------------------------------------------------------------ errors, output
        /// <summary>
        /// Reports an error caught by a generated method on the error output (the callers rethrow when
        /// nested). A Stop is only recorded: Main prints its message itself.
        /// </summary>
        public static void Any_exception(Exception e)
        {
            Last_exception = e;
            if (e is Stop) return;
            try { Console.Error.WriteLine("AL4: " + e.GetType().Name + ": " + e.Message); } catch (Exception) { }
        }

        public static void STOP(string message) { throw new Stop(message); }

        public static void Write(string s)
        {
            if (Redirect_write != null) Redirect_write(s);
            else Console.Write(s);
        }

        public static void WriteLine(string s) { Write(s + Environment.NewLine); }

        // ------------------------------------------------------------ objects
        public static bool Is_none(Ref_obj x)
        {
            if (x == null || x.Obj == null) return true;
            AL4_object o = x.Obj as AL4_object;
            return o == null || o.Is_NONE_object;
        }

        /// <summary>x when its object is of noneOfT's class (or a subclass), otherwise noneOfT.</summary>
        public static Ref_obj As_obj(Ref_obj x, Ref_obj noneOfT)
        {
            if (x == null || x.Obj == null) return noneOfT;
            object o = x.Obj, n = noneOfT.Obj;
            if (n != null && n.GetType().IsInstanceOfType(o)) return x;
            return noneOfT;
        }

        // ------------------------------------------------------------ numbers
        public static double Safe_div(double a, double b) { return b == 0 ? 0 : a / b; }
        public static long Safe_div_int(long a, long b) { return b == 0 ? 0 : a / b; }
        public static long Safe_rest(long a, long b) { return b == 0 ? 0 : a % b; }
        public static long imin(long a, long b) { return a < b ? a : b; }
        public static long imax(long a, long b) { return a > b ? a : b; }
        public static long ShiftRight(long x, int n) { return (long)((ulong)x >> n); }
        public static long RotateLeft(long x, int n) { n &= 63; return (long)(((ulong)x << n) | ((ulong)x >> ((64 - n) & 63))); }

        public static string Str(long x) { return x.ToString(CultureInfo.InvariantCulture); }
        public static string Str(double x) { return x.ToString(CultureInfo.InvariantCulture); }
        public static string Str(bool x) { return x ? "true" : "false"; }
        public static string Str(string x) { return x ?? ""; }
        public static string Str(object x)
        {
            if (x is bool) return Str((bool)x);
            if (x is double || x is float) return Str(Convert.ToDouble(x));
            if (x is IConvertible) return Convert.ToString(x, CultureInfo.InvariantCulture);
            return x == null ? "" : x.ToString();
        }

        /// <summary>The integer at the start of s (after blanks, with a sign); 0 when there is none.</summary>
        public static long Int(string s)
        {
            if (s == null) return 0;
            int i = 0;
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
            bool neg = false;
            if (i < s.Length && (s[i] == '-' || s[i] == '+')) { neg = s[i] == '-'; i++; }
            long v = 0;
            while (i < s.Length && s[i] >= '0' && s[i] <= '9') { v = unchecked(v * 10 + (s[i] - '0')); i++; }
            return neg ? -v : v;
        }

        public static bool ArrayContains<T>(T[] a, T v)
        {
            return a != null && Array.IndexOf(a, v) >= 0;
        }

        // ------------------------------------------------------------ strings
        /// <summary>s[from..to], `to` inclusive; parts outside the string are left out.</summary>
        public static string Substring(string s, long from, long to)
        {
            if (s == null) return "";
            if (from < 0) from = 0;
            if (to > s.Length - 1) to = s.Length - 1;
            if (to < from) return "";
            return s.Substring((int)from, (int)(to - from + 1));
        }

        /// <summary>The one-character string at index i, or "" outside the string.</summary>
        public static string Single_symbol(string s, long i)
        {
            if (s == null || i < 0 || i >= s.Length) return "";
            return s[(int)i].ToString();
        }

        /// <summary>s with the character at index i replaced by c (s unchanged outside the string).</summary>
        public static string Change_single_symbol(string s, long i, string c)
        {
            if (s == null || i < 0 || i >= s.Length) return s ?? "";
            return s.Substring(0, (int)i) + c + s.Substring((int)i + 1);
        }

        /// <summary>Compares s[from..to] (inclusive) with t, ordinally: below 0, 0 or above 0.</summary>
        public static int CompareSubstrWithStr(string s, long from, long to, string t)
        {
            return Math.Sign(string.CompareOrdinal(Substring(s, from, to), t ?? ""));
        }

        /// <summary>Compares s1[from1..to1] with s2[from2..to2] (inclusive ranges).</summary>
        public static int CompareSubstrings(string s1, string s2, long from1, long to1, long from2, long to2)
        {
            return Math.Sign(string.CompareOrdinal(Substring(s1, from1, to1), Substring(s2, from2, to2)));
        }

        /// <summary>SQL LIKE match, ignoring case: % stands for any run of characters, _ for one.</summary>
        public static bool like_str(string s, string pattern)
        {
            s = (s ?? "").ToLowerInvariant();
            pattern = (pattern ?? "").ToLowerInvariant();
            int si = 0, pi = 0, star = -1, mark = 0;
            while (si < s.Length)
            {
                if (pi < pattern.Length && (pattern[pi] == '_' || pattern[pi] == s[si])) { si++; pi++; }
                else if (pi < pattern.Length && pattern[pi] == '%') { star = pi++; mark = si; }
                else if (star >= 0) { pi = star + 1; si = ++mark; }
                else return false;
            }
            while (pi < pattern.Length && pattern[pi] == '%') pi++;
            return pi == pattern.Length;
        }
    }
}
