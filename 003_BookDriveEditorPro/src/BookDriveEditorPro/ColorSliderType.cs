/*
 * Defines four color slider kinds, with explicit values 0 to 3.
 */
namespace BookDriveEditorPro
{
	public enum ColorSliderType
	{
		Gradient = 0,
		InnerGradient = 1,
		OuterGradient = 2,
		Threshold = 3
	}
}
