/*
 * Writes several FSM variables straight into Unity's global QualitySettings when the state is
 * entered, then finishes at once, so nothing is reapplied on later frames. Reset supplies the
 * default values, and the whole block of writes is skipped while UsePreset is true.
 */
using UnityEngine;

namespace HutongGames.PlayMaker.Actions {
    [ActionCategory("QualitySettings")]
    [Tooltip("Sets personal Quality Settings (WARNING USE IT AT YOUR OWN RISK AND READ THE TOOLTIP).")]
    public class SetQualitySettings : FsmStateAction {

        [UIHint(UIHint.Variable)]
        [Tooltip("Set Texture Quality on Fraction of the original texture (only accept 0,2,4,8 as input)")]
        [RequiredField]
        public FsmInt TextureQuality;

        [RequiredField]
        [UIHint(UIHint.Variable)]
        [Tooltip("Enable or Disable Anisotropic Filtering")]
        public FsmBool _AnisotropicFiltering;

        [UIHint(UIHint.Variable)]
        [Tooltip("Set AntiAliasing Level (Accept only 0,2,4,8 as input)")]
        [RequiredField]
        public FsmInt AntiAliasingLevel;

        [UIHint(UIHint.Variable)]
        [RequiredField]
        [Tooltip("Set the VSync Count. Accept only 0,1,2 as input")]
        public FsmInt VSyncCount;

        [UIHint(UIHint.Variable)]
        [RequiredField]
        [Tooltip("Set The LOD Bias")]
        public FsmFloat LODBias;

        [Tooltip("Set the number of light pixels when illuminating an object")]
        [RequiredField]
        [UIHint(UIHint.Variable)]
        public FsmInt LightQuality;

        [Tooltip("Activate or Deactivate use of preset Settings")]
        [RequiredField]
        public bool UsePreset = true;

        /// <summary>
        /// These defaults give full-resolution textures, anisotropic filtering on, no
        /// anti-aliasing, no VSync, a LOD bias of 0.7 and one pixel light.
        /// </summary>
        public override void Reset() {
            TextureQuality = 0;
            _AnisotropicFiltering = true;
            AntiAliasingLevel = 0;
            VSyncCount = 0;
            LODBias = 0.7f;
            LightQuality = 1;
        }

        public override void OnEnter() {
            // UsePreset defaults to true, and then none is applied, so it must be cleared for
            // any of these settings to take effect. Reset leaves it unchanged.
            if (!UsePreset) {
                if (_AnisotropicFiltering.Value) {
                    QualitySettings.anisotropicFiltering = AnisotropicFiltering.Enable;
                } else {
                    QualitySettings.anisotropicFiltering = AnisotropicFiltering.Disable;
                }
                // masterTextureLimit drops that many mipmap levels, and each level halves texture
                // resolution: 0 is full size, 1 is half and 2 is a quarter.
                QualitySettings.masterTextureLimit = TextureQuality.Value;
                QualitySettings.antiAliasing = AntiAliasingLevel.Value;
                // A vSyncCount of 0 lets frames render without waiting for the display, 1 waits
                // for every vertical blank and 2 waits for every second one.
                QualitySettings.vSyncCount = VSyncCount.Value;
                // A lodBias below 1 switches objects to lower-detail LOD levels at shorter
                // distances, so the 0.7 default favours lower detail.
                QualitySettings.lodBias = LODBias.Value;
                QualitySettings.pixelLightCount = LightQuality.Value;
            }
            Finish();
        }
    }

}
