/*
 * Draws a drop-down list whose rows show an uppercased caption with an image below it.
 * ComboBoxImage switches to owner drawing and a non-editable list, then paints each row itself
 * from the DropDownItem at that index. DropDownItem scales its picture to 100 by 75 pixels once,
 * when it is built, so drawing never rescales.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InkZoneConsole.Classes
{
    class ComboBoxImage : ComboBox
    {
        public ComboBoxImage() : base()
        {
            // Fixed owner drawing sends every row through OnDrawItem below; DropDownList stops the
            // user typing free text.
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.DrawFocusRectangle();

            // Rows are 100 pixels tall, so the 75-pixel image drawn below the caption fits fully
            // when the font is at most 25 pixels high.
            ItemHeight = 100;

            if (Items.Count <= 0 || e.Index < 0) return;

            // Every item added must be a DropDownItem, or this cast fails.
            DropDownItem item = (DropDownItem)(Items[e.Index]);
            using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(e.ForeColor))
                e.Graphics.DrawString(item.Value.ToUpper(), e.Font, brush, e.Bounds.Left + 2, e.Bounds.Top);
            if (item.Img != null)
                e.Graphics.DrawImage(item.Img, e.Bounds.Left, e.Bounds.Top + e.Font.Height  );

            base.OnDrawItem(e);
        }
    }

    public class DropDownItem
    {
        public string Value { get; set; }
        public System.Drawing.Image Img { get; set; }

        public DropDownItem(string value, System.Drawing.Image image)
        {
            Value = value;

            if (image != null)
                Img = ResizeImage(image, 100, 75);
            else
                Img = null;
        }

        private Image ResizeImage(Image image, int width, int height)
        {
            var destinationRect = new Rectangle(0, 0, width, height);
            var destinationImage = new Bitmap(width, height);
            destinationImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destinationImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored tiling makes the bicubic filter sample reflected pixels past the
                    // edges instead of blank ones, which avoids a faint border.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destinationRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destinationImage;
        }
    }
}
