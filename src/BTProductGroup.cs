/*
 * Converts a product group between the model type in AlderixDBInterface.AlderixModel and this
 * API type, in both directions. The constructor wraps each Dach entry as a BTProduct with false
 * and each Elewacja entry with true. GetProductGroup builds a new model object with the lists
 * mapped back through GetProduct.
 */
using System.Collections.Generic;
using System.Linq;

namespace Alderix.Core
{
    public class BTProductGroup
    {
        /// <summary>
        /// Leaves Roofs and Walls null; set both before calling GetProductGroup, which enumerates
        /// them.
        /// </summary>
        public BTProductGroup() { }
        public BTProductGroup(AlderixDBInterface.AlderixModel.ProductGroup group)
        {
            ProductGroupID = group.ProductGroupId;
            ProductGroupName = group.Name;
            ProductGroupDescription = group.Description;
            ProductGroupImage = group.ImagePath;
            Roofs = group.Dach.Select(p => new BTProduct(p, false)).ToList();
            Walls = group.Elewacja.Select(w => new BTProduct(w, true)).ToList();
        }

        public AlderixDBInterface.AlderixModel.ProductGroup GetProductGroup()
        {
            return new AlderixDBInterface.AlderixModel.ProductGroup()
            {
                ProductGroupId = ProductGroupID,
                Name = ProductGroupName,
                Description = ProductGroupDescription,
                ImagePath = ProductGroupImage,
                Dach = Roofs.Select(p => p.GetProduct()).ToList(),
                Elewacja = Walls.Select(p => p.GetProduct()).ToList()
            };
        }

        public int ProductGroupID { get; set; }
        public string ProductGroupName { get; set; }
        public string ProductGroupDescription { get; set; }
        public string ProductGroupImage { get; set; }
        public List<BTProduct> Roofs { get; set; }
        public List<BTProduct> Walls { get; set; }
    }
}
