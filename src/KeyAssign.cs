/*
 * Maps each of the 21 chip kinds to its own keyboard key, and answers whether that key was pressed
 * by asking Global.Input管理. No two chips share a key, so a single press matches exactly one chip.
 * The answer covers only keys gathered up to the most recent poll, so it stays the same until the
 * next poll.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace StrokeStyleT
{
	/// <summary>
	/// チップごとのキー割り当て。
	/// </summary>
	public class KeyAssign
	{
		/// <summary>
		/// 既定のキー割り当て。シンバルは数字キーとQ列、タムは右手側、バスはスペース。
		/// </summary>
		private readonly Dictionary<Eチップ, Keys> dicキー割り当て = new Dictionary<Eチップ, Keys>() {
			{ Eチップ.China, Keys.D1 },
			{ Eチップ.LeftCrash, Keys.Q },
			{ Eチップ.Splash, Keys.D2 },
			{ Eチップ.HiHat_Open, Keys.W },
			{ Eチップ.HiHat_HalfOpen, Keys.E },
			{ Eチップ.HiHat_Close, Keys.A },
			{ Eチップ.HiHat_Foot, Keys.Z },
			{ Eチップ.Snare, Keys.S },
			{ Eチップ.Snare_OpenRim, Keys.D },
			{ Eチップ.Snare_ClosedRim, Keys.X },
			{ Eチップ.Snare_Ghost, Keys.C },
			{ Eチップ.Bass, Keys.Space },
			{ Eチップ.Tom1, Keys.F },
			{ Eチップ.Tom1_Rim, Keys.R },
			{ Eチップ.Tom2, Keys.G },
			{ Eチップ.Tom2_Rim, Keys.T },
			{ Eチップ.Tom3, Keys.H },
			{ Eチップ.Tom3_Rim, Keys.Y },
			{ Eチップ.Ride, Keys.J },
			{ Eチップ.Ride_Cup, Keys.U },
			{ Eチップ.RightCrash, Keys.K },
		};

		/// <summary>
		/// 前回のポーリング以降に、そのチップに割り当てたキーが押されたなら true。
		/// </summary>
		public bool b押された( Eチップ eチップ )
		{
			// The indexer throws KeyNotFoundException for a chip that has no entry; every Eチップ
			// value has one.
			return Global.Input管理.bキーが押された( this.dicキー割り当て[ eチップ ] );
		}
	}
}
