/*
 * Declares two quality levels; Mobile, as the zero value, is the default.
 */
namespace AmplifyColor
{
	public enum Quality { Mobile, Standard }
}
