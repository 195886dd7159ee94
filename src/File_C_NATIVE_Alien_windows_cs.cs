/*
 * Defines a data-element class for other windows that has no instance fields, only a static DATA
 * string table reported through the RTTI overrides, together with its Methods companion and a
 * Noneclass companion for placeholder objects. New builds an object with hard and weak Ref_obj
 * links and a companion reached through Do; New_owned also sets an owner, and New_nofields skips
 * the field hooks. init_class_C_NATIVE_Alien_windows must run once before THIS or
 * NONE_obj_instance are used, because it creates the shared NONE and dummy objects they depend on.
 */
using System.Windows.Forms;
using AL4;

namespace EvviTor
{
    /// ---
    /// Класс: Элементы данных - другие окна
    /// ---
    public class Methods_C_NATIVE_Alien_windows: AL4.Methods_AL4_object
    {
        /// <summary>
        /// A missing target is answered with the shared NONE object instead of null, but only after
        /// init_class_C_NATIVE_Alien_windows has run; before that the fallback is itself null. A
        /// non-null target of another type makes the cast throw InvalidCastException.
        /// </summary>
        public C_NATIVE_Alien_windows THIS { get {
             if(This_obj == null) return C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows;
             return (C_NATIVE_Alien_windows)This_obj; } }

        /// <summary>
        /// The data object's own constructor calls this with itself, so each instance has a
        /// companion from the moment it exists.
        /// </summary>
        public Methods_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows obj_this)
        { This_obj = obj_this; }

        public Methods_C_NATIVE_Alien_windows()
        {
        }

        /// ---
        /// Конструктор класса - общая инициализация.
        /// ---
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
        }
    } // End Methods_C_NATIVE_Alien_windows

    /// <summary>
    /// ---
    /// Класс: Элементы данных - другие окна
    /// ---
    /// </summary>
    public class C_NATIVE_Alien_windows: AL4.AL4_object
    {
        #region construcrors
        public static int First_localize_item_C_NATIVE_Alien_windows;

        /// <summary>
        /// Both stay null until init_class_C_NATIVE_Alien_windows assigns them; the dummy is where
        /// writes aimed at the NONE object end up.
        /// </summary>
        public static C_NATIVE_Alien_windows NoneObj_C_NATIVE_Alien_windows;
        public static C_NATIVE_Alien_windows DummyObj_C_NATIVE_Alien_windows;
        /// <summary>
        /// Static and shared by all instances, filled once by the static constructor;
        /// RTTI_object_info_field reports its length.
        /// </summary>
        public static AL4.FixAStr DATA;

        /// ---
        /// Изнанка - новый объект, функции на базе ->Do -> This_obj
        /// ---
        public override int RTTI_object_type(){ return 155;}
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
            // Index 0 is the only named field; any other index, negative ones included, yields an
            // empty name instead of an error.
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
            // Only field 0 has descriptors: What 0 to 3 return fixed codes and What 4 returns the
            // current length of DATA. Any other What breaks out of the inner switch and, like any
            // other index, ends at the final return of 0.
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
        /// All setters of this class reject every index by returning false and do not touch the
        /// object; the int, real and string setters below behave the same.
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
        /// <summary>
        /// Wraps the base write field with a cast. New points it at the object itself, while
        /// init_class points the NONE object's write at the dummy.
        /// </summary>
        public C_NATIVE_Alien_windows Write { get { return (C_NATIVE_Alien_windows)write;} set { write = value;}}

        #endregion

        /// ---
        /// Создание объекта и связанных понятий.
        /// ---
        public static AL4.Ref_obj New()
        {
            C_NATIVE_Alien_windows New_obj = new C_NATIVE_Alien_windows();

            // Both links must exist before Do.This_obj is set, since that value is read from
            // weak_link.Obj; the caller receives the hard link.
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
        public static void Do_init_fields_simple(C_NATIVE_Alien_windows Result)
        {
        }

        /// <summary>
        /// ---
        /// Конструктора для НЕ простых полей в цикле по полям
        /// ---
        /// </summary>
        public static void Do_init_fields_not_simple(C_NATIVE_Alien_windows Result)
        {
        }

        /// <summary>
        /// ---
        /// Создание объекта и связанных понятий - без полей.
        /// ---
        /// </summary>
        public static AL4.Ref_obj New_nofields()
        {
            C_NATIVE_Alien_windows New_obj = new C_NATIVE_Alien_windows();

            // Differs from New only in passing 2 instead of 0 to the hard link and in skipping the
            // field hooks; init_class builds the NONE and dummy objects with it.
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
            AL4.Ref_obj new_ref_value = C_NATIVE_Alien_windows.New();
            // The owner is attached only after New has finished, so it receives an object whose
            // links and companion are already in place.
            new_ref_value.Obj.Owned_by(owner);
            return new_ref_value;
        }

        /// <summary>
        /// ---
        /// Инициализация класса: пустой (NONE) и фиктивный объекты.
        /// ---
        /// </summary>
        public static void init_class_C_NATIVE_Alien_windows()
        {
               C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows = (C_NATIVE_Alien_windows)C_NATIVE_Alien_windows.New_nofields().Obj;
               AL4.Ref_obj NoneObj_hard_ref = C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows.hard_link;
               // Only the NONE object gets a hard reference Count of -1 and the Is_NONE_object
               // flag in this class.
               NoneObj_hard_ref.Count = -1;
               C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows.Is_NONE_object = true;

               C_NATIVE_Alien_windows.DummyObj_C_NATIVE_Alien_windows = (C_NATIVE_Alien_windows)C_NATIVE_Alien_windows.New_nofields().Obj;

               // Writes made through NONE.Write therefore change the dummy, not the NONE object.
               C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows.write = C_NATIVE_Alien_windows.DummyObj_C_NATIVE_Alien_windows;

               // Both placeholders swap their companion for Noneclass, whose Erase is empty; the
               // Do cast still holds because Noneclass derives from
               // Methods_C_NATIVE_Alien_windows.
               C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows.DO = new EvviTor.Noneclass_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows);
               C_NATIVE_Alien_windows.DummyObj_C_NATIVE_Alien_windows.DO = new EvviTor.Noneclass_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows.DummyObj_C_NATIVE_Alien_windows);
        }

        public override AL4.AL4_object NONE_base_obj()
        {
             return null;
        }

        public override AL4.Ref_obj NONE_obj_instance()
        {
             // Throws NullReferenceException if called before init_class_C_NATIVE_Alien_windows
             // has created the NONE object.
             return C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows.hard_link;
        }

        public Methods_C_NATIVE_Alien_windows Do { get { return (Methods_C_NATIVE_Alien_windows)DO;}}

        public C_NATIVE_Alien_windows()
        { DO = new EvviTor.Methods_C_NATIVE_Alien_windows(this);}

        static C_NATIVE_Alien_windows()
        {
             First_localize_item_C_NATIVE_Alien_windows = 0;


             AL4.FixAStr Temp_for_DATA;
             string[] tmp_for_DATA =
             {
                 ""
             };
             // DATA is built from a one-element array holding an empty string.
             Temp_for_DATA = new AL4.FixAStr(tmp_for_DATA);
             DATA = Temp_for_DATA;

        }
    } // End C_NATIVE_Alien_windows

    /// <summary>
    /// ---
    /// Класс: Элементы данных - другие окна
    /// ---
    /// </summary>
    public class Noneclass_C_NATIVE_Alien_windows: Methods_C_NATIVE_Alien_windows
    {
        public Noneclass_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows obj_this): base(obj_this)
        {
        }

        public override void Erase()
        {
        }
    }
}
