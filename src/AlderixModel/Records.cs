/*
 * The catalogue web service's records, as the BT* classes read and write them. Plain data: the
 * Polish names are the service's field names.
 */
using System.Collections.Generic;

namespace AlderixDBInterface.AlderixModel
{
    /// <summary>
    /// One catalogue product as the service sends it. Most dimensions arrive as text and are kept
    /// as strings. The nullable numbers stay null when Json.NET finds no value for them.
    /// </summary>
    public class Product
    {
        public int ProductId { get; set; }
        public int productTypeId { get; set; }
        public string Name { get; set; }
        public string SzerokoscCalkowita { get; set; }
        public string SzerokoscKryciaRzeczywistego { get; set; }
        public string GruboscBlachyStal { get; set; }
        public string GruboscBlachyAl { get; set; }
        public string WysokoscPrzetloczeniaUskokuDachowki { get; set; }
        public string WysokoscStopniaUskokuDachowki { get; set; }
        /// <summary>
        /// Nullable, so a product without a profile depth reads as null rather than 0.
        /// </summary>
        public double? GlebokoscProfilu { get; set; }
        public double? WysokoscProfilu { get; set; }
        public string DlugoscModuluDachowki { get; set; }
        public string DlugoscStopniaModul { get; set; }
        public string MinDlugoscArkusza { get; set; }
        public string MaxDlugoscArkusza { get; set; }
        public string DlugoscFali { get; set; }
        public double? WysokoscRabka { get; set; }
        public double? WysokoscClick { get; set; }
        /// <summary>
        /// Like the other nullable numbers here, it is null when the service gives no angle.
        /// </summary>
        public double? Kat { get; set; }
        public double? IloscModulowNaM2 { get; set; }
        public string ZalecanaDlugosc { get; set; }
        public string PolkaGorna { get; set; }
        public string PolkaDolna { get; set; }
        public string GlebokoscUsztywnienPolkiDolnejGornej { get; set; }
        public string GlebokoscUsztywnienSciankiSkosnej { get; set; }
        public string BumpImagePath { get; set; }
        public double? BumpScaleX { get; set; }
        public double? BumpScaleY { get; set; }
        public int? PatternImage { get; set; }
        public string PdfObciazenia { get; set; }
        public string PdfSurowce { get; set; }
        public string PdfMontaz { get; set; }
        public string PdfKarta { get; set; }
        public string PdfGwarancja { get; set; }
        public string PdfCertyfikat { get; set; }
        public string PdfDeklaracje { get; set; }
        /// <summary>
        /// Colours of the product for each coating, keyed by PowlokaId.
        /// </summary>
        public Dictionary<int, ICollection<ColorTexture>> ListaPowlok { get; set; }
        /// <summary>
        /// Price of the product for each coating, keyed by PowlokaId.
        /// </summary>
        public Dictionary<int, Ceny> ZestawCen { get; set; }
    }

    /// <summary>
    /// Dach and Elewacja are two separate product lists of the group. Either one is null when the
    /// JSON has no such field, so readers must check both.
    /// </summary>
    public class ProductGroup
    {
        public int ProductGroupId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ImagePath { get; set; }
        /// <summary>
        /// Products are listed here in the service's order.
        /// </summary>
        public List<Product> Dach { get; set; }
        public List<Product> Elewacja { get; set; }
    }

    /// <summary>
    /// One coating as the service describes it. Apart from Poblysk and the id, every field is free
    /// text and is compared as such wherever it is matched.
    /// </summary>
    public class Powloka
    {
        public int PowlokaId { get; set; }
        public string Name { get; set; }
        public string Producent { get; set; }
        public string Gwarancja { get; set; }
        public string NazwaPowlokiCeramiczna { get; set; }
        public string Sklad { get; set; }
        public string SystemPowlekania { get; set; }
        public string GruboscPowloki { get; set; }
        public string RodzajMasa { get; set; }
        public string KlasafSrodowiskowa { get; set; }
        public string ReakcjaOgien { get; set; }
        public string Odpornosc { get; set; }
        public string Komentarz { get; set; }
        /// <summary>
        /// A plain int, so a record without it deserializes as 0.
        /// </summary>
        public int Poblysk { get; set; }
    }

    /// <summary>
    /// A catalogue colour. It is looked up by ColorId from ColorTexture entries.
    /// </summary>
    public class Color
    {
        public int ColorId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// "#AARRGGBB"
        /// </summary>
        public string ARGBColor { get; set; }
    }

    /// <summary>
    /// Ties a colour id to its images for one coating of a product. The scales are null when the
    /// service omits them.
    /// </summary>
    public class ColorTexture
    {
        public int ColorId { get; set; }
        public string ImagePath { get; set; }
        public string TextureImagePath { get; set; }
        public double? TextureScaleX { get; set; }
        public double? TextureScaleY { get; set; }
    }

    /// <summary>
    /// One price set. Both prices are nullable, so a missing price is null, not 0.
    /// </summary>
    public class Ceny
    {
        public double? CenaNetto { get; set; }
        public double? CenaNetto07 { get; set; }
        /// <summary>
        /// A plain bool, so a missing field reads as false.
        /// </summary>
        public bool CenaM2Efektywny { get; set; }
    }

    /// <summary>
    /// The service's gutter type number; no code here tells the types apart, so it names none.
    /// </summary>
    public enum GutterType
    {
    }

    /// <summary>
    /// Diameter1 and Diameter2 are plain doubles and read as 0 when missing.
    /// </summary>
    public class Gutter
    {
        public int GutterId { get; set; }
        public string Name { get; set; }
        public string ImagePath { get; set; }
        public string Description { get; set; }
        public double Diameter1 { get; set; }
        public double Diameter2 { get; set; }
        /// <summary>
        /// The enum names no members, so any number the service sends is kept as a bare enum value.
        /// </summary>
        public GutterType Typ { get; set; }
        /// <summary>
        /// Colour ids.
        /// </summary>
        public List<int> GutterColors { get; set; }
    }

    /// <summary>
    /// A product's prices alone, with the same shape as Product.ZestawCen. DownloaderForm hands a
    /// list of these to Database.UpdatePriceLists.
    /// </summary>
    public class ProductPrices
    {
        public int ProductId { get; set; }
        public Dictionary<int, Ceny> ZestawCen { get; set; }
    }
}
