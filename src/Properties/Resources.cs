/*
 * Typed access to Resources.resx: the logos BlachoForm shows above the product and gutter tabs.
 */
using System.Drawing;
using System.Resources;

namespace Alderix.Core.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("Alderix.Core.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        /// <summary>
        /// Logo of the product tabs.
        /// </summary>
        internal static Bitmap bt_2020L
        {
            get { return (Bitmap)ResourceManager.GetObject("bt_2020L"); }
        }

        /// <summary>
        /// Logo of the gutter tab.
        /// </summary>
        internal static Bitmap KROP_2020l
        {
            get { return (Bitmap)ResourceManager.GetObject("KROP_2020l"); }
        }
    }
}
