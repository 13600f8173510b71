using UnityEngine;

/// <summary>
/// The player's gun.
/// </summary>
public class Gun : MonoBehaviour {

	/// <summary>
	/// True while the scope is up.
	/// </summary>
	public static bool TempboolMove;
}
