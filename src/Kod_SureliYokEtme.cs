using UnityEngine;

/// <summary>
/// Destroys its GameObject 7 seconds after it starts.
/// </summary>
public class Kod_SureliYokEtme : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Destroy(gameObject, 7f);
	}
}
