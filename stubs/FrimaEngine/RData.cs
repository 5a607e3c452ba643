// Replacement of the FrimaEngine library's resource data reference, written from its callers:
// they only hold and hand on references to it.
namespace FrimaEngine
{
	public class RData
	{
	}
}
