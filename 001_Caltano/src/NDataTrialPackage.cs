using UnityEngine;
/// <summary>
/// description: 试跑包
/// </summary>
public class NDataTrialPackage : NDataPackage {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
