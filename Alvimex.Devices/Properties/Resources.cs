using System.Drawing;
using System.Resources;

namespace Alvimex.Devices.Properties
{
    /// <summary>
    /// The images of the option controls, from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resourceManager;

        internal static ResourceManager ResourceManager =>
            _resourceManager ??= new ResourceManager("Alvimex.Devices.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap BntReturn => (Bitmap)ResourceManager.GetObject("BntReturn");
    }
}
