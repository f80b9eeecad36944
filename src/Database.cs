/*
 * Holds the whole catalogue in memory. UpdatePriceLists swaps in new price sets for products found
 * by ID among every group's walls and roofs. IsEmpty reports whether the groups, materials and
 * colours are all present and non-empty.
 */
using AlderixDBInterface.AlderixModel;
using System.Collections.Generic;
using System.Linq;

namespace Alderix.Core
{
    /// <summary>
    /// Database class - main class containing all of the database controls
    /// </summary>
    public class Database
    {
        /// <summary>
        /// Database version
        /// </summary>
        public int DBVersion { get; set; }
        /// <summary>
        /// Price List Version
        /// </summary>
        public int PriceListVersion { get; set; }
        /// <summary>
        /// Product group array - all of the products
        /// </summary>
        public List<BTProductGroup> Groups { get; set; }
        /// <summary>
        /// Material array - all of the coatings
        /// </summary>
        public List<BTMaterial> Materials { get; set; }
        /// <summary>
        /// Color array - all of the colors
        /// </summary>
        public List<BTColor> Colors { get; set; } = new List<BTColor>();
        /// <summary>
        /// Gutter array - all of the Gutters
        /// </summary>
        public List<BTGutter> Gutters { get; set; }

        /// <summary>
        /// Sets all prices from provided data structure
        /// </summary>
        public void UpdatePriceLists(List<ProductPrices> prices)
        {
            if (Groups != null)
            {
                // Walls are added before roofs, so if an ID occurs in both, only the wall entry is
                // updated.
                List<BTProduct> prods = Groups.SelectMany(p => p.Walls).ToList();
                prods.AddRange(Groups.SelectMany(p => p.Roofs));
                foreach (var item in prices)
                {
                    // Unlisted products keep their prices and unknown IDs are skipped; a match has
                    // its whole price dictionary replaced, not merged, so an ID listed twice takes
                    // the later entry.
                    var result = prods.Where(p => p.ProductID == item.ProductId).FirstOrDefault();
                    if (result != null)
                    {
                        result.Prices = item.ZestawCen.ToDictionary(k => k.Key, k => new BTPRiceTag(k.Value));
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether Database is fully operational
        /// </summary>
        public bool IsEmpty()
        {
            if (Groups == null)
                return true;
            if (Materials == null)
                return true;
            if (Colors == null)
                return true;

            // The product of the counts is 0 when any list is empty, e.g. 3 groups, 5 materials
            // and 0 colours give 0 and return true; Gutters is not checked.
            return Groups.Count * Materials.Count * Colors.Count == 0;
        }
    }
}
