using UnityEngine;
using System;

namespace Launchie
{
    // Takes exceptions from any thread and shows them on the error screen.
    public abstract class ErrorHandler : MonoBehaviour
    {
        public abstract void Add(Exception ex);
    }
}
