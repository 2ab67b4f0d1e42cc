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
        data.aimIK.solver.transform = optimization.aimIK.solver.transform = new Transform();
        optimization.character = new Transform();
        for (int degrees = 0; degrees <= 90; degrees += 90)
        {
            data.aimIK.solver.transform.rotation = System.Numerics.Quaternion.CreateFromYawPitchRoll(degrees * MathF.PI / 180f, 0f, 0f);
            PlayerLoop.RunFrame();
            Console.WriteLine("solver turned {0}: AimIKData axis {1}, AimIKOptimization axis {2}", degrees, data.aimIK.solver.axis, optimization.aimIK.solver.axis);
        }

        ErrorHandler1 javaErrors = new GameObject().AddComponent<ErrorHandler1>();
        ErrorHandler3 crashes = new GameObject().AddComponent<ErrorHandler3>();
        crashes.gameObject.AddComponent<FullBodyBipedIK>();
        PlayerLoop.RunFrame();
        Raise(javaErrors, new InvalidOperationException("not a Java error"));
        Raise(javaErrors, new MissingJavaException("no Java found"));
        Raise(crashes, new ArgumentException("bad argument"));
        Raise(crashes, new InsufficientJavaVersionException("Java 6 is too old"));

        // States entered as PlayMaker does: Reset, fields set, OnEnter, OnUpdate.
        ColorLerp lerp = new ColorLerp();
        lerp.Reset();
        lerp.Ambientlight = new Color(1f, 1f, 1f);
        lerp.AmbientDark = new Color(0f, 0f, 0.2f);
        lerp.SliderValue = 0.5f;
        lerp.OnEnter();
        Console.WriteLine("ColorLerp, slider 0.5: red {0:F2}, blue {1:F2}", RenderSettings.ambientLight.r, RenderSettings.ambientLight.b);
        lerp.SliderValue = 2f;
        lerp.OnUpdate();
        Console.WriteLine("ColorLerp, slider 2: red {0:F2}, blue {1:F2}", RenderSettings.ambientLight.r, RenderSettings.ambientLight.b);

        SetQualityLevel level = new SetQualityLevel();
        level.Reset();
        level.qualityName = "Good";
        level.OnEnter();
        Console.WriteLine("SetQualityLevel, name Good: " + QualitySettings.GetQualityLevel());
        level.qualityIndex = 1;
        level.OnEnter();
        Console.WriteLine("SetQualityLevel, index 1: " + QualitySettings.GetQualityLevel());

        SetQualitySettings settings = new SetQualitySettings();
        settings.Reset();
        settings.AntiAliasingLevel = 4;
        for (int i = 0; i < 2; i++)
        {
            settings.OnEnter();
            Console.WriteLine("SetQualitySettings, UsePreset {0}: anisotropic {1}, texture limit {2}, anti-aliasing {3}, vSync {4}, LOD bias {5}, pixel lights {6}", settings.UsePreset,
                QualitySettings.anisotropicFiltering, QualitySettings.masterTextureLimit, QualitySettings.antiAliasing, QualitySettings.vSyncCount, QualitySettings.lodBias, QualitySettings.pixelLightCount);
            settings.UsePreset = false;
        }
    }

    // Hands the exception over from another thread, as the launcher does, and runs a frame.
    static void Raise(ErrorHandler handler, Exception ex)
    {
        Task.Run(() => handler.Add(ex)).Wait();
        PlayerLoop.RunFrame();
        Console.WriteLine("{0} object after {1}: {2}", handler.GetType().Name, ex.GetType().Name, string.Join(", ", handler.gameObject.GetComponents<MonoBehaviour>().Select(mb => mb.GetType().Name)));
    }
}
