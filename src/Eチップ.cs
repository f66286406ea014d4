/*
 * Lists the 21 chip kinds, one per drum or cymbal stroke; KeyAssign gives every kind its own key.
 */
namespace StrokeStyleT
{
	/// <summary>
	/// チップの種類。
	/// </summary>
	public enum Eチップ
	{
		LeftCrash,
		China,
		Splash,
		HiHat_Open,
		HiHat_HalfOpen,
		HiHat_Close,
		HiHat_Foot,
		Snare,
		Snare_OpenRim,
		Snare_ClosedRim,
		Snare_Ghost,
		Bass,
		Tom1,
		Tom1_Rim,
		Tom2,
		Tom2_Rim,
		Tom3,
		Tom3_Rim,
		Ride,
		Ride_Cup,
		RightCrash,
	}
}
