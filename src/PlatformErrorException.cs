/*
 * Carries a PlatformError inside an exception so callers can test the code with Is instead of
 * parsing text.
 */
using System;

namespace Calviren.Platform
{
    public class PlatformErrorException : Exception
    {
        public readonly PlatformError Error;
        
        /// <summary>
        /// The message is the error's text; the overloads that take a message append it after a
        /// newline.
        /// </summary>
        public PlatformErrorException(PlatformError platformError) : base(platformError.ToString())
            => Error = platformError;
        
        public PlatformErrorException(PlatformError platformError, string message) : base($"{platformError}\n{message}")
            => Error = platformError;
        
        public PlatformErrorException(PlatformError platformError, Exception innerException) : base(platformError.ToString(), innerException)
            => Error = platformError;
        
        public PlatformErrorException(PlatformError platformError, string message, Exception innerException) : base($"{platformError}\n{message}", innerException)
            => Error = platformError;
    }
}
