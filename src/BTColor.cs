/*
 * Converts a colour between the record's hex text and an int.
 */
using AlderixDBInterface.AlderixModel;
using System;

namespace Alderix.Core
{
    /// <summary>
    /// Color Class
    /// </summary>
    public class BTColor
    {
        /// <summary>
        /// Color ID
        /// </summary>
        public int ColorID { get; set; }
        /// <summary>
        /// Color Name
        /// </summary>
        public string ColorName { get; set; }
        /// <summary>
        /// ARGB Color code
        /// </summary>
        public int ARGBColor { get; set; }

        public BTColor() { }

        public BTColor(Color color)
        {
            ColorID = color.ColorId;
            ColorName = color.Name;
            // Turns "#FF336699" into "0xFF336699", which base-16 Convert.ToInt32 accepts; values
            // above 0x7FFFFFFF come out negative as two's complement.
            ARGBColor = Convert.ToInt32(color.ARGBColor.Replace("#", "0x"), 16);
        }

        public Color GetColor()
        {
            // X8 pads to all eight digits, so "#00FF0000" returns unchanged.
            return new Color { ColorId = ColorID, ARGBColor = $"#{ARGBColor:X8}", Name = ColorName };
        }
    }
}
