using System.Drawing;

namespace Dorrinex.App.ReWe.StatusBuchhaltung.Properties
{
    /// <summary>
    /// The part's resources. The art is not in the commit: the images are blank, in their size.
    /// </summary>
    internal static class Resources
    {
        /// <summary>The image of the settings dialog (24 x 24, as the toolbar's).</summary>
        internal static Bitmap Einstellungen
        {
            get { return new Bitmap(24, 24); }
        }
    }
}
