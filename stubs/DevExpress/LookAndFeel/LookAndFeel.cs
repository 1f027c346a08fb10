// Stand-in for DevExpress (LookAndFeel, Skins, UserSkins): written from this program's calls; keeps the skin chosen (Windows Forms draws its own look).
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public UserLookAndFeel(object aOwner)
        {
            Owner = aOwner;
        }

        public object Owner { get; }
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
        public static bool FormSkinsEnabled { get; private set; }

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
        public static bool Registered { get; private set; }

        public static void Register()
        {
            Registered = true;
        }
    }
}
