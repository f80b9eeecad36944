/*
 * Mirrors one coating material record (Powloka) field for field: the constructor reads the record
 * and GetPowloka builds a new one from the current values. All text fields pass through unchanged,
 * nulls included, so a round trip returns the same strings. The only conversion is Poblysk, which
 * becomes the Glossiness enum on the way in and an int again on the way out.
 */
using AlderixDBInterface.AlderixModel;

namespace Alderix.Core
{
    /// <summary>
    /// Material Class
    /// </summary>
    public class BTMaterial
    {
        /// <summary>
        /// Material ID
        /// </summary>
        public int MaterialID { get; set; }
        public string MaterialName { get; set; }
        public string Manufacturer { get; set; }
        public string Warranty { get; set; }
        public string CoatingName { get; set; }
        public string Contents { get; set; }
        public string CoatingType { get; set; }
        public string CoatingThickness { get; set; }
        public string TypeDensity { get; set; }
        public string EnvironmentalClass { get; set; }
        public string Combustibility { get; set; }
        public string FireResistance { get; set; }
        public string Description { get; set; }
        public Glossiness Glossiness { get; set; }

        public BTMaterial() { }

        public BTMaterial(Powloka material)
        {
            MaterialID = material.PowlokaId;
            MaterialName = material.Name;
            Manufacturer = material.Producent;
            Warranty = material.Gwarancja;
            CoatingName = material.NazwaPowlokiCeramiczna;
            Contents = material.Sklad;
            CoatingType = material.SystemPowlekania;
            CoatingThickness = material.GruboscPowloki;
            TypeDensity = material.RodzajMasa;
            EnvironmentalClass = material.KlasafSrodowiskowa;
            Combustibility = material.ReakcjaOgien;
            FireResistance = material.Odpornosc;
            Description = material.Komentarz;
            // The explicit cast checks nothing, so a Poblysk number with no matching Glossiness
            // member is kept as it is and written back unchanged by GetPowloka.
            Glossiness = (Glossiness)material.Poblysk;
        }

        /// <summary>
        /// Builds a fresh record on every call, so changing that record afterwards does not alter
        /// this object.
        /// </summary>
        public Powloka GetPowloka()
        {
            return new Powloka
            {
                PowlokaId = MaterialID,
                Name = MaterialName,
                Producent = Manufacturer,
                Gwarancja = Warranty,
                NazwaPowlokiCeramiczna = CoatingName,
                Sklad = Contents,
                SystemPowlekania = CoatingType,
                GruboscPowloki = CoatingThickness,
                RodzajMasa = TypeDensity,
                KlasafSrodowiskowa = EnvironmentalClass,
                ReakcjaOgien = Combustibility,
                Odpornosc = FireResistance,
                Komentarz = Description,
                Poblysk = (int)Glossiness
            };
        }
    }
}
