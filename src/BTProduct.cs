/*
 * Holds one roofing or wall product and converts it to and from the Product database record. The
 * constructor copies every record field, turning nullable numbers into 0, coatings into BTCoating
 * lists and price sets into BTPRiceTag objects. GetProduct rebuilds a fresh record the opposite
 * way and leaves numeric fields unset when their value is not above 0, so 0 marks a missing number
 * in both directions. The seven document paths travel as one ordered list, so both methods must
 * keep the same slot order.
 */
using AlderixDBInterface.AlderixModel;
using System.Collections.Generic;
using System.Linq;

namespace Alderix.Core
{
    /// <summary>
    /// Product Class
    /// </summary>
    public class BTProduct
    {
        /// <summary>
        /// ProductID
        /// </summary>
        public int ProductID { get; set; }
        public string ProductName { get; set; }
        public bool IsWall { get; set; }
        public int ProductTypeId { get; set; }
        public string TotalWidth { get; set; }
        public string ActualWidth { get; set; }
        public string SteelThickness { get; set; }
        public string AluThickness { get; set; }
        public string RibDeflectionHeight { get; set; }
        public string TileDeflectionHeight { get; set; }
        public double ProfileDepth { get; set; }
        public double ProfileHeight { get; set; }
        public string TileModuleLength { get; set; }
        public string StepLengthModule { get; set; }
        public string MinSheetLength { get; set; }
        public string MaxSheetLength { get; set; }
        public string Wavelength { get; set; }
        public double EdgeHeight { get; set; }
        public double ClickHeight { get; set; }
        public double Angle { get; set; }
        public double ModulesPerSquareM { get; set; }
        public string UpperShelf { get; set; }
        public string LowerShelf { get; set; }
        public string ShelfStiffeningDepth { get; set; }
        public string WallStiffeningDepth { get; set; }
        public string BumpMap { get; set; }
        public double BumpScaleX { get; set; }
        public double BumpScaleY { get; set; }
        public int PatternImage { get; set; }
        public string RecommendedLength { get; set; }
        /// <summary>
        /// Seven document paths in a fixed order, set by the constructor and read back by position
        /// in GetProduct; entries may be null.
        /// </summary>
        public List<string> PdfFiles { get; set; }
        /// <summary>
        /// Coating lists keyed by the same int keys as the record's ListaPowlok, each list
        /// converted item by item through BTCoating.
        /// </summary>
        public Dictionary<int, List<BTCoating>> Materials { get; set; }
        /// <summary>
        /// Price tags keyed by the keys of the record's ZestawCen; Database.UpdatePriceLists
        /// replaces this whole dictionary.
        /// </summary>
        public Dictionary<int, BTPRiceTag> Prices { get; set; }

        public BTProduct() { }

        /// <summary>
        /// IsWall is taken from the caller rather than from the record, and GetProduct does not
        /// write it back.
        /// </summary>
        public BTProduct(Product product, bool isWall)
        {
            ProductID = product.ProductId;
            ProductName = product.Name;

            // ListaPowlok and ZestawCen are read directly, so both must be non-null; every entry
            // becomes a new BTCoating or BTPRiceTag held in new dictionaries and lists.
            Materials = product.ListaPowlok.ToDictionary(k => k.Key, k => k.Value.Select(v => new BTCoating(v)).ToList());
            Prices = product.ZestawCen.ToDictionary(k => k.Key, k => new BTPRiceTag(k.Value));

            IsWall = isWall;
            ProductTypeId = product.productTypeId;
            TotalWidth = product.SzerokoscCalkowita;
            ActualWidth = product.SzerokoscKryciaRzeczywistego;
            SteelThickness = product.GruboscBlachyStal;
            AluThickness = product.GruboscBlachyAl;
            RibDeflectionHeight = product.WysokoscPrzetloczeniaUskokuDachowki;
            TileDeflectionHeight = product.WysokoscStopniaUskokuDachowki;
            // A null depth becomes 0, the value GetProduct treats as absent, so a missing depth
            // stays missing after a round trip.
            ProfileDepth = product.GlebokoscProfilu ?? 0;
            ProfileHeight = product.WysokoscProfilu ?? 0;
            TileModuleLength = product.DlugoscModuluDachowki;
            StepLengthModule = product.DlugoscStopniaModul;
            MinSheetLength = product.MinDlugoscArkusza;
            MaxSheetLength = product.MaxDlugoscArkusza;
            Wavelength = product.DlugoscFali;
            EdgeHeight = product.WysokoscRabka ?? 0;
            ClickHeight = product.WysokoscClick ?? 0;
            Angle = product.Kat ?? 0;
            ModulesPerSquareM = product.IloscModulowNaM2 ?? 0;
            RecommendedLength = product.ZalecanaDlugosc;
            UpperShelf = product.PolkaGorna;
            LowerShelf = product.PolkaDolna;
            ShelfStiffeningDepth = product.GlebokoscUsztywnienPolkiDolnejGornej;
            WallStiffeningDepth = product.GlebokoscUsztywnienSciankiSkosnej;
            BumpMap = product.BumpImagePath;
            BumpScaleX = product.BumpScaleX ?? 0;
            BumpScaleY = product.BumpScaleY ?? 0;
            PatternImage = product.PatternImage ?? 0;
            // This slot order, PdfObciazenia first and PdfDeklaracje last, is the order GetProduct
            // reads back by index 0 to 6.
            PdfFiles = new List<string> { product.PdfObciazenia, product.PdfSurowce, product.PdfMontaz, product.PdfKarta, product.PdfGwarancja, product.PdfCertyfikat, product.PdfDeklaracje };
        }

        /// <summary>
        /// Materials, Prices and PdfFiles are skipped when null, leaving those record fields as a
        /// new Product sets them.
        /// </summary>
        public Product GetProduct()
        {
            Product product = new Product();

            product.ProductId = ProductID;
            product.Name = ProductName;

            if (Materials != null)
            {
                // Builds List-valued entries first and then copies them into a dictionary with
                // ICollection values, because a dictionary of lists cannot be assigned to one of
                // collections directly.
                Dictionary<int, List<ColorTexture>> colorTextures = Materials.ToDictionary(k => k.Key, v => v.Value.Select(n => n.GetColorTexture()).ToList());
                product.ListaPowlok = new Dictionary<int, ICollection<ColorTexture>>();
                foreach (KeyValuePair<int, List<ColorTexture>> item in colorTextures)
                {
                    product.ListaPowlok.Add(item.Key, item.Value);
                }
            }

            if (Prices != null)
            {
                product.ZestawCen = Prices.ToDictionary(k => k.Key, k => k.Value.GetCeny());
            }

            product.SzerokoscCalkowita = TotalWidth;
            product.SzerokoscKryciaRzeczywistego = ActualWidth;
            product.GruboscBlachyStal = SteelThickness;
            product.GruboscBlachyAl = AluThickness;
            product.WysokoscPrzetloczeniaUskokuDachowki = RibDeflectionHeight;
            product.WysokoscStopniaUskokuDachowki = TileDeflectionHeight;
            // Zero or negative numbers are treated as absent and not written; for example
            // ProfileDepth 0 leaves GlebokoscProfilu unset, and -2 is dropped as well.
            if (ProfileDepth > 0)
                product.GlebokoscProfilu = ProfileDepth;
            if (ProfileHeight > 0)
                product.WysokoscProfilu = ProfileHeight;
            product.DlugoscModuluDachowki = TileModuleLength;
            product.DlugoscStopniaModul = StepLengthModule;
            product.MinDlugoscArkusza = MinSheetLength;
            product.MaxDlugoscArkusza = MaxSheetLength;
            product.DlugoscFali = Wavelength;
            if (EdgeHeight > 0)
                product.WysokoscRabka = EdgeHeight;
            if (ClickHeight > 0)
                product.WysokoscClick = ClickHeight;
            if (Angle > 0)
                product.Kat = Angle;
            if (ModulesPerSquareM > 0)
                product.IloscModulowNaM2 = ModulesPerSquareM;
            product.ZalecanaDlugosc = RecommendedLength;
            product.PolkaGorna = UpperShelf;
            product.PolkaDolna = LowerShelf;
            product.GlebokoscUsztywnienPolkiDolnejGornej = ShelfStiffeningDepth;
            product.GlebokoscUsztywnienSciankiSkosnej = WallStiffeningDepth;
            product.BumpImagePath = BumpMap;
            if (BumpScaleX > 0)
                product.BumpScaleX = BumpScaleX;
            if (BumpScaleY > 0)
                product.BumpScaleY = BumpScaleY;
            if (PatternImage > 0)
                product.PatternImage = PatternImage;

            // Reads slots 0 to 6 by index, so a non-null list must hold at least seven entries;
            // null slots are stored as empty strings, so a null path comes back as an empty one.
            if (PdfFiles != null)
            {
                product.PdfObciazenia = PdfFiles[0] ?? string.Empty;
                product.PdfSurowce = PdfFiles[1] ?? string.Empty;
                product.PdfMontaz = PdfFiles[2] ?? string.Empty;
                product.PdfKarta = PdfFiles[3] ?? string.Empty;
                product.PdfGwarancja = PdfFiles[4] ?? string.Empty;
                product.PdfCertyfikat = PdfFiles[5] ?? string.Empty;
                product.PdfDeklaracje = PdfFiles[6] ?? string.Empty;
            }

            product.productTypeId = ProductTypeId;

            return product;
        }
    }
}
