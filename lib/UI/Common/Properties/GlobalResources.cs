/*
 * Gives the assembly's embedded bitmaps by name through one ResourceManager, created on first use
 * and kept for later calls.
 */
namespace AutomationMachine.UI.Common.Properties {
    public class GlobalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The manager reads the resource set named after this class's full name from
                    // this class's assembly.
                    resourceMan = new global::System.Resources.ResourceManager("AutomationMachine.UI.Common.Properties.GlobalResources", typeof(GlobalResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static System.Drawing.Bitmap options {
            get {
                // GetObject gives null for a name the set lacks, so the property is then null; a
                // missing resource set throws instead.
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("options")));
            }
        }
        
        public static System.Drawing.Bitmap help {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help")));
            }
        }
    }
}
