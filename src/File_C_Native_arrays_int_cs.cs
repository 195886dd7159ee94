/*
 * Groups the native integer-array operations as static methods that take an AL4.Ref_obj whose Obj
 * must be a C_Array_int and rework its F_items_i storage. Insert, delete and collapse replace
 * F_items_i with a newly sized FixAInt and copy elements across in index loops, so any earlier
 * reference to the old FixAInt keeps the old contents. Separate fills a second array from a range
 * of the first, while get_item, Starting and All_items_str read without changing anything. The
 * class itself follows the usual AL4 pattern of New, a Methods companion, and NONE and dummy
 * placeholders built by init_class_C_Native_arrays_int.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /// ---
    /// Класс: Массивы целых
    /// ---
    public class Methods_C_Native_arrays_int: AL4.Methods_AL4_object
    {
        /// <summary>
        /// Falls back to the NONE object for a missing target; that fallback is null until
        /// init_class_C_Native_arrays_int has run.
        /// </summary>
        public C_Native_arrays_int THIS { get {
             if(This_obj == null) return C_Native_arrays_int.NoneObj_C_Native_arrays_int;
             return (C_Native_arrays_int)This_obj; } }

        public Methods_C_Native_arrays_int(C_Native_arrays_int obj_this)
        { This_obj = obj_this; }

        public Methods_C_Native_arrays_int()
        {
        }
    } // End Methods_C_Native_arrays_int

    /// <summary>
    /// ---
    /// Класс: Arrays int - Целочисленные массивы
    /// ---
    /// </summary>
    public class C_Native_arrays_int: AL4.AL4_object
    {
        #region construcrors
        public static int First_localize_item_C_Native_arrays_int;

        public static C_Native_arrays_int NoneObj_C_Native_arrays_int;
        public static C_Native_arrays_int DummyObj_C_Native_arrays_int;
        public static AL4.FixAStr DATA;

        /// ---
        /// Изнанка - новый объект, функции на базе ->Do -> This_obj
        /// ---
        public override int RTTI_object_type(){ return 177;}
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
            // Only field 0, DATA, is described: What 0 to 3 give fixed codes and What 4 its
            // length; any other index or What returns 0.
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
        public C_Native_arrays_int Write { get { return (C_Native_arrays_int)write;} set { write = value;}}

        #endregion

        /// ---
        /// Создание объекта и связанных понятий.
        /// ---
        public static AL4.Ref_obj New()
        {
            C_Native_arrays_int New_obj = new C_Native_arrays_int();

            // Both links are built before Do.This_obj, which is read from weak_link.Obj; the hard
            // link is what the caller gets back.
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
        public static void Do_init_fields_simple(C_Native_arrays_int Result)
        {
        }

        /// <summary>
        /// ---
        /// Конструктора для НЕ простых полей в цикле по полям
        /// ---
        /// </summary>
        public static void Do_init_fields_not_simple(C_Native_arrays_int Result)
        {
        }

        /// <summary>
        /// ---
        /// Создание объекта и связанных понятий - без полей.
        /// ---
        /// </summary>
        public static AL4.Ref_obj New_nofields()
        {
            C_Native_arrays_int New_obj = new C_Native_arrays_int();

            // Like New but with 2 for the hard link and no field hooks; init_class uses it for the
            // placeholders.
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
            AL4.Ref_obj new_ref_value = C_Native_arrays_int.New();
            new_ref_value.Obj.Owned_by(owner);
            return new_ref_value;
        }

        /// <summary>
        /// ---
        /// Инициализация класса: пустой (NONE) и фиктивный объекты.
        /// ---
        /// </summary>
        public static void init_class_C_Native_arrays_int()
        {
               C_Native_arrays_int.NoneObj_C_Native_arrays_int = (C_Native_arrays_int)C_Native_arrays_int.New_nofields().Obj;
               AL4.Ref_obj NoneObj_hard_ref = C_Native_arrays_int.NoneObj_C_Native_arrays_int.hard_link;
               // Only the NONE object's hard reference gets Count -1, and its write is pointed at
               // the dummy below.
               NoneObj_hard_ref.Count = -1;
               C_Native_arrays_int.NoneObj_C_Native_arrays_int.Is_NONE_object = true;

               C_Native_arrays_int.DummyObj_C_Native_arrays_int = (C_Native_arrays_int)C_Native_arrays_int.New_nofields().Obj;

               C_Native_arrays_int.NoneObj_C_Native_arrays_int.write = C_Native_arrays_int.DummyObj_C_Native_arrays_int;

               // Both placeholders get a Noneclass companion whose Erase is empty; the Do cast
               // still works since Noneclass derives from Methods_C_Native_arrays_int.
               C_Native_arrays_int.NoneObj_C_Native_arrays_int.DO = new EvviTor.Noneclass_C_Native_arrays_int(C_Native_arrays_int.NoneObj_C_Native_arrays_int);
               C_Native_arrays_int.DummyObj_C_Native_arrays_int.DO = new EvviTor.Noneclass_C_Native_arrays_int(C_Native_arrays_int.DummyObj_C_Native_arrays_int);
        }

        public override AL4.AL4_object NONE_base_obj()
        {
             return null;
        }

        public override AL4.Ref_obj NONE_obj_instance()
        {
             return C_Native_arrays_int.NoneObj_C_Native_arrays_int.hard_link;
        }

        public Methods_C_Native_arrays_int Do { get { return (Methods_C_Native_arrays_int)DO;}}

        public C_Native_arrays_int()
        { DO = new EvviTor.Methods_C_Native_arrays_int(this);}

        public static void M_Native_direct_array_int(AL4.Ref_obj X_A,AL4.ArrayInt X_F)
        {
            // A Ref_obj whose Obj is not a C_Array_int makes this cast throw InvalidCastException;
            // the same holds in every array method below.
            C_Array_int temp_info = ((C_Array_int)X_A.Obj);
            // Builds a new FixAInt from X_F over indices 0 to X_F.Count - 1 and makes it the
            // array's storage in place of the previous F_items_i.
            temp_info.F_items_i = new AL4.FixAInt(X_F,0,X_F.Count-1);
        }

        public static void M_Native_insert_array_int(AL4.Ref_obj X_A, long X_B, AL4.ArrayInt X_F)
        {
            C_Array_int temp_info = ((C_Array_int)X_A.Obj);
            AL4.FixAInt TmpA2_i = temp_info.F_items_i;
            // The new storage is sized old count plus inserted count; X_B must lie between 0 and
            // the old count for the three loops to stay in range. Example: old [10,20,30], X_B 1,
            // X_F [7,8] gives size 5; the first loop copies 10, the second writes 7 and 8 at 1 and
            // 2, the third copies 20 and 30 to 3 and 4, giving [10,7,8,20,30].
            temp_info.F_items_i = new AL4.FixAInt(TmpA2_i.Count + X_F.Count);
            // begining of from array element
            for(int i = 0; i < X_B;i++)
            {
                temp_info.F_items_i[i] = TmpA2_i[i];
            }
            // real insert
            int j = 0;
            // j walks X_F from 0 while i covers X_B up to X_B + X_F.Count - 1.
            for(int i = (int)X_B; i < X_B + X_F.Count ;i++)
            {
                temp_info.F_items_i[i] = X_F[j++];
            }
            // end of from array element into to array element
            j = (int)X_B;
            // j restarts at X_B, the first old element not yet copied, and the tail is shifted
            // right by X_F.Count.
            for(int i = (int)X_B + X_F.Count; i < TmpA2_i.Count + X_F.Count ;i++)
            {
                temp_info.F_items_i[i] = TmpA2_i[j++];
            }
            
        }

        public static void M_Native_delete_array_int(AL4.Ref_obj X_A, long X_S, long X_C)
        {
            C_Array_int temp_info = ((C_Array_int)X_A.Obj);
            AL4.FixAInt TmpA2_i = temp_info.F_items_i;
            // Requires X_S and X_C to be non-negative with X_S + X_C no greater than the old
            // count, so the new size is not negative and every read stays within the old storage.
            // Example: old [10,20,30,40,50], X_S 1, X_C 2 gives size 3; 10 is copied, then j
            // starts at 3 and 40, 50 fill indexes 1 and 2, giving [10,40,50].
            temp_info.F_items_i = new AL4.FixAInt(TmpA2_i.Count - (int)X_C);
            // copy from start array element
            for(int i = 0; i < X_S;i++)
            {
                temp_info.F_items_i[i] = TmpA2_i[i];
            }
            // copy to end array element
            int j = (int)(X_S + X_C);
            // The loop bound is the new length, so the tail after the removed block is moved left
            // by X_C.
            for(int i = (int)X_S; i < TmpA2_i.Count - X_C;i++)
            {
                temp_info.F_items_i[i] = TmpA2_i[j++];
            }
            
        }

        public static void M_Native_separate_array_int(AL4.Ref_obj X_A, long X_S, long X_C, AL4.Ref_obj X_To)
        {
            C_Array_int temp_info = ((C_Array_int)X_A.Obj);
            C_Array_int temp_To_info = ((C_Array_int)X_To.Obj); 
            // Only the target array changes: its storage becomes a new FixAInt over the source
            // range X_S to X_S + X_C - 1, the same last-index form direct uses. For X_S 2 and X_C
            // 3 that range is 2 to 4; the source keeps all its elements.
            temp_To_info.F_items_i = new AL4.FixAInt(temp_info.F_items_i,(int)X_S,(int)X_S + (int)X_C - 1);
        }

        public static void M_Native_collapse_array_int(AL4.Ref_obj X_A)
        {
            C_Array_int temp_info = ((C_Array_int)X_A.Obj);
            // Empties the array by giving it zero-size storage; a FixAInt obtained from it before
            // keeps its elements.
            temp_info.F_items_i = new AL4.FixAInt(0);
        }
        public static long  M_Native_get_item_int(AL4.Ref_obj X_A,long X_Index)
        {
           long result=0;
           C_Array_int temp_info = ((C_Array_int)X_A.Obj);
           // Reads one element through the FixAInt indexer using X_Index cast to int; the array is
           // not changed.
           result = temp_info.F_items_i[(int)X_Index];
                return result;
        }
        public static long M_Starting(AL4.Ref_obj X_A)
        {
           long result=0;
           C_Array_int temp_info = ((C_Array_int)X_A.Obj);
           // Reports F_items_i.Starting widened to long; what that property holds is defined by
           // FixAInt.
           result = temp_info.F_items_i.Starting;
           return result;
        }
        public static string M_All_items_str(AL4.Ref_obj X_A)
        {
           string result="";
           C_Array_int temp_info = ((C_Array_int)X_A.Obj);
           // Walks BaseList rather than the FixAInt indexer and puts a space before every item, so
           // [1,2] gives " 1 2" and an empty list gives an empty string.
           for(int i=0;i < temp_info.F_items_i.BaseList.Count;i++)
           result= result + " " + temp_info.F_items_i.BaseList[i].ToString();
           return result;
        }

        static C_Native_arrays_int()
        {
             First_localize_item_C_Native_arrays_int = 0;


             AL4.FixAStr Temp_for_DATA;
             string[] tmp_for_DATA =
             {
                 ""
             };
             // DATA is built from a one-element array holding an empty string.
             Temp_for_DATA = new AL4.FixAStr(tmp_for_DATA);
             DATA = Temp_for_DATA;

        }
    } // End C_Native_arrays_int

    /// <summary>
    /// ---
    /// Класс: Arrays int - Целочисленные массивы
    /// ---
    /// </summary>
    public class Noneclass_C_Native_arrays_int: Methods_C_Native_arrays_int
    {
        public Noneclass_C_Native_arrays_int(C_Native_arrays_int obj_this): base(obj_this)
        {
        }

        /// <summary>
        /// Empty, so Erase on a placeholder does nothing.
        /// </summary>
        public override void Erase()
        {
        }
    }
}
