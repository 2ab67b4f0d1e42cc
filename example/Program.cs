/*
 * Drives the scripts through the stub player loop and prints what they leave behind. AddComponent
 * registers each behaviour in PlayerLoop's shared list, and PlayerLoop.RunFrame then runs their
 * Start, Update, LateUpdate and OnGUI steps. The printed axes and component lists are read back
 * from that shared state. Raise hands an exception to an error handler from a pool thread, runs
 * one frame, and then lists the components left on the handler's object. The PlayMaker actions are
 * called by hand in the order a state machine uses, and their results are read from the
 * RenderSettings and QualitySettings statics.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using HutongGames.PlayMaker.Actions;
using Launchie;
using Launchie.Exceptions;
using RootMotion.FinalIK;
using UnityEngine;

// Plays the host: builds a scene, runs its frames and enters the PlayMaker states.
class Program
{
    static void Main()
    {
        GameObject go = new GameObject();
        AimIKData data = go.AddComponent<AimIKData>();
        AimIKOptimization optimization = go.AddComponent<AimIKOptimization>();
        data.aimIK = go.AddComponent<AimIK>();
        optimization.aimIK = go.AddComponent<AimIK>();
        // Both components share one Transform, so the rotation set next reaches both solvers.
        data.aimIK.solver.transform = optimization.aimIK.solver.transform = new Transform();
        optimization.character = new Transform();
        // A yaw of pi/2 turns the shared solver Transform 90 degrees about Y, while the character
        // Transform stays unturned.
        data.aimIK.solver.transform.rotation = System.Numerics.Quaternion.CreateFromYawPitchRoll(MathF.PI / 2f, 0f, 0f);
        PlayerLoop.RunFrame();
        Console.WriteLine("solver turned 90 degrees: AimIKData axis {0}, AimIKOptimization axis {1}", data.aimIK.solver.axis, optimization.aimIK.solver.axis);

        ErrorHandler1 javaErrors = new GameObject().AddComponent<ErrorHandler1>();
        ErrorHandler3 crashes = new GameObject().AddComponent<ErrorHandler3>();
        // A second component on the crash handler's object, so the printed list shows whether
        // other components on it survive.
        crashes.gameObject.AddComponent<FullBodyBipedIK>();
        PlayerLoop.RunFrame();
        Raise(javaErrors, new InvalidOperationException("not a Java error"));
        Raise(javaErrors, new MissingJavaException("no Java found"));
        Raise(javaErrors, new InsufficientJavaVersionException("Java 6 is too old"));
        Raise(crashes, new ArgumentException("bad argument"));
        Raise(crashes, new InsufficientJavaVersionException("Java 6 is too old"));

        // States entered as PlayMaker does: Reset, fields set, OnEnter, OnUpdate while unfinished.
        ColorLerp lerp = new ColorLerp();
        lerp.Reset();
        lerp.Ambientlight = new Color(1f, 1f, 1f);
        lerp.AmbientDark = new Color(0f, 0f, 0.2f);
        for (int i = 0; i < 2; i++)
        {
            // Cleared by hand on each pass, because the first pass leaves Finished set once
            // OnEnter finishes without everyFrame, and the second pass would then skip OnUpdate.
            lerp.Finished = false;
            lerp.SliderValue = 0.5f;
            lerp.OnEnter();
            // Set after OnEnter, so the printed red only moves off the value OnEnter wrote if
            // OnUpdate ran.
            lerp.SliderValue = 2f;
            if (!lerp.Finished)
                lerp.OnUpdate();
            Console.WriteLine("ColorLerp, everyFrame {0}: red {1:F2}, finished {2}", lerp.everyFrame, RenderSettings.ambientLight.r, lerp.Finished);
            lerp.everyFrame = true;
        }

        SetQualityLevel level = new SetQualityLevel();
        level.Reset();
        level.qualityName = "Good";
        level.OnEnter();
        Console.WriteLine("SetQualityLevel, name Good: " + QualitySettings.GetQualityLevel() + ", finished " + level.Finished);
        // The test expects a set index to win over the name, giving level 1 instead of Good's 3.
        level.qualityIndex = 1;
        level.OnEnter();
        Console.WriteLine("SetQualityLevel, index 1: " + QualitySettings.GetQualityLevel());

        SetQualitySettings settings = new SetQualitySettings();
        settings.Reset();
        for (int i = 0; i < 2; i++)
        {
            settings.OnEnter();
            Console.WriteLine("SetQualitySettings, UsePreset {0}: anisotropic {1}, LOD bias {2}, pixel lights {3}, finished {4}", settings.UsePreset,
                QualitySettings.anisotropicFiltering, QualitySettings.lodBias, QualitySettings.pixelLightCount, settings.Finished);
            // The test expects nothing to be applied while UsePreset stays as Reset left it, so
            // clearing it lets the second OnEnter write the settings.
            settings.UsePreset = false;
        }
    }

    // Hands the exception over from another thread, as the launcher does, and runs a frame.
    static void Raise(ErrorHandler handler, Exception ex)
    {
        // Wait blocks until Add returns on the pool thread, so the frame below runs after the
        // exception has been handed over.
        Task.Run(() => handler.Add(ex)).Wait();
        PlayerLoop.RunFrame();
        Console.WriteLine("{0} object after {1}: {2}", handler.GetType().Name, ex.GetType().Name, string.Join(", ", handler.gameObject.GetComponents<MonoBehaviour>().Select(mb => mb.GetType().Name)));
    }
}
