/*
 * Lets the user drag out a red rectangle over a panel that fills the maximized form, without
 * repainting the whole panel on each mouse move. Mouse down grabs a bitmap snapshot of the panel
 * and the start point. Each move first paints over the old rectangle's edges with pixels from that
 * snapshot, then draws the new outline straight onto the panel. Mouse up frees the snapshot and
 * invalidates the dragged area, so a normal repaint wipes the outline.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace RecordIt
{
	public class DrawForm : Form
	{
		/// <summary>
		/// Snapshot of the panel taken at mouse down; ClearRegion copies strips of it back to erase
		/// old edges. It is null outside a drag.
		/// </summary>
		private Bitmap bmp;
		/// <summary>
		/// Fixed corner of the rectangle. regNew is the pointer's current position and regOld is
		/// the corner drawn on the last move.
		/// </summary>
		protected Point regStart = Point.Empty;
		private Point regNew = Point.Empty;
		private Point regOld = Point.Empty;
		private bool inDrag;
		public DrawForm()
		{
			InitializeComponent();
			panFill.MouseDown += new MouseEventHandler(panFill_MouseDown);
			panFill.MouseUp += new MouseEventHandler(panFill_MouseUp);
			panFill.MouseMove += new MouseEventHandler(panFill_MouseMove);
			
			DoubleBuffered = true;
			SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			
		}
		
		void panFill_MouseDown(object sender, MouseEventArgs e)
		{
			// The snapshot is the same size as the client area, so panel and bitmap coordinates
			// line up one to one.
			bmp = new Bitmap(panFill.ClientSize.Width,
						panFill.ClientSize.Height,
						PixelFormat.Format32bppPArgb);
			panFill.DrawToBitmap(bmp, panFill.ClientRectangle);
			regStart = e.Location;
			inDrag = true;
		}
		void panFill_MouseUp(object sender, MouseEventArgs e)
		{
			inDrag = false;
			if (bmp != null)
			{
				bmp.Dispose();
				bmp = null;
			}
			// Covers start through the last drawn corner, clamped to the start as DrawRegion draws
			// it, one pixel larger each way so the edge pixels are included. The true argument also
			// invalidates child controls.
			Rectangle refresh = new Rectangle(regStart,
											new Size(System.Math.Max(regOld.X, regStart.X) - regStart.X + 1,
													System.Math.Max(regOld.Y, regStart.Y) - regStart.Y + 1));
			panFill.Invalidate(refresh, true);
		}
		void panFill_MouseMove(object sender, MouseEventArgs e)
		{
			if (inDrag)
			{
				// Drawing goes through CreateGraphics and is never kept, so any repaint of the
				// panel erases it.
				using (Graphics g = panFill.CreateGraphics())
				{
					g.SmoothingMode = SmoothingMode.None;
					// regNew must be set before ClearRegion, which compares the new corner with
					// the old one; regOld is updated only after the erase.
					regNew = e.Location;
					ClearRegion(g);
					regOld = regNew;
					DrawRegion(g);
				}
			}
		}
		void DrawRegion(Graphics g)
		{			
			int x = regStart.X;
        	int y = regStart.Y;
        	int w = regNew.X;
        	int h = regNew.Y;
	        // A corner left of or above the start is clamped to the start. For example, start
	        // (10,10) and pointer (5,20) give width 0, so only a line is drawn.
	        if (x > w)
	        {
	            w = x;
	        }
	        if (y > h)
	        {
	            h = y;
	        }

			g.DrawRectangle(Pens.Red,x,y,w-x,h-y);
			
		}
		void ClearRegion(Graphics g){
			 
			int x = regStart.X;
        	int y = regStart.Y;
        	int w = regOld.X;
        	int h = regOld.Y;
	        if (x > w)
	        {
	            w = x;
	        }
	        if (y > h)
	        {
	            h = y;
	        }
	        
	        // The old corner is clamped the same way as in DrawRegion, so w and h match what was
	        // drawn last time. Each block below repaints one old edge from the snapshot.
	        if (regNew.Y < h)
	        {
	            Rectangle r = new Rectangle(x, regNew.Y, 1, regOld.Y - regNew.Y);
	            g.DrawImage(bmp, r, r, GraphicsUnit.Pixel);
	        }
	        if (regNew.X < w)
	        {
	            Rectangle r = new Rectangle(regNew.X, y, regOld.X - regNew.X, 1);
	            g.DrawImage(bmp, r, r, GraphicsUnit.Pixel);
	        }
	        // Restores the old right edge. If X is unchanged, only the part below the new bottom
	        // is restored. For example, start (10,10), old (50,40) and new (50,30) restore x=50,
	        // rows 30 to 40 (height 11); otherwise the whole edge from the start row is restored.
	        if (regNew.X != w || regNew.Y < h)
	        {
	            int height = 0;
	            int yOld = 0;
	            if (regNew.X == w)
	            {
	                yOld = regNew.Y;
	                height = regOld.Y - regNew.Y + 1;
	            }
	            else
	            {
	                yOld = regStart.Y;
	                height = regOld.Y - regStart.Y + 1;
	            }
	            Rectangle r = new Rectangle(regOld.X, yOld, 1, height);
	            g.DrawImage(bmp, r, r, GraphicsUnit.Pixel);
	        }
	        // Restores the old bottom edge. This is the mirror of the block above: only the part
	        // past the new right side if Y is unchanged, otherwise the full width from the start
	        // column.
	        if (regNew.Y != h || regNew.X < w)
	        {
	            int width = 0;
	            int xOld = 0;
	            if (regNew.Y == h)
	            {
	                xOld = regNew.X;
	                width = regOld.X - regNew.X + 1;
	            }
	            else
	            {
	                xOld = regStart.X;
	                width = regOld.X - x + 1;
	            }
	    
	            Rectangle r = new Rectangle(xOld, regOld.Y, width, 1);
	            g.DrawImage(bmp, r, r, GraphicsUnit.Pixel);
	        }
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.panFill = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panFill
			// 
			this.panFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panFill.Location = new System.Drawing.Point(0, 0);
			this.panFill.Name = "panFill";
			this.panFill.Size = new System.Drawing.Size(495, 261);
			this.panFill.TabIndex = 0;
			// 
			// DrawForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(495, 261);
			this.Controls.Add(this.panFill);
			this.Name = "DrawForm";
			this.Text = "DrawForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);
		}
		/// <summary>
		/// The panel that takes all the mouse input and all the drawing.
		/// </summary>
		protected System.Windows.Forms.Panel panFill;
		private System.ComponentModel.IContainer components;
	}
}
