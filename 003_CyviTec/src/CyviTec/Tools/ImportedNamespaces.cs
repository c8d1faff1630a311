// Namespaces the accounting files import without using any member; each needs one type to exist in the assembly.
namespace CyviTec.Tools.Extensions { internal static class NamespaceMarker { } }
namespace CyviTec.DateUtilsTools { internal static class NamespaceMarker { } }
namespace CyviTec.Common.Data { internal static class NamespaceMarker { } }
namespace CyviTec.Enums { internal static class NamespaceMarker { } }
namespace IxvaZoUtils { internal static class NamespaceMarker { } }
