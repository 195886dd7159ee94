 /*
  * Holds the settings and results of a directory walk: a path, option flags, a level limit, a list
  * of St_node entries, and totals for directories, files and bytes. New builds an instance, links
  * it, binds its method object, and then sets simple fields before object fields.
  * init_class_St_node and init_class_C_Tree_dir create the shared NONE and Dummy placeholders. The
  * placeholders' method objects do nothing. The RTTI overrides expose 22 indexed fields so generic
  * code can read names, type data and values, and can set scalar fields.
  */
 using AL4;
 namespace EvviTor {
 /// <summary>
 /// Extends C_Thread, so it inherits F_Handle, F_Is_controller, F_running, F_Stopping and
 /// F_Terminating. The initializer and the RTTI tables treat these as fields 0 to 4.
 /// </summary>
 public class C_Tree_dir  : C_Thread  {
 //    =============================================

         #region Expand_global_constructor 
        public static int First_localize_item_C_Tree_dir = 0;
        /// <summary>
        /// Shared placeholder built by init_class_C_Tree_dir through New_nofields, so its F_Nodes,
        /// F_last_comm and F_Fin_time stay null.
        /// </summary>
        public static C_Tree_dir NoneObj_C_Tree_dir;
        /// <summary>
        /// Receives writes aimed at the NONE object, because init_class_C_Tree_dir points NoneObj's
        /// write at it.
        /// </summary>
        public static C_Tree_dir DummyObj_C_Tree_dir;
        public long F_Index_t;
        public string F_Path = "";
        public bool F_Need_files;
        public bool F_Need_sort;
        public bool F_Sort_by_size;
        public bool F_Dirs_1st;
        public bool F_Recursive;
        public bool F_Need_details;
        public long F_Max_level;
        /// <summary>
        /// List of St_node entries. Its Count is the length that RTTI reports for field 15.
        /// </summary>
        public  AL4.DynAObjHard F_Nodes ;
        public  AL4.Ref_obj F_last_comm ;
        public  AL4.Ref_obj F_Fin_time ;
        public long F_Total_dirs;
        public long F_Total_files;
        public double F_Total_bytes;

        /// <summary>
        /// Typed view of the inherited write reference. New sets it to the object itself; on
        /// NoneObj it yields DummyObj.
        /// </summary>
        public new C_Tree_dir Write {
            get { return (C_Tree_dir)write ; }
            set { write = value ; }
        }
        /// <summary>
        /// Casts the method object created in the constructor. On the NONE and Dummy objects this
        /// is a Noneclass_C_Tree_dir.
        /// </summary>
        public new Methods_C_Tree_dir Do {
            get { return (Methods_C_Tree_dir)DO ; }
        }
        public C_Tree_dir()
        {
            // Every instance gets its method object here, before New or New_nofields binds that
            // object's This_obj.
            DO = new Methods_C_Tree_dir(this);
        }
        /// <summary>
        /// Uses link kind 0 for the hard reference and 1 for the weak one, and points Write at the
        /// object itself. It binds the method object to the weak link's target, runs both field
        /// initializers, and returns the hard link.
        /// </summary>
        public new static AL4.Ref_obj New()
        {
            C_Tree_dir tit = new C_Tree_dir();
            tit.hard_link = new Ref_obj(tit, 0);// hard
            tit.weak_link = new Ref_obj(tit, 1); 
            tit.Write = tit;
            tit.DO.This_obj = tit.weak_link.Obj;
            // Simple fields must come first. Inherited thread flags are reset too; Dirs_1st and
            // Recursive start true, and everything else starts false, zero or empty.
            Do_init_fields_simple(tit); 
            Do_init_fields_not_simple(tit);
            return tit.hard_link;
        }
        public static void Do_init_fields_simple(C_Tree_dir Result)
        {
            Result.F_Handle = 0;
            Result.F_Is_controller = false ;
            Result.F_running = false ;
            Result.F_Stopping = false ;
            Result.F_Terminating = false ;
            Result.F_Index_t = 0;
            Result.F_Path = "";
            Result.F_Need_files = false ;
            Result.F_Need_sort = false ;
            Result.F_Sort_by_size = false ;
            Result.F_Dirs_1st = true ;
            Result.F_Recursive = true ;
            Result.F_Need_details = false ;
            Result.F_Max_level = 0;
            Result.F_Total_dirs = 0;
            Result.F_Total_files = 0;
            Result.F_Total_bytes = 0;

        }//Do_init_fields_simple

        public static void Do_init_fields_not_simple(C_Tree_dir Result)
        {
            // Reads St_node.NoneObj_St_node. If init_class_St_node has not run yet, that value is
            // null and this line throws NullReferenceException.
            Result.F_Nodes = new DynAObjHard(C_Tree_dir.St_node.NoneObj_St_node.hard_link);
            Result.F_last_comm = C_Date_time.St_date_time.New();
            Result.F_Fin_time = C_Date_time.St_date_time.New();
        }// Do_init_fields_not_simple 

        /// <summary>
        /// Same linking as New, but with hard link kind 2 and no field initializers, so the three
        /// object fields stay null. Only the placeholders are built this way here.
        /// </summary>
        public new static AL4.Ref_obj New_nofields()
        {
            C_Tree_dir tit = new C_Tree_dir();
            tit.hard_link = new Ref_obj(tit, 2);// hard no fields
            tit.weak_link = new Ref_obj(tit, 1); 
            tit.Write = tit;
            tit.DO.This_obj = tit.weak_link.Obj;
            return tit.hard_link;
        }

        /// <summary>
        /// Builds a full instance through New, then registers it with owner through Owned_by before
        /// returning the hard link.
        /// </summary>
        public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj result = C_Tree_dir.New();
            result.Obj.Owned_by(owner);
            return result;
        }

        /// <summary>
        /// Must run before NoneObj_C_Tree_dir or DummyObj_C_Tree_dir is used, because both are null
        /// until then.
        /// </summary>
        public static  void init_class_C_Tree_dir()
        {
            C_Tree_dir.NoneObj_C_Tree_dir = (C_Tree_dir)(C_Tree_dir.New_nofields().Obj);
            C_Tree_dir.NoneObj_C_Tree_dir.hard_link.Count = -1;/* for to be alive*/
            C_Tree_dir.NoneObj_C_Tree_dir.Is_NONE_object = true;
            C_Tree_dir.DummyObj_C_Tree_dir = (C_Tree_dir)(C_Tree_dir.New_nofields().Obj);
            // Redirects NONE's write to the dummy, so anything assigned through NoneObj.Write
            // changes DummyObj and not the shared placeholder.
            C_Tree_dir.NoneObj_C_Tree_dir.write= C_Tree_dir.DummyObj_C_Tree_dir;
            // Both placeholders replace the Methods_C_Tree_dir made by the constructor with no-op
            // method objects.
            C_Tree_dir.NoneObj_C_Tree_dir.DO = new Noneclass_C_Tree_dir(C_Tree_dir.NoneObj_C_Tree_dir);
            C_Tree_dir.DummyObj_C_Tree_dir.DO = new Noneclass_C_Tree_dir(C_Tree_dir.DummyObj_C_Tree_dir);
        }// class init

        /// <summary>
        /// The parent-class placeholder is C_Thread's NONE object, while NONE_obj_instance returns
        /// this class's own.
        /// </summary>
        public  override AL4.AL4_object NONE_base_obj()  {
            return C_Thread.NoneObj_C_Thread; }
        public override AL4.Ref_obj NONE_obj_instance() {
            return NoneObj_C_Tree_dir.hard_link; }


        #endregion Expand_global_constructor

        /// <summary>
        /// One-entry static string table. RTTI lists it as both field 5 and field 21, each with
        /// DATA.Count as its length.
        /// </summary>
        public static AL4.FixAStr DATA  = new AL4.FixAStr(new string[] {

                      ""
        }); /* AL4.FixAStr DATA */

        /// <summary>
        /// Chooses one of eight fixed constants by Safe_rest(X_i, 8), so indices that give the same
        /// rest share a value. A rest outside 0 to 7 leaves the result 0.
        /// </summary>
        public static long M_color_by_index(long X_i)
        {
            long result = 0;
            switch (AL4.AL4_system.Safe_rest(X_i, 8))
            {
                case 0: result = 0xFF0000FF; break;
                case 1: result = 0xFF3399FF; break;
                case 2: result = 0xFF00FFFF; break;
                case 3: result = 0xFF00FF00; break;
                case 4: result = 0xFFFFFF00; break;
                case 5: result = 0xFFFF0000; break;
                case 6: result = 0xFFFF00FF; break;
                case 7: result = 0xFF008000; break;
            }//switch
            return result;
        }// M_color_by_index

 // type:     Others
 public override int RTTI_object_type()  {
 return 123 ;
}// RTTI_object_type

 // type:     Others
 public override int RTTI_object_field_count()  {
 // Matches the 22 names in RTTI_object_field_name, indices 0 to 21.
 return 22 ;
}// RTTI_object_field_count

 // type:     Others
 public override string RTTI_object_field_name(int index)  {
 // Any index outside 0 to 21 yields an empty name.
 switch(index) 
 { case 0 : return "Handle" ; 
 case 1 : return "Is_controller" ; 
 case 2 : return "running" ; 
 case 3 : return "Stopping" ; 
 case 4 : return "Terminating" ; 
 case 5 : return "DATA" ; 
 case 6 : return "Index_t" ; 
 case 7 : return "Path" ; 
 case 8 : return "Need_files" ; 
 case 9 : return "Need_sort" ; 
 case 10 : return "Sort_by_size" ; 
 case 11 : return "Dirs_1st" ; 
 case 12 : return "Recursive" ; 
 case 13 : return "Need_details" ; 
 case 14 : return "Max_level" ; 
 case 15 : return "Nodes" ; 
 case 16 : return "last_comm" ; 
 case 17 : return "Fin_time" ; 
 case 18 : return "Total_dirs" ; 
 case 19 : return "Total_files" ; 
 case 20 : return "Total_bytes" ; 
 case 21 : return "DATA" ; 
 default : return "" ; 
}// switch
}// RTTI_object_field_name

 /// <summary>
 /// Picks one attribute by What: 0 type code, 1 array flag, 2 fixed flag, 3 flag, 4 element count.
 /// Any other What gives 0.
 /// </summary>
 private static int RTTI_info_value(int What , int type , int is_array , int is_fixed , int flag , int count) {
 switch(What) 
 { case 0: return type ; 
 case 1: return is_array ; 
 case 2: return is_fixed ; 
 case 3: return flag ; 
 case 4: return count ; 
 default: return 0 ; 
}// switch
}// RTTI_info_value

 // type:     Others
 public override int RTTI_object_info_field(int index , int What)  {
 // Example: index 15 with What 1 returns 1, since Nodes is an array. Index 15 with What 4 returns
 // F_Nodes.Count. Scalar fields report count 0, and unknown indices report 0.
 switch(index) 
 { case 0 : return RTTI_info_value(What, 3, 0, 0, 1, 0) ; 
 case 1 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 2 : return RTTI_info_value(What, 179, 0, 0, 0, 0) ; 
 case 3 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 4 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 5 : return RTTI_info_value(What, 5, 1, 1, 1, What == 4 ? DATA.Count : 0) ; 
 case 6 : return RTTI_info_value(What, 3, 0, 0, 1, 0) ; 
 case 7 : return RTTI_info_value(What, 5, 0, 0, 1, 0) ; 
 case 8 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 9 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 10 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 11 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 12 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 13 : return RTTI_info_value(What, 179, 0, 0, 1, 0) ; 
 case 14 : return RTTI_info_value(What, 3, 0, 0, 1, 0) ; 
 // F_Nodes.Count is evaluated only when What is 4, so type and flag queries work even while
 // F_Nodes is null.
 case 15 : return RTTI_info_value(What, 271, 1, 0, 1, What == 4 ? F_Nodes.Count : 0) ; 
 case 16 : return RTTI_info_value(What, 221, 0, 0, 0, 0) ; 
 case 17 : return RTTI_info_value(What, 221, 0, 0, 1, 0) ; 
 case 18 : return RTTI_info_value(What, 3, 0, 0, 1, 0) ; 
 case 19 : return RTTI_info_value(What, 3, 0, 0, 1, 0) ; 
 case 20 : return RTTI_info_value(What, 4, 0, 0, 1, 0) ; 
 case 21 : return RTTI_info_value(What, 5, 1, 1, 1, What == 4 ? DATA.Count : 0) ; 
 default : return 0 ; 
}// switch
}// RTTI_object_info_field

 // type:     Field
// field Path
// 7 F_Path
 public override string RTTI_object_get_string(int index , int Index_in_array) {
 // Only Path is readable as a string; every other index gives an empty string, and Index_in_array
 // is ignored.
 switch(index) 
 {case 7: return this.F_Path ;  default: return ""; }//switch
 }// RTTI_object_get_string

 // type:     Field
 public override bool RTTI_object_set_bool(int index , bool Value, int Index_in_array) {
 // Covers the ten bool fields: inherited flags 1 to 4 and options 8 to 13. Any other index changes
 // nothing and returns false.
 switch(index) 
 {case 1: this.F_Is_controller = Value; return true ; 
 case 2: this.F_running = Value; return true ; 
 case 3: this.F_Stopping = Value; return true ; 
 case 4: this.F_Terminating = Value; return true ; 
 case 8: this.F_Need_files = Value; return true ; 
 case 9: this.F_Need_sort = Value; return true ; 
 case 10: this.F_Sort_by_size = Value; return true ; 
 case 11: this.F_Dirs_1st = Value; return true ; 
 case 12: this.F_Recursive = Value; return true ; 
 case 13: this.F_Need_details = Value; return true ; 
 default: return false; }//switch
 }// RTTI_object_set_bool

 // type:     Field
 public override bool RTTI_object_set_int(int index , long Value, int Index_in_array) {
 // Covers Handle, Index_t, Max_level and the two counters. None of the four setters accepts fields
 // 15 to 17, so those object fields cannot be set by index.
 switch(index) 
 {case 0: this.F_Handle = Value; return true ; 
 case 6: this.F_Index_t = Value; return true ; 
 case 14: this.F_Max_level = Value; return true ; 
 case 18: this.F_Total_dirs = Value; return true ; 
 case 19: this.F_Total_files = Value; return true ; 
 default: return false; }//switch
 }// RTTI_object_set_int

 // type:     Field
// field Total_bytes
// 20 F_Total_bytes
 public override bool RTTI_object_set_real(int index , double Value, int Index_in_array) {
 switch(index) 
 {case 20: this.F_Total_bytes = Value; return true ;  default: return false; }//switch
 }// RTTI_object_set_real

 // type:     Field
// field Path
// 7 F_Path
 public override bool RTTI_object_set_string(int index , string Value, int Index_in_array) {
 switch(index) 
 {case 7: this.F_Path = Value; return true ;  default: return false; }//switch
 }// RTTI_object_set_string


//  Structure_any class

     public class  St_node : AL4.Structure_any  {

 // data : 
//AL4 general data begin

        public static EvviTor.C_Tree_dir.St_node NoneObj_St_node;
        /// <summary>
        /// Like C_Tree_dir's dummy, it receives writes that are made through NoneObj_St_node's
        /// write.
        /// </summary>
        public static EvviTor.C_Tree_dir.St_node DummyObj_St_node;

         /// <summary>
         /// One tree entry. f_Parent and f_Child hold integers rather than object references, and
         /// Clone copies all thirteen of these fields.
         /// </summary>
         public string f_Name ;
         public double f_Modified ;
         public double f_Size ;
         public double f_Inner_size ;
         public long f_Count_subdirs ;
         public long f_Count_files ;
         public long f_Cat_items ;
         public double f_Percent ;
         public long f_Color ;
         /// <summary>
         /// Rectangle object created by Do_init_fields_not_simple. Clone gives the copy its own
         /// clone, so the two never share it.
         /// </summary>
         public  AL4.Ref_obj f_Drawn ;
         public long f_Parent ;
         /// <summary>
         /// Integer list. Clone_array gives each clone its own copy.
         /// </summary>
         public  AL4.DynAInt f_Child ;
         public bool f_Is_file ;

//AL4 general data end

// method :
//AL4 general method1 begin
        public St_node   () {  f_Name = "" ;
        // The constructor already supplies f_Name and f_Child, so New_nofields instances have both
        // set. f_Drawn stays null until Do_init_fields_not_simple runs.
        f_Child = new AL4.DynAInt();
        } //construtor
        /// <summary>
        /// Builds an independent copy with link kind 1 for both references. It reads f_Drawn.Obj,
        /// so the source must have f_Drawn set, as New does.
        /// </summary>
        public override AL4.Ref_obj Clone() {
            St_node tit = new St_node();
            tit.hard_link = new Ref_obj(tit,1);/* for to be alive */
            tit.weak_link = new Ref_obj(tit,1); 
            tit.Write = tit;
            tit.f_Name = this.f_Name;
            tit.f_Modified = this.f_Modified;
            tit.f_Size = this.f_Size;
            tit.f_Inner_size = this.f_Inner_size;
            tit.f_Count_subdirs = this.f_Count_subdirs;
            tit.f_Count_files = this.f_Count_files;
            tit.f_Cat_items = this.f_Cat_items;
            tit.f_Percent = this.f_Percent;
            tit.f_Color = this.f_Color;
            tit.f_Drawn = ((AL4.Structure_any)this.f_Drawn.Obj).Clone();
            tit.f_Parent = this.f_Parent;
            tit.f_Child = (AL4.DynAInt)(DynAInt)this.f_Child.Clone_array();
            tit.f_Is_file = this.f_Is_file;
            return tit.hard_link ;
            } //Clone
        public new St_node Write {
            get { return (St_node)write ; } 
            set { write = value ; }
        }
        public new static AL4.Ref_obj New()
        {
            St_node tit = new St_node();
            // Unlike C_Tree_dir.New, both links use kind 1 and no method object is bound.
            tit.hard_link = new Ref_obj(tit,1);/* for to be alive */
            tit.weak_link = new Ref_obj(tit,1) ;
            tit.Write = tit;
            Do_init_fields_simple(tit);
            Do_init_fields_not_simple(tit);
            return tit.hard_link ;
        }

        public static void Do_init_fields_simple(St_node Result)
        {
        Result.f_Name = "";
        Result.f_Modified = 0;
        Result.f_Size = 0;
        Result.f_Inner_size = 0;
        Result.f_Count_subdirs = 0;
        Result.f_Count_files = 0;
        Result.f_Cat_items = 0;
        Result.f_Percent = 0;
        Result.f_Color = 0;
        Result.f_Parent = 0;
        Result.f_Is_file = false;
        }// Do_init_fields_simple

        public static void Do_init_fields_not_simple(St_node Result)
        {
        Result.f_Drawn = C_Geometry.St_rect.New();
        // Replaces the list made by the constructor with a fresh empty one.
        Result.f_Child = new AL4.DynAInt();
        }// Do_init_fields_not_simple

        public new static AL4.Ref_obj New_nofields()
        {
            St_node tit = new St_node();
            tit.hard_link = new Ref_obj(tit, 1);/* for to be alive */
            tit.weak_link = new Ref_obj(tit, 1) ;
            tit.Write = tit;
            return tit.hard_link ;
        }

        public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj result = C_Tree_dir.St_node.New();
            result.Obj.Owned_by(owner);
            return result;
        }
        /// <summary>
        /// Must run before any C_Tree_dir.New, because C_Tree_dir's F_Nodes is built from
        /// NoneObj_St_node. Unlike init_class_C_Tree_dir, no method objects are assigned here.
        /// </summary>
        public static  void init_class_St_node (){
             C_Tree_dir.St_node.NoneObj_St_node = (C_Tree_dir.St_node)(C_Tree_dir.St_node.New_nofields().Obj);
             C_Tree_dir.St_node.NoneObj_St_node.hard_link.Count = -1;/* for to be alive*/
             C_Tree_dir.St_node.NoneObj_St_node.Is_NONE_object = true;
             C_Tree_dir.St_node.DummyObj_St_node = (C_Tree_dir.St_node)(C_Tree_dir.St_node.New_nofields().Obj);
             C_Tree_dir.St_node.NoneObj_St_node.write= C_Tree_dir.St_node.DummyObj_St_node;
        }// class init
//AL4 general method1 end

           public override AL4.AL4_object NONE_base_obj()
           {
               // No base-class placeholder exists for St_node, so callers receive null.
               return null;
           }

           public override AL4.Ref_obj NONE_obj_instance()
           {
               return NoneObj_St_node.hard_link;
           }

 }// class St_node

 } // class C_Tree_dir


 /// <summary>
 /// Method object for the NONE and Dummy instances. Each override does nothing, so calls on a
 /// placeholder change no state, and M_Clone_dir hands back the NONE hard link instead of a copy.
 /// </summary>
 public class Noneclass_C_Tree_dir : EvviTor.Methods_C_Tree_dir {

        //------------------------------

        public Noneclass_C_Tree_dir(EvviTor.C_Tree_dir obj_this) : base(obj_this) { }

        public override void Erase() { }

        public override void M_execute() { }

        public override void M_build_child_nodes(long X_i_Parent , string X_p_Parent , long X_max_level) { }

        public override void M_sort_cat(AL4.ArrayStr X_cat , AL4.ArrayObjHard X_det , string X_Parent_dir) { }

        public override AL4.Ref_obj M_Clone_dir() { return EvviTor.C_Tree_dir.NoneObj_C_Tree_dir .hard_link; }

 }// class Noneclass_C_Tree_dir

 } //namespace
