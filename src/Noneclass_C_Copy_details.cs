using System.Windows.Forms;
using AL4;
using AL4_library.File;
using AL4_library.FileList;
using AL4_library.Drawing;
using AL4_library.NoDouble;
using AL4_library.DateTime;
using AL4_library.Compilers;
using AL4_library.Communication;
using AL4_library.KeyClass;
using AL4_library.DebugDevelopment;
using AL4_library.Icon;
using AL4_library.GraphForm;
using AL4_library.System;
using AL4_library.Graph;
using AL4_library.Language;
using AL4_library.Thread;
using AL4_library.ThreadNumber;
using AL4_library.Mouse;
using AL4_library.Keyboard;
using AL4_library.String;
using AL4_library.ArrayKeep;
using AL4_library.Clipboard;
using AL4_library.MenuItem;
using AL4_library.Checkbox;
using AL4_library.Text_format;
using AL4_library.ToolTip;
using AL4_library.Sorting;
using AL4_library.Button;
using AL4_library.ListView;
using AL4_library.Icon_Browser;
using AL4_library.Skin;
using AL4_library.TreeView_file;
using AL4_library.Control;
using AL4_library.ImageList;
using AL4_library.Bits32;
using AL4_library.DecisionBuilder;
using AL4_library.ResizeObject;
using AL4_library.Print;
using AL4_library.PrintControl;
using AL4_library.DataBase;
using AL4_library.Encrypting;
using AL4_library.Node;
using AL4_library.SortedTreeNode;
using AL4_library.ClassNode;
using AL4_library.ArrayNode;
using AL4_library.Document;
using AL4_library.Document1;
using AL4_library.ImageListView;
using AL4_library.StringBuilding;
using AL4_library.ComputeHash;
using AL4_library.ConfigDB;
using AL4_library.Int_value;
using AL4_library.FileWatcher;
using AL4_library.Transaction;
using AL4_library.Language_Items;
using AL4_library.Journal_writer;
using AL4_library.Mathematics;
using AL4_library.Copy_details;
using AL4_library.Copy_in_thread;
using AL4_library.Lang_link;
using AL4_library.Project_item;
using AL4_library.Index_idea;
using AL4_library._root;
using AL4_library._scope_root;
using AL4_library._open_scope;


// ---------------------------------------------------------------------------
// This is a non-class of class C_Copy_details class. It has methods
// that cannot be executed, because an object has no instance.
// ---------------------------------------------------------------------------
namespace EvviTor
{
public class Noneclass_C_Copy_details : Methods_C_Copy_details
{

// Constructor, called from class_constructor_object method.

public Noneclass_C_Copy_details(C_Copy_details obj_this) : base(obj_this) {}


// Methods

public override void     Erase()
{
}

public override void     M_before_CONSTRUCT()
{
}

public override void     M_after_CONSTRUCT()
{
}

/// <summary>
/// Returns 0 from closing; no object exists to hold the form open, so nothing here vetoes the
/// close.
/// </summary>
public override byte     M_closing()
{
    return 0;
}

public override void     M_click()
{
}

public override void     M_timer()
{
}

public override void     M_Get_info()
{
}

public override void     M_fullfill_selection()
{
}

public override void     M_mouse_up()
{
}

/// <summary>
/// Returns 0, so key handling on a missing object never reports the key as consumed.
/// </summary>
public override byte     M_key_up()
{
    return 0;
}

public override void     M_menu_item()
{
}

public override void     M_value_change()
{
}

public override void     M_filter_update()
{
}

public override void     M_shown()
{
}

public override void     M_selection_change()
{
}

public override void     M_update_info()
{
}

public override void     M_mouse_move()
{
}

} // class Noneclass_C_Copy_details
} // EvviTor
