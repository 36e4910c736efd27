using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Svg;

namespace sharpwrapi
{
	/// <summary>
	/// Draws the radar: the SVG background scaled to the control, the adapter's networks placed by
	/// signal (Module1.ComputeNetworkDistances), the radar or sonar beam, and the RSSI bar of a
	/// grid cell.
	/// </summary>
	public class SvgRenderer
	{
		SvgDocument document;
		Bitmap background;
		bool layoutValid;
		WrapiNetworkList laidOut;

		public SvgRenderer(string svgFileName)
		{
			setBackgroundDrawing(svgFileName);
		}

		public void setBackgroundDrawing(string svgFileName)
		{
			document = File.Exists(svgFileName) ? SvgDocument.Open(svgFileName) : null;
			handle_resize(0, 0);
		}

		public void handle_resize(int width, int height)
		{
			background = null;
			layoutValid = false;
		}

		public void InvalidateLayout()
		{
			layoutValid = false;
		}

		static float Radius(int width, int height)
		{
			return Math.Max(Math.Min(width, height) / 2f - 4, 1);
		}

		public void render(Graphics g, int width, int height)
		{
			if (background == null || background.Width != width || background.Height != height) {
				background = document != null ? document.Draw(width, height) : new Bitmap(Math.Max(width, 1), Math.Max(height, 1));
			}
			g.DrawImage(background, 0, 0, width, height);
			float radius = Radius(width, height);
			int divisions = Module1.GetRadiusDivisions(radius);
			using (Pen ring = new Pen(Color.FromArgb(90, Color.LimeGreen))) {
				for (int i = 1; i <= divisions; i++) {
					float r = radius * i / divisions;
					g.DrawEllipse(ring, width / 2f - r, height / 2f - r, 2 * r, 2 * r);
				}
			}
		}

		/// <summary>
		/// A dot per network at its distance, sized by Module1.GetRssiWeight: green when connected,
		/// red when located, otherwise coloured by signal band.
		/// </summary>
		public void RenderNetwork(Graphics g, IWrapiAdapter adapter, int width, int height)
		{
			WrapiAdapter wrapiAdapter = adapter as WrapiAdapter;
			if (wrapiAdapter == null) {
				return;
			}
			WrapiNetworkList networks = wrapiAdapter.networks;
			float radius = Radius(width, height);
			if (!layoutValid || laidOut != networks) {
				Module1.ComputeNetworkDistances(wrapiAdapter, radius, networks.NetworkCount);
				laidOut = networks;
				layoutValid = true;
			}
			using (Font font = new Font(FontFamily.GenericSansSerif, 7f)) {
				for (int i = 0; i < networks.NetworkCount; i++) {
					WrapiNetwork n = networks[i];
					double angle = (n.MacAddress.GetHashCode() & 0x7fffffff) % 360 * Math.PI / 180;
					float x = width / 2f + (float)(n.distance * Math.Cos(angle));
					float y = height / 2f - (float)(n.distance * Math.Sin(angle));
					float size = 4 + 24f / Module1.GetRssiWeight(n.RSSI);
					Brush brush = n.Connected ? Brushes.LimeGreen : SignalBrush(n.RSSI);
					if (wrapiAdapter.State != null && wrapiAdapter.State.IsLocated(n)) {
						brush = Brushes.Red;
					}
					g.FillEllipse(brush, x - size / 2, y - size / 2, size, size);
					g.DrawString(n.SSID, font, Brushes.White, x + size / 2, y - size / 2);
				}
			}
		}

		static Brush SignalBrush(int rssi)
		{
			return rssi >= -70 ? Brushes.Green : rssi >= -80 ? Brushes.Yellow : rssi >= -90 ? Brushes.Orange : Brushes.Red;
		}

		/// <summary>
		/// The beam line at angle (degrees) with a fading trail of Module1.GetRadiusStep degrees.
		/// </summary>
		public void render_radarBeam(Graphics g, int width, int height, int angle)
		{
			float radius = Radius(width, height);
			RectangleF circle = new RectangleF(width / 2f - radius, height / 2f - radius, 2 * radius, 2 * radius);
			using (Brush trail = new SolidBrush(Color.FromArgb(60, Color.Lime))) {
				g.FillPie(trail, circle.X, circle.Y, circle.Width, circle.Height, -angle, Module1.GetRadiusStep(radius));
			}
			double a = angle * Math.PI / 180;
			g.DrawLine(Pens.Lime, width / 2f, height / 2f, width / 2f + (float)(radius * Math.Cos(a)), height / 2f - (float)(radius * Math.Sin(a)));
		}

		/// <summary>
		/// A ring at sonarRadius percent of the radar radius.
		/// </summary>
		public void render_sonarBeam(Graphics g, int width, int height, int sonarRadius)
		{
			float r = Radius(width, height) * sonarRadius / 100f;
			using (Pen pen = new Pen(Color.Lime, 2)) {
				g.DrawEllipse(pen, width / 2f - r, height / 2f - r, 2 * r, 2 * r);
			}
		}

		/// <summary>
		/// The signal bar of a grid cell: percent of the bounds filled in the colour of the signal
		/// band, on a grey track, with a frame when framed is set.
		/// </summary>
		public void RenderRssiImage(Graphics g, double percent, int rssi, Rectangle bounds, bool framed)
		{
			g.FillRectangle(Brushes.LightGray, bounds);
			g.FillRectangle(SignalBrush(rssi), bounds.X, bounds.Y, (int)(bounds.Width * Math.Max(0, Math.Min(100, percent)) / 100), bounds.Height);
			if (framed) {
				g.DrawRectangle(Pens.Gray, bounds);
			}
		}
	}
}
