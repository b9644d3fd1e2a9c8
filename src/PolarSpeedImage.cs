/*
 * Draws a polar chart of a GPS track's highest speed per heading. LoadTrack scans the points once
 * to fill maxSpeed, the per-heading maxima and Degree, which is set to the opposite of the mean
 * heading of the moving points. OnPaint reads that state to draw a compass ring rotated so Degree
 * sits at the top. It also draws speed rings scaled to maxSpeed and red spokes joined by a red
 * curve. OnPaint draws nothing until LoadTrack has supplied a non-null track.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace Jasta
{
	public class PolarSpeedImage : PictureBox
	{
        /// <summary>
        /// Track points, read as GpsPoint; while null, OnPaint draws nothing beyond the base
        /// PictureBox.
        /// </summary>
        private System.Collections.ArrayList arTrack;
        /// <summary>
        /// Heading in degrees drawn at the top of the chart. LoadTrack leaves it in 0 to 359, while
        /// OnPaint turns 0 or any value outside 1 to 360 into 360, which the labels show as 0.
        /// </summary>
        public int Degree = 0;
        /// <summary>
        /// Maps a zero-padded three-digit heading string to the highest speed seen on it, kept as
        /// text. The padding makes the SortedList's string order match numeric order, so 005 sorts
        /// before 045 and 180.
        /// </summary>
        private SortedList slMaxSpeedDirection = new SortedList();
        /// <summary>
        /// Highest speed in the track; OnPaint rounds it up to a multiple of ten in place and uses
        /// it as full scale.
        /// </summary>
        private double maxSpeed = 0;

		public PolarSpeedImage()
		{
		}

		/// <summary>
		/// Replaces the track and rebuilds the statistics that OnPaint reads. Apart from setting
		/// Image the first time, nothing here invalidates the control.
		/// </summary>
		public void LoadTrack(System.Collections.ArrayList arTrack) {
			// A blank white 100x100 image is made only on the first call, because OnPaint refuses
			// to draw while Image is null.
			if(this.Image == null) {
                Bitmap bmp = new Bitmap(100,100);
                this.Image = Image.FromHbitmap(bmp.GetHbitmap(Color.White));
                bmp.Dispose();
                this.SizeMode= PictureBoxSizeMode.StretchImage;
			}
			this.arTrack = arTrack;
			
			if(this.arTrack != null) {
				double sumSin = 0, sumCos = 0;
				int n = 0;
				this.maxSpeed = 0;
				this.slMaxSpeedDirection.Clear();

				for(int i = 0; i < arTrack.Count; i++) {
					GpsPoint gps = this.arTrack[i] as GpsPoint;
					if(gps.Speed > this.maxSpeed) {
						this.maxSpeed = gps.Speed;
					}
					
					// Headings that format to the same three digits share one key, so only the
					// fastest speed for that key survives.
					string sDirection = gps.Direction.ToString("000");
					if(!this.slMaxSpeedDirection.ContainsKey(sDirection))
						this.slMaxSpeedDirection.Add(sDirection, gps.Speed.ToString());
					else {
						// Speeds are written with ToString and read back with Double.Parse, both
						// in the current culture, so the comparison sees the same numeric value.
						if(Double.Parse(this.slMaxSpeedDirection[sDirection].ToString()) < gps.Speed) {
							this.slMaxSpeedDirection[sDirection] = gps.Speed.ToString();
						}
					}
					// Each moving heading is added as a unit vector, which handles the wrap at 0,
					// where a plain numeric average of 350 and 10 would give 180.
					if(gps.Speed > 0.5) {//calcolo la direzione dove velocità > 0.5 nodi, cioè quando sopra bordo, perchè tutta la barca dovrà essere sopra la linea
						sumSin += Math.Sin(gps.Direction * Math.PI / 180);
						sumCos += Math.Cos(gps.Direction * Math.PI / 180);
						n ++;
					}
				}
				// If no point is faster than 0.5, or the moving headings cancel out, Degree keeps
				// its previous value.
				if((sumSin != 0 || sumCos != 0) && n > 0) {
					// The headings are averaged on the circle. Example: moving headings 80 and 100
					// average to 90, and adding 180 gives 270; 350 and 10 average to 0.
					this.Degree = (int) Math.Round(Math.Atan2(sumSin, sumCos) * 180 / Math.PI, 0);
					//direzione delle boa di bolina  BA prendo solo le ricevitori sotto vento
					this.Degree+= 180;
					// Atan2 returns -180 to 180, so after adding 180 the value is 0 to 360, and
					// the modulo folds 360 back to 0, leaving 0 to 359.
					this.Degree%= 360;
				}
			}
		}

		/// <summary>
		/// Redraws the whole chart on every paint from the fields LoadTrack filled. The white fill
		/// wipes what the base paint drew, and the red spokes come last so they sit above the rings
		/// and labels.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			if(!DesignMode && this.Image!=null && this.arTrack != null) {//se c è una traccia...cioè arTrack è pieno
				ResourceManager res_man = new ResourceManager(GetType().Namespace + ".strings", System.Reflection.Assembly.GetExecutingAssembly());
                e.Graphics.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);
                int marginFromBorder = 25;
                // The shorter side of the control is the outer circle's diameter, so the chart
                // stays round in any control shape. The axes and the full-scale ring sit
                // marginFromBorder pixels inside it.
                int LINES_LENGTH = this.Height > this.Width ? this.Width : this.Height;
                PointF center = new Point(this.Width/2, this.Height/2);
                e.Graphics.DrawLine(Pens.Gray, center.X - LINES_LENGTH/2  + marginFromBorder, center.Y,  center.X + LINES_LENGTH/2 - marginFromBorder, center.Y);
                e.Graphics.DrawLine(Pens.Gray, center.X, center.Y - LINES_LENGTH/2 + marginFromBorder,  center.X, center.Y + LINES_LENGTH/2 - marginFromBorder );
                e.Graphics.DrawEllipse(Pens.DarkBlue, center.X - LINES_LENGTH/2, center.Y - LINES_LENGTH/2, LINES_LENGTH, LINES_LENGTH);
                int i;
				int notchLen;
                // Ticks are drawn every 5 degrees except at multiples of 90, where the axes are;
                // multiples of 10 get 10-pixel ticks and the rest 5-pixel ones. Each tick is built
                // at the top pointing inward and then rotated about the center, clockwise on
                // screen because y grows downward.
                for( i = 0; i < 360; i += 5)
                    if(i%90 != 0) {
                        notchLen = (i%10 == 0) ? 10 : 5;
                        GraphicsPath p1 = new GraphicsPath();
                        p1.AddLine(center.X, center.Y - LINES_LENGTH/2, center.X, center.Y - LINES_LENGTH/2 + notchLen);
                        Matrix m = new Matrix();
                        m.RotateAt(i, center);
                        p1.Transform(m);
                        e.Graphics.DrawPath(Pens.DarkBlue, p1);
                        m.Dispose();
                        p1.Dispose();
                    }		
				//scrive le direzioni in gradi 	
				Font f = new Font("Times New Roman", 8);
				string text = String.Empty;
				SizeF size = SizeF.Empty;
				RectangleF rect = RectangleF.Empty;
				// Degree 0 becomes 360 here, and because every label applies %360, a top of 360
				// still reads 0°.
				if(Degree<1 || Degree>360) this.Degree = 360;
                // Sin 45° equals cos 45°, about 0.707, and places the diagonal labels on the
                // circle.
                float COS_45 = (float) Math.Sin(45*Math.PI/180);
				// Eight labels run clockwise from the top in 45° steps, each showing Degree plus
				// its offset. For example, with Degree 270 the top reads 270°, the right 0°, the
				// bottom 90° and the left 180°. Each label rectangle is shifted by the text size
				// so the label stays inside the circle.
				text = (Degree%360).ToString("0")+ "°";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X - size.Width/2, center.Y - LINES_LENGTH/2, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
						
				text = ((45 + this.Degree)%360).ToString("0")+ "° ";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X + COS_45 * LINES_LENGTH/2 - size.Width, center.Y - COS_45 * LINES_LENGTH/2, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
						
				text = ((90 + this.Degree)%360).ToString("0")+ "°";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X + LINES_LENGTH/2 - size.Width, center.Y - size.Height/2 , size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
		
				text = ((135 + this.Degree)%360).ToString("0")+ "° ";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X + COS_45 * LINES_LENGTH/2 - size.Width, center.Y + COS_45 * LINES_LENGTH/2 - size.Height, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
				
				text = ((180 + this.Degree)%360).ToString("0")+ "°";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X - size.Width/2, center.Y + LINES_LENGTH/2 - size.Height, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
				
				text = " "+((225 + this.Degree)%360).ToString("0")+ "°";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X - COS_45 * LINES_LENGTH/2, center.Y + COS_45 * LINES_LENGTH/2 - size.Height, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
				
				text = ((270 + this.Degree)%360).ToString("0")+ "°";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X - LINES_LENGTH/2 , center.Y - size.Height/2, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
				
				text = " "+((315 + this.Degree)%360).ToString("0")+ "°";
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X - COS_45 * LINES_LENGTH/2, center.Y - COS_45 * LINES_LENGTH/2, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
		
				//upwind and downwind
                text = res_man.GetString("POLAR_UPWIND");
                size = e.Graphics.MeasureString(text, f);
                // The upwind caption goes at the top-left corner of the square around the circle
                // and the downwind caption at its bottom-left.
                rect = new RectangleF((float)(center.X - LINES_LENGTH/2d), (float)(center.Y - LINES_LENGTH/2d) , size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);

                text = res_man.GetString("POLAR_DOWNWIND");
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF((float)(center.X - LINES_LENGTH/2d), (float)(center.Y + LINES_LENGTH/2d) - size.Height, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.DarkBlue, rect);
		
				// Rounds full scale up to the next multiple of ten, for example 23.4 to 30. A
				// multiple of ten such as 30 is left as is, so repeated paints don't grow it, and
				// 0 stays 0.
				maxSpeed = Math.Ceiling(maxSpeed/10) * 10;

                Pen dottedPen = new Pen(Color.Gray, 1);
                dottedPen.DashStyle = DashStyle.Dash;
                // This solid ring is full scale, with radius R = LINES_LENGTH/2 -
                // marginFromBorder, and is labelled with maxSpeed just right of the vertical axis.
                e.Graphics.DrawEllipse(Pens.Gray, center.X - LINES_LENGTH / 2 + marginFromBorder, center.Y - LINES_LENGTH / 2 + marginFromBorder, LINES_LENGTH - 2 * marginFromBorder, LINES_LENGTH - 2 * marginFromBorder);

                text = maxSpeed.ToString("0") + " " + JastaSettings.ToString(FrmMain.Settings.UnitLength) + "/" + JastaSettings.ToString(FrmMain.Settings.UnitTime);
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X, center.Y - LINES_LENGTH / 2 + marginFromBorder, size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.Black, rect);

                // The ring for fraction k has radius (1 - k) * R. Odd tenths are dashed and
                // unlabelled, while even tenths are solid and labelled with (1 - k) * maxSpeed.
                // Example: with LINES_LENGTH 250, R is 100, so k = 0.2 gives a ring of radius 80
                // labelled 0.8 * maxSpeed, which is 24 when full scale is 30.
                e.Graphics.DrawEllipse(dottedPen, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.1 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.1 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.1 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.1 * (LINES_LENGTH - 2 * marginFromBorder))));
                e.Graphics.DrawEllipse(Pens.Gray, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.2 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.2 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.2 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.2 * (LINES_LENGTH - 2 * marginFromBorder))));
                text = (0.8 * maxSpeed).ToString("0") + " " + JastaSettings.ToString(FrmMain.Settings.UnitLength) + "/" + JastaSettings.ToString(FrmMain.Settings.UnitTime);
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X, (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.2 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.Black, rect);

                e.Graphics.DrawEllipse(dottedPen, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.3 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.3 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.3 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.3 * (LINES_LENGTH - 2 * marginFromBorder))));
                e.Graphics.DrawEllipse(Pens.Gray, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.4 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.4 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.4 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.4 * (LINES_LENGTH - 2 * marginFromBorder))));
                text = (0.6 * maxSpeed).ToString("0") + " " + JastaSettings.ToString(FrmMain.Settings.UnitLength) + "/" + JastaSettings.ToString(FrmMain.Settings.UnitTime);
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X, (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.4 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.Black, rect);

                e.Graphics.DrawEllipse(dottedPen, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.5 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.5 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.5 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.5 * (LINES_LENGTH - 2 * marginFromBorder))));
                e.Graphics.DrawEllipse(Pens.Gray, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.6 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.6 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.6 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.6 * (LINES_LENGTH - 2 * marginFromBorder))));
                text = (0.4 * maxSpeed).ToString("0") + " " + JastaSettings.ToString(FrmMain.Settings.UnitLength) + "/" + JastaSettings.ToString(FrmMain.Settings.UnitTime);
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X, (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.6 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.Black, rect);

                e.Graphics.DrawEllipse(dottedPen, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.7 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.7 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.7 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.7 * (LINES_LENGTH - 2 * marginFromBorder))));
                e.Graphics.DrawEllipse(Pens.Gray, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.8 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.8 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.8 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.8 * (LINES_LENGTH - 2 * marginFromBorder))));
                text = (0.2 * maxSpeed).ToString("0") + " " + JastaSettings.ToString(FrmMain.Settings.UnitLength) + "/" + JastaSettings.ToString(FrmMain.Settings.UnitTime);
                size = e.Graphics.MeasureString(text, f);
                rect = new RectangleF(center.X, (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.8 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), size.Width, size.Height);
                e.Graphics.DrawString(text, f, Brushes.Black, rect);

                e.Graphics.DrawEllipse(dottedPen, (float)(center.X - LINES_LENGTH / 2 + marginFromBorder + (0.9 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(center.Y - LINES_LENGTH / 2 + marginFromBorder + (0.9 * (LINES_LENGTH - 2 * marginFromBorder) / 2)), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.9 * (LINES_LENGTH - 2 * marginFromBorder))), (float)(LINES_LENGTH - 2 * marginFromBorder - (0.9 * (LINES_LENGTH - 2 * marginFromBorder))));
				dottedPen.Dispose();
				f.Dispose();

                //selezione maxSpeed e direzione
                GraphicsPath p = new GraphicsPath(FillMode.Winding);
                // Keys are visited from highest to lowest, so the outline passes through the spoke
                // tips in descending heading order.
                for (i = slMaxSpeedDirection.Count - 1; i >= 0; i--) {
                    int	dir = int.Parse(slMaxSpeedDirection.GetKey(i).ToString()); //direzione
                    // Each heading is turned relative to Degree so it lines up with the labels.
                    // Example: heading 10 with Degree 270 gives -260, and rotating by -260 equals
                    // 100 clockwise, where the labels read 10°.
                    dir = (dir - Degree) % 360;
                    double speed = double.Parse(slMaxSpeedDirection.GetByIndex(i).ToString());//velocità
					
                    GraphicsPath p1 = new GraphicsPath();
                    // The spoke is built pointing up, with length speed / maxSpeed * R, or 0 when
                    // no point moved. Example: speed 10, full scale 20 and R 100 give 50.
                    PointF B = new PointF(center.X, (float)(center.Y - (maxSpeed > 0 ? speed * (LINES_LENGTH / 2 - marginFromBorder) / maxSpeed : 0)));
                    p1.AddLine(center, B);
                    Matrix m = new Matrix();
                    m.RotateAt(dir, center);
                    p1.Transform(m);
                    e.Graphics.DrawPath(Pens.Red, p1);
					
					// The outline starts at the center, then joins each new spoke tip to the
					// previous tip; PathPoints[1] of the rotated spoke is its tip.
					if(p.PointCount>0) {
						p.AddLine(p.PathPoints[p.PathPoints.Length-1], p1.PathPoints[1]);
					} else {
						p.AddLine(center, p1.PathPoints[1]);
					}
					m.Dispose();
					p1.Dispose();
				}	
				// DrawCurve draws an open smooth spline through the center and each tip in turn.
				if(p.PointCount>0) {
					e.Graphics.DrawCurve(Pens.Red, p.PathPoints);
				}
				p.Dispose();
			}
		}
	}
}
