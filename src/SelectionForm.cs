/*
 * Frames the selected region from outside, so the frame is never part of the recording: this form
 * is the frame's top edge and three owned forms of the same kind are its other edges, shown and
 * hidden with it. The edges are popup windows, so no window manager gives them a minimum size that
 * would reach into the region.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RecordIt
{
    public class SelectionForm : Form
    {
        private const int WS_POPUP = unchecked((int)0x80000000);
        private const int border = 2;
        private SelectionForm[] edges = new SelectionForm[0];

        public SelectionForm() : this(true)
        {
        }

        private SelectionForm(bool withEdges)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Red;
            TopMost = true;
            if (!withEdges)
                return;

            edges = new SelectionForm[] { new SelectionForm(false), new SelectionForm(false), new SelectionForm(false) };
            foreach (SelectionForm edge in edges)
                AddOwnedForm(edge);
            VisibleChanged += (sender, e) =>
            {
                foreach (SelectionForm edge in edges)
                    edge.Visible = Visible;
            };
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= WS_POPUP;
                return createParams;
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void Frame(Rectangle region)
        {
            Bounds = new Rectangle(region.Left - border, region.Top - border, region.Width + 2 * border, border);
            edges[0].Bounds = new Rectangle(region.Left - border, region.Bottom, region.Width + 2 * border, border);
            edges[1].Bounds = new Rectangle(region.Left - border, region.Top, border, region.Height);
            edges[2].Bounds = new Rectangle(region.Right, region.Top, border, region.Height);
        }
    }
}
