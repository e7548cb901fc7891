// Stand-in for namespaces the game imports but uses nothing from (P31, FenveDex.AudioService, Utils): one placeholder type each.
namespace P31 {
	internal static class Placeholder { }
}

namespace FenveDex.AudioService {
	internal static class Placeholder { }
}

namespace Utils {
	internal static class Placeholder { }
}
