/*
 * Maps each LedColor to an LED icon and returns either the full-size icon or a copy that fits in
 * 16x16. Both tables are static and built lazily on first access. The full-size table comes from
 * LedIcons, and the small one is made by resizing every full-size entry through CreateThumbnail,
 * which keeps the aspect ratio. Blinking states share the image of their steady state, so a still
 * image cannot tell them apart.
 */
using System.Collections.Generic;
using System.Drawing;

namespace GalleRex.Browsers.Forms
{
    public class LedImage
    {       
        /// <summary>
        /// The LedColorDictionary getter fills this once, and it is then kept for the rest of the
        /// process; nothing shown clears it.
        /// </summary>
        private static Dictionary<LedColor, Image> _ledColorDictionary;

        private static Dictionary<LedColor, Image> LedColorDictionary
        {
            get
            {
                if (_ledColorDictionary == null)
                {
                    _ledColorDictionary = new Dictionary<LedColor, Image>();

                    // Add throws ArgumentException on a repeated key, so an existing color must
                    // have its line changed rather than a second line added.
                    _ledColorDictionary.Add(LedColor.OFF, LedIcons.Off);
                    _ledColorDictionary.Add(LedColor.GREEN, LedIcons.Green);
                    _ledColorDictionary.Add(LedColor.YELLOW, LedIcons.Yellow);
                    _ledColorDictionary.Add(LedColor.YELLOWMEMORY, LedIcons.YellowMemory);
                    _ledColorDictionary.Add(LedColor.YELLOWBLINKING, LedIcons.Yellow);
                    _ledColorDictionary.Add(LedColor.RED, LedIcons.Red);
                    _ledColorDictionary.Add(LedColor.REDMEMORY, LedIcons.RedMemory);
                    _ledColorDictionary.Add(LedColor.REDBLINKING, LedIcons.Red);
                    _ledColorDictionary.Add(LedColor.BLUE, LedIcons.Blue);
                    _ledColorDictionary.Add(LedColor.ARMED, LedIcons.Arm);
                    _ledColorDictionary.Add(LedColor.ARMEDBLINKING, LedIcons.Arm);
                    _ledColorDictionary.Add(LedColor.DISARMED, LedIcons.Disarm);
                    _ledColorDictionary.Add(LedColor.ARMTIMER, LedIcons.ArmTimer);
                    _ledColorDictionary.Add(LedColor.ARMUSER, LedIcons.ArmUser);
                    _ledColorDictionary.Add(LedColor.ARMTIMERUSER, LedIcons.ArmTimerUser);
                    _ledColorDictionary.Add(LedColor.DISARMEDTIMER, LedIcons.DisarmTimer);
                    _ledColorDictionary.Add(LedColor.DISARMEDUSER, LedIcons.DisarmUser);
                    _ledColorDictionary.Add(LedColor.DISARMEDTIMERUSER, LedIcons.DisarmTimerUser);
                    _ledColorDictionary.Add(LedColor.DISABLED, LedIcons.Disabled);
                    _ledColorDictionary.Add(LedColor.DISABLEDTIMER, LedIcons.DisabledTimer);
                    _ledColorDictionary.Add(LedColor.DISABLEDUSER, LedIcons.DisabledUser);
                    _ledColorDictionary.Add(LedColor.DISABLEDTIMERUSER, LedIcons.DisabledTimerUser);
                }

                return _ledColorDictionary;
            }
        }

        /// <summary>
        /// Holds resized copies built from the full-size table, so it has exactly the same keys.
        /// </summary>
        private static Dictionary<LedColor, Image> _ledColorDictionary16x16;

        private static Dictionary<LedColor, Image> LedColorDictionary16x16
        {
            get
            {
                if (_ledColorDictionary16x16 == null)
                {
                    Size size = new Size(16,16);
                    _ledColorDictionary16x16 = new Dictionary<LedColor,Image>();

                    // These bitmaps are created once and then shared by every caller of
                    // GetColorImage16x16.
                    foreach (LedColor color in LedColorDictionary.Keys)
                        _ledColorDictionary16x16.Add(color, LedImage.CreateThumbnail(color, size));
                }

                return _ledColorDictionary16x16;
            }
        }

        /// <summary>
        /// A color missing from the table throws KeyNotFoundException; there is no fallback to OFF
        /// here, unlike in CreateThumbnail.
        /// </summary>
        public static Image GetColorImage(LedColor color)
        {
            return LedColorDictionary[color];
        }
        
        public static Image GetColorImage16x16(LedColor color)
        {
            return LedColorDictionary16x16[color];
        }
        
        /// <summary>
        /// Returns a new bitmap on each call, and uses the OFF icon for a color with no entry.
        /// </summary>
        public static Image CreateThumbnail(LedColor color, Size size)
        {
            if (!LedColorDictionary.ContainsKey(color))
                color = LedColor.OFF;

            return ResizeImage(LedColorDictionary[color], size);
        }

        private static Image ResizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            // The smaller of the two scale factors is used so the result fits inside size without
            // distortion. A 32x24 icon resized to 16x16 gives factors 0.5 and 0.667, so 0.5 is
            // used and the bitmap is 16x12.
            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            // The int cast truncates, so the scaled side can come out a pixel short of the exact
            // product.
            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return (Image)b;
        }
        
    }
}
