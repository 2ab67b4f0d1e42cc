/*
 * Tests drive the scripts the way the host does. Components are created with AddComponent and only
 * act when PlayerLoop.RunFrame is called, while PlayMaker actions are called directly through
 * Reset, OnEnter and OnUpdate. PlayerLoop, RenderSettings and QualitySettings are static, so every
 * test shares their state. Behaviours added by one test are never removed from the loop and keep
 * running in the frames of later tests.
 */
using System;
using HutongGames.PlayMaker.Actions;
using Launchie.Exceptions;
using RootMotion.FinalIK;
using UnityEngine;
using Xunit;

public class ScriptTests
{
    // Turned 90 degrees about Y.
    static AimIK TurnedAimIK()
    {
        AimIK aimIK = new GameObject().AddComponent<AimIK>();
        aimIK.solver.transform = new Transform();
        // A yaw of pi/2 rotates about Y, so Transform.forward (0, 0, 1) becomes (1, 0, 0) in world
        // space.
        aimIK.solver.transform.rotation = System.Numerics.Quaternion.CreateFromYawPitchRoll(MathF.PI / 2f, 0f, 0f);
        return aimIK;
    }

    [Fact]
    public void AimIKDataTurnsItsDirectionIntoTheSolversSpace()
    {
        AimIKData data = new GameObject().AddComponent<AimIKData>();
        data.aimIK = TurnedAimIK();
        PlayerLoop.RunFrame();
        Assert.Equal("(-0.18, 0.00, 1.00)", data.aimIK.solver.axis.ToString());
    }

    [Fact]
    public void AimIKOptimizationTurnsTheCharactersForwardIntoTheSolversSpace()
    {
        AimIKOptimization optimization = new GameObject().AddComponent<AimIKOptimization>();
        optimization.aimIK = TurnedAimIK();
        // The character is turned the same way, so its forward (1, 0, 0) is rotated back by the
        // solver's inverse rotation to (0, 0, 1), the expected axis.
        optimization.character = TurnedAimIK().solver.transform;
        PlayerLoop.RunFrame();
        Assert.Equal("(0.00, 0.00, 1.00)", optimization.aimIK.solver.axis.ToString());
    }

    [Fact]
    public void ErrorHandler1ShowsJavaErrorsAndDropsOthers()
    {
        ErrorHandler1 handler = new GameObject().AddComponent<ErrorHandler1>();
        PlayerLoop.RunFrame();
        handler.Add(new InvalidOperationException());
        PlayerLoop.RunFrame();
        Assert.Empty(handler.gameObject.GetComponents<ErrorBehaviour>());
        handler.Add(new MissingJavaException(""));
        PlayerLoop.RunFrame();
        Exception ex = new InsufficientJavaVersionException("");
        handler.Add(ex);
        PlayerLoop.RunFrame();
        // Index 1 is the second error screen, so each Java exception is expected to add its own
        // ErrorBehaviour.
        Assert.Same(ex, handler.gameObject.GetComponents<ErrorBehaviour>()[1].ex);
    }

    [Fact]
    public void ErrorHandler3ClearsItsObjectButKeepsItself()
    {
        ErrorHandler3 handler = new GameObject().AddComponent<ErrorHandler3>();
        handler.gameObject.AddComponent<FullBodyBipedIK>();
        PlayerLoop.RunFrame();
        handler.Add(new MissingJavaException(""));
        PlayerLoop.RunFrame();
        Exception ex = new ArgumentException();
        handler.Add(ex);
        PlayerLoop.RunFrame();
        MonoBehaviour[] left = handler.gameObject.GetComponents<MonoBehaviour>();
        // GetComponents keeps the order of AddComponent. The handler is expected to stay first,
        // with the FullBodyBipedIK and the earlier Java error screen gone and the new screen
        // second.
        Assert.Same(handler, left[0]);
        Assert.Same(ex, ((ErrorBehaviour)left[1]).ex);
    }

    [Fact]
    public void ColorLerpSetsTheAmbientLightOnEnterAndEachUpdate()
    {
        ColorLerp action = new ColorLerp();
        action.Ambientlight = new Color(1f, 1f, 1f);
        action.AmbientDark = new Color(0f, 0f, 0f);
        action.SliderValue = 0.25f;
        action.everyFrame = true;
        action.OnEnter();
        // With white and black, 0.75 is a quarter of the way toward the dark color for a slider
        // value of 0.25.
        Assert.Equal(0.75f, RenderSettings.ambientLight.r);
        Assert.False(action.Finished);
        action.SliderValue = 1f;
        action.OnUpdate();
        Assert.Equal(0f, RenderSettings.ambientLight.r);
        action.everyFrame = false;
        action.OnEnter();
        Assert.True(action.Finished);
    }

    [Fact]
    public void SetQualityLevelTakesTheNameWhileTheIndexIsNone()
    {
        SetQualityLevel action = new SetQualityLevel();
        action.Reset();
        action.qualityName = "Good";
        action.OnEnter();
        // Good is at index 3 in the stub's QualitySettings.names.
        Assert.Equal(3, QualitySettings.GetQualityLevel());
        Assert.True(action.Finished);
        action.qualityIndex = 1;
        action.OnEnter();
        Assert.Equal(1, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void SetQualitySettingsAppliesNothingUntilThePresetIsCleared()
    {
        SetQualitySettings action = new SetQualitySettings();
        action.Reset();
        action.OnEnter();
        Assert.Equal(0f, QualitySettings.lodBias);
        Assert.True(action.Finished);
        action.UsePreset = false;
        action.TextureQuality = 2;
        action.AntiAliasingLevel = 4;
        action.VSyncCount = 2;
        action.OnEnter();
        Assert.Equal(AnisotropicFiltering.Enable, QualitySettings.anisotropicFiltering);
        // This test never sets lodBias 0.7, pixelLightCount 1 or anisotropic filtering, so they
        // are expected to come from the values Reset put in the action.
        Assert.Equal(new float[] { 2, 4, 2, 0.7f, 1 }, new float[] { QualitySettings.masterTextureLimit, QualitySettings.antiAliasing, QualitySettings.vSyncCount, QualitySettings.lodBias, QualitySettings.pixelLightCount });
    }
}
