using System.Drawing;
using DevExpress.Utils;

namespace Dorrinex.Resources.ImageCollections
{
    /// <summary>
    /// The program's image list named by ListKey ("Images16", "Images24"). The art is not in the
    /// commit: every index holds a blank image of the collection's size.
    /// </summary>
    public class ResourceImageCollection : ImageCollection
    {
        private const int Anzahl = 1553;
        private string _listKey;

        public string ListKey
        {
            get { return _listKey; }
            set
            {
                _listKey = value;
                var leer = new Bitmap(ImageSize.Width, ImageSize.Height);
                Images.Clear();
                for (int i = 0; i < Anzahl; i++)
                    Images.Add(leer);
            }
        }
    }
}
