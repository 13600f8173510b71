using UnityEngine;

/// <summary>
/// The player's gun.
/// </summary>
public class Gun : MonoBehaviour {

	/// <summary>
	/// True while the scope is up.
	/// </summary>
	public static bool TempboolMove;

	/// <summary>
	/// The scope button: raises the scope, or lowers it when it is up.
	/// </summary>
	public void ScopeBtn () {
		TempboolMove = !TempboolMove;
	}
}
