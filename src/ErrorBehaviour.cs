using UnityEngine;
using System;

// The error screen: shows the exception it was handed.
public class ErrorBehaviour : MonoBehaviour
{
    public Exception ex;

    void OnGUI()
    {
        GUI.Label(new Rect(10, 10, 600, 100), ex.GetType().Name + ": " + ex.Message);
    }
}
