// Stand-in for Microsoft.VisualBasic.PowerPacks (no registry serves it): only the members the
// About form uses. A ShapeContainer is a control that draws its line shapes.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>
    /// Unlike PowerPacks, where a Shape also has a Parent and mouse and click events and a
    /// collection can remove shapes, these shapes only keep a name and draw a line.
    /// </summary>
    public abstract class Shape
    {
        public string Name { get; set; }

        internal abstract void Draw(Graphics graphics);
    }

    public class LineShape : Shape
    {
        public Color BorderColor { get; set; } = SystemColors.WindowText;
        public DashStyle BorderStyle { get; set; } = DashStyle.Solid;
        public int BorderWidth { get; set; } = 1;
        public int X1 { get; set; }
        public int X2 { get; set; }
        public int Y1 { get; set; }
        public int Y2 { get; set; }

        internal override void Draw(Graphics graphics)
        {
            using (Pen pen = new Pen(BorderColor, BorderWidth) { DashStyle = BorderStyle })
            {
                graphics.DrawLine(pen, X1, Y1, X2, Y2);
            }
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> shapes = new List<Shape>();

        internal ShapeCollection(ShapeContainer owner)
        {
            this.owner = owner;
        }

        public void AddRange(Shape[] items)
        {
            shapes.AddRange(items);
            owner.Invalidate();
        }

        internal IEnumerable<Shape> Items
        {
            get { return shapes; }
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
            BackColor = Color.Transparent;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public ShapeCollection Shapes { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (Shape shape in Shapes.Items)
            {
                shape.Draw(e.Graphics);
            }
        }
    }
}
