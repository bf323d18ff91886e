/*
 * Input styles for a virtual keyboard, with Default as the zero value.
 */
namespace Calviren.Platform
{
	public enum VirtualKeyboardType
	{
		Default,
		Secure,
		Email,
		Search,
		Numeric
	}
}
