using System;

namespace Launchie.Exceptions
{
    // No Java is installed.
    public class MissingJavaException : Exception
    {
        public MissingJavaException(string message) : base(message)
        {
        }
    }

    // The installed Java is too old.
    public class InsufficientJavaVersionException : Exception
    {
        public InsufficientJavaVersionException(string message) : base(message)
        {
        }
    }
}
