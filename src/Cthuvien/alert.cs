using Infragistics.Win.Misc;

namespace Cthuvien
{
    /// <summary>A button.</summary>
    public class nut : UltraButton { }

    /// <summary>Desktop pop-up notices of the main window.</summary>
    public class alert : UltraDesktopAlert { }
}
