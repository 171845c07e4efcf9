/*
 * Reads the product title from the assembly's embedded string resources through one lazily created
 * ResourceManager.
 */
namespace AutomationMachine.UI.Controls.Properties {
    public class GlobalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AutomationMachine.UI.Controls.Properties.GlobalResources", typeof(GlobalResources).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static string ProductTitle {
            get {
                // GetString looks up the current UI culture first and falls back to neutral
                // resources; a missing name gives null.
                return ResourceManager.GetString("ProductTitle");
            }
        }
    }
}
