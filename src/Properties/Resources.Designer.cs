namespace SFCManager.Properties
{
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("SFCManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon database
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("database"); }
        }

        internal static System.Drawing.Icon terminate
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("terminate"); }
        }
    }
}
