// Stand-in for DevExpress (LookAndFeel, Skins, UserSkins): written from this program's calls; keeps the skin chosen (Windows Forms draws its own look).
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public UserLookAndFeel(object aOwner)
        {
        }
        public string SkinName { get; set; } = "";
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer aContainer)
        {
            aContainer?.Add(this);
        }

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        internal static bool FormSkinsEnabled { get; private set; }

        public static void EnableFormSkins()
        {
            FormSkinsEnabled = true;
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        internal static bool Registered { get; private set; }

        public static void Register()
        {
            Registered = true;
        }
    }
}
