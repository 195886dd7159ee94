/*
 * Walks the three problem lists kept on the C_Copy_move object (overwrite conflicts, merge
 * conflicts, then errors) and asks the user about each problem not yet asked, using one shared
 * dialog per list held on the main C_Color_commander. Each dialog is created on first need, linked
 * weakly to the screen, the main object and this caller, filled from the problem's description,
 * source and destination, then reported and shown. A problem is flagged as asked before its dialog
 * is shown, and a dialog that is already visible makes the loop skip the rest of its list for this
 * call. Same-directory moves found in the overwrite loop become non-retryable problems appended to
 * F_Error, so the error loop, which runs last, presents them in the same call.
 */
using System;
using System.AL4;
using AL4;
using System.AL4.ScreenControls;
using System.AL4.Geometry;
using System.AL4.Scribbler;
using System.AL4.ColorSwitcher;
using System.AL4.Containers;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Diagnostics;

/* parasoft suppress item ALL reason "debug class" */

namespace EvviTor
{
public partial class Methods_C_Copy_move : Methods_C_Form_common
{
    /// <summary>
    ///   do asks
    ///</summary>
    public virtual void M_do_asks ()
    {
        // Index into F_Over_problem. It is a long compared against Count and cast to int for each
        // get_obj call.
        long L_i1123;
        // Result of M_same_dir for the current overwrite problem; together with F_Operation it
        // decides between turning the problem into an error and showing the dialog.
        Boolean L_nr_1137;
        // Scratch copy of the current problem's source/destination pair, filled by Clone only on
        // the same-directory move path. Starting it as a fresh structure lets the finally block
        // discard it even when it is never cloned into.
        Ref_obj L_op1040=C_Copy_move.St_copy_move_op.New();
        Ref_obj L_p1077=C_Geometry.St_point.New();
        // Holds a hard reference to whichever overwrite dialog is being shown. It starts as the
        // none object, so the Ref_dec_hard in finally is valid even if no dialog is opened.
        Ref_obj L_ask1091=C_Ask_overwrite.NoneObj_C_Ask_overwrite.hard_link;
        // Two rectangle locals per dialog branch (this pair and L_r1131/L_r21133) receive this
        // object's bounds. They are used only to position a newly created dialog.
        Ref_obj L_r1100=C_Geometry.St_rect.New();
        Ref_obj L_r21108=C_Geometry.St_rect.New();
        // Problem record built when a same-directory move is rejected in the first dialog branch;
        // L_prb1142 plays the same part in the kind 4 branch.
        Ref_obj L_prb1111=C_Copy_move.St_problem.New();
        Ref_obj L_r1131=C_Geometry.St_rect.New();
        Ref_obj L_r21133=C_Geometry.St_rect.New();
        Ref_obj L_prb1142=C_Copy_move.St_problem.New();
        long L_i1146;
        // Hard reference to the merge dialog while it is filled and shown. It starts as the none
        // object so the finally block can release it unconditionally.
        Ref_obj L_am1151=C_Ask_merge.NoneObj_C_Ask_merge.hard_link;
        long L_i1196;
        // Hard reference to the error dialog while it is filled and shown. It starts as the none
        // object for the same reason as the other dialog locals.
        Ref_obj L_ae1203=C_Ask_error.NoneObj_C_Ask_error.hard_link;
        // Every local above owns a reference or a structure. The finally block releases them on
        // any exit, including the early returns taken when F_Silent_total is set.
        try
        {
            // In silent mode nothing is asked, and all three lists are left untouched, including
            // their f_Asked flags.
            if (((C_Copy_move)THIS.hard_link.Obj).F_Silent_total)
            {
                /*Exit Procedure*/
                return;
            }
            // First pass: overwrite problems. The pass comes first so that same-directory moves it
            // converts into errors are already in F_Error when the error pass runs.
            L_i1123=0L;
            for (
            ;
            L_i1123< ((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.Count; L_i1123++)
            {
                // Kind 4 problems are routed to a second overwrite dialog, F_Ask_overwrite_0, and
                // every other kind to F_Ask_overwrite. The two branches are otherwise parallel,
                // except that this branch takes the destination caption from the localized string
                // table while the other uses a literal.
                if (((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Kind != 4/*Move_to_the_same_dir*/)
                {
                    // Resets the per-problem locals to fresh values, so nothing from the previous
                    // iteration survives, in particular a dialog reference left in L_ask1091.
                    AL4_object.Object_assign_hard(ref L_op1040,C_Copy_move.St_copy_move_op.New().Obj);
                    AL4_object.Object_assign_hard(ref L_p1077,C_Geometry.St_point.New().Obj);
                    AL4_object.Object_assign_hard(ref L_ask1091,C_Ask_overwrite.NoneObj_C_Ask_overwrite.hard_link.Obj);
                    // While the shared dialog is on screen, this problem is neither shown nor
                    // flagged. Its f_Asked stays false, so a later call to M_do_asks will present
                    // it once the dialog is no longer visible.
                    if (((AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite))==false) && ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).Do.M_Visible())
                    {
                        /*YES*/
                    }
                    else
                    {
                        // Problems already presented in an earlier call are skipped, so calling
                        // this method repeatedly does not ask the same question twice.
                        if (((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Asked)
                        {
                            /*YES*/
                        }
                        else
                        {
                            // Checked again for each problem, so if silent mode becomes true
                            // partway through the loop (for example while an earlier dialog was
                            // shown), no further dialog is opened.
                            if (((C_Copy_move)THIS.hard_link.Obj).F_Silent_total)
                            {
                                /*Exit Procedure*/
                                return;
                            }
                            // The dialog is built only once and then reused. Screen, main and
                            // caller links are weak references, so the dialog does not keep those
                            // objects alive; only the main object's field holds it hard.
                            if (AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite))
                            {
                                AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ask_overwrite,C_Ask_overwrite.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Screen_,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Main_,((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj);
                                // The caller link is set before CONSTRUCT so the dialog already
                                // points back to this object during construction.
                                AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).Do.CONSTRUCT();
                                // Positioning happens only when the dialog is first created; a
                                // reused dialog keeps wherever it was last placed.
                                AL4_object.Object_assign_hard(ref L_r1100,THIS.Do.M_Bounds().Obj);
                                // Releases one hard reference right after the bounds result is
                                // stored; the same assign-then-release pairing is used for every
                                // returned structure kept in a local here.
                                L_r1100.Ref_dec_hard();
                                AL4_object.Object_assign_hard(ref L_r21108,THIS.Do.M_Bounds().Obj);
                                L_r21108.Ref_dec_hard();
                                // The new dialog's position is this object's bounds location
                                // offset by half its height and a third of its width, passed to
                                // M_Offset in that order. For bounds 400 high and 600 wide, both
                                // offsets come to 200. Safe_div is used for both divisions.
                                AL4_object.Object_assign_hard(ref L_p1077,C_Geometry.M_Offset(((C_Geometry.St_rect)L_r1100.Obj).f_Loc,AL4_system.Safe_div(((C_Geometry.St_rect)L_r21108.Obj).f_Height,2d),AL4_system.Safe_div(((C_Geometry.St_rect)L_r21108.Obj).f_Width,3d)).Obj);
                                L_p1077.Ref_dec_hard();
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).Do.M_Set_position(((C_Geometry.St_point)L_p1077.Obj).f_X,((C_Geometry.St_point)L_p1077.Obj).f_Y,0L);
                            }
                            ((C_Label)((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).F_Label_message.Obj).Do.M_Set_text(((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Descr);
                            // Set again on every use because the shared dialog may have been
                            // created, or last used, by another caller. This makes it point at the
                            // current C_Copy_move object before it is shown.
                            AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                            ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Kind=((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Kind;
                            ((C_Memo)((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).F_Label_file.Obj).Do.M_Set_text(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source+(C_String_functions.M_if(AL4_system.ArrayContains(new byte[]{1/*Fail_if_already_exists*/, 2/*Auto_rename_if_already_exists*/, 3/*Ask_if_already_exists*/, 5/*Move_to_dir*/, 8/*Copy_moving*/},((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Kind),", "+AL4_system.Localize_str[ (41+C_Copy_move.First_localize_item_C_Copy_move)]+": "+((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest)));
                            ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path1="";
                            ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path2="";
                            // Path1 is the preview source. For the listed image extensions
                            // (compared in lower case) it is set only when C_Bitmap reports that
                            // the format can be loaded. Any other extension sets it to the source
                            // unconditionally, and an image whose format cannot be loaded leaves
                            // it empty.
                            if (AL4_system.ArrayContains(new String[]{".bmp", ".jpg", ".jpeg", ".ico", ".cur", ".ani", ".tif", ".tga", ".psd", ".pcx"},C_String_functions.M_Lower(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source))))
                            {
                                // The format name passed is the extension in upper case with the
                                // leading dot removed, so ".jpg" is checked as "JPG".
                                if (C_Bitmap.M_Can_load_format(C_String_functions.M_Remove_starting(C_String_functions.M_Upper(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source)),".")))
                                {
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path1=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source;
                                }
                            }
                            else
                            {
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path1=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source;
                            }
                            // Path2 is the counterpart of Path1 on the destination side. When both
                            // extensions match in lower case, the destination is taken as a file
                            // path. If that path is in fact an existing directory, the source file
                            // name is appended instead.
                            if (C_String_functions.M_Lower(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source)).Equals(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest))))
                            {
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path2=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest;
                                // Example: for a source of x.txt and a destination directory named
                                // backup.txt, the extensions match but the directory exists, so
                                // Path2 becomes backup.txt with M_Trailing_slash applied, followed
                                // by x.txt.
                                if (C_File_path.M_Directory_exists(((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).F_Path2))
                                {
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path2=C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest);
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path2=((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).F_Path2+C_File_path.M_Extract_file_name(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source);
                                }
                            }
                            else
                            {
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path2=C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest);
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Path2=((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj).F_Path2+C_File_path.M_Extract_file_name(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source);
                            }
                            ((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj.write).f_Asked=true;
                            // f_Asked is already true at this point, so a problem converted to an
                            // error below is not reconsidered by this loop on a later call.
                            L_nr_1137=C_Copy_move.M_same_dir(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source,((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest);
                            // A move whose source and destination are in the same directory is not
                            // shown as an overwrite question. It is turned into a failure, and any
                            // other operation name falls through to the dialog.
                            if (((L_nr_1137==true) && "MOVE".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation)))
                            {
                                // The pair is cloned so the new problem's fields are copied from a
                                // private snapshot rather than from the problem still held in
                                // F_Over_problem.
                                AL4_object.Object_assign_hard(ref L_op1040,((AL4.Structure_any)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).Clone().Obj);
                                L_op1040.Ref_dec_hard();
                                // The new problem gets kind 7 with f_Cannot_retry set, keeps the
                                // original f_Path, and is added to F_Error as a clone. The error
                                // loop at the end of this method therefore shows it with retry
                                // disabled.
                                AL4_object.Object_assign_hard(ref L_prb1111,C_Copy_move.St_problem.New().Obj);
                                AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L_prb1111.Obj.write).f_Pair,C_Copy_move.St_copy_move_op.New().Obj);
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_prb1111.Obj).f_Pair.Obj.write).f_Source=((C_Copy_move.St_copy_move_op)L_op1040.Obj).f_Source;
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_prb1111.Obj).f_Pair.Obj.write).f_Dest=((C_Copy_move.St_copy_move_op)L_op1040.Obj).f_Dest;
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_prb1111.Obj).f_Pair.Obj.write).f_Unit=((C_Copy_move.St_copy_move_op)L_op1040.Obj).f_Unit;
                                ((C_Copy_move.St_problem)L_prb1111.Obj.write).f_Descr=AL4_system.Localize_str[ (42+C_Copy_move.First_localize_item_C_Copy_move)];
                                ((C_Copy_move.St_problem)L_prb1111.Obj.write).f_Cannot_retry=true;
                                ((C_Copy_move.St_problem)L_prb1111.Obj.write).f_Kind=7;/*Move_or_copy_failed*/
                                ((C_Copy_move.St_problem)L_prb1111.Obj.write).f_Path=((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Path;
                                ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)L_prb1111.Obj).Clone());
                            }
                            else
                            {
                                // For a same-directory copy, the dialog is allowed to offer
                                // renaming the destination. This flag is only ever set to true
                                // here, never cleared.
                                if (L_nr_1137)
                                {
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj.write).F_Can_rename_dest=true;
                                }
                                // The dialog's message and file text are passed to M_S_report on
                                // the main object before M_Show, so the question is reported even
                                // if the dialog is later dismissed.
                                AL4_object.Object_assign_hard(ref L_ask1091,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite.Obj);
                                ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_S_report(((C_Label)((C_Ask_overwrite)L_ask1091.Obj).F_Label_message.Obj).Do.M_Text()+" "+((C_Memo)((C_Ask_overwrite)L_ask1091.Obj).F_Label_file.Obj).Do.M_Text());
                                ((C_Ask_overwrite)L_ask1091.Obj).Do.M_Show();
                            }
                        }
                    }
                }
                else
                {
                    // Same visibility gate as the other branch, applied to the dialog reserved for
                    // kind 4 problems.
                    if (((AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0))==false) && ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).Do.M_Visible())
                    {
                        /*YES*/
                    }
                    else
                    {
                        // Already-asked kind 4 problems are skipped, as in the other branch.
                        if (((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Asked)
                        {
                            /*YES*/
                        }
                        else
                        {
                            // The silent flag is rechecked per problem so a change during the loop
                            // stops further dialogs.
                            if (((C_Copy_move)THIS.hard_link.Obj).F_Silent_total)
                            {
                                /*Exit Procedure*/
                                return;
                            }
                            // Created once on first need and linked weakly to the screen, main and
                            // caller, exactly like F_Ask_overwrite.
                            if (AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0))
                            {
                                AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ask_overwrite_0,C_Ask_overwrite.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Screen_,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Main_,((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).Do.CONSTRUCT();
                                // Positioned only at creation, using the same offset of half the
                                // height and a third of the width.
                                AL4_object.Object_assign_hard(ref L_r1131,THIS.Do.M_Bounds().Obj);
                                L_r1131.Ref_dec_hard();
                                AL4_object.Object_assign_hard(ref L_r21133,THIS.Do.M_Bounds().Obj);
                                L_r21133.Ref_dec_hard();
                                AL4_object.Object_assign_hard(ref L_p1077,C_Geometry.M_Offset(((C_Geometry.St_rect)L_r1131.Obj).f_Loc,AL4_system.Safe_div(((C_Geometry.St_rect)L_r21133.Obj).f_Height,2d),AL4_system.Safe_div(((C_Geometry.St_rect)L_r21133.Obj).f_Width,3d)).Obj);
                                // Releases the extra hard reference on the computed point, as
                                // after each stored bounds result.
                                L_p1077.Ref_dec_hard();
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).Do.M_Set_position(((C_Geometry.St_point)L_p1077.Obj).f_X,((C_Geometry.St_point)L_p1077.Obj).f_Y,0L);
                            }
                            ((C_Label)((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).F_Label_message.Obj).Do.M_Set_text(((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Descr);
                            // The caller link is refreshed on every use because this dialog is
                            // shared.
                            AL4_object.Object_assign_weak(ref ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                            ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Kind=((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Kind;
                            ((C_Memo)((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).F_Label_file.Obj).Do.M_Set_text(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source+(C_String_functions.M_if(AL4_system.ArrayContains(new byte[]{1/*Fail_if_already_exists*/, 2/*Auto_rename_if_already_exists*/, 3/*Ask_if_already_exists*/, 5/*Move_to_dir*/, 8/*Copy_moving*/},((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Kind),", destination path is: "+((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest)));
                            ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path1="";
                            ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path2="";
                            // Same Path1 rule: image extensions are previewed only when C_Bitmap
                            // can load the format, and other extensions always use the source.
                            if (AL4_system.ArrayContains(new String[]{".bmp", ".jpg", ".jpeg", ".ico", ".cur", ".ani", ".tif", ".tga", ".psd", ".pcx"},C_String_functions.M_Lower(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source))))
                            {
                                // The extension is upper-cased and its leading dot removed before
                                // the format check.
                                if (C_Bitmap.M_Can_load_format(C_String_functions.M_Remove_starting(C_String_functions.M_Upper(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source)),".")))
                                {
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path1=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source;
                                }
                            }
                            else
                            {
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path1=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source;
                            }
                            // Same Path2 rule: on matching extensions use the destination, unless
                            // it is an existing directory, in which case the source file name is
                            // appended after a trailing slash.
                            if (C_String_functions.M_Lower(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source)).Equals(C_String_functions.M_Lower(C_File_path.M_Ext(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest))))
                            {
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path2=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest;
                                // This check tests the value just stored in Path2, which is the
                                // raw destination path.
                                if (C_File_path.M_Directory_exists(((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).F_Path2))
                                {
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path2=C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest);
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path2=((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).F_Path2+C_File_path.M_Extract_file_name(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source);
                                }
                            }
                            else
                            {
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path2=C_String_functions.M_Trailing_slash(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest);
                                ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Path2=((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj).F_Path2+C_File_path.M_Extract_file_name(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source);
                            }
                            ((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj.write).f_Asked=true;
                            // Same-directory test for the kind 4 branch, evaluated after the
                            // problem has been flagged as asked.
                            L_nr_1137=C_Copy_move.M_same_dir(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Source,((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).f_Dest);
                            // A same-directory MOVE becomes a kind 7, non-retryable error instead
                            // of a question.
                            if (((L_nr_1137==true) && "MOVE".Equals(((C_Copy_move)THIS.hard_link.Obj).F_Operation)))
                            {
                                // The pair is cloned so the error record does not share structure
                                // with the overwrite problem.
                                AL4_object.Object_assign_hard(ref L_op1040,((AL4.Structure_any)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Pair.Obj).Clone().Obj);
                                L_op1040.Ref_dec_hard();
                                // The error uses a literal description here rather than the
                                // localized string used in the other branch.
                                AL4_object.Object_assign_hard(ref L_prb1142,C_Copy_move.St_problem.New().Obj);
                                AL4_object.Object_assign_hard(ref ((C_Copy_move.St_problem)L_prb1142.Obj.write).f_Pair,C_Copy_move.St_copy_move_op.New().Obj);
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_prb1142.Obj).f_Pair.Obj.write).f_Source=((C_Copy_move.St_copy_move_op)L_op1040.Obj).f_Source;
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_prb1142.Obj).f_Pair.Obj.write).f_Dest=((C_Copy_move.St_copy_move_op)L_op1040.Obj).f_Dest;
                                ((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)L_prb1142.Obj).f_Pair.Obj.write).f_Unit=((C_Copy_move.St_copy_move_op)L_op1040.Obj).f_Unit;
                                ((C_Copy_move.St_problem)L_prb1142.Obj.write).f_Descr="Moving to the same directory is not possible";
                                ((C_Copy_move.St_problem)L_prb1142.Obj.write).f_Cannot_retry=true;
                                ((C_Copy_move.St_problem)L_prb1142.Obj.write).f_Kind=7;/*Move_or_copy_failed*/
                                ((C_Copy_move.St_problem)L_prb1142.Obj.write).f_Path=((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Over_problem.get_obj((int)L_i1123).Obj).f_Path;
                                ((C_Copy_move)THIS.hard_link.Obj.write).F_Error.Add(((AL4.Structure_any)L_prb1142.Obj).Clone());
                            }
                            else
                            {
                                // Same-directory copies may rename the destination; otherwise the
                                // flag is left as it was.
                                if (L_nr_1137)
                                {
                                    ((C_Ask_overwrite)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj.write).F_Can_rename_dest=true;
                                }
                                // The reference is held until finally, then the dialog is reported
                                // and shown.
                                AL4_object.Object_assign_hard(ref L_ask1091,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_overwrite_0.Obj);
                                ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_S_report(((C_Label)((C_Ask_overwrite)L_ask1091.Obj).F_Label_message.Obj).Do.M_Text()+" "+((C_Memo)((C_Ask_overwrite)L_ask1091.Obj).F_Label_file.Obj).Do.M_Text());
                                ((C_Ask_overwrite)L_ask1091.Obj).Do.M_Show();
                            }
                        }
                    }
                }
            }
            // Second pass: merge problems, handled with the shared F_Ask_merge dialog. Unlike the
            // overwrite dialogs, it is not repositioned when created.
            L_i1146=0L;
            for (
            ;
            L_i1146< ((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.Count; L_i1146++)
            {
                // A visible merge dialog defers the remaining merge problems to a later call,
                // leaving their f_Asked false.
                if (((AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge))==false) && ((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj).Do.M_Visible())
                {
                    /*YES*/
                }
                else
                {
                    // Each merge problem is asked at most once across calls.
                    if (((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.get_obj((int)L_i1146).Obj).f_Asked)
                    {
                        /*YES*/
                    }
                    else
                    {
                        // Silent mode rechecked before each merge question.
                        if (((C_Copy_move)THIS.hard_link.Obj).F_Silent_total)
                        {
                            /*Exit Procedure*/
                            return;
                        }
                        // Built lazily and linked weakly to screen, main and caller before
                        // CONSTRUCT.
                        if (AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge))
                        {
                            AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ask_merge,C_Ask_merge.New().Obj);
                            AL4_object.Object_assign_weak(ref ((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj.write).F_Screen_,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
                            AL4_object.Object_assign_weak(ref ((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj.write).F_Main_,((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj);
                            AL4_object.Object_assign_weak(ref ((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                            ((C_Ask_merge)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj).Do.CONSTRUCT();
                        }
                        // Takes a hard reference for the duration of filling and showing; it is
                        // released in finally.
                        AL4_object.Object_assign_hard(ref L_am1151,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_merge.Obj);
                        // Refreshed each time so the reused dialog points at the current caller.
                        AL4_object.Object_assign_weak(ref ((C_Ask_merge)L_am1151.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                        ((C_Label)((C_Ask_merge)L_am1151.Obj).F_Label_message.Obj).Do.M_Set_text(((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.get_obj((int)L_i1146).Obj).f_Descr+" ["+((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.get_obj((int)L_i1146).Obj).f_Pair.Obj).f_Dest+"]");
                        ((C_Label)((C_Ask_merge)L_am1151.Obj).F_Label_file.Obj).Do.M_Set_text(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.get_obj((int)L_i1146).Obj).f_Pair.Obj).f_Source);
                        ((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Merge_problem.get_obj((int)L_i1146).Obj.write).f_Asked=true;
                        ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_S_report(((C_Label)((C_Ask_merge)L_am1151.Obj).F_Label_message.Obj).Do.M_Text()+" "+((C_Label)((C_Ask_merge)L_am1151.Obj).F_Label_file.Obj).Do.M_Text());
                        ((C_Ask_merge)L_am1151.Obj).Do.M_Show();
                    }
                }
            }
            // Last pass: errors, including any same-directory moves added by the first pass during
            // this call.
            L_i1196=0L;
            for (
            ;
            L_i1196< ((C_Copy_move)THIS.hard_link.Obj).F_Error.Count; L_i1196++)
            {
                // A visible error dialog defers the remaining errors, leaving them unflagged for a
                // later call.
                if (((AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error))==false) && ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj).Do.M_Visible())
                {
                    /*YES*/
                }
                else
                {
                    // Errors already presented are skipped.
                    if (((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Asked)
                    {
                        /*YES*/
                    }
                    else
                    {
                        // Silent mode stops error dialogs as well.
                        if (((C_Copy_move)THIS.hard_link.Obj).F_Silent_total)
                        {
                            /*Exit Procedure*/
                            return;
                        }
                        // A kind 1 error whose f_Path is an existing directory is flagged as asked
                        // without any dialog or report, so it is never shown.
                        if (((((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Kind==1/*Fail_if_already_exists*/) && C_File_path.M_Directory_exists(((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Path)))
                        {
                            ((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj.write).f_Asked=true;
                        }
                        else
                        {
                            // The error dialog is created lazily and linked weakly, like the
                            // others.
                            if (AL4_system.Is_none(((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error))
                            {
                                // The main object's field owns the dialog through this hard
                                // assignment; the three links that follow are weak.
                                AL4_object.Object_assign_hard(ref ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj.write).F_Ask_error,C_Ask_error.New().Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj.write).F_Screen_,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Screen_.Obj);
                                AL4_object.Object_assign_weak(ref ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj.write).F_Main_,((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj);
                                // Caller link set before CONSTRUCT, then refreshed again just
                                // below for a reused dialog.
                                AL4_object.Object_assign_weak(ref ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                                ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj).Do.CONSTRUCT();
                            }
                            // Ensures a dialog created earlier by another caller now points at
                            // this C_Copy_move object.
                            AL4_object.Object_assign_weak(ref ((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj.write).F_Called_by_,THIS.hard_link.Obj);
                            // For kinds 1, 2, 3, 5 and 8 the file label shows the destination; any
                            // other kind, including the kind 7 errors created above, shows the
                            // source.
                            if (AL4_system.ArrayContains(new byte[]{1/*Fail_if_already_exists*/, 2/*Auto_rename_if_already_exists*/, 3/*Ask_if_already_exists*/, 5/*Move_to_dir*/, 8/*Copy_moving*/},((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Kind))
                            {
                                ((C_Label)((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj).F_Label_file.Obj).Do.M_Set_text(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Pair.Obj).f_Dest);
                            }
                            else
                            {
                                ((C_Label)((C_Ask_error)((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj).F_Label_file.Obj).Do.M_Set_text(((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Pair.Obj).f_Source);
                            }
                            ((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj.write).f_Asked=true;
                            // Flagged as asked just above, before the dialog is filled and shown.
                            // F_Retry_not_available mirrors f_Cannot_retry, so converted
                            // same-directory moves appear without a retry choice.
                            AL4_object.Object_assign_hard(ref L_ae1203,((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).F_Ask_error.Obj);
                            ((C_Memo)((C_Ask_error)L_ae1203.Obj).F_Label_message.Obj).Do.M_Set_text(((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Descr);
                            ((C_Ask_error)L_ae1203.Obj.write).F_Kind=((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Kind;
                            ((C_Ask_error)L_ae1203.Obj.write).F_Target_path=((C_Copy_move.St_copy_move_op)((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Pair.Obj).f_Dest;
                            ((C_Ask_error)L_ae1203.Obj.write).F_Retry_not_available=((C_Copy_move.St_problem)((C_Copy_move)THIS.hard_link.Obj).F_Error.get_obj((int)L_i1196).Obj).f_Cannot_retry;
                            ((C_Color_commander)((C_Copy_move)THIS.hard_link.Obj).F_Main_.Obj).Do.M_S_report("ERROR "+((C_Memo)((C_Ask_error)L_ae1203.Obj).F_Label_message.Obj).Do.M_Text()+" "+((C_Label)((C_Ask_error)L_ae1203.Obj).F_Label_file.Obj).Do.M_Text());
                            ((C_Ask_error)L_ae1203.Obj).Do.M_Show();
                        }
                    }
                }
            }
        }/*parasoft-begin-suppress PB.EXHST.SEH "Debug class"*/ catch (System.OutOfMemoryException L_ex1209)
        {
            // Only OutOfMemoryException is caught. It is passed to Any_exception first, then
            // either propagated or swallowed.
            AL4_system.Any_exception(L_ex1209);
            // Inside a nested call (Recursion_counter above 1) the exception is rethrown to the
            // outer level; at the outermost level the method just returns.
            if (AL4_system.Recursion_counter> 1L)
            {
                // A bare throw keeps the original stack trace; the finally block still releases
                // all locals.
                throw;
            }
            {/*Exit Procedure*/return;}
        }/*parasoft-end-suppress PB.EXHST.SEH*/ finally
        {
            // Structure locals are discarded in finally, and the three dialog references below are
            // released instead. Each of these was given a valid initial value at declaration, so
            // every call here has something to act on even after an early return.
            L_op1040.Discard_struct();
            L_p1077.Discard_struct();
            // Releases the hard reference to the last overwrite dialog shown, or to the none
            // object if none was shown.
            L_ask1091.Ref_dec_hard();
            L_r1100.Discard_struct();
            L_r21108.Discard_struct();
            L_prb1111.Discard_struct();
            L_r1131.Discard_struct();
            L_r21133.Discard_struct();
            L_prb1142.Discard_struct();
            // Merge and error dialog references are released the same way; the dialogs themselves
            // stay alive through the main object's fields.
            L_am1151.Ref_dec_hard();
            L_ae1203.Ref_dec_hard();
        }
    }
}
}
