// Stand-in for Microsoft.VisualBasic.PowerPacks.Printing.PrintForm (the Visual Basic Power Packs
// are not on this machine), written for this program's calls: it draws a form into an image and
// prints that image, fitted to the page's margins, through a PrintDocument.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks.Printing
{
    public class PrintForm : Component
    {
        public enum PrintOption
        {
            ClientAreaOnly,
            CompatibleModeClientAreaOnly,
            CompatibleModeFullWindow,
            FullWindow,
            Scrollable
        }

        public PrintForm()
        {
        }

        public PrintForm(IContainer container) : this()
        {
            container.Add(this);
        }

        public PrinterSettings PrinterSettings { get; } = new PrinterSettings();

        public void Print(Form form, PrintOption option)
        {
            bool window = option == PrintOption.FullWindow || option == PrintOption.CompatibleModeFullWindow;
            // The client area sits in the window at its screen origin less the window's.
            Point client = Point.Empty;
            Size size = form.ClientSize;
            if (window)
            {
                Point origin = form.PointToScreen(Point.Empty);
                client = new Point(origin.X - form.Left, origin.Y - form.Top);
                size = form.Size;
            }
            using (var image = new Bitmap(size.Width, size.Height))
            using (var document = new PrintDocument())
            {
                if (window)
                {
                    form.DrawToBitmap(image, new Rectangle(Point.Empty, size));
                }
                else
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(form.BackColor);
                    }
                }
                DrawControls(form, form, image, client);

                document.DocumentName = form.Text;
                document.PrinterSettings = PrinterSettings;
                document.DefaultPageSettings = PrinterSettings.DefaultPageSettings;
                document.PrintPage += (sender, e) =>
                {
                    Rectangle page = e.MarginBounds;
                    float scale = Math.Min((float)page.Width / image.Width, (float)page.Height / image.Height);
                    e.Graphics.DrawImage(image, page.Left, page.Top, image.Width * scale, image.Height * scale);
                };
                document.Print();
            }
        }

        /// <summary>
        /// Mono's DrawToBitmap paints one control without its children, so each visible child is
        /// drawn in turn, the bottom one of each parent first.
        /// </summary>
        private static void DrawControls(Form form, Control parent, Bitmap image, Point client)
        {
            for (int i = parent.Controls.Count - 1; i >= 0; i--)
            {
                Control child = parent.Controls[i];
                if (!child.Visible)
                {
                    continue;
                }
                Point at = form.PointToClient(parent.PointToScreen(child.Location));
                at.Offset(client);
                child.DrawToBitmap(image, new Rectangle(at, child.Size));
                DrawControls(form, child, image, client);
            }
        }
    }
}
