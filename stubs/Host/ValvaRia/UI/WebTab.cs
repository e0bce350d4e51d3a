// Stand-in for the host's list of web settings tabs (the index of a tab in the web settings control).
namespace TORLATIX.ValvaRia.UI
{
    public enum WebTab
    {
        RestoreWeb = 5,
    }
}
