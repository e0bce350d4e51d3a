// Stand-in for host namespaces that src imports but takes no type from: each holds one empty marker.
namespace TORLATIX.Core.Converters { internal static class NamespaceMarker { } }

namespace TORLATIX.Core.Utils { internal static class NamespaceMarker { } }

namespace TORLATIX.Core.UI.WinFormsControls { internal static class NamespaceMarker { } }

namespace ValvaRia.Interfaces { internal static class NamespaceMarker { } }

namespace ValvaRia.SharedResources.Globalization { internal static class NamespaceMarker { } }
