using UnityEngine;

namespace HutongGames.PlayMaker.Actions
{
	[Tooltip("Sets a new graphics quality level.")]
	[ActionCategory("QualitySettings")]
	public class SetQualityLevel : FsmStateAction
	{
		[Tooltip("The name of the quality level so to say. leave empty if using quality index")]
		[RequiredField]
		public FsmString qualityName;
		
		[Tooltip("The index of the quality level so to say. 0 is the first quality level in the list. Leave to 'none' when using 'quality name'.")]
		[RequiredField]
		public FsmInt qualityIndex;
		
		[Tooltip("Set to True to force expensive changes to be applied when changing quality level")]
		public FsmBool applyExpensiveChanges;

		public override void Reset()
		{
			qualityName = "Fastest";
			qualityIndex = new FsmInt { UseVariable = true };
			applyExpensiveChanges = false;
		}
		
		public override void OnEnter()
		{
			// Index 0 is the first level in the project's quality list. With applyExpensiveChanges
			// false, Unity may leave costly changes such as anti-aliasing unapplied to avoid a
			// hitch. With the index left none, the level is the one named qualityName.
			QualitySettings.SetQualityLevel(qualityIndex.IsNone ? System.Array.IndexOf(QualitySettings.names, qualityName.Value) : qualityIndex.Value, applyExpensiveChanges.Value); 
			Finish();
		}
	}
}
