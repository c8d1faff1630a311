namespace EvveRen.Properties {
    
    /// <summary>
    ///   Strongly-typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("EvveRen.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Image shown when a picture cannot be loaded.
        /// </summary>
        internal static System.Drawing.Bitmap no {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("no")));
            }
        }
    }
}
