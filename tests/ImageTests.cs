/*
 * Writes small pictures to temp files, loads them through the preview's loader and checks the size
 * it reports. It also checks that a non-picture gives no image and that a canvas offset can be
 * undone. Previewed builds a preview, sets its path and asks for the image as the program does.
 * Picture_file writes the picture each theory case reads.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using AL4;
using EvviTor;
using Xunit;

// The image classes and decoders through the preview's own loader, C_Preview_image.M_want_image:
// PNG and JPEG through C_Image and their format classes, GIF through C_Bitmap.M_Load_gif and C_Gif.
public class ImageTests
{

    /// <summary>The preview of X_Path after it asked for its picture as the program does.</summary>
    static C_Preview_image Previewed(string X_Path)
    {
        // Class setup runs before the preview object is made.
        Program_start.Init_classes();
        Ref_obj p = C_Preview_image.NoneObj_C_Preview_image.hard_link;
        AL4_object.Object_assign_hard(ref p, C_Preview_image.New().Obj);
        C_Preview_image preview = (C_Preview_image)p.Obj;
        preview.Write.F_Path = X_Path;
        preview.Do.M_Call_want_image();
        return preview;
    }

    /// <summary>
    /// Writes a 40 × 30 bitmap filled with one colour, in X_Format, to a unique temp path; the
    /// caller deletes it.
    /// </summary>
    static string Picture_file(string X_Ext, ImageFormat X_Format)
    {
        string path = Path.Combine(Path.GetTempPath(), "img_test_" + Guid.NewGuid().ToString("N") + X_Ext);
        using (Bitmap b = new Bitmap(40, 30))
        {
            using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.SteelBlue);
            b.Save(path, X_Format);
        }
        return path;
    }

    [Theory]
    [InlineData(".png")]
    [InlineData(".jpg")]
    [InlineData(".gif")]
    public void The_preview_loads_a_picture_with_its_size(string X_Ext)
    {
        // The extension picks the matching encoder, so each case's file holds the format its name
        // says.
        ImageFormat format = X_Ext == ".png" ? ImageFormat.Png : X_Ext == ".jpg" ? ImageFormat.Jpeg : ImageFormat.Gif;
        string path = Picture_file(X_Ext, format);
        try
        {
            C_Preview_image preview = Previewed(path);
            Assert.False(AL4_system.Is_none(preview.F_Image));
            // Width and height are compared as doubles against the 40 and 30 written.
            Assert.Equal(40.0, ((C_Bitmap)preview.F_Image.Obj).F_Width);
            Assert.Equal(30.0, ((C_Bitmap)preview.F_Image.Obj).F_Height);
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void A_file_that_is_no_picture_gives_none()
    {
        // A text file with a .png name: the loader must give none for it.
        string path = Path.Combine(Path.GetTempPath(), "img_test_" + Guid.NewGuid().ToString("N") + ".png");
        File.WriteAllText(path, "not a picture");
        try
        {
            Assert.True(AL4_system.Is_none(Previewed(path).F_Image));
            // The preview's format gate (Methods_C_Color_commander.Preview) offers pictures only.
            Assert.True(C_Bitmap.M_Can_load_format("jpg"));
            Assert.False(C_Bitmap.M_Can_load_format("txt"));
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void A_negative_offset_undoes_the_offset_of_the_same_point_on_a_bitmap_canvas()
    {
        Program_start.Init_classes();
        Ref_obj b = C_Bitmap.M_New_bitmap(20, 20, 0);
        C_Canvas canvas = (C_Canvas)((C_Bitmap)b.Obj).Do.M_Canvas().Obj;
        Ref_obj p = C_Geometry.M_Pt(5, 7);
        // Offsetting by (5, 7) and then negatively by the same point must leave the origin where
        // it was. The rectangle at the origin must then cover pixel (1, 1), while pixel (1, 15),
        // further down, stays untouched.
        canvas.Do.M_Offset_pt(p);
        canvas.Do.M_Offset_neg(p);
        canvas.Do.M_Rect(C_Geometry.Rect(0, 0, 3, 3));
        canvas.Do.M_End_paint();
        // Read back after M_End_paint; the second assert expects unpainted pixels to keep alpha 0.
        Bitmap image = C_AL4_drawing.M_Bitmap_image(((C_Bitmap)b.Obj).F_Handle);
        Assert.NotEqual(0, image.GetPixel(1, 1).A);
        Assert.Equal(0, image.GetPixel(1, 15).A);
    }
}
