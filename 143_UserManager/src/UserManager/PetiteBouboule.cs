/*
 * Exposes one shared, writable static character, a filled circle glyph.
 */
namespace UserManager
{
	public class PetiteBouboule
	{
		public PetiteBouboule()
		{
		}
		public static char Value = '●';
	}
}
