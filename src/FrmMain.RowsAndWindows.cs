/*
 * Computes each list row's derived values from the point before it, and opens or closes the map,
 * profile and picture windows that follow the main window. UpdateItem reads the previous point's
 * DistanceTrack and Speed, so rows must be updated in index order, starting from the first. Each
 * side window opens beside the main window unless the user had moved it. When its check box is
 * cleared, any moved position is remembered in the matching location field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	/// <summary>
	/// Point values of the list rows and the map, profile and picture windows.
	/// </summary>
	public partial class FrmMain
	{
		/// <summary>
		/// Calculates the values of the row's point from the point listed before it and fills
		/// the row's texts. The first row gets zeros.
		/// </summary>
		private void UpdateItem(System.Windows.Forms.ListViewItem it)
		{
			GpsPoint pt = arTrack[it.Index] as GpsPoint;
			pt.DeltaT = TimeSpan.Zero;
			// Every derived value is reset first, so the first row, and any value not computed
			// below, shows zero.
			pt.DeltaS = pt.DistanceTrack = pt.Speed = pt.DeltaV = pt.Acceleration = pt.Direction = 0.0;
			if (it.Index > 0)
			{
				GpsPoint ptPrev = arTrack[it.Index - 1] as GpsPoint;
				pt.DeltaT = pt.Time - ptPrev.Time;
				if (Settings.CalculatingModel == 1)
					pt.DeltaS = FrmCalc.DistanceEllipsoid(ptPrev.Latitude, ptPrev.Longitude, pt.Latitude, pt.Longitude, Settings.UnitLength);
				else
					pt.DeltaS = FrmCalc.DistanceSphere(ptPrev.Latitude, ptPrev.Longitude, pt.Latitude, pt.Longitude, Settings.UnitLength);
				if (Settings.CalculatingTrue == 1)
				{
					double h = FrmCalc.ConvDistance(pt.Height - ptPrev.Height, UnitsLength.Meter, Settings.UnitLength);
					// With height counted, the step is the hypotenuse of ground distance and
					// height difference, both in the length unit: 3 and 4 give 5.
					pt.DeltaS = Math.Sqrt(pt.DeltaS * pt.DeltaS + h * h);
				}
				pt.DistanceTrack = ptPrev.DistanceTrack + pt.DeltaS;
				// Two points with the same time keep speed and acceleration at 0; DeltaV then
				// becomes minus the previous speed.
				if (pt.DeltaT != TimeSpan.Zero)
				{
					pt.Speed = FrmCalc.Speed(pt.DeltaS, ptPrev.Time, pt.Time, Settings.UnitTime);
					// Both speeds are converted to metres per second before Acceleration receives
					// them.
					pt.Acceleration = FrmCalc.Acceleration(
						FrmCalc.ConvSpeed(ptPrev.Speed, Settings.UnitSpeed, UnitsSpeed.MeterPerSecond),
						FrmCalc.ConvSpeed(pt.Speed, Settings.UnitSpeed, UnitsSpeed.MeterPerSecond),
						ptPrev.Time, pt.Time);
				}
				pt.DeltaV = pt.Speed - ptPrev.Speed;
				pt.Direction = FrmCalc.Direction(ptPrev.Latitude, ptPrev.Longitude, pt.Latitude, pt.Longitude);
			}
			// MaxSpeed is only raised here, never lowered.
			if (pt.Speed > MaxSpeed)
				MaxSpeed = pt.Speed;

			it.SubItems[chSegment.Index].Text = pt.SegmentNr.ToString() + " - " + pt.PointNr.ToString();
			switch (Settings.TimeFormat)
			{
				case TimeFormats.DateTime:
					it.SubItems[chTime.Index].Text = pt.Time.ToString();
					break;
				case TimeFormats.Time:
					it.SubItems[chTime.Index].Text = pt.Time.ToLongTimeString();
					break;
				case TimeFormats.Timespan:
					// Time span is the time elapsed since the first point of the track.
					it.SubItems[chTime.Index].Text = (pt.Time - (arTrack[0] as GpsPoint).Time).ToString();
					break;
			}
			it.SubItems[chLat.Index].Text = pt.Latitude.ToString("0.000000");
			it.SubItems[chLon.Index].Text = pt.Longitude.ToString("0.000000");
			it.SubItems[chHeight.Index].Text = pt.Height.ToString("0.0");
			it.SubItems[chDist.Index].Text = pt.DistanceTrack.ToString("0.0000");
			it.SubItems[chSpeed.Index].Text = pt.Speed.ToString("0.00");
			it.SubItems[chDirection.Index].Text = pt.Direction.ToString("0");
		}

		/// <summary>
		/// Location beside the main window, or where the user left the window before.
		/// </summary>
		private void PlaceBeside(Form form, Point location)
		{
			form.StartPosition = FormStartPosition.Manual;
			// Point.Empty stands for no remembered place; the window then opens with its top left
			// corner at the main window's top right corner.
			form.Location = location != Point.Empty ? location : new Point(this.Right, this.Top);
			form.Show();
			stick.Add(form);
		}

		/// <summary>
		/// Where the window stands when the user moved it away from beside the main window, else
		/// empty, so that it opens beside the main window again.
		/// </summary>
		private Point MovedLocation(Form form)
		{
			// A window still at the spot beside the main window gives empty, so when opened again
			// it follows the main window's current position.
			return form.Location == new Point(this.Right, this.Top) ? Point.Empty : form.Location;
		}

		private void chkMap_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkMap.Checked)
			{
				frmMap = new FrmMap();
				frmMap.Closed += new EventHandler(frmMap_Closed);
				PlaceBeside(frmMap, mapLocation);
				ReloadMapfile();
				frmMap.LoadWaypoints(arWaypoint);
				frmMap.LoadTrack(arTrack);
				UpdateSelection();
			}
			else if (frmMap != null)
			{
				// The field is cleared and the position is read before Close, while the window
				// still exists.
				FrmMap frm = frmMap;
				frmMap = null;
				mapLocation = MovedLocation(frm);
				stick.Remove(frm);
				frm.Close();
			}
		}

		private void chkProfile_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkProfile.Checked)
			{
				frmProfile = new FrmProfile();
				frmProfile.Closed += new EventHandler(frmProfile_Closed);
				PlaceBeside(frmProfile, profileLocation);
				frmProfile.LoadTrack(arTrack);
				UpdateSelection();
			}
			else if (frmProfile != null)
			{
				FrmProfile frm = frmProfile;
				frmProfile = null;
				profileLocation = MovedLocation(frm);
				stick.Remove(frm);
				frm.Close();
			}
		}

		private void chkPicture_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkPicture.Checked)
			{
				frmPicture = new FrmPicture();
				frmPicture.Closed += new EventHandler(frmPicture_Closed);
				PlaceBeside(frmPicture, pictureLocation);
				frmPicture.ImageDir = System.IO.Path.GetDirectoryName(fileName);
				UpdateSelection();
			}
			else if (frmPicture != null)
			{
				FrmPicture frm = frmPicture;
				frmPicture = null;
				pictureLocation = MovedLocation(frm);
				stick.Remove(frm);
				frm.Close();
			}
		}
	}
}
