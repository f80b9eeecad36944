/*
 * Tests conversion between the AlderixModel records and the BT classes, price-list merging,
 * Database.IsEmpty and serialization. Each conversion builds a BT object from a record and turns
 * it back, then checks kept values and the defaults that unset fields come back with.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AlderixDBInterface.AlderixModel;
using Newtonsoft.Json;
using Xunit;

namespace Alderix.Core.Tests
{
    public class RecordTests
    {
        [Fact]
        public void EachRecordTravelsToItsClassAndBack()
        {
            Product product = new Product
            {
                ProductId = 7, Name = "Modena", Kat = 9, GlebokoscProfilu = 0, WysokoscProfilu = -2, PdfKarta = "karta.pdf",
                ListaPowlok = new Dictionary<int, ICollection<ColorTexture>> { { 1, new List<ColorTexture> { new ColorTexture { ColorId = 3, TextureScaleX = 2 } } } },
                ZestawCen = new Dictionary<int, Ceny> { { 1, new Ceny { CenaNetto = 35, CenaM2Efektywny = true } } }
            };
            Product back = new BTProduct(product, true).GetProduct();
            Assert.Equal(9, back.Kat);
            // A profile depth of 0 and a height of -2 both come back null.
            Assert.Null(back.GlebokoscProfilu);
            Assert.Null(back.WysokoscProfilu);
            Assert.Equal("karta.pdf", back.PdfKarta);
            // An unset PdfMontaz comes back as an empty string, not null.
            Assert.Equal(string.Empty, back.PdfMontaz);
            ColorTexture texture = back.ListaPowlok[1].Single();
            Assert.Equal(3, texture.ColorId);
            Assert.Equal(2, texture.TextureScaleX);
            // An unset TextureScaleY comes back as 1.
            Assert.Equal(1, texture.TextureScaleY);
            Assert.Equal(35, back.ZestawCen[1].CenaNetto);
            // An unset CenaNetto07 stays null.
            Assert.Null(back.ZestawCen[1].CenaNetto07);
            Assert.True(back.ZestawCen[1].CenaM2Efektywny);

            BTColor color = new BTColor(new Color { ColorId = 2, Name = "RAL 3009", ARGBColor = "#FF336699" });
            // The hex string becomes a signed int; 0xFF336699 is above int.MaxValue, so the
            // expected value is negative and needs unchecked.
            Assert.Equal(unchecked((int)0xFF336699), color.ARGBColor);
            Assert.Equal("#FF336699", color.GetColor().ARGBColor);

            Powloka coating = new BTMaterial(new Powloka { PowlokaId = 3, Poblysk = 1, Gwarancja = "30 lat" }).GetPowloka();
            Assert.Equal(1, coating.Poblysk);
            Assert.Equal("30 lat", coating.Gwarancja);

            Gutter gutter = new BTGutter(new Gutter { GutterId = 1, Diameter1 = 125, Diameter2 = 90, GutterColors = new List<int> { 1, 4 } }).GetGutter();
            // The diameters come back as doubles.
            Assert.Equal(new[] { 125.0, 90.0 }, new[] { gutter.Diameter1, gutter.Diameter2 });
            Assert.Equal(new[] { 1, 4 }, gutter.GutterColors);

            ProductGroup group = new BTProductGroup(new ProductGroup { ProductGroupId = 4, Dach = new List<Product> { product }, Elewacja = new List<Product>() }).GetProductGroup();
            Assert.Equal(7, group.Dach.Single().ProductId);
        }

        [Fact]
        public void UpdatePriceListsSkipsUnknownIdsAndPrefersTheWall()
        {
            Database db = Ui.Catalogue();
            BTProductGroup group = db.Groups.First();
            BTProduct roof = group.Roofs.First();
            // A wall with the roof's ProductID, so both match the same price entry.
            BTProduct wall = new BTProduct(roof.GetProduct(), true);
            group.Walls.Add(wall);

            // Id 999 matches no product and is skipped without error.
            db.UpdatePriceLists(new List<ProductPrices>
            {
                new ProductPrices { ProductId = 999, ZestawCen = new Dictionary<int, Ceny>() },
                new ProductPrices { ProductId = roof.ProductID, ZestawCen = new Dictionary<int, Ceny> { { 2, new Ceny { CenaNetto = 99 } } } }
            });

            Assert.Equal(99, wall.Prices[2].NetPrice);
            // The roof keeps the catalogue's 40 while the wall takes 99.
            Assert.Equal(40, roof.Prices[2].NetPrice);
        }

        [Fact]
        public void IsEmptyUntilGroupsMaterialsAndColorsAllHoldEntries()
        {
            Assert.True(new Database().IsEmpty());
            Database db = Ui.Catalogue();
            Assert.False(db.IsEmpty());
            db.Colors.Clear();
            // Emptying any one of groups, materials or colours is enough, and a null list counts
            // as empty.
            Assert.True(db.IsEmpty());
            db.Materials = null;
            Assert.True(db.IsEmpty());
        }

        [Fact]
        public void SerializationKeepsEveryField()
        {
            Database db = Ui.Catalogue();
            string path = Path.GetTempFileName();

            // GetTempFileName has already made an empty file, which SerializeDatabase replaces.
            SerializationService.SerializeDatabase(db, path);

            // Comparing the JSON of both databases catches any field lost on the way.
            Assert.Equal(JsonConvert.SerializeObject(db), JsonConvert.SerializeObject(SerializationService.DeserializeDbFromFile(path)));
        }
    }
}
