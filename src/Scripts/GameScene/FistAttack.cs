using UnityEngine;

/// <summary>
/// Holds the GameObject that owns this fist. Start and Update do nothing.
/// </summary>
public class FistAttack : MonoBehaviour {
    public GameObject owner;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
