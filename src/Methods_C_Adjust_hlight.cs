/*
 * Builds and runs a dialog that adjusts the highlight percentage and the highlight on/off flag
 * held by a shared C_Color_commander reached through F_Main_. CONSTRUCT lays out a checkbox, an
 * explanatory memo, a paintbox that draws the percentage as a horizontal bar, and OK/Cancel
 * buttons. Mouse presses and drags inside the paintbox and Ctrl+Left/Right set
 * F_Highlight_percents, and the checkbox writes F_Store_time_used. Each handler uses the same
 * guard: it checks, then raises the shared recursion counter and lowers it again in finally.
 * M_mouse_down, M_mouse_move and M_mouse_up share the F_l_down flag to track a drag.
 */
#pragma warning disable
using System;
using AL4;

namespace EvviTor {

/// <summary>
/// Event and lifecycle methods for the C_Adjust_hlight object held in This_obj, reached through
/// THIS and THIS.hard_link.
/// </summary>
public class Methods_C_Adjust_hlight: Methods_C_Dialog_common {

   /// <summary>
   /// Returns C_Adjust_hlight.NoneObj_C_Adjust_hlight instead of null when no object is attached,
   /// so THIS never yields null.
   /// </summary>
   new public C_Adjust_hlight THIS {
      get {
       if (This_obj == null) {
         return C_Adjust_hlight.NoneObj_C_Adjust_hlight;
       };

       return (C_Adjust_hlight) This_obj;
      }
    }

   public Methods_C_Adjust_hlight(C_Adjust_hlight obj_this) {
     This_obj = obj_this;
   }

   public Methods_C_Adjust_hlight(): base() {
   }
  
/// <summary>
/// Empty hook that CONSTRUCT calls through THIS.Do before any control is created.
/// </summary>
public virtual void M_before_CONSTRUCT() { 
}



/// <summary>
/// Builds the controls in order. Column "" with 0 holds the checkbox and memo, and column "COL_1"
/// with 4 holds the paintbox and buttons.
/// </summary>
public override void CONSTRUCT() {
  base.CONSTRUCT();
// The limit check sits before the try, so a throw here skips the finally and the counter is
// lowered only after it was raised.
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;

// Temporary size records for the two columns. They start empty, are filled from M_DEFAULT_SIZES,
// and are released by Discard_struct in finally.
Ref_obj o_Default_sizes = C_Form.St_sizes_col.New();
Ref_obj o_Col_1_sizes = C_Form.St_sizes_col.New();
try {
  THIS.Do.M_before_CONSTRUCT(); 

// F_in_construct is true for the whole build, including M_after_CONSTRUCT, and is restored to its
// earlier value even if a step throws.
var saved_in_construct = ((C_Adjust_hlight) THIS.hard_link.Obj).F_in_construct;
try {
    ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_in_construct = true;
    AL4_object.Object_assign_hard(ref o_Default_sizes, C_Form.M_DEFAULT_SIZES().Obj);
    o_Default_sizes.Ref_dec_hard();
    THIS.Do.M_new_column("", 0, o_Default_sizes);
    // Localized strings are read at offsets from First_localize_item_C_Adjust_hlight: 0 labels the
    // checkbox, 1 OK, 2 Cancel, and 3 the memo text set in M_after_CONSTRUCT.
    AL4_object.Object_assign_hard(ref ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_Use_highlight, C_Checkbox.M_New_checkbox(THIS.hard_link, "USE_HIGHLIGHT", AL4_system.Localize_str[C_Adjust_hlight.First_localize_item_C_Adjust_hlight]).Obj);
    ((C_Adjust_hlight) THIS.hard_link.Obj).F_Use_highlight.Ref_dec_hard();

    // After each Object_assign_hard of a newly created control, the field gets Ref_dec_hard, the
    // same pairing used for every control here.
    AL4_object.Object_assign_hard(ref ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_Memo_att, C_Memo.M_New_memo(THIS.hard_link, "MEMO_ATT", 3).Obj);
    ((C_Adjust_hlight) THIS.hard_link.Obj).F_Memo_att.Ref_dec_hard();
    ((C_Memo) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Memo_att.Obj).Do.M_Set_anchor_bottom(true);
    ((C_Memo) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Memo_att.Obj).Do.M_Set_font_face("Arial");
    ((C_Memo) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Memo_att.Obj).Do.M_Set_font_size(12);

    AL4_object.Object_assign_hard(ref o_Col_1_sizes, C_Form.M_DEFAULT_SIZES().Obj);
    o_Col_1_sizes.Ref_dec_hard();
    THIS.Do.M_new_column("COL_1", 4, o_Col_1_sizes);
    AL4_object.Object_assign_hard(ref ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_PB_hlight, C_Paintbox.M_New_paintbox(THIS.hard_link, "PB_HLIGHT", "").Obj);
    ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Ref_dec_hard();
    ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Set_anchor_bottom(true);

    // OK is made the default button and Cancel the cancel button.
    AL4_object.Object_assign_hard(ref ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_Button_OK, C_Button.M_New_button(THIS.hard_link, "OK", AL4_system.Localize_str[1+C_Adjust_hlight.First_localize_item_C_Adjust_hlight]).Obj);
    ((C_Adjust_hlight) THIS.hard_link.Obj).F_Button_OK.Ref_dec_hard();
    ((C_Button) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Button_OK.Obj).Do.M_Make_default();

    AL4_object.Object_assign_hard(ref ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_Button_cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[2+C_Adjust_hlight.First_localize_item_C_Adjust_hlight]).Obj);
    ((C_Adjust_hlight) THIS.hard_link.Obj).F_Button_cancel.Ref_dec_hard();
    ((C_Button) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Button_cancel.Obj).Do.M_Make_cancel();


    THIS.Do.M_Set_caption("Adjust highlight power");

    // Called through THIS.Do while F_in_construct is still true.
    THIS.Do.M_after_CONSTRUCT();
}
finally {
    ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_in_construct = saved_in_construct;
};

} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 // A nested call passes the too-deep exception up to its caller. Only the outermost call (counter
 // 1) stops it after Any_exception has reported it.
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
 o_Default_sizes.Discard_struct();
 o_Col_1_sizes.Discard_struct();
} // endtry

}

   
/// <summary>
/// Fills the memo with the localized text at offset 3.
/// </summary>
public virtual void M_after_CONSTRUCT() { 
  ((C_Memo) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Memo_att.Obj).Do.M_Set_text(AL4_system.Localize_str[3+C_Adjust_hlight.First_localize_item_C_Adjust_hlight]);
}

/// <summary>
/// Draws the highlight bar when the sender is the paintbox and passes every other sender to the
/// base class.
/// </summary>
public override void M_paint() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;

// o_can starts as the none canvas link, so the Ref_dec_hard in finally is balanced whichever
// switch branch runs.
Ref_obj o_can = C_Canvas.NoneObj_C_Canvas.hard_link;
Ref_obj o_PB_bound = C_Geometry.St_rect.New();
try {
 switch(THIS.Do.M_sender_alias())
  {case "PB_HLIGHT":
     AL4_object.Object_assign_hard(ref o_can, ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).F_Canvas.Obj);
     ((C_Canvas) o_can.Obj).Do.M_Erase();

// The canvas background is swapped to the themed color for the bar and put back in finally, so
// later drawing on this canvas keeps its own background.
var saved_background = ((C_Canvas) o_can.Obj).F_Background;
try {
      ((C_Canvas) o_can.Obj.write).F_Background = ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).Do.M_Themed_fore(4278222848);

      // The bar width is paintbox width × F_Highlight_percents / 100, and its height is the full
      // paintbox height. For example, width 200 at 30 percent gives a 60-wide bar.
      AL4_object.Object_assign_hard(ref o_PB_bound, C_Geometry.St_rect.New().Obj);
      ((C_Geometry.St_rect) o_PB_bound.Obj.write).f_Width = AL4_system.Safe_div(((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Width()*((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Highlight_percents, 100.0);
      ((C_Geometry.St_rect) o_PB_bound.Obj.write).f_Height = ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Height();
      ((C_Canvas) o_can.Obj).Do.M_Rect(o_PB_bound);
}
finally {
      ((C_Canvas) o_can.Obj.write).F_Background = saved_background;
};


    break;
   default:
     base.M_paint();
    break;
   };

} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
 o_can.Ref_dec_hard();
 o_PB_bound.Discard_struct();
} // endtry

}

/// <summary>
/// While the left button is held, tracks the pointer over the paintbox and sets the percentage from
/// its x position.
/// </summary>
public override void M_mouse_move() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;

Ref_obj o_pb_rect = C_Geometry.St_rect.New();
Ref_obj o_mouse1 = C_Geometry.St_point.New();
Ref_obj o_mouse2 = C_Geometry.St_point.New();
try {
   // With no drag in progress the method returns here, and base.M_mouse_move is not called.
   if (!((C_Adjust_hlight) THIS.hard_link.Obj).F_l_down) {
     return;
   };

   AL4_object.Object_assign_hard(ref o_pb_rect, ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Bounds().Obj);
   o_pb_rect.Ref_dec_hard();

   AL4_object.Object_assign_hard(ref o_mouse1, THIS.Do.M_mouse().Obj);
   o_mouse1.Ref_dec_hard();

   // The point is tested against the paintbox bounds, then read again for its x. The percentage is
   // x × 100 / width, truncated. For example, x 51 on width 200 gives 25.5, stored as 25.
   if (C_Geometry.M_Contains(o_pb_rect, o_mouse1)) {
     // Both the paintbox and the editor of F_Main_ are repainted so the new percentage shows at
     // once.
     AL4_object.Object_assign_hard(ref o_mouse2, THIS.Do.M_mouse().Obj);
     o_mouse2.Ref_dec_hard();

     ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlight_percents = (long) System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point) o_mouse2.Obj).f_X*100.0, ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Width()));

     ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Invalidate_all();
     ((C_Paint_table) ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_all();
   };

   // Reached only during a drag, whether or not the pointer was inside the paintbox.
   base.M_mouse_move();

} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
 o_pb_rect.Discard_struct();
 o_mouse1.Discard_struct();
 o_mouse2.Discard_struct();
} // endtry

}

/// <summary>
/// Starts a drag on button 1 and applies the pointer position at once, the same way M_mouse_move
/// does. Other buttons are ignored and base is not called.
/// </summary>
public override void M_mouse_down() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;

Ref_obj o_pb_rect = C_Geometry.St_rect.New();
Ref_obj o_mouse1 = C_Geometry.St_point.New();
Ref_obj o_mouse2 = C_Geometry.St_point.New();
try {
   // F_l_down is set even when the press lands outside the paintbox, so a drag may begin outside
   // it and take effect once it enters.
   if (THIS.Do.M_mouse_button() != 1) {
     return;
   };

   ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_l_down = true;

   AL4_object.Object_assign_hard(ref o_pb_rect, ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Bounds().Obj);
   o_pb_rect.Ref_dec_hard();

   AL4_object.Object_assign_hard(ref o_mouse1, THIS.Do.M_mouse().Obj);
   o_mouse1.Ref_dec_hard();


   if (C_Geometry.M_Contains(o_pb_rect, o_mouse1)) {
     AL4_object.Object_assign_hard(ref o_mouse2, THIS.Do.M_mouse().Obj);
     o_mouse2.Ref_dec_hard();

     ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlight_percents = (long) System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point) o_mouse2.Obj).f_X*100.0, ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Width()));

     ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Invalidate_all();
     ((C_Paint_table) ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_all();
   };

} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
 o_pb_rect.Discard_struct();
 o_mouse1.Discard_struct();
 o_mouse2.Discard_struct();
} // endtry

}

/// <summary>
/// Ends any drag whichever button is released.
/// </summary>
public override void M_mouse_up() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
try {
   ((C_Adjust_hlight) THIS.hard_link.Obj.write).F_l_down = false;
} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
} // endtry

}

/// <summary>
/// Only the USE_HIGHLIGHT checkbox is handled. Its checked state is copied into F_Store_time_used
/// and the editor is repainted. Other senders are ignored.
/// </summary>
public override void M_value_change() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
try {
 switch(THIS.Do.M_sender_alias())
  {case "USE_HIGHLIGHT":
     ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj.write).F_Store_time_used = ((C_Checkbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Use_highlight.Obj).Do.M_Checked();
     ((C_Paint_table) ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Editor.Obj).Do.M_Invalidate_all();
    break;
   default:break; 
  };

} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
} // endtry

}

/// <summary>
/// Loads the checkbox from F_Store_time_used each time the dialog is shown, the reverse of
/// M_value_change.
/// </summary>
public override void M_shown() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
try {
  ((C_Checkbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Use_highlight.Obj).Do.M_Set_check(((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Store_time_used);
  base.M_shown();
} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return;
}
finally {
 AL4_system.Recursion_counter--;
} // endtry

}

/// <summary>
/// Returns 1 when the key was handled and 0 otherwise, including every key pressed without Ctrl.
/// </summary>
public override byte M_key_down() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
   throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;


byte o_touched=0;
try {
   if (!((C_Form.St_key_info) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Key.Obj).f_Ctrl) {
     return o_touched;
   };
   o_touched = 1;

   // Each arrow press steps the percentage by one. Left passes 1 to M_Max1 and right passes 100 to
   // M_Min1. Only the paintbox is repainted.
   switch(((C_Form.St_key_info) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Key.Obj).f_Special)
    {case 37: // VK_LEFT
       ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlight_percents = C_Sorting.M_Max1(((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Highlight_percents-1,1);
       ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Invalidate_all();
       return o_touched;
     case 39: // VK_RIGHT
       ((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj.write).F_Highlight_percents = C_Sorting.M_Min1(((C_Color_commander) ((C_Adjust_hlight) THIS.hard_link.Obj).F_Main_.Obj).F_Highlight_percents+1,100);
       ((C_Paintbox) ((C_Adjust_hlight) THIS.hard_link.Obj).F_PB_hlight.Obj).Do.M_Invalidate_all();
       return o_touched;
     default:break; 
    };
   // Ctrl with any other key falls through to here and reports the key as not handled.
   o_touched = 0;
   return o_touched;

} // endtry
catch (TooDeepRecursionException exc) {
 AL4_system.Any_exception(exc);
 if (AL4_system.Recursion_counter > 1) {
   throw;
 };
 return 0;
}
finally {
 AL4_system.Recursion_counter--;
} // endtry

}



//---------------------- destructor ------------------
public override void DESTRUCT() {
 // The empty try means the field releases below always run before base.DESTRUCT.
 try {

} // endtry
finally {

  // Each hard control field is pointed at its type's none object, which drops this dialog's hold
  // on the control.
  AL4_object.Object_assign_hard(ref THIS.F_Memo_att, C_Memo.NoneObj_C_Memo);
  AL4_object.Object_assign_hard(ref THIS.F_PB_hlight, C_Paintbox.NoneObj_C_Paintbox);
  AL4_object.Object_assign_hard(ref THIS.F_Button_OK, C_Button.NoneObj_C_Button);
  AL4_object.Object_assign_hard(ref THIS.F_Button_cancel, C_Button.NoneObj_C_Button);
  AL4_object.Object_assign_hard(ref THIS.F_Use_highlight, C_Checkbox.NoneObj_C_Checkbox);

  // F_Main_ is weak, so it is released through Object_assign_weak rather than the hard version.
  AL4_object.Object_assign_weak(ref THIS.F_Main_, C_Color_commander.NoneObj_C_Color_commander);

  base.DESTRUCT();

}}
 
}

}
