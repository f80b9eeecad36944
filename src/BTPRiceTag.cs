/*
 * Converts a price set between the Ceny record and the catalogue.
 */
using AlderixDBInterface.AlderixModel;

namespace Alderix.Core
{
    /// <summary>
    /// Prices Class
    /// </summary>
    public class BTPRiceTag
    {
        /// <summary>
        /// Net Price
        /// </summary>
        public double NetPrice { get; set; }
        /// <summary>
        /// Net Price 0.7mm
        /// </summary>
        public double NetPrice07 { get; set; }
        /// <summary>
        /// if true - Net Price should be calculated based only on a net area of a product
        /// </summary>
        public bool IsEffectiveAreaPrice { get; set; }

        public BTPRiceTag() { }

        public BTPRiceTag(Ceny priceTag)
        {
            // Missing prices become 0, which GetCeny treats as absent.
            NetPrice = priceTag.CenaNetto ?? 0;
            NetPrice07 = priceTag.CenaNetto07 ?? 0;
            IsEffectiveAreaPrice = priceTag.CenaM2Efektywny;
        }

        /// <summary>
        /// The effective-area flag is always written, but a price only when above 0, so a price of
        /// 0 or below leaves that Ceny field as a new Ceny sets it.
        /// </summary>
        public Ceny GetCeny()
        {
            Ceny ceny = new Ceny();
            ceny.CenaM2Efektywny = IsEffectiveAreaPrice;
            if (NetPrice > 0)
                ceny.CenaNetto = NetPrice;
            if (NetPrice07 > 0)
                ceny.CenaNetto07 = NetPrice07;
            return ceny;
        }
    }
}
