using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.App.ReWe.Common
{
    public static class GuiUtilities
    {
        /// <summary>True when the rectangle overlaps the working area of at least one screen.</summary>
        public static bool IsVisibleOnAnyScreen(Rectangle rectangle)
        {
            return Screen.AllScreens.Any(s => s.WorkingArea.IntersectsWith(rectangle));
        }
    }
}
