// Stand-in for the PlayMaker FSM plug-in.
using System;
using UnityEngine;

namespace HutongGames.PlayMaker
{
    public abstract class FsmStateAction
    {
        // No OnUpdate once finished.
        public bool Finished;
        public void Finish() { Finished = true; }

        public virtual void Reset() { }
        public virtual void OnEnter() { }
        public virtual void OnUpdate() { }
    }

    public class FsmVar<T>
    {
        public T Value;
        /// <summary>
        /// In this stub a true UseVariable alone makes IsNone true; PlayMaker's IsNone also
        /// requires the variable name to be empty.
        /// </summary>
        public bool UseVariable;

        // No variable names here.
        public bool IsNone { get { return UseVariable; } }
    }

    public class FsmInt : FsmVar<int> { public static implicit operator FsmInt(int value) { return new FsmInt { Value = value }; } }
    public class FsmFloat : FsmVar<float> { public static implicit operator FsmFloat(float value) { return new FsmFloat { Value = value }; } }
    public class FsmBool : FsmVar<bool> { public static implicit operator FsmBool(bool value) { return new FsmBool { Value = value }; } }
    public class FsmString : FsmVar<string> { public static implicit operator FsmString(string value) { return new FsmString { Value = value }; } }
    public class FsmColor : FsmVar<Color> { public static implicit operator FsmColor(Color value) { return new FsmColor { Value = value }; } }

    public enum UIHint { Variable }

    // Read by the editor only.
    public class ActionCategoryAttribute : Attribute { public ActionCategoryAttribute(string category) { } }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string text) { } }
    public class UIHintAttribute : Attribute { public UIHintAttribute(UIHint hint) { } }
    public class RequiredFieldAttribute : Attribute { }
}
