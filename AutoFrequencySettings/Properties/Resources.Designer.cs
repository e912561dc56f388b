namespace AutoFrequency.Settings.Properties {
    
    
    /// <summary>
    /// Strongly typed access to Properties/Resources.resx, which holds the Search button image.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AutoFrequency.Settings.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap Search {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Search")));
            }
        }
    }
}
