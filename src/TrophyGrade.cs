/*
 * Trophy grades from Platinum at zero down to Bronze at three.
 */
namespace Calviren.Platform
{
	public enum TrophyGrade
	{
		Platinum,
		Gold,
		Silver,
		Bronze
	}
}
