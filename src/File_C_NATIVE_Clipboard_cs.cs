/*
 * Defines a clipboard data class with no instance fields of its own, described to the AL4 runtime
 * through RTTI overrides that list one static string table, DATA. Objects are created through New,
 * New_nofields or New_owned, each returning a hard Ref_obj link, and their operations go through a
 * Methods companion exposed as Do. init_class_C_NATIVE_Clipboard creates a NONE placeholder and a
 * dummy that absorbs writes aimed at it, both served by the no-op Noneclass companion.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /// ---
    /// Класс: Буфер обмена
    /// ---
    public class Methods_C_NATIVE_Clipboard: AL4.Methods_AL4_object
    {
        /// <summary>
        /// A null This_obj is answered with the NONE object instead of null, which depends on
        /// init_class_C_NATIVE_Clipboard having run; a non-null target of another type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        public C_NATIVE_Clipboard THIS { get {
             if(This_obj == null) return C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard;
             return (C_NATIVE_Clipboard)This_obj; } }

        public Methods_C_NATIVE_Clipboard(C_NATIVE_Clipboard obj_this)
        { This_obj = obj_this; }

        /// <summary>
        /// Leaves This_obj null, so THIS reports the NONE object until a target is set.
        /// </summary>
        public Methods_C_NATIVE_Clipboard()
        {
        }

        /// ---
        /// Конструктор класса - общая инициализация.
        /// ---
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
        }
    } // End Methods_C_NATIVE_Clipboard

    /// <summary>
    /// ---
    /// Класс: Буфер обмена
    /// ---
    /// </summary>
    public class C_NATIVE_Clipboard: AL4.AL4_object
    {
        #region construcrors
        /// <summary>
        /// Set to 0 by the static constructor and not changed anywhere in this class.
        /// </summary>
        public static int First_localize_item_C_NATIVE_Clipboard;

        public static C_NATIVE_Clipboard NoneObj_C_NATIVE_Clipboard;
        public static C_NATIVE_Clipboard DummyObj_C_NATIVE_Clipboard;
        public static AL4.FixAStr DATA;

        /// ---
        /// Изнанка - новый объект, функции на базе ->Do -> This_obj
        /// ---
        public override int RTTI_object_type(){ return 143;}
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
            // Field 0 is the only one described; its What 0 to 3 give fixed codes and What 4 the
            // length of DATA. Any unknown index or What returns 0.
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

        /// <summary>
        /// Every index gives an empty string, so DATA's entries are not read out here.
        /// </summary>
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

        /// <summary>
        /// Like the other setters, rejects every index by returning false without touching the
        /// object.
        /// </summary>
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
        /// <summary>
        /// Returns the base write field cast to this class; for the NONE object it is the dummy,
        /// for objects from New it is the object itself.
        /// </summary>
        public C_NATIVE_Clipboard Write { get { return (C_NATIVE_Clipboard)write;} set { write = value;}}

        #endregion

        /// ---
        /// Создание объекта и связанных понятий.
        /// ---
        public static AL4.Ref_obj New()
        {
            C_NATIVE_Clipboard New_obj = new C_NATIVE_Clipboard();

            New_obj.hard_link = new AL4.Ref_obj(New_obj, 0);
            New_obj.weak_link = new AL4.Ref_obj(New_obj, 1);
            New_obj.Write = New_obj;
            // Must follow weak_link's creation, since the companion's target is read through
            // weak_link.Obj.
            New_obj.Do.This_obj = New_obj.weak_link.Obj;
            // Both field hooks have empty bodies because the class declares no instance fields.
            Do_init_fields_simple(New_obj);
            Do_init_fields_not_simple(New_obj);
            return New_obj.hard_link;
        }

        /// <summary>
        /// ---
        /// Конструктора для простых полей в цикле по полям
        /// ---
        /// </summary>
        public static void Do_init_fields_simple(C_NATIVE_Clipboard Result)
        {
        }

        /// <summary>
        /// ---
        /// Конструктора для НЕ простых полей в цикле по полям
        /// ---
        /// </summary>
        public static void Do_init_fields_not_simple(C_NATIVE_Clipboard Result)
        {
        }

        /// <summary>
        /// ---
        /// Создание объекта и связанных понятий - без полей.
        /// ---
        /// </summary>
        public static AL4.Ref_obj New_nofields()
        {
            C_NATIVE_Clipboard New_obj = new C_NATIVE_Clipboard();

            // Same steps as New, but with 2 instead of 0 for the hard link and without the field
            // hooks.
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
            AL4.Ref_obj new_ref_value = C_NATIVE_Clipboard.New();
            // Owned_by runs on the fully built object, after New has set its links and companion.
            new_ref_value.Obj.Owned_by(owner);
            return new_ref_value;
        }

        /// <summary>
        /// ---
        /// Инициализация класса: пустой (NONE) и фиктивный объекты.
        /// ---
        /// </summary>
        public static void init_class_C_NATIVE_Clipboard()
        {
               C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard = (C_NATIVE_Clipboard)C_NATIVE_Clipboard.New_nofields().Obj;
               AL4.Ref_obj NoneObj_hard_ref = C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard.hard_link;
               // The NONE object's hard reference gets Count -1, which this class sets nowhere
               // else, and the object is flagged Is_NONE_object.
               NoneObj_hard_ref.Count = -1;
               C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard.Is_NONE_object = true;

               C_NATIVE_Clipboard.DummyObj_C_NATIVE_Clipboard = (C_NATIVE_Clipboard)C_NATIVE_Clipboard.New_nofields().Obj;

               // From here on, writes through NONE.Write land on the dummy rather than on the NONE
               // object.
               C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard.write = C_NATIVE_Clipboard.DummyObj_C_NATIVE_Clipboard;

               // Each placeholder gets a Noneclass companion, so Erase on either does nothing;
               // Do's cast still succeeds since Noneclass derives from Methods_C_NATIVE_Clipboard.
               C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard.DO = new EvviTor.Noneclass_C_NATIVE_Clipboard(C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard);
               C_NATIVE_Clipboard.DummyObj_C_NATIVE_Clipboard.DO = new EvviTor.Noneclass_C_NATIVE_Clipboard(C_NATIVE_Clipboard.DummyObj_C_NATIVE_Clipboard);
        }

        public override AL4.AL4_object NONE_base_obj()
        {
             return null;
        }

        public override AL4.Ref_obj NONE_obj_instance()
        {
             // Dereferences NoneObj_C_NATIVE_Clipboard, so it throws NullReferenceException before
             // init_class_C_NATIVE_Clipboard has run.
             return C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard.hard_link;
        }

        public Methods_C_NATIVE_Clipboard Do { get { return (Methods_C_NATIVE_Clipboard)DO;}}

        /// <summary>
        /// Every instance gets its own companion here; New and New_nofields later repoint its
        /// This_obj.
        /// </summary>
        public C_NATIVE_Clipboard()
        { DO = new EvviTor.Methods_C_NATIVE_Clipboard(this);}

        static C_NATIVE_Clipboard()
        {
             First_localize_item_C_NATIVE_Clipboard = 0;


             AL4.FixAStr Temp_for_DATA;
             string[] tmp_for_DATA =
             {
                 ""
             };
             Temp_for_DATA = new AL4.FixAStr(tmp_for_DATA);
             DATA = Temp_for_DATA;

        }
    } // End C_NATIVE_Clipboard

    /// <summary>
    /// ---
    /// Класс: Буфер обмена
    /// ---
    /// </summary>
    public class Noneclass_C_NATIVE_Clipboard: Methods_C_NATIVE_Clipboard
    {
        public Noneclass_C_NATIVE_Clipboard(C_NATIVE_Clipboard obj_this): base(obj_this)
        {
        }

        /// <summary>
        /// Empty, so erasing a placeholder leaves it intact.
        /// </summary>
        public override void Erase()
        {
        }
    }
}
