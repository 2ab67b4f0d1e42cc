/*
 * Sets the scene's ambient light to a blend of two color variables, weighted by a float variable.
 * OnEnter applies the blend once and then finishes the action, unless everyFrame is set, in which
 * case OnUpdate keeps reapplying it.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions {
    [ActionCategory("Color")]
    [Tooltip("Set a Color Lerp")]
    public class ColorLerp : FsmStateAction {
        [UIHint(UIHint.Variable)]
        [RequiredField]
        [Tooltip("The Lightest Color you need")]
        public FsmColor Ambientlight;

        [UIHint(UIHint.Variable)]
        [RequiredField]
        [Tooltip("The Darkest Color you need")]
        public FsmColor AmbientDark;

        [UIHint(UIHint.Variable)]
        [RequiredField]
        [Tooltip("The Value of the lerp")]
        public FsmFloat SliderValue;

        public bool everyFrame;

        public override void Reset() {
        }

        public override void OnEnter() {
            // Color.Lerp clamps the weight to 0..1, so 0 gives Ambientlight and 1 gives
            // AmbientDark. For example, white to black at 0.25 gives grey at 0.75.
            RenderSettings.ambientLight = Color.Lerp(Ambientlight.Value, AmbientDark.Value, SliderValue.Value);
            if (!everyFrame)
                Finish();
        }

        public override void OnUpdate() {
            // With everyFrame, this runs every frame, so slider changes show at once.
            RenderSettings.ambientLight = Color.Lerp(Ambientlight.Value, AmbientDark.Value, SliderValue.Value);
        }
    }

}
