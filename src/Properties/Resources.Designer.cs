namespace Smart_NET.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (the comparison print logo).
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Smart_NET.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap imgPrintLogo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("imgPrintLogo"); }
        }
    }
}
