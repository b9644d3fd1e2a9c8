/*
 * Keeps secondary forms docked to the edges of a main form. Add records which main-form edge each
 * form touches and its offset along that edge, keyed by the form's hash code. When a registered
 * form is dragged, form_Move snaps it to a main-form edge it comes within padding of, or else
 * clears its anchor. When the main form moves, mainForm_Move carries every anchored form along,
 * and minimizes or restores it with the main form, while moveParent keeps those moves from being
 * snapped again.
 */
#region Using directives

using System;
using System.Collections;
using System.Windows.Forms;

#endregion

namespace Jasta
{
	/// <summary>
	/// Sticks windows together
	/// </summary>
	public class StickyWindows
	{
		#region Private members
		
		/// <summary>
		/// StickInfo per registered form, keyed by Form.GetHashCode(); adding the same form twice
		/// throws, because SortedList rejects duplicate keys.
		/// </summary>
		private SortedList windowList = new System.Collections.SortedList();
		private Form mainForm = null;
		/// <summary>
		/// Snap distance in pixels: a gap strictly less than this on either side of an edge counts
		/// as touching.
		/// </summary>
		private int padding = 8;
		/// <summary>
		/// True while mainForm_Move repositions children, so that their own Move events are
		/// ignored.
		/// </summary>
		private bool moveParent = false;
		
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="mainForm"></param>
		public StickyWindows(Form mainForm)
		{
			// set form
			this.mainForm = mainForm;
			
			// init 
			mainForm.Move += new EventHandler(mainForm_Move);
		}
		
		/// <summary>
		/// Windows handler of this windows
		/// </summary>
		public Form MainForm
		{
			get { return this.mainForm; }
		}
		
		/// <summary>
		/// Adds a new sticky windows handler
		/// </summary>
		/// <param name="form"></param>
		public void Add(Form form)
		{
			// Anchor names the child's own side that touches the main form, so Left means the
			// child sits against the main form's right edge. Only exact edge contact counts here,
			// and each later check overrides an earlier one.
			StickInfo info = new StickInfo();
			info.form = form;

			// check anchor to get backup datas
			if (form.Right == MainForm.Left)
			{
				info.anchor = AnchorStyles.Right;
			}

			if (form.Left == MainForm.Right)
			{
				info.anchor = AnchorStyles.Left;
			}

			if (form.Top == MainForm.Bottom)
			{
				info.anchor = AnchorStyles.Top;
			}

			if (form.Bottom == MainForm.Top)
			{
				info.anchor = AnchorStyles.Bottom;
			}
			
			// The offset along the shared edge lets the child keep its place when the main form
			// moves; for example, a main Top of 100 and a child Top of 160 give offsetY 60.
			switch (info.anchor)
			{
				case AnchorStyles.Left:
				case AnchorStyles.Right:
					info.offsetY = form.Top - mainForm.Top;
					break;

				case AnchorStyles.Top:
				case AnchorStyles.Bottom:
					info.offsetX = form.Left - mainForm.Left;
					break;
			}
			
			this.windowList.Add(form.GetHashCode(), info);

			form.Move += new EventHandler(form_Move);
		}

		/// <summary>
		/// Remove sticky windows handler
		/// </summary>
		/// <param name="form"></param>
		public void Remove(Form form)
		{
			// Unsubscribing with a new delegate works because delegates compare equal by target
			// and method.
			this.windowList.Remove(form.GetHashCode());
			form.Move -= new EventHandler(form_Move);
		}
		
		#region Private methods

		/// <summary>
		/// Form Move method
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void form_Move(object sender, EventArgs e)
		{
			// Ignore moves caused by mainForm_Move itself.
			if (this.moveParent) return;

			Form f = sender as Form;
			
			// snap if window already in list

			StickInfo info = (this.windowList[f.GetHashCode()] as StickInfo);
			if (info != null)
			{
				if (info.form.WindowState != FormWindowState.Normal) return;
				
				// The anchor is reset first, so a form dragged away from every edge ends up
				// detached; when several edges qualify, the last matching check wins.
				info.anchor = AnchorStyles.None;
				
				// go to right anchor
				if ((info.form.Left > MainForm.Right - this.padding) &&
					(info.form.Left < MainForm.Right + this.padding) &&
					(info.form.Top  < MainForm.Bottom) && (info.form.Bottom > MainForm.Top))
				{
					info.form.Left = MainForm.Right;
					info.anchor = AnchorStyles.Left;
					info.offsetY = info.form.Top - mainForm.Top;
				}

				// go to left anchor
				if ((info.form.Right < MainForm.Left + this.padding) &&
					(info.form.Right > MainForm.Left - this.padding) &&
					(info.form.Top < MainForm.Bottom) && (info.form.Bottom > MainForm.Top))
				{
					info.form.Left = MainForm.Left - info.form.Width;
					info.anchor = AnchorStyles.Right;
					info.offsetY = info.form.Top - mainForm.Top;
				}

				// go to bottom anchor
				if ((info.form.Top > MainForm.Bottom - this.padding) &&
					(info.form.Top < MainForm.Bottom + this.padding) &&
					(info.form.Right > MainForm.Left) && (info.form.Left < MainForm.Right))
				{
					info.form.Top = MainForm.Bottom;
					info.anchor = AnchorStyles.Top;
					info.offsetX = info.form.Left - mainForm.Left;
				}

				// go to top anchor
				if ((info.form.Bottom > MainForm.Top - this.padding) &&
					(info.form.Bottom < MainForm.Top + this.padding) &&
					(info.form.Right > MainForm.Left) && (info.form.Left < MainForm.Right))
				{
					info.form.Top = MainForm.Top - info.form.Height;
					info.anchor = AnchorStyles.Bottom;
					info.offsetX = info.form.Left - mainForm.Left;
				}
			}
		}
		
		/// <summary>
		/// Internal class for sticky informations
		/// </summary>
		internal class StickInfo
		{
			public Form form = null;
			public AnchorStyles anchor = AnchorStyles.None;
			public int offsetX = 0;
			public int offsetY = 0;
		}
		
		/// <summary>
		/// Main form Move method 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mainForm_Move(object sender, EventArgs e)
		{
			// A maximized main form carries nothing along.
			if (MainForm.WindowState == FormWindowState.Maximized) return;
			this.moveParent = true;

            for (int i = 0; i < this.windowList.Count; i++)
            {
                StickInfo info = (this.windowList.GetByIndex(i) as StickInfo);
				if (info != null)
				{
					// Anchored children follow the main form into the minimized state and back to
					// normal, while detached ones keep their state.
					if (MainForm.WindowState == FormWindowState.Minimized && info.anchor != AnchorStyles.None)
						info.form.WindowState = FormWindowState.Minimized;
					else
					{
						if(info.form.WindowState == FormWindowState.Minimized && info.anchor != AnchorStyles.None)
							info.form.WindowState = FormWindowState.Normal;
					// Repositions from the main form's current edges plus the stored offset; forms
					// anchored None are not moved.
					switch (info.anchor)
					{
                        case AnchorStyles.Top | AnchorStyles.Bottom:
                            break;

                        case AnchorStyles.Left:
                            info.form.Left = MainForm.Right;
                            info.form.Top = MainForm.Top + info.offsetY;
                            break;

                        case AnchorStyles.Right:
                            info.form.Left = MainForm.Left - info.form.Width;
                            info.form.Top = MainForm.Top + info.offsetY;
                            break;

                        case AnchorStyles.Bottom:
                            info.form.Top = MainForm.Top - info.form.Height;
                            info.form.Left = MainForm.Left + info.offsetX;
                            break;

                        case AnchorStyles.Top:
                            info.form.Top = MainForm.Bottom;
                            info.form.Left = MainForm.Left + info.offsetX;
                            break;
                    }
				}
				}
			}

			// Cleared only after all children are placed, so user drags snap again.
			this.moveParent = false;
		}
		#endregion
	}
}
