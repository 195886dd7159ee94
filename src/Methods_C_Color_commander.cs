/*
 * Holds the theme, scaling, platform-detection and language logic for a C_Color_commander form,
 * reached through the THIS property that wraps This_obj. M_Set_dark_theme and M_Set_scale push one
 * stored setting (F_Dark or F_Scale) into child controls, while M_Themed_back and M_Themed_fore
 * turn single colours according to F_Dark and the grayscale flags. The M_Is_* methods cache
 * platform checks in tri-state fields, and M_Is_windows, M_Is_vcl and M_Is_dot_net build on one
 * another. M_before_CONSTRUCT loads the saved language before the form is built, and
 * M_switch_language saves a new one and can restart the program with the current session.
 */
using System;
using AL4;

namespace EvviTor
{
    public partial class Methods_C_Color_commander: Methods_C_Form_common
    {
        public C_Color_commander THIS
        {
            get
            {
                // When no object is attached, the shared none object is returned, so callers of
                // THIS get a placeholder rather than null.
                if (This_obj == null) { return C_Color_commander.NoneObj_C_Color_commander; }
                return (C_Color_commander)This_obj;
            } // get
        } // property

        public Methods_C_Color_commander(C_Color_commander obj_this)
        {
            This_obj = obj_this;
        } // constructor

        /// <summary>Default constructor.</summary>
        public Methods_C_Color_commander()
        {
        } // constructor

        /// <summary>dark theme</summary>
        /// <param name='X_Value'>new value</param>
        public virtual void M_Set_dark_theme(bool X_Value)
        {
            // O1 starts on the none link and is released in the finally block, so each hard
            // reference it takes in the loop is dropped on every exit path.
            Ref_obj O1 = C_Control.NoneObj_C_Control.hard_link; 
            Int32 L1 = 0; 
            Int32 L2 = 0; 
            
            try{ // main
            ((C_Color_commander)THIS.hard_link.Obj.write).F_Dark = X_Value;
            ((C_Paint_table)((C_Color_commander)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Invalidate_all();
            ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Filters_panel.Obj).Do.M_Invalidate_all();
            // The branch reads F_Dark back from the object just written rather than using X_Value.
            // Dark mode gives a white foreground on a dark gray background, light mode a black
            // foreground on a light gray one. M_Is_debug_version mixes a cyan-family tint into the
            // background so debug builds look different.
            if (((C_Color_commander)THIS.hard_link.Obj).F_Dark)
            {
                if (C_Color_commander.M_Is_debug_version())
                {
                    THIS.Do.M_Set_colors(0xFFFFFFFF, C_Canvas.M_Mix(0xFF008080,0xFF404040));
                }
                else
                {
                    THIS.Do.M_Set_colors(0xFFFFFFFF, 0xFF404040);
                }
            } else //N2_8B6B5270_BEGIN_else
            {
                if (C_Color_commander.M_Is_debug_version())
                {
                    THIS.Do.M_Set_colors(0xFF000000, C_Canvas.M_Mix(0xFF00FFFF,0xFFC0C0C0));
                }
                else
                {
                    THIS.Do.M_Set_colors(0xFF000000, 0xFFC0C0C0);
                }
            } //N2_8B6B5270_END_else
            for (L2 = ((C_Color_commander)THIS.hard_link.Obj).F_Child.Count, L1 = 0; L1 < L2; L1++)
            {
                AL4.AL4_object.Object_assign_hard(ref O1, ((C_Color_commander)THIS.hard_link.Obj).F_Child.get_obj(L1).Obj);
                AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(O1, C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link));
            }
            // The two address edits get explicit colours: light gray on black in dark mode, black
            // on white otherwise.
            if (((C_Color_commander)THIS.hard_link.Obj).F_Dark)
            {
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_foreground(0xFFC0C0C0);
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address2.Obj).Do.M_Set_foreground(0xFFC0C0C0);
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_background(0xFF000000);
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address2.Obj).Do.M_Set_background(0xFF000000);
            }
            else
            {
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_foreground(0xFF000000);
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address2.Obj).Do.M_Set_foreground(0xFF000000);
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_background(0xFFFFFFFF);
                ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address2.Obj).Do.M_Set_background(0xFFFFFFFF);
            }
            // Session colouring runs last, after the explicit colours above have been applied.
            THIS.Do.M_Set_colors_by_session(THIS.hard_link, 0xFFC0C0C0);
            } finally {O1.Ref_dec_hard();} // try
        }
        /// <summary>
        /// Background colours are inverted with M_Invert_back when F_Dark is set. If the three low
        /// bytes then sum to 200 or more, each byte is halved in place. For example, bytes 200, 100
        /// and 50 (sum 350) become 100, 50 and 25. The result is grayscaled last when
        /// F_Grayscale_back is set.
        /// </summary>
        public virtual long M_Themed_back(long X_Color)
        {
            long Result = 0; 
            
            long L1 = 0; 
            long L2 = 0; 
            long L3 = 0; 
            
            Result = X_Color; 
            if (((C_Color_commander)THIS.hard_link.Obj).F_Dark)
            {
                Result = C_Paintbox.M_Invert_back(X_Color);
                L1 = Result & 0xFF;
                L2 = ((Result) >> (8)) & 0xFF;
                L3 = ((Result) >> (16)) & 0xFF;
                if (200 <= L1 + L2 + L3)
                {
                    // Shifting the middle byte left by 7 instead of 8 halves it while moving it
                    // into place, and the 0x0000FF00 mask drops the bit that would spill into the
                    // low byte. For example, 100 << 7 gives 0x3200, which keeps 50 in the middle
                    // byte. The third byte is halved the same way with a shift of 15.
                    Result = ((L1)>>1) | ((((L2 & 0xFF) << 7))  & 0x0000FF00);
                    Result |= ((L3 & 0xFF) << 15) & 0x00FF0000;
                    // OR-ing -16777216 into a long sets bit 24 and every bit above it, so the
                    // alpha byte ends up 0xFF.
                    Result |= -16777216L;
                }
            }
            if (((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_back)
            {
                Result = C_Color_commander.M_grayscale(Result);
            }
            return Result;
        }
        /// <summary>
        /// Foreground colours are lightened with M_Lighten_color in dark mode. Mid-range results,
        /// whose bytes sum from 255 to 512 inclusive, are pushed brighter again. The grayscale flag
        /// is applied last, as in M_Themed_back.
        /// </summary>
        public virtual long M_Themed_fore(long X_Color)
        {
            long Result = 0; 
            
            long L1 = 0; 
            long L2 = 0; 
            long L3 = 0; 
            
            Result = X_Color; 
            if (((C_Color_commander)THIS.hard_link.Obj).F_Dark)
            {
                Result = C_Paintbox.M_Lighten_color(X_Color);
                L1 = Result & 0xFF;
                L2 = ((Result) >> (8)) & 0xFF;
                L3 = ((Result) >> (16)) & 0xFF;
                if (255 <= L1 + L2 + L3 && L1 + L2 + L3 <= 512)
                {
                    // Each byte gets a tenth of the current byte sum, limited with M_Min1 against
                    // 255. The sum is recomputed after every update, so later bytes get larger
                    // boosts. For example, bytes 100, 100 and 100 give a sum of 300, so the first
                    // becomes 130. The second then sees 330 and becomes 133.
                    L1 = C_Sorting.M_Min1(L1 + AL4.AL4_system.Safe_div_int(L1 + L2 + L3, 10), 255);
                    L2 = C_Sorting.M_Min1(L2 + AL4.AL4_system.Safe_div_int(L1 + L2 + L3, 10), 255);
                    L3 = C_Sorting.M_Min1(L3 + AL4.AL4_system.Safe_div_int(L1 + L2 + L3, 10), 255);
                    Result = C_Color_commander.M_lighted(L1) | (C_Color_commander.M_lighted(L2) << 8)
                     | (C_Color_commander.M_lighted(L3) << 16);
                    Result |= -16777216L;
                }
            }
            if (((C_Color_commander)THIS.hard_link.Obj).F_Grayscale_fore)
            {
                Result = C_Color_commander.M_grayscale(Result);
            }
            return Result;
        }
        /// <summary>
        /// Scale changes that M_Near reports as equal to the current F_Scale are ignored, which
        /// skips a full relayout.
        /// </summary>
        public virtual void M_Set_scale(double X_Value)
        {
            Ref_obj O1 = C_Control.NoneObj_C_Control.hard_link; 
            Int32 L1 = 0; 
            Int32 L2 = 0; 
            
            try{ // main
            if (C_Mathematics.M_Near(((C_Color_commander)THIS.hard_link.Obj).F_Scale, X_Value))
            {
                return;
            }
            ((C_Color_commander)THIS.hard_link.Obj.write).F_Scale = X_Value;
            // Layout is suspended while the sizes change, and the finally block resumes it even if
            // a resize throws.
            THIS.Do.M_Suspend_layout();
            try
            {
            // Each size is a base pixel value times F_Scale. At scale 1.5 the tabs column becomes
            // 33 and the tab font 15.
            THIS.Do.M_Set_column_height_by_alias("COL_TABS", 22 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
            ((C_Paint_tabs)((C_Color_commander)THIS.hard_link.Obj).F_Tabs.Obj).Do.M_Set_font_size(10 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
            // M_Set_column_height takes no column argument, so COL_ADDRESS is made current first
            // and the next call sizes that column.
            THIS.Do.M_Set_current_column("COL_ADDRESS");
            THIS.Do.M_Set_column_height(23 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
            ((C_Edit)((C_Color_commander)THIS.hard_link.Obj).F_Address.Obj).Do.M_Set_font_size(10 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
            ((C_Paintbox)((C_Color_commander)THIS.hard_link.Obj).F_Filters_panel.Obj).Do.M_Set_height(20 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
            // Children that cast to C_Paint_turtle are resized as 18 by 18 buttons, except
            // F_Tab_add_close, which is twice as wide. At scale 1.5 that gives 27 by 27 and 54 by
            // 27.
            for (L2 = ((C_Color_commander)THIS.hard_link.Obj).F_Child.Count, L1 = 0; L1 < L2; L1++)
            {
                AL4.AL4_object.Object_assign_hard(ref O1, ((C_Color_commander)THIS.hard_link.Obj).F_Child.get_obj(L1).Obj);
                if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(O1, C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))
                {
                    if (O1.Obj == ((C_Color_commander)THIS.hard_link.Obj).F_Tab_add_close.Obj)
                    {
                        ((C_Control)O1.Obj).Do.M_Set_size(36 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale, 18 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
                    }
                    else
                    {
                        ((C_Control)O1.Obj).Do.M_Set_size(18 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale, 18 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
                    } //N2_2CF3CCB7_END_if_2
                } //N2_2CF3CCB7_END_if_1
            }
            ((C_Prototype)THIS.Do.M_Current_proto().Obj).Do.M_Adjust();
            ((C_Directory)((C_Directory)AL4.AL4_system.As_obj(THIS.Do.M_Current_proto(), C_Directory.NoneObj_C_Directory.hard_link).Obj).F_Splitted_.Obj).Do.M_Adjust();
            // Once the current prototype and its split directory view have been re-adjusted, the
            // status column is resized.
            THIS.Do.M_Set_column_height_by_alias("COL_STATUS", 18 * ((C_Color_commander)THIS.hard_link.Obj).F_Scale);
            }
            finally
            {
                THIS.Do.M_resume_layout();
            } //N2_6363C8A9_END_finally
            } finally {O1.Ref_dec_hard();} // try
        }
        /// <summary>
        /// F_is_linux caches the result: 0 means not yet checked, 1 means the lowercased platform
        /// info contains the substring, and -1 means it does not. The platform string is therefore
        /// read at most once per object for this check.
        /// </summary>
        public virtual bool M_Is_linux()
        {
            bool Result = false; 
            
            if (((C_Color_commander)THIS.hard_link.Obj).F_is_linux == 0)
            {
                if ("linux".Length > 0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0)
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_linux = 1;
                } else //N2_9EEA8CAA_BEGIN_else
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_linux = -1;
                } //N2_9EEA8CAA_END_else
            } //N2_9EEA8CAA_END_if_1
            Result = ((C_Color_commander)THIS.hard_link.Obj).F_is_linux > 0;
            return Result;
        }
        /// <summary>
        /// F_is_android follows the same 0, 1, -1 caching as M_Is_linux.
        /// </summary>
        public virtual bool M_Is_android()
        {
            bool Result = false; 
            
            if (((C_Color_commander)THIS.hard_link.Obj).F_is_android == 0)
            {
                if ("android".Length > 0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("android") >= 0)
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_android = 1;
                } else //N2_AB2C8165_BEGIN_else
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_android = -1;
                } //N2_AB2C8165_END_else
            } //N2_AB2C8165_END_if_1
            Result = ((C_Color_commander)THIS.hard_link.Obj).F_is_android > 0;
            return Result;
        }
        /// <summary>
        /// Windows is not looked up in the platform info. It is assumed whenever neither the Linux
        /// nor the Android check matches, and the outcome is cached in F_is_windows.
        /// </summary>
        public virtual bool M_Is_windows()
        {
            bool Result = false; 
            
            if (((C_Color_commander)THIS.hard_link.Obj).F_is_windows == 0)
            {
                if (THIS.Do.M_Is_linux())
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_windows = -1;
                } else //N2_79BC4868_BEGIN_else
                if (THIS.Do.M_Is_android())
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_windows = -1;
                } else //N2_7C31F13E_BEGIN_else
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_windows = 1;
                } //N2_79BC4868_END_else
            } //N2_79BC4868_END_if_1
            Result = ((C_Color_commander)THIS.hard_link.Obj).F_is_windows > 0;
            return Result;
        }
        /// <summary>
        /// A VCL result can only be true on Windows; it also needs the lowercased platform info to
        /// contain the substring checked below.
        /// </summary>
        public virtual bool M_Is_vcl()
        {
            bool Result = false; 
            
            if (((C_Color_commander)THIS.hard_link.Obj).F_is_vcl == 0)
            {
                if (THIS.Do.M_Is_windows() == false)
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_vcl = -1;
                } else //N2_6BCC0C77_BEGIN_else
                if ("vcl".Length > 0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("vcl") >= 0)
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_vcl = 1;
                } else //N2_AAA25EFD_BEGIN_else
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_vcl = -1;
                } //N2_6BCC0C77_END_else
            } //N2_6BCC0C77_END_if_1
            Result = ((C_Color_commander)THIS.hard_link.Obj).F_is_vcl > 0;
            return Result;
        }
        /// <summary>
        /// The same pattern is used, caching in F_is_sharp whether the platform info contains c# on
        /// a Windows host.
        /// </summary>
        public virtual bool M_Is_dot_net()
        {
            bool Result = false; 
            
            if (((C_Color_commander)THIS.hard_link.Obj).F_is_sharp == 0)
            {
                if (THIS.Do.M_Is_windows() == false)
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_sharp = -1;
                } else //N2_02A90DE0_BEGIN_else
                if ("c#".Length > 0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("c#") >= 0)
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_sharp = 1;
                } else //N2_AAC64579_BEGIN_else
                {
                    ((C_Color_commander)THIS.hard_link.Obj.write).F_is_sharp = -1;
                } //N2_02A90DE0_END_else
            } //N2_02A90DE0_END_if_1
            Result = ((C_Color_commander)THIS.hard_link.Obj).F_is_sharp > 0;
            return Result;
        }
        /// <summary>
        /// Before construction, this method turns on custom messages for the screen and sets the
        /// default font. It then ensures a ColorCommander folder exists under special directory 26
        /// and points the language files there. Finally it applies the language saved in the app's
        /// config.
        /// </summary>
        public virtual void M_before_CONSTRUCT()
        {
            string V_Path = ""; 
            
            Ref_obj O1 = C_Config.NoneObj_C_Config.hard_link; 
            
            try{ // main
            ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Custom_messages = true;
            C_Form.M_Set_default_font(((C_Color_commander)THIS.hard_link.Obj).F_Screen_, "Arial", 10);
            // M_Trailing_slash is applied before the folder name is appended, so the path joins
            // correctly whether or not the special directory ends with a separator.
            V_Path = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_special_dir(26)) + "ColorCommander";
            if (C_File_path.M_Directory_exists(V_Path) == false) //N2_36294778_BEGIN_if_1
            {
                C_File_path.M_Create_dir(V_Path);
            } //N2_36294778_END_if_1
            C_Localize_str.M_Set_directory_lang(C_String_functions.M_Trailing_slash(V_Path));
            C_Localize_str.M_Save_untranslated("EN", "English");
            AL4.AL4_object.Object_assign_hard(ref O1, C_Config.M_New_read_config(THIS.Do.M_App(), 0, "").Obj);O1.Ref_dec_hard();
            ((C_Color_commander)THIS.hard_link.Obj.write).F_Current_lang = ((C_Config)O1.Obj).Do.M_Str("Language");
            // An empty stored language leaves localization untouched, so a first run keeps the
            // default strings.
            if ("" != ((C_Color_commander)THIS.hard_link.Obj).F_Current_lang)
            {
                C_Localize_str.M_Localize(((C_Color_commander)THIS.hard_link.Obj).F_Current_lang, "", true);
            } //N2_2B062885_END_if_1
            } finally {O1.Ref_dec_hard();} // try
        }
        /// <summary>
        /// The returned name is the config key used by both M_before_CONSTRUCT and
        /// M_switch_language to read and write the Language setting.
        /// </summary>
        public virtual string M_App()
        {
            string Result = ""; 
            
            Result = "ColorCommander";
            return Result;
        }
        /// <summary>
        /// The new language is applied and saved immediately. If the user agrees to the prompt,
        /// Color_cat is started from the start directory with the current F_Session_ID, using the
        /// suffix M_if picks from M_Is_windows. The form closes only after that launch call.
        /// </summary>
        public virtual void M_switch_language(string X_Lang)
        {
            Ref_obj O1 = C_Config.NoneObj_C_Config.hard_link; 
            
            try{ // main
            C_Localize_str.M_Localize(X_Lang, "", false);
            AL4.AL4_object.Object_assign_hard(ref O1, C_Config.M_New_write_config(THIS.Do.M_App(), 0, "").Obj);O1.Ref_dec_hard();
            ((C_Config)O1.Obj).Do.M_Set_s("Language", X_Lang);
            if (THIS.Do.M_ask(AL4.AL4_system.Localize_str[C_Color_commander.First_localize_item_C_Color_commander]))
            {
                C_System_functions.M_Start_program(C_System_functions.M_Start_dir() + "Color_cat" + C_String_functions.M_if(THIS.Do.M_Is_windows(), ".exe"), "/session:" + ((C_Color_commander)THIS.hard_link.Obj).F_Session_ID);
                THIS.Do.M_Close();
            } //N2_CE809D1F_END_if_1
            } finally {O1.Ref_dec_hard();} // try
        }
    } // class
} // namespace
