/*
 * Stand-in for third-party packages (not served by any registry) that some scripts import
 * without using any of their types: only the namespaces are declared, so the imports resolve.
 */
namespace TexturePackerLoader { }
namespace TexturePacker_Loader { }
namespace SKienzle.TexturePacker { }
namespace Lean2DExtrude { }
namespace UC { }
namespace Assets.Scripts { }
