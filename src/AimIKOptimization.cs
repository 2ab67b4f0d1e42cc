/*
 * Each frame after animation, sets AimIK's aim axis to the character's forward direction.
 */
using UnityEngine;
using RootMotion.FinalIK;
 
// Example script using AimIK
public class AimIKOptimization : MonoBehaviour {
 
	public AimIK aimIK;
    public FullBodyBipedIK FBBIK;
    public Transform character;
 
	void LateUpdate() {
        // Forward is converted into the aim transform's local space.
        aimIK.solver.axis = aimIK.solver.transform.InverseTransformDirection(character.forward);
	}
}
