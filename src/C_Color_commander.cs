using System;

using System.Drawing.Text;
using System.Windows.Forms;


namespace EvviTor
{
    public partial class C_Color_commander : C_Form_common
    {
        /// <summary>
        /// Returns one number describing the stored field at position index. What picks the number:
        /// 0 is the type code, 1 the size, 2 the reference flag, 3 the runtime-allocation flag and
        /// 4 the element count. Reading a whole row takes five calls with the same index. Indices
        /// run from 0 to 224 and What from 0 to 4; any other pair returns 0. Only What 4 on a list
        /// row depends on the object's state. Every other answer is a constant, so this class gives
        /// the same value for the same index and What on every call.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            // The index is the only key, since no field name is passed, so the field a number
            // describes depends only on where its case sits. Appending a case after 224 leaves
            // every existing index unchanged. Inserting or removing one earlier shifts the meaning
            // of every later index for every caller. Within each row, SIZE is 1 exactly where What
            // 4 returns a live Count, and both are 0 everywhere else. A new list row needs both of
            // them, or its size and count disagree.
            switch (index)
            {
                // Index 0 is a single value, marked by type 5 with size 0. Type 5 is also the code
                // of list rows such as 28 and 66. The size answer, not the type code, is what
                // separates a single value from a list.
                case 0:
                    // Each inner case returns at once. The break after this inner switch is
                    // reached only when What is outside 0 to 4, and such a query then falls
                    // through to the final return 0.
                    switch (What)
                    {
                        // Type codes are plain numbers that this method hands back without any
                        // check. A code mistyped by one digit, such as 177 for 179, silently
                        // describes a different kind of field.
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        // Index 6 has the same type code as this row but answers 0 for allocation.
                        // The flag is set per field and cannot be derived from the type.
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Child
                case 1:
                    // F_Child is a list, so its size is 1 and What 4 returns its current Count.
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        // Lists do not share one allocation answer. F_Child answers 1, while
                        // F_local_monitors at 17 and the lists at 27, 28, 29, 43, 44, 50 to 53,
                        // 149, 152, 159, 199 and 204 answer 0.
                        case 3: return 1; // - Is it allocated in RT index?  
                        // The count is read at call time. A list holding three items returns 3,
                        // and the answer changes as items are added or removed between two calls
                        // with the same index.
                        case 4: return F_Child.Count; // DATA.Count
                    }
                    break;

                case 2:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 3:
                    switch (What)
                    {
                        case 0: return 68; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 4:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        // Allocation is 0 here, though indices 7, 8 and 9 carry the same type code
                        // 179 and answer 1. Rows of type 179 appear with both flag values
                        // throughout the table.
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 5 has type 3 like index 2 but answers 0 for allocation where index 2
                // answers 1.
                case 5:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 6 has type 5 with allocation 0, while index 0 has the same type with
                // allocation 1.
                case 6:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 7, 8 and 9 answer the same for every What. Only their position tells
                // them apart, so swapping two of them changes which field each index means with no
                // visible change in this method.
                case 7:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 8:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 9:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 10 gives the same answers as index 11: type 3 with allocation 1.
                case 10:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 11:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 12 is a single value of type 263 with both flags 0. The list at 17 uses
                // the same type code.
                case 12:
                    switch (What)
                    {
                        case 0: return 263; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 13 to 16 return identical answers for every What: type 4 with both flags
                // 0. Index 33 and index 198 give the same answers too.
                case 13:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 14:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 15:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 16:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_local_monitors
                case 17:
                    // Type code 263 is also the single value at index 12. Size 1 here and size 0
                    // there is the only thing that marks this row as the list.
                    switch (What)
                    {
                        case 0: return 263; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        // This list answers 0 for allocation, like the other lists from 27 to 53.
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_local_monitors.Count; // DATA.Count
                    }
                    break;

                // Type 75 here is a single value with both flags 0. The same code belongs to the
                // lists at 1, 43, 44 and 50, where size 1 marks the list.
                case 18:
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 19:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 20:
                    switch (What)
                    {
                        case 0: return 231; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 21:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Unlike 21 and 23 on either side, this row answers 0 for allocation, though all
                // three share type 179.
                case 22:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 23:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 24 and index 57 both answer type 70 with both flags 0 and give identical
                // answers throughout.
                case 24:
                    switch (What)
                    {
                        case 0: return 70; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 25:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 26:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_columns
                case 27:
                    // F_columns and F_Web_colors at 212 are the only list rows of type 3. Many
                    // single-value rows, such as 2, 5 and 10, use that same code. The two lists
                    // differ in allocation: 0 here and 1 for F_Web_colors.
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_columns.Count; // DATA.Count
                    }
                    break;

                // F_aliases
                case 28:
                    // F_aliases is a type-5 list answering 0 for allocation, like 149, 152, 159
                    // and 199. The type-5 lists at 66, 71, 131, 132, 214, 218 and 224 answer 1.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_aliases.Count; // DATA.Count
                    }
                    break;

                // F_aligns
                case 29:
                    // F_aligns is a list of type 179 with both flags 0. F_Mouse_down_in_editor at
                    // 120 has the same type but answers 1 for both.
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_aligns.Count; // DATA.Count
                    }
                    break;

                case 30:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 31, 32 and 96 give identical answers: type 77 with allocation 1.
                case 31:
                    switch (What)
                    {
                        case 0: return 77; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 32:
                    switch (What)
                    {
                        case 0: return 77; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 33:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 34:
                    switch (What)
                    {
                        case 0: return 240; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Type 3 with both flags 0 is shared by 35, 37, 40, 56, 60, 62, 83 to 87 and 133.
                // All of these rows answer identically.
                case 35:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 36:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 37:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 38 and index 48 share type 237 but differ in allocation, 0 here and 1 at
                // 48.
                case 38:
                    switch (What)
                    {
                        case 0: return 237; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 39:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 40:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 36, 39, 41 and 42 give identical answers: type 179 with both flags 0.
                case 41:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 42:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_grayable
                case 43:
                    // F_grayable, F_can_hide at 44 and F_stack_senders at 50 give the same answers
                    // for What 0 to 3. Only What 4 differs, since each row reads its own list's
                    // Count.
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_grayable.Count; // DATA.Count
                    }
                    break;

                // F_can_hide
                case 44:
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_can_hide.Count; // DATA.Count
                    }
                    break;

                // Index 45 is type 179 with allocation 1, and index 46 beside it is type 3 with
                // allocation 1.
                case 45:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 46:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 47 is type 5 with allocation 0, the same as 6, 25, 143 and 197. Every
                // other single type-5 row answers 1.
                case 47:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 48:
                    switch (What)
                    {
                        case 0: return 237; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 49:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_stack_senders
                case 50:
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_stack_senders.Count; // DATA.Count
                    }
                    break;

                // F_stack_kinds
                case 51:
                    // F_stack_kinds is the list form of type 237. The single rows 38 and 48 share
                    // the code but differ from each other in allocation, 0 at 38 and 1 at 48.
                    switch (What)
                    {
                        case 0: return 237; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_stack_kinds.Count; // DATA.Count
                    }
                    break;

                // F_queue_events
                case 52:
                    // F_queue_events and F_handling_events at 53 share every constant answer. With
                    // 2 and 5 entries, What 4 returns 2 for index 52 and 5 for index 53.
                    switch (What)
                    {
                        case 0: return 241; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_queue_events.Count; // DATA.Count
                    }
                    break;

                // F_handling_events
                case 53:
                    switch (What)
                    {
                        case 0: return 241; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_handling_events.Count; // DATA.Count
                    }
                    break;

                case 54:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 55:
                    switch (What)
                    {
                        case 0: return 238; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 56:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 57:
                    switch (What)
                    {
                        case 0: return 70; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 58:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 59:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 60:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 61:
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 62:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 63 answers 1 for allocation, while index 121 has the same type 262 and
                // answers 0.
                case 63:
                    switch (What)
                    {
                        case 0: return 262; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 64:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 65:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // DATA
                case 66:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        // This is one of only four rows, with 71, 120 and 224, whose What 2 answer
                        // is 1; every other row returns 0 here. A caller therefore cannot treat
                        // the flag as fixed: (66, 2) gives 1 while (67, 2) gives 0.
                        case 2: return 1; // - IS_REFERENCE identification
                        case 3: return 1; // - Is it allocated in RT index?  
                        // Indices 66, 71 and 224 all read DATA.Count, so at any moment the three
                        // report the same number. With ten items in DATA, each of them returns 10.
                        case 4: return DATA.Count; // DATA.Count
                    }
                    break;

                case 67:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 18, 61, 68 and 69 give identical answers: type 75 with both flags 0.
                case 68:
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 69:
                    switch (What)
                    {
                        case 0: return 75; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 70 has type 93 with allocation 0. The other type-93 rows, at 94, 99, 106,
                // 107 and 109, answer 1.
                case 70:
                    switch (What)
                    {
                        case 0: return 93; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // DATA
                case 71:
                    // Every answer for this index matches index 66 and index 224: type 5, size 1,
                    // reference 1, allocation 1 and DATA.Count. Rows with identical answers are
                    // still separate indices, so removing one of them shifts every later index by
                    // one.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 1; // - IS_REFERENCE identification
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return DATA.Count; // DATA.Count
                    }
                    break;

                case 72:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 73 to 76 give identical answers: type 179 with allocation 1. Indices 78
                // and 79 after them do the same.
                case 73:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 74:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 75:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 76:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 77:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 78:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 79:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 80:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 81:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 82:
                    switch (What)
                    {
                        case 0: return 63; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 83:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 84:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 85:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 86:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 87:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Type 89 appears only at index 88. The rows from 88 to 113 all answer 1 for
                // allocation whatever their type.
                case 88:
                    switch (What)
                    {
                        case 0: return 89; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 89, 101 and 111 share type 79 and give identical answers.
                case 89:
                    switch (What)
                    {
                        case 0: return 79; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 90 and index 110 share type 88 and give identical answers.
                case 90:
                    switch (What)
                    {
                        case 0: return 88; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 91 to 93, 102 to 105, 108, 112 and 113 share type 86 with allocation 1,
                // so all of them answer alike.
                case 91:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 92:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 93:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 94:
                    switch (What)
                    {
                        case 0: return 93; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 95, 97 and 98 share type 85 and give identical answers.
                case 95:
                    switch (What)
                    {
                        case 0: return 85; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 96:
                    switch (What)
                    {
                        case 0: return 77; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 97:
                    switch (What)
                    {
                        case 0: return 85; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 98:
                    switch (What)
                    {
                        case 0: return 85; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 99:
                    switch (What)
                    {
                        case 0: return 93; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 100 and index 146 share type 91 with allocation 1.
                case 100:
                    switch (What)
                    {
                        case 0: return 91; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 101:
                    switch (What)
                    {
                        case 0: return 79; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 102:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 103:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 104:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 105:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 106 and 107 give identical answers, as do 94, 99 and 109. Index 70, with
                // the same type 93, differs in allocation.
                case 106:
                    switch (What)
                    {
                        case 0: return 93; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 107:
                    switch (What)
                    {
                        case 0: return 93; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 108:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 109:
                    switch (What)
                    {
                        case 0: return 93; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 110:
                    switch (What)
                    {
                        case 0: return 88; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 111:
                    switch (What)
                    {
                        case 0: return 79; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 112:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 113:
                    switch (What)
                    {
                        case 0: return 86; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 114:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_All
                case 115:
                    // F_All and F_History_active at 116 are lists of type 9, the same code as the
                    // single values at 150 and 151. All four rows answer 1 for allocation.
                    switch (What)
                    {
                        case 0: return 9; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_All.Count; // DATA.Count
                    }
                    break;

                // F_History_active
                case 116:
                    switch (What)
                    {
                        case 0: return 9; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_History_active.Count; // DATA.Count
                    }
                    break;

                case 117:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 118:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 119 has type 179 with both flags 0, while indices 124 to 130 after it
                // answer 1 for allocation.
                case 119:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Mouse_down_in_editor
                case 120:
                    // F_Mouse_down_in_editor is the only list row of type 179 besides F_aligns at
                    // 29, and the two differ in both flags. This row answers 1 for reference and
                    // for allocation, while 29 answers 0 for both.
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        // No other row with type code 179 answers 1 here.
                        case 2: return 1; // - IS_REFERENCE identification
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Mouse_down_in_editor.Count; // DATA.Count
                    }
                    break;

                // Type 262 with allocation 0 makes this row differ from index 63, which has the
                // same type and answers 1.
                case 121:
                    switch (What)
                    {
                        case 0: return 262; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Type 221 appears with both flag values. Indices 122, 123 and 137 answer 1, while
                // 134 and 158 answer 0.
                case 122:
                    switch (What)
                    {
                        case 0: return 221; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 123:
                    switch (What)
                    {
                        case 0: return 221; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 124 to 130 give identical answers: type 179 with allocation 1.
                case 124:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 125:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 126:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 127:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 128:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 129:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 130:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_List_sessions
                case 131:
                    // F_List_sessions and F_Times_sessions at 132 share all constant answers.
                    // Their What 4 answers can still differ, because each reads its own Count.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_List_sessions.Count; // DATA.Count
                    }
                    break;

                // F_Times_sessions
                case 132:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Times_sessions.Count; // DATA.Count
                    }
                    break;

                case 133:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 134 answers 0 for allocation, unlike the type-221 rows at 122, 123 and
                // 137.
                case 134:
                    switch (What)
                    {
                        case 0: return 221; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 135:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 136:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 137:
                    switch (What)
                    {
                        case 0: return 221; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 138:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 139:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 140:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Log_rep
                case 141:
                    // Type 177 appears only on this row, right beside the many rows of 179.
                    // Nothing here would catch a slip between the two codes.
                    switch (What)
                    {
                        case 0: return 177; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Log_rep.Count; // DATA.Count
                    }
                    break;

                // Indices 142 and 145 give type 179 with allocation 0, while 144, 147 and 148
                // around them answer 1.
                case 142:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 143 is type 5 with allocation 0, between two rows of type 179.
                case 143:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 144:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 145:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 146:
                    switch (What)
                    {
                        case 0: return 91; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 147:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 148:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_closed_list
                case 149:
                    // F_closed_list is a type-5 list answering 0 for allocation, the same as
                    // F_favorites1 at 152 and F_temporary at 159.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_closed_list.Count; // DATA.Count
                    }
                    break;

                // Indices 150 and 151 give identical answers: single type-9 values with allocation
                // 1, the same code as the lists F_All and F_History_active.
                case 150:
                    switch (What)
                    {
                        case 0: return 9; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 151:
                    switch (What)
                    {
                        case 0: return 9; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_favorites1
                case 152:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_favorites1.Count; // DATA.Count
                    }
                    break;

                // Type 182 appears only at index 153.
                case 153:
                    switch (What)
                    {
                        case 0: return 182; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 154:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Cached_dirs
                case 155:
                    // F_Cached_dirs has type 12, which is also the code of the single value at
                    // 184. Both rows answer 1 for allocation, so only the size answer separates
                    // them.
                    switch (What)
                    {
                        case 0: return 12; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Cached_dirs.Count; // DATA.Count
                    }
                    break;

                case 156:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 157:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 158:
                    switch (What)
                    {
                        case 0: return 221; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_temporary
                case 159:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_temporary.Count; // DATA.Count
                    }
                    break;

                case 160:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 161:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 162:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 163:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 164:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Every row from 165 to 180 answers 1 for allocation, whatever its type code.
                case 165:
                    switch (What)
                    {
                        case 0: return 16; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 166:
                    switch (What)
                    {
                        case 0: return 17; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 167:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 168:
                    switch (What)
                    {
                        case 0: return 18; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 169 and index 171 share type 19 and give identical answers. Indices 167,
                // 170 and 172 likewise share type 4 with allocation 1.
                case 169:
                    switch (What)
                    {
                        case 0: return 19; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 170:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 171:
                    switch (What)
                    {
                        case 0: return 19; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 172:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 173:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 174 and index 175 share type 23 and give identical answers.
                case 174:
                    switch (What)
                    {
                        case 0: return 23; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 175:
                    switch (What)
                    {
                        case 0: return 23; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 176:
                    switch (What)
                    {
                        case 0: return 24; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 177:
                    switch (What)
                    {
                        case 0: return 25; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 178:
                    switch (What)
                    {
                        case 0: return 20; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 179:
                    switch (What)
                    {
                        case 0: return 26; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 180:
                    switch (What)
                    {
                        case 0: return 14; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 181 to 183 give identical answers: type 179 with both flags 0. So do 192
                // and 193.
                case 181:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 182:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 183:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 184 is the single type-12 row, with allocation 1 like the F_Cached_dirs
                // list.
                case 184:
                    switch (What)
                    {
                        case 0: return 12; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Colors
                case 185:
                    // F_Colors is the only row of type 178. It answers 1 for allocation, like
                    // every list from 185 onward except F_descript_ion at 199 and F_archiver at
                    // 204.
                    switch (What)
                    {
                        case 0: return 178; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Colors.Count; // DATA.Count
                    }
                    break;

                case 186:
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 187:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Indices 188 and 189 give type 5 with allocation 1, the same as 161, 162, 219 and
                // 220.
                case 188:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 189:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 190:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_File_assoc
                case 191:
                    switch (What)
                    {
                        case 0: return 195; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_File_assoc.Count; // DATA.Count
                    }
                    break;

                case 192:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 193:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Type 15 appears only at index 194.
                case 194:
                    switch (What)
                    {
                        case 0: return 15; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_All_preview
                case 195:
                    switch (What)
                    {
                        case 0: return 31; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_All_preview.Count; // DATA.Count
                    }
                    break;

                // Index 196 is type 4 with allocation 1, while index 198 is type 4 with allocation
                // 0.
                case 196:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 197:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 198:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_descript_ion
                case 199:
                    // F_descript_ion answers 0 for allocation, while the type-5 lists just after
                    // it, at 214 and 218, answer 1.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_descript_ion.Count; // DATA.Count
                    }
                    break;

                // Indices 200 to 203 all answer 1 for allocation. Types 37, 49 and 40 appear only
                // here.
                case 200:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 201:
                    switch (What)
                    {
                        case 0: return 37; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 202:
                    switch (What)
                    {
                        case 0: return 49; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 203:
                    switch (What)
                    {
                        case 0: return 40; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_archiver
                case 204:
                    // F_archiver answers 0 for allocation, while the single rows 206 to 211 after
                    // it all answer 1.
                    switch (What)
                    {
                        case 0: return 202; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return F_archiver.Count; // DATA.Count
                    }
                    break;

                // Index 205 is the only single row between 204 and 211 that answers 0 for
                // allocation.
                case 205:
                    switch (What)
                    {
                        case 0: return 29; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 0; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Index 206 and index 208 share type 206 and give identical answers. The type code
                // is not derived from the index.
                case 206:
                    switch (What)
                    {
                        case 0: return 206; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 207:
                    switch (What)
                    {
                        case 0: return 52; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 208:
                    switch (What)
                    {
                        case 0: return 206; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 209:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 210:
                    switch (What)
                    {
                        case 0: return 28; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 211:
                    switch (What)
                    {
                        case 0: return 41; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Web_colors
                case 212:
                    // F_Web_colors shares type 3 and size 1 with F_columns at 27 but answers 1 for
                    // allocation.
                    switch (What)
                    {
                        case 0: return 3; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Web_colors.Count; // DATA.Count
                    }
                    break;

                // Index 213 is type 179 with allocation 1, like 216 and 217 after F_Translations.
                case 213:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Translations
                case 214:
                    // F_Translations and F_Tracks_played at 218 are type-5 lists with allocation
                    // 1, the same as rows 66, 71 and 224 apart from the reference flag.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Translations.Count; // DATA.Count
                    }
                    break;

                case 215:
                    switch (What)
                    {
                        case 0: return 4; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 216:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 217:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // F_Tracks_played
                case 218:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return F_Tracks_played.Count; // DATA.Count
                    }
                    break;

                // Indices 219 and 220 give identical answers: type 5 with allocation 1.
                case 219:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 220:
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 221:
                    switch (What)
                    {
                        case 0: return 179; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // Types 53 and 54 appear only at indices 222 and 223, both with allocation 1.
                case 222:
                    switch (What)
                    {
                        case 0: return 53; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                case 223:
                    switch (What)
                    {
                        case 0: return 54; //  - Type  identification
                        case 1: return 0; // SIZE identification
                        case 2: return 0; // - IS_REFERENCE identification always 0 - not used anymore
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return 0; // no DATA.Count
                    }
                    break;

                // DATA
                case 224:
                    // This is the third row giving the same five answers as 66 and 71, and the
                    // last index the method answers. Index 225 and above fall to the final return
                    // 0.
                    switch (What)
                    {
                        case 0: return 5; //  - Type  identification
                        case 1: return 1; // SIZE identification
                        case 2: return 1; // - IS_REFERENCE identification
                        case 3: return 1; // - Is it allocated in RT index?  
                        case 4: return DATA.Count; // DATA.Count
                    }
                    break;
            }
            // This is the fallback for a negative index, an index past 224, or a What outside 0 to
            // 4. For example, (225, 0) and (3, 7) both end here and give 0. No case returns 0 for
            // What 0, so a type code of 0 is the one answer that marks an index with no field
            // behind it. Nothing in this method reports how many fields exist. A caller walking
            // the indices can only tell it has passed the last one from that 0.
            return 0;
        } // public override int RTTI_object_info_field(int index, int What)
    }
}
