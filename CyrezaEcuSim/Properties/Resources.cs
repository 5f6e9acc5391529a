/*
 * Exposes three bitmaps embedded in the assembly, each property fetching its image by name through
 * one shared ResourceManager and casting the result to Bitmap.
 */
using System.Drawing;
using System.Resources;

namespace Cyreza.EcuSim.Properties
{
    /// <summary>
    /// The images in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name has to match the name the resources were embedded under, or no getter
        /// finds its image.
        /// </summary>
        private static readonly ResourceManager resourceManager = new ResourceManager("Cyreza.EcuSim.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap status
        {
            get { return (Bitmap)resourceManager.GetObject("status"); }
        }

        internal static Bitmap status_offline
        {
            get { return (Bitmap)resourceManager.GetObject("status_offline"); }
        }

        internal static Bitmap eraser
        {
            get { return (Bitmap)resourceManager.GetObject("eraser"); }
        }
    }
}
