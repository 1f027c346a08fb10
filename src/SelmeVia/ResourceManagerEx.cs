using System.Text;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace SelmeVia
{
    class ResourceManagerEx : System.Resources.ResourceManager
    {
        /// <summary>
        /// Captured once when the type is first used, so later changes to the thread's UI culture
        /// do not affect lookups.
        /// </summary>
        public static System.Globalization.CultureInfo Culture = System.Globalization.CultureInfo.CurrentUICulture;
        public ResourceManagerEx(string baseName)
            : base(baseName, System.Reflection.Assembly.GetExecutingAssembly())
        {
        }

        /// <summary>
        /// Ignores the thread culture; every lookup uses the static Culture.
        /// </summary>
        public override string GetString(string name)
        {
            //Return the string
            return base.GetString(name, Culture);
        }
    }
}
