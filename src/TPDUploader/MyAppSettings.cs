/*
 * Settings class with an empty parameterless constructor.
 */
namespace TPDUploader
{
	internal sealed partial class MyAppSettings
	{
		public MyAppSettings()
		{
		}
	}
}
