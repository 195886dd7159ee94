using System.Collections.Generic;
using System.IO;
using System.Text;

namespace AL4 {
    public partial class AL4_system {
        /// <summary>
        /// The built-in string table: every label, button, menu word and message of the program, read as
        /// Localize_str[First_localize_item_C_X + n]. It is filled from the resource Localize_str.txt
        /// (src/Localize_str.txt, one entry a line, in index order) before any class reads it; a chosen
        /// language is later loaded over it by C_Localize_str.
        /// </summary>
        public static List<string> Localize_str = Load_localize_table();

        static List<string> Load_localize_table() {
            var Table = new List<string>();
            using (Stream S = typeof(AL4_system).Assembly.GetManifestResourceStream("Localize_str.txt"))
            using (var R = new StreamReader(S, Encoding.UTF8)) {
                string Line;
                while ((Line = R.ReadLine()) != null) Table.Add(Line);
            }
            return Table;
        }
    }
}
