namespace WifiMonitor.Properties {
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's images, read from the embedded Resources.resx.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("WifiMonitor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap norvivia_logo {
            get { return (Bitmap)ResourceManager.GetObject("norvivia_logo"); }
        }

        internal static Bitmap decrypted32 {
            get { return (Bitmap)ResourceManager.GetObject("decrypted32"); }
        }

        internal static Bitmap encrypted32 {
            get { return (Bitmap)ResourceManager.GetObject("encrypted32"); }
        }
    }
}
