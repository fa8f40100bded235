/*
 * Enumerates dock positions for a page, plus a None option.
 */
namespace SolidEdgeSDK.AddIn
{
	public enum EdgeBarPageDock
	{
		Left,
		Rigth,
		Top,
		Button,
		None
	}
}
