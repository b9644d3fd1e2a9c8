/*
 * Extends a ListView so that each visible row shows a ProgressBar over its speed-bar cell, scaled
 * to the parent form's maximum speed. UpdateSubItemSpeedProgressBars places the bars. It runs on
 * each paint unless SuppressUpdateOnPaint is set, and through a message the control posts to
 * itself after a resize, wheel, scroll, header change or item change. A row's Tag holds its bar
 * and the bar's Tag holds its row, so each can find the other. The updateProgressBarsMsgPending
 * flag keeps at most one posted update waiting at a time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Jasta
{
	class ListViewPoints : ListView
	{
		/// <summary>
		/// When true, painting does not re-layout the bars; updates posted from WndProc still run.
		/// </summary>
		public bool SuppressUpdateOnPaint = false;
		private bool updateProgressBarsMsgPending = false;
		/// <summary>
		/// Last seen rectangle of row 0's bar cell; scroll and header messages queue an update only
		/// when it has moved or resized.
		/// </summary>
		private Rectangle rectTopMost = Rectangle.Empty;

		/// <summary>
		/// Column 6 holds the speed text used as the bar value; column 7 is the cell the bar
		/// covers.
		/// </summary>
		private const int colIdxSpeedValue = 6;
		private const int colIdxProgressBar = 7;

		private const int WM_SIZE = 0x0005;
		private const int WM_MOUSEWHEEL = 0x020A;
		private const int WM_USER = 0x0400;
		private const int OCM__BASE = WM_USER + 0x1C00;
		private const int WM_NOTIFY = 0x004E;
		private const int OCM_NOTIFY = OCM__BASE + WM_NOTIFY;
		private const int LVN_FIRST = -100;
		private const int LVN_ITEMCHANGED = LVN_FIRST - 1;
		private const int LVN_DELETEITEM = LVN_FIRST - 3;
		private const int LVM_FIRST = 0x1000;
		private const int LVM_SCROLL = LVM_FIRST + 20;
		private const int WM_HSCROLL = 0x0114;
		private const int WM_VSCROLL = 0x0115;
		private const int HDN_FIRST = -300;
		/// <summary>
		/// Header notifications come in wide (W) and ANSI (A) forms; both are handled alike.
		/// </summary>
		private const int HDN_BEGINTRACKW = HDN_FIRST - 26;
		private const int HDN_BEGINTRACKA = HDN_FIRST - 6;
		private const int HDN_DIVIDERDBLCLICKW = HDN_FIRST - 25;
		private const int HDN_DIVIDERDBLCLICKA = HDN_FIRST - 5;
		private const int HDN_ITEMCHANGEDA = HDN_FIRST - 1;
		private const int HDN_ITEMCHANGEDW = HDN_FIRST - 21;
		private const int HDN_ENDTRACKA = HDN_FIRST - 7;
		private const int HDN_ENDTRACKW = HDN_FIRST - 27;

		/// <summary>
		/// Header at the start of every WM_NOTIFY payload; its code field identifies the
		/// notification.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct NMHDR
		{
			public IntPtr hwndFrom;
			public IntPtr idFrom;
			public int code;
		};

		[StructLayout(LayoutKind.Sequential)]
		public struct POINT
		{
			public int x;
			public int y;
		};

		/// <summary>
		/// List-view notification payload; only iItem is read, for LVN_DELETEITEM.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct NMLISTVIEW
		{
			public NMHDR hdr;
			public int  iItem;
			public int  iSubItem;
			public uint uNewState;
			public uint uOldState;
			public uint uChanged;
			public POINT ptAction;
			public IntPtr lParam;
		};

		/// <summary>
		/// Queues a message to this control's own window, so the bar layout runs after the current
		/// message is finished.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// Adds the widths of all columns left of iSubItem to the row's X, in index order: with
		/// columns 50 wide, iSubItem 7 gives X = itemRect.X + 350 and the width of column 7.
		/// </summary>
		public Rectangle GetSubItemRect(int iItem, int iSubItem)
		{
			Rectangle itemRect = GetItemRect(iItem);
			int iColWidthBefore = 0;

			for (int i = 0; i < iSubItem; i++)
				iColWidthBefore += Columns[i].Width;

			return new Rectangle(itemRect.X + iColWidthBefore,
				itemRect.Y,
				Columns[iSubItem].Width,
				itemRect.Height);
		}

		public void UpdateSubItemSpeedProgressBars()
		{
			// Mono's list view sends no LVN_DELETEITEM, so the bars of removed rows are taken off
			// here: each bar's Tag is its row.
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				ProgressBar bar = Controls[i] as ProgressBar;
				if (bar != null && (bar.Tag as ListViewItem).ListView != this)
				{
					this.Controls.Remove(bar);
					bar.Dispose();
				}
			}
			if (Items.Count <= 0) return;

			// The bar maximum is MaxSpeed rounded up, e.g. 37.2 gives 38; the parent must be a
			// FrmMain.
			int iRoundedMaxSpeed = (int)Math.Ceiling((Parent as FrmMain).MaxSpeed);

			// The point (1,20) lies just below the column header; if no row is there, row 0 counts
			// as the first visible row.
			ListViewItem itemTop = GetItemAt(1, 20);
			int firstVisibleItem = (itemTop == null) ? 0 : itemTop.Index;

			ListViewItem itemBottom = GetItemAt(1, this.ClientSize.Height - 1);
			// If no row reaches the bottom edge, the list ends above it, so the last row is the
			// last visible one.
			int lastVisibleItem = (itemBottom == null) ? Items[Items.Count - 1].Index : itemBottom.Index;

			for (int index = 0; index < Items.Count; index++)
			{
				ListViewItem item = Items[index];

				// Rows outside the visible range lose their bar from Controls, but the row's Tag
				// keeps it for reuse.
				if ((index < firstVisibleItem) || (index > lastVisibleItem))
				{
					if (item.Tag != null)
						this.Controls.Remove(item.Tag as ProgressBar);
					continue;
				}

				// Each row's bar is created once; its value is the speed text parsed and rounded,
				// e.g. "12.6" gives 13.
				if (item.Tag == null)
					item.Tag = new ProgressBar();
				(item.Tag as ProgressBar).Tag = item;

				(item.Tag as ProgressBar).Minimum = 0;
				(item.Tag as ProgressBar).Maximum = iRoundedMaxSpeed;
				(item.Tag as ProgressBar).Value = (int)Math.Round(double.Parse(item.SubItems[colIdxSpeedValue].Text), 0);

				Rectangle r = GetSubItemRect(index, colIdxProgressBar);

				(item.Tag as ProgressBar).Size = new Size(r.Width, r.Height);
				(item.Tag as ProgressBar).Location = new Point(r.X, r.Y);

				this.Controls.Add(item.Tag as ProgressBar);
			}
			// Clearing the flag lets WndProc post the next update.
			updateProgressBarsMsgPending = false;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint(e);

			if (!SuppressUpdateOnPaint)
				UpdateSubItemSpeedProgressBars();
		}

		protected override void WndProc(ref Message m)
		{
			// The base control handles the message first, so the positions read below already
			// reflect the resize or scroll.
			base.WndProc(ref m);

			bool bUpdateSubItems = false;
			switch (m.Msg)
			{
				case WM_SIZE:
				case WM_MOUSEWHEEL:
					// A resize or wheel turn can change which rows are visible, so an update is
					// requested whenever rows exist.
					if (Items.Count > 0)
						bUpdateSubItems = true;
					break;
				case WM_NOTIFY:
				case OCM_NOTIFY:
					NMHDR hdr = (NMHDR)m.GetLParam(typeof(NMHDR));
					switch (hdr.code)
					{
						case HDN_ENDTRACKW:
						case HDN_BEGINTRACKW:
						case HDN_DIVIDERDBLCLICKW:
						case HDN_ITEMCHANGEDW:
						case HDN_ENDTRACKA:
						case HDN_BEGINTRACKA:
						case HDN_DIVIDERDBLCLICKA:
						case HDN_ITEMCHANGEDA:
						case LVN_ITEMCHANGED:
							if (Items.Count <= 0) break;

							// An update is queued only when row 0's bar cell moved or changed
							// size, e.g. after a column resize.
							Rectangle rectNewTopMost = GetSubItemRect(0, colIdxProgressBar);
							bUpdateSubItems = (rectNewTopMost != rectTopMost);
							rectTopMost = rectNewTopMost;
							break;
						case LVN_DELETEITEM:
							NMLISTVIEW notify = (NMLISTVIEW)m.GetLParam(typeof(NMLISTVIEW));

							// Rows that never got a bar are skipped; otherwise the deleted row's
							// bar is removed and disposed.
							if (Items[notify.iItem].Tag == null)
								break;

							this.Controls.Remove((Items[notify.iItem].Tag as ProgressBar));
							(Items[notify.iItem].Tag as ProgressBar).Dispose();
							break;
					}
					break;
				case WM_HSCROLL:
				case WM_VSCROLL:
				case LVM_SCROLL:
					if (Items.Count > 0)
					{
						Rectangle rectNewTopMost = GetSubItemRect(0, colIdxProgressBar);
						bUpdateSubItems = (rectNewTopMost != rectTopMost);
						rectTopMost = rectNewTopMost;
					}
					break;
				// The self-posted message does the layout once the triggering messages have been
				// handled.
				case WM_USER + 1000:
					UpdateSubItemSpeedProgressBars();
					break;
			}
			// Several triggers that arrive before the posted message runs collapse into a single
			// update.
			if (bUpdateSubItems && !updateProgressBarsMsgPending)
			{
				updateProgressBarsMsgPending = true;
				PostMessage(this.Handle, WM_USER + 1000, 0, 0);
			}
		}
	}
}
