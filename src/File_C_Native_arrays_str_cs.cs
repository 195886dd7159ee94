/*
 * Collects native string-array operations as static methods that take an AL4.Ref_obj whose Obj
 * must be a C_Array_str and rebuild its F_items_s storage. Insert and delete allocate a FixAStr of
 * the new length and copy elements across in index loops; direct, separate and collapse replace
 * F_items_s with a FixAStr built from a given array, a range of another array, or nothing. Because
 * storage is replaced rather than edited, a FixAStr obtained before a call keeps its old contents.
 * The class also carries the usual AL4 creation, companion and NONE placeholder code.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /// ---
    /// Класс: Массивы строк
    /// ---
    public class Methods_C_Native_arrays_str: AL4.Methods_AL4_object
    {
        /// <summary>
        /// Returns the NONE object for a missing target once init_class_C_Native_arrays_str has
        /// run, and null before that.
        /// </summary>
        public C_Native_arrays_str THIS { get {
             if(This_obj == null) return C_Native_arrays_str.NoneObj_C_Native_arrays_str;
             return (C_Native_arrays_str)This_obj; } }

        public Methods_C_Native_arrays_str(C_Native_arrays_str obj_this)
        { This_obj = obj_this; }

        public Methods_C_Native_arrays_str()
        {
        }
    } // End Methods_C_Native_arrays_str

    /// <summary>
    /// ---
    /// Класс: Arrays str - Строковые массивы
    /// ---
    /// </summary>
    public class C_Native_arrays_str: AL4.AL4_object
    {
        #region construcrors
        public static int First_localize_item_C_Native_arrays_str;

        public static C_Native_arrays_str NoneObj_C_Native_arrays_str;
        public static C_Native_arrays_str DummyObj_C_Native_arrays_str;
        public static AL4.FixAStr DATA;

        /// ---
        /// Изнанка - новый объект, функции на базе ->Do -> This_obj
        /// ---
        public override int RTTI_object_type(){ return 175;}
        #endregion
        #region rtti
        /// ---
        /// Число полей класса
        /// ---
        public override int RTTI_object_field_count()
        {
          return 1;
        }

        /// --- 
        /// Информация о полях класса
        /// ---
        public override string RTTI_object_field_name(int index)
        {
            switch(index)
            {
                 case 0: return "DATA";
                 default: return "";
            }
        }

        /// ---
        /// Поля могут быть собственного типа и общего типа.
        /// Общие типы определяются функциями:
        /// ---
        public override int RTTI_object_info_field(int index, int What)
        {
            // Field 0 alone is described, with fixed codes for What 0 to 3 and DATA's length for
            // What 4; anything else yields 0.
            switch(index)
            {
                 case 0:
                     switch(What)
                     {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                     }break;
            }

            return 0; // end if wrong
        }

        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
             switch(index)
             {
                 case 0: return "";
                 default: return "";
             }
        }
        /// <summary>
        /// All setters here refuse every index with false, so nothing changes through RTTI.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
             switch(index)
             {
                 default: return false;
             }
        }

        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
             switch(index)
             {
                 default: return false;
             }
        }

        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
             switch(index)
             {
                 default: return false;
             }
        }

        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
             switch(index)
             {
                 default: return false;
             }
        }
        #endregion

        #region references
        #endregion

        #region  Write access
        public C_Native_arrays_str Write { get { return (C_Native_arrays_str)write;} set { write = value;}}

        #endregion

        /// ---
        /// Создание объекта и связанных понятий.
        /// ---
        public static AL4.Ref_obj New()
        {
            C_Native_arrays_str New_obj = new C_Native_arrays_str();

            // Both links are built before the companion's target is read from weak_link.Obj; the
            // hard link is the value handed back.
            New_obj.hard_link = new AL4.Ref_obj(New_obj, 0);
            New_obj.weak_link = new AL4.Ref_obj(New_obj, 1);
            New_obj.Write = New_obj;
            New_obj.Do.This_obj = New_obj.weak_link.Obj;
            Do_init_fields_simple(New_obj);
            Do_init_fields_not_simple(New_obj);
            return New_obj.hard_link;
        }

        /// <summary>
        /// ---
        /// Конструктора для простых полей в цикле по полям
        /// ---
        /// </summary>
        public static void Do_init_fields_simple(C_Native_arrays_str Result)
        {
        }

        /// <summary>
        /// ---
        /// Конструктора для НЕ простых полей в цикле по полям
        /// ---
        /// </summary>
        public static void Do_init_fields_not_simple(C_Native_arrays_str Result)
        {
        }

        /// <summary>
        /// ---
        /// Создание объекта и связанных понятий - без полей.
        /// ---
        /// </summary>
        public static AL4.Ref_obj New_nofields()
        {
            C_Native_arrays_str New_obj = new C_Native_arrays_str();

            // Uses 2 where New uses 0 and skips the field hooks; init_class relies on it for the
            // NONE and dummy objects.
            New_obj.hard_link = new AL4.Ref_obj(New_obj, 2);
            New_obj.weak_link = new AL4.Ref_obj(New_obj, 1);
            New_obj.Write = New_obj;
            New_obj.Do.This_obj = New_obj.weak_link.Obj;
            return New_obj.hard_link;
        }
        /// <summary>
        /// ---
        /// Создание объекта и связанных понятий - со своим владельцем.
        /// ---
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj new_ref_value = C_Native_arrays_str.New();
            new_ref_value.Obj.Owned_by(owner);
            return new_ref_value;
        }

        /// <summary>
        /// ---
        /// Инициализация класса: пустой (NONE) и фиктивный объекты.
        /// ---
        /// </summary>
        public static void init_class_C_Native_arrays_str()
        {
               C_Native_arrays_str.NoneObj_C_Native_arrays_str = (C_Native_arrays_str)C_Native_arrays_str.New_nofields().Obj;
               AL4.Ref_obj NoneObj_hard_ref = C_Native_arrays_str.NoneObj_C_Native_arrays_str.hard_link;
               // Only the NONE object's hard reference gets Count -1 here, and only it is flagged
               // Is_NONE_object.
               NoneObj_hard_ref.Count = -1;
               C_Native_arrays_str.NoneObj_C_Native_arrays_str.Is_NONE_object = true;

               C_Native_arrays_str.DummyObj_C_Native_arrays_str = (C_Native_arrays_str)C_Native_arrays_str.New_nofields().Obj;

               // Writes through NONE.Write land on the dummy from now on.
               C_Native_arrays_str.NoneObj_C_Native_arrays_str.write = C_Native_arrays_str.DummyObj_C_Native_arrays_str;

               // Swaps both placeholders to the Noneclass companion, whose Erase is empty; Do
               // still casts since Noneclass derives from Methods_C_Native_arrays_str.
               C_Native_arrays_str.NoneObj_C_Native_arrays_str.DO = new EvviTor.Noneclass_C_Native_arrays_str(C_Native_arrays_str.NoneObj_C_Native_arrays_str);
               C_Native_arrays_str.DummyObj_C_Native_arrays_str.DO = new EvviTor.Noneclass_C_Native_arrays_str(C_Native_arrays_str.DummyObj_C_Native_arrays_str);
        }

        public override AL4.AL4_object NONE_base_obj()
        {
             return null;
        }

        public override AL4.Ref_obj NONE_obj_instance()
        {
             // Throws NullReferenceException when called before init_class_C_Native_arrays_str.
             return C_Native_arrays_str.NoneObj_C_Native_arrays_str.hard_link;
        }

        public Methods_C_Native_arrays_str Do { get { return (Methods_C_Native_arrays_str)DO;}}

        public C_Native_arrays_str()
        { DO = new EvviTor.Methods_C_Native_arrays_str(this);}

        public static void M_Native_direct_array_str(AL4.Ref_obj X_A,AL4.ArrayStr X_F)
        {
            // A Ref_obj whose Obj is not a C_Array_str fails this cast with InvalidCastException;
            // every array method below casts the same way.
            C_Array_str temp_info = ((C_Array_str)X_A.Obj);
            // F_items_s becomes a FixAStr built from X_F over indices 0 to X_F.Count - 1,
            // replacing the previous storage outright.
            temp_info.F_items_s = new AL4.FixAStr(X_F,0,X_F.Count-1);
        }

        public static void M_Native_insert_array_str(AL4.Ref_obj X_A, long X_B, AL4.ArrayStr X_F)
        {
            C_Array_str temp_info = ((C_Array_str)X_A.Obj);
            AL4.FixAStr TmpA2_i = temp_info.F_items_s;
            // Sized old count plus X_F.Count; X_B must be between 0 and the old count. Example:
            // old ["a","b"], X_B 2, X_F ["c"] gives size 3; the first loop copies both old items,
            // the second writes "c" at 2, and the third loop, running from 3 to below 3, copies
            // nothing, so X_B equal to the old count appends.
            temp_info.F_items_s = new AL4.FixAStr(TmpA2_i.Count + X_F.Count);
            // begining of from array element
            for(int i = 0; i < X_B;i++)
            {
                temp_info.F_items_s[i] = TmpA2_i[i];
            }
            // real insert
            int j = 0;
            // Inserted items occupy X_B to X_B + X_F.Count - 1, read from X_F in order through j.
            for(int i = (int)X_B; i < (int)X_B + X_F.Count ;i++)
            {
                temp_info.F_items_s[i] = X_F[j++];
            }
            // end of from array element into to array element
            j = (int)X_B;
            // j restarts at X_B so the old items from that point on move right by X_F.Count.
            for(int i = (int)X_B + X_F.Count; i < TmpA2_i.Count + X_F.Count ;i++)
            {
                temp_info.F_items_s[i] = TmpA2_i[j++];
            }
            
        }

        public static void M_Native_delete_array_str(AL4.Ref_obj X_A, long X_S, long X_C)
        {
            C_Array_str temp_info = ((C_Array_str)X_A.Obj);
            AL4.FixAStr TmpA2_i = temp_info.F_items_s;
            // Needs X_S and X_C non-negative with X_S + X_C no greater than the old count, so the
            // new size is not negative and every read stays within the old storage. Example: old
            // ["a","b","c"], X_S 0, X_C 1 gives size 2; the first loop copies nothing, then j
            // starts at 1 and "b", "c" fill indexes 0 and 1.
            temp_info.F_items_s = new AL4.FixAStr(TmpA2_i.Count - (int)X_C);
            // copy from start array element
            for(int i = 0; i < X_S;i++)
            {
                temp_info.F_items_s[i] = TmpA2_i[i];
            }
            // copy to end array element
            int j = (int)(X_S + X_C);
            // The bound is the new length, so each later item moves left by X_C.
            for(int i = (int)X_S; i < TmpA2_i.Count - X_C;i++)
            {
                temp_info.F_items_s[i] = TmpA2_i[j++];
            }
            
        }

        public static void M_Native_separate_array_str(AL4.Ref_obj X_A, long X_S, long X_C, AL4.Ref_obj X_To)
        {
            C_Array_str temp_info = ((C_Array_str)X_A.Obj);
            C_Array_str temp_To_info = ((C_Array_str)X_To.Obj); 
            // Writes only the target: X_To gets a FixAStr over the source range X_S to X_S + X_C -
            // 1, so X_S 1 and X_C 2 give the range 1 to 2. The source array keeps all its items.
            temp_To_info.F_items_s = new AL4.FixAStr(temp_info.F_items_s,(int)X_S,(int)X_S + (int)X_C - 1);
        }

        public static void M_Native_collapse_array_str(AL4.Ref_obj X_A)
        {
            C_Array_str temp_info = ((C_Array_str)X_A.Obj);
            // Empties the array with zero-size storage; a FixAStr taken from it earlier keeps its
            // items.
            temp_info.F_items_s = new AL4.FixAStr(0);
        }

        static C_Native_arrays_str()
        {
             First_localize_item_C_Native_arrays_str = 0;


             AL4.FixAStr Temp_for_DATA;
             string[] tmp_for_DATA =
             {
                 ""
             };
             // DATA is built from a one-element array holding an empty string.
             Temp_for_DATA = new AL4.FixAStr(tmp_for_DATA);
             DATA = Temp_for_DATA;

        }
    } // End C_Native_arrays_str

    /// <summary>
    /// ---
    /// Класс: Arrays str - Строковые массивы
    /// ---
    /// </summary>
    public class Noneclass_C_Native_arrays_str: Methods_C_Native_arrays_str
    {
        public Noneclass_C_Native_arrays_str(C_Native_arrays_str obj_this): base(obj_this)
        {
        }

        /// <summary>
        /// Empty, so Erase on the NONE or dummy object has no effect.
        /// </summary>
        public override void Erase()
        {
        }
    }
}
