/*
 * Owner-draws progress bars inside status bar panels. ProgressPanel sets the OwnerDraw style so
 * that ProgressStatusBar.OnDrawItem paints it, filling the share of the panel given by Value /
 * Maximum. UpdateValue changes a panel's Value and repaints only that panel, and only when the
 * filled width in pixels changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Jasta
{
	public class ProgressStatusBar : StatusBar
	{
		public ProgressStatusBar()
		{
			this.SizingGrip= false;
			this.ShowPanels= true;
		}
		protected override void OnDrawItem(StatusBarDrawItemEventArgs sbdevent)
		{
			if(sbdevent.Panel.GetType() == typeof(ProgressPanel))
			{   
				ProgressPanel pan = (ProgressPanel)sbdevent.Panel;
				if(pan.Value > pan.Minimum)
				{
					// Example: Value 50, Maximum 100 and Width 200 fill 100 pixels. Minimum only
					// decides whether any fill is drawn; it does not offset the fraction.
					int width = (int)(((float)pan.Value/(float)pan.Maximum)*pan.Width);
					Rectangle rect = sbdevent.Bounds;
					SolidBrush brush = new SolidBrush(pan.ForeColor); 
					rect.Width = width;
					sbdevent.Graphics.FillRectangle(brush, rect);
					brush.Dispose();

				}
				else
				{
					base.OnDrawItem(sbdevent);
				}

				StringFormat drawFormat = new StringFormat();
				drawFormat.Alignment = StringAlignment.Center;		
				drawFormat.LineAlignment = StringAlignment.Center;
				sbdevent.Graphics.DrawString(pan.Text, this.Font, Brushes.Black, sbdevent.Bounds, drawFormat);
				drawFormat.Dispose();
			}
			else
			{
				base.OnDrawItem(sbdevent);
			}
		}
		public void UpdateValue(ProgressPanel progressPanel, int newValue)
		{
			int previousWidth = (int)(((float)progressPanel.Value/(float)progressPanel.Maximum)*progressPanel.Width);
			progressPanel.Value = newValue;
			
			int currentWidth = (int)(((float)progressPanel.Value/(float)progressPanel.Maximum)*progressPanel.Width);
			if(previousWidth!=currentWidth)
			{
				int startX=0;
				// The panel's left edge is the sum of the widths of the panels before it, so only
				// that strip is invalidated.
				for(int i=0; i < this.Panels.IndexOf(progressPanel); i++)
				{
					startX+=this.Panels[i].Width;
				}
				this.Invalidate(new Rectangle(startX,0, progressPanel.Width, this.Height));
				// DoEvents handles the pending paint at once, so the bar updates while the caller
				// keeps the UI thread busy.
				Application.DoEvents();
			}
		}
	}
	public class ProgressPanel : StatusBarPanel
	{
		private Color m_Color;
		private int m_Minimum=0;
		private int m_Maximum=100;
		private int m_Value=0;

		public ProgressPanel() : base()
		{
			// Without the OwnerDraw style, the status bar would not call OnDrawItem for this
			// panel.
			this.Style = StatusBarPanelStyle.OwnerDraw;
			m_Color = Color.LightSkyBlue; 
		}
		[
		Category("Progress"),
		Description("Minimum"),
		DefaultValue(0)
		]
		public int Minimum
		{
			get
			{
				return this.m_Minimum;
			}
			set
			{
				m_Minimum=value;
			}
		}
		[
		Category("Progress"),
		Description("Maximum"),
		DefaultValue(100)
		]
		public int Maximum
		{
			get
			{
				return this.m_Maximum;
			}
			set
			{
				m_Maximum=value;
			}
		}
		[
		Category("Progress"),
		Description("Value"),
		DefaultValue(0)
		]
		public int Value
		{
			get
			{
				return this.m_Value;
			}
			set
			{
				m_Value=value;
			}	
		}
		[
		Category("Progress"),
		Description("Progressbar color"),
		DefaultValue(typeof(Color), "LightSkyBlue")
		]
		public Color ForeColor
		{
			get
			{
				return this.m_Color;
			}
			set
			{
				this.m_Color=value;
			}
		}
	}
}
