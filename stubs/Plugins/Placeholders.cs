// Stand-in for namespaces the game imports but uses nothing from (FenveDex.AudioService, Utils): one placeholder type each.
namespace FenveDex.AudioService {
	internal static class Placeholder { }
}

namespace Utils {
	internal static class Placeholder { }
}
