/*
 * Turns a Color into a display name by looking up the color's Name as a key in this assembly's
 * LocalizedColorEditResource resources, and falls back to the Name itself.
 */
using System.Resources;
using System.Drawing;
using System.Reflection;

namespace SelmeVia {
    /// <summary>
    /// LocalizedColorEditResource Class
    /// </summary>
    public class LocalizedColorEditResource {
        /// <summary>
        /// Created once for the type and shared by all lookups.
        /// </summary>
        private static ResourceManager resourceManager
            = new ResourceManager("SelmeVia.LocalizedColorEditResource", typeof(LocalizedColorEditResource).Assembly);

        /// <summary>
        /// Resource Manager
        /// </summary>
        public static ResourceManager ResourceManager {
            get {
                return resourceManager;
            }
        }

        /// <summary>
        /// Get string of color name
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static string GetColorName(Color color) {
            try {
                // A missing key returns null and any exception is swallowed, so both cases end at
                // the fallback below and return the color's own Name.
                string name = LocalizedColorEditResource.resourceManager.GetString(color.Name);
                if (name != null) {
                    return name;
                }
                
            } catch {
            }
            return color.Name;
        }
    }
}
