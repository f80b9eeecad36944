/*
 * The filter rows' state and value lists, as FilterPanel keeps and fills them.
 */
using System.Collections.Generic;

namespace AlderixCore.Data
{
    /// <summary>
    /// The chosen criteria; -1, 0 and null stand for "any".
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// Index in the coating row, which follows the Glossiness order; -1 = any.
        /// </summary>
        public int Glossiness { get; set; } = -1;
        /// <summary>
        /// Highest slope in degrees; 0 = any.
        /// </summary>
        public double Slope { get; set; }
        public string Warranty { get; set; }
        public string EnvironmentalClass { get; set; }
        public string Combustibility { get; set; }
        public string FireResistance { get; set; }
    }

    /// <summary>
    /// The values offered in the filter rows.
    /// </summary>
    public class FilterSet
    {
        public List<double> Slope { get; set; }
        public List<string> Warranty { get; set; }
        public List<string> EnvironmentalClass { get; set; }
        public List<string> Combustibility { get; set; }
        public List<string> FireResistance { get; set; }
    }

    public enum FilterPropertyID
    {
        Glossiness,
        Slope,
        Warranty,
        EnvironmentalClass,
        Combustibility,
        Resistance
    }
}
