/*
 * Shapes a Form or Button to a bitmap by building a Region from horizontal runs of non-transparent
 * pixels. The bitmap also becomes the control's background image and sets its size. Any other
 * control type is only resized.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace launder
{
    /// <summary>
    /// 按位图的不透明部分设置控件的外形
    /// </summary>
    public class BitmapRegion
    {
        public static void CreateControlRegion(Control control, Bitmap bitmap)
        {
            // Null input leaves the control unchanged.
            if (control == null || bitmap == null) return;
            control.Width = bitmap.Width;
            control.Height = bitmap.Height;
            if (control is Form)
            {
                Form form = (Form)control;
                form.Width = control.Width;
                form.Height = control.Height;
                // Removes the border so the region is not clipped around window chrome.
                form.FormBorderStyle = FormBorderStyle.None;
                form.BackgroundImage = bitmap;
                form.Region = new Region(CalculateControlGraphicsPath(bitmap));
            }
            else if (control is Button)
            {
                Button button = (Button)control;
                button.Text = "";
                button.BackgroundImage = bitmap;
                button.Region = new Region(CalculateControlGraphicsPath(bitmap));
            }
        }

        //左上角像素的颜色视为透明色
        private static GraphicsPath CalculateControlGraphicsPath(Bitmap bitmap)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            Color colorTransparent = bitmap.GetPixel(0, 0);
            for (int row = 0; row < bitmap.Height; row++)
            {
                // colOpaquePixel holds the start column of the current opaque run, or -1 when no
                // run is open.
                int colOpaquePixel = -1;
                for (int col = 0; col < bitmap.Width; col++)
                {
                    bool transparent = bitmap.GetPixel(col, row) == colorTransparent;
                    if (!transparent && colOpaquePixel < 0)
                        colOpaquePixel = col;
                    else if (transparent && colOpaquePixel >= 0)
                    {
                        // Closes the run at the first transparent pixel. For a row T O O T O, this
                        // adds (1, row, 2, 1), and the check after the loop adds (4, row, 1, 1).
                        graphicsPath.AddRectangle(new Rectangle(colOpaquePixel, row, col - colOpaquePixel, 1));
                        colOpaquePixel = -1;
                    }
                }
                // A run that reaches the right edge is closed here, since no transparent pixel
                // ends it.
                if (colOpaquePixel >= 0)
                    graphicsPath.AddRectangle(new Rectangle(colOpaquePixel, row, bitmap.Width - colOpaquePixel, 1));
            }
            return graphicsPath;
        }
    }
}
