// Stand-in for RootMotion's Final IK; no pose is solved here.
using UnityEngine;

namespace RootMotion.FinalIK
{
    public class AimIK : MonoBehaviour
    {
        public IKSolverAim solver = new IKSolverAim();
    }

    public class IKSolverAim
    {
        public Transform transform;
        public Vector3 axis;
    }

    public class FullBodyBipedIK : MonoBehaviour
    {
    }
}
