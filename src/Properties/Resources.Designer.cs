namespace TELMEVEL.Properties
{
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx (written by hand: nothing generates it here).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TELMEVEL.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 人像
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("人像"); }
        }
    }
}
