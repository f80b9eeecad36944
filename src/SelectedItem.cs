/*
 * Groups the product, material and colour of one catalogue choice.
 */
namespace Alderix.Core
{
    public class SelectedItem
    {
        public BTProduct Product { get; set; }
        public BTMaterial Material { get; set; }
        public BTColor Color { get; set; }        
    }
}
