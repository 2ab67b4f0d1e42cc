using UnityEngine;
using RootMotion.FinalIK;
 
// Example script using AimIK
public class AimIKData : MonoBehaviour {

	public AimIK aimIK;
    public Vector3 character;

	// Called every frame
    void LateUpdate() {
        // Axis is local to the solver transform, so convert the world direction every frame.
        aimIK.solver.axis = aimIK.solver.transform.InverseTransformDirection(1f, 0f, 0.18f);
	}
}
