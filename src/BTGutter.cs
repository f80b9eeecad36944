/*
 * Carries one gutter between the Gutter record and the catalogue, copying every field across
 * unchanged in both directions, with Diameter mapped to Diameter1 and DownpipeDiameter to
 * Diameter2.
 */
using AlderixDBInterface.AlderixModel;
using System.Collections.Generic;
using System.Linq;

namespace Alderix.Core
{
    /// <summary>
    /// Gutter Class
    /// </summary>
    public class BTGutter
    {
        /// <summary>
        /// Gutter ID
        /// </summary>
        public int GutterID { get; set; }
        public string Name { get; set; }
        public double Diameter { get; set; }
        public double DownpipeDiameter { get; set; }
        public GutterType Type { get; set; }
        public string ImagePath { get; set; }
        public string Description { get; set; }

        public List<int> GutterColors { get; set; }

        public BTGutter() { }

        public BTGutter(Gutter gutter)
        {
            GutterID = gutter.GutterId;
            Name = gutter.Name;
            ImagePath = gutter.ImagePath;
            Description = gutter.Description;
            Diameter = gutter.Diameter1;
            DownpipeDiameter = gutter.Diameter2;
            Type = gutter.Typ;
            // Copies the record's colour ints into a new list, which requires the record's
            // GutterColors to be non-null.
            GutterColors = gutter.GutterColors.ToList();
        }

        public Gutter GetGutter()
        {
            // Passes the GutterColors list itself rather than a copy made here, unlike the
            // constructor.
            return new Gutter { GutterId = GutterID, Name = Name, ImagePath = ImagePath, Description = Description, Diameter1 = Diameter, Diameter2 = DownpipeDiameter, Typ = Type, GutterColors = GutterColors };
        }
    }
}
