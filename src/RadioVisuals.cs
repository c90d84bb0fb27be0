/*
 * Renders a frame for the player display: a black bitmap with an optional spectrum in the lower
 * half, a centred elapsed-time readout over it, and station text in the top-left corner. The
 * spectrum and timer appear only when a stream handle other than -1 is given. The two fonts are
 * shared statics swapped for the embedded font on first use.
 */
using System;
using Un4seen.Bass;
using Un4seen.Bass.Misc;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace Webradio2
{
    class RadioVisuals
    {
        #region vars
        /// <summary>
        /// One Visuals instance from Bass.Misc draws every spectrum.
        /// </summary>
        static readonly Visuals vis = new Visuals();
        static readonly Webradio2.Fonts.RadioFont radioFont = new Webradio2.Fonts.RadioFont();


        static Font font_small = new Font("Verdana", 6, FontStyle.Bold);
        static Font font_big = new Font("Verdana", 12, FontStyle.Bold);
        #endregion

        #region methods
        public static Image GetVisualImage(int stream, VisualStyle style, Size size, int streamPos, StationInfo stationInfo)
        {

            // The caller owns the returned bitmap and must dispose it.
            Image img = new Bitmap(size.Width, size.Height);

            Graphics g = Graphics.FromImage(img);
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.FillRectangle(Brushes.Black, new Rectangle(0, 0, size.Width, size.Height));

            if (stream != -1)
            {

                // add visual stream
                if (style != VisualStyle.None)
                {
                    Image spectrum = GetSpectrum(stream, style, size.Width, size.Height);
                    if (spectrum != null)
                    {
                        // The spectrum is half the frame high, so placing it at half height fills
                        // the lower half, shifted 4 pixels right.
                        g.DrawImage(spectrum, 4, size.Height / 2);
                        spectrum.Dispose();
                    }

                }

                // The timer's dim overlay covers the top half, after the spectrum and before the
                // station text, so the text stays fully bright.
                AddTimer(g, streamPos, size);
            }

            AddStationInfo(g, stationInfo);
            g.Dispose();

            return img;
        }

        private static Image GetSpectrum(int stream, VisualStyle style, int width, int height)
        {
            switch (style)
            {
                case VisualStyle.Spectrum:
                    return vis.CreateSpectrum(stream, width, height / 2, Color.Lime, Color.Red, Color.Black, false, false, false);

                case VisualStyle.SpectrumLine:
                    return vis.CreateSpectrumLine(stream, width, height / 2, Color.Lime, Color.Red, Color.Black, 5, 1, false, false, true);

                case VisualStyle.SpectrumWave:
                    return vis.CreateSpectrumWave(stream, width, height / 2, Color.Lime, Color.Red, Color.Black, 1, false, false, true);

                default:
                    return null;

            }
        }

        private static void AddStationInfo(Graphics g, StationInfo stationInfo)
        {
            // Replaces the Verdana fallback with the embedded font whenever the current font's
            // name is not Anonymous.
            if (!font_small.Name.Equals("Anonymous")) font_small = radioFont.GetMemFont(6);

            string s = string.Empty;

            // Equals is called on each field, so Station, Artist, Title, StreamType and Bitrate
            // must be non-null.
            if (!stationInfo.Station.Equals(string.Empty))
                s += stationInfo.Station + System.Environment.NewLine;

            if (!stationInfo.Artist.Equals(string.Empty))
                s += stationInfo.Artist + " - ";

            if (!stationInfo.Title.Equals(string.Empty))
                s += stationInfo.Title;

            s += System.Environment.NewLine + System.Environment.NewLine;

            if (!stationInfo.StreamType.Equals(string.Empty))
                s += stationInfo.StreamType;

            // A bitrate of 0 is left out just like an empty one.
            if (!stationInfo.Bitrate.Equals(string.Empty) && !stationInfo.Bitrate.Equals("0"))
                s += ", " + stationInfo.Bitrate + " kbps";

            // show station info
            g.DrawString(s, font_small, Brushes.White, new Point(3, 3));
        }

        private static void AddTimer(Graphics g, int streamPos, Size size)
        {
            if (!font_big.Name.Equals("Anonymous")) font_big = radioFont.GetMemFont(12);

            using (Brush dim = new SolidBrush(Color.FromArgb(100, Color.Black)))
                g.FillRectangle(dim, new Rectangle(0, 0, size.Width, size.Height / 2));

            // Centres by estimating each character as font-size pixels wide: width 200, text 3:05
            // and size 12 give 100 - (4/2)*12 = 76.
            int x = Convert.ToInt32((size.Width / 2) - ((SecondsToHMSString(streamPos).Length / 2) * (font_big.Size)));
            // Puts the text's vertical centre at three quarters of the height, the middle of the
            // spectrum half.
            int y = ((size.Height / 4) * 3) - font_big.Height / 2;

            // A darker box behind the text, sized by the same per-character estimate.
            using (Brush dim = new SolidBrush(Color.FromArgb(130, Color.Black)))
                g.FillRectangle(dim, new Rectangle(x, y, Convert.ToInt32(SecondsToHMSString(streamPos).Length * font_big.Size), font_big.Height));
            g.DrawString(SecondsToHMSString(streamPos), font_big, Brushes.White, new Point(x, y));
        }

        private static string SecondsToHMSString(int seconds)
        {
            // Negative positions show as 0:00.
            if (seconds < 0)
            {
                return "0:00";
            }

            int hours = seconds / 3600;
            seconds = seconds % 3600;

            int minutes = seconds / 60;

            seconds = seconds % 60;

            string hmsString;

            if (hours >= 1)
            {
                // Hours appear only from one hour up: 3725 seconds gives 1:02:05, while 185 gives
                // 3:05.
                hmsString = String.Format("{0}:{1:00}:{2:00}", hours, minutes, seconds);
            }
            else
            {
                hmsString = String.Format("{0}:{1:00}", minutes, seconds);
            }

            return hmsString;
        }
        #endregion
    }
}
