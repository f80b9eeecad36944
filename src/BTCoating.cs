/*
 * Converts one colour texture of a coating between the ColorTexture record and the catalogue. The
 * constructor fills a missing texture scale with 1 and GetColorTexture always writes both scales
 * back, so a null scale returns from a round trip as 1.
 */
using AlderixDBInterface.AlderixModel;

namespace Alderix.Core
{
    /// <summary>
    /// Coating Class
    /// </summary>
    public class BTCoating
    {
        /// <summary>
        /// Coating Color ID
        /// </summary>
        public int ColorID { get; set; }
        /// <summary>
        /// Color Thumbnail File Path
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// Faded Material Texture File Path
        /// </summary>
        public string TextureImagePath { get; set; }
        /// <summary>
        /// Faded Material Texture X Scale
        /// </summary>
        public double TextureScaleX { get; set; }
        /// <summary>
        /// Faded Material Texture Y Scale
        /// </summary>
        public double TextureScaleY { get; set; }

        public BTCoating() { }

        public BTCoating(ColorTexture colorTexture)
        {
            ColorID = colorTexture.ColorId;
            ImagePath = colorTexture.ImagePath;
            TextureImagePath = colorTexture.TextureImagePath;
            // Here 1, not 0, is the fallback for a missing number, unlike the product and price
            // classes where 0 marks an absent value.
            TextureScaleX = colorTexture.TextureScaleX ?? 1;
            TextureScaleY = colorTexture.TextureScaleY ?? 1;
        }

        public ColorTexture GetColorTexture()
        {
            return new ColorTexture { ColorId = ColorID, ImagePath = ImagePath, TextureImagePath = TextureImagePath, TextureScaleX = TextureScaleX, TextureScaleY = TextureScaleY };
        }
    }
}
