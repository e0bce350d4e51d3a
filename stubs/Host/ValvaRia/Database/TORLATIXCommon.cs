// Stand-in for the host's application object: its title and its settings.
namespace TORLATIX.ValvaRia.Database
{
    public static partial class TORLATIXCommon
    {
        public static HostApplication Application { get; } = new HostApplication();
    }

    public partial class HostApplication
    {
        public string Title { get; set; } = "ValvaRia";

        public HostConfiguration Configuration { get; } = new HostConfiguration();
    }
}
