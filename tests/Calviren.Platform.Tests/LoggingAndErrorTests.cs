/*
 * Redirects the console to check the prefix, tag and output stream of each platform logger,
 * including how domain scopes work. It also checks that error codes carry their area and how
 * PlatformErrorException builds its message. The original console writers are put back in finally,
 * so a failed assertion cannot leave other tests writing into the capture.
 */
using System;
using System.IO;
using Calviren.Platform.Discord;
using Calviren.Platform.GameCore;
using Calviren.Platform.GOG;
using Calviren.Platform.PS5;
using Calviren.Platform.Steam;
using Xunit;

namespace Calviren.Platform.Tests
{
    public class LoggingAndErrorTests
    {
        [Fact]
        public void LoggersWriteTaggedLinesAtTheirLevel()
        {
            TextWriter output = Console.Out, error = Console.Error;
            var capturedOutput = new StringWriter();
            var capturedError = new StringWriter();
            Console.SetOut(capturedOutput);
            Console.SetError(capturedError);
            try
            {
                PlatformLogger.LogInfo("platform");
                // A domain argument adds a short area tag after the logger's tag, such as "::FS"
                // for FileSystem.
                SteamLogger.LogWarn("steam", Domain.FileSystem);
                PS5Logger.LogError("ps5", Domain.Achievement);
                // Inside the scope, a call with no domain gets Mod. A call that names its own
                // domain, Social here, keeps that domain.
                using (new PlatformLogger.DomainScope(Domain.Mod))
                {
                    GOGLogger.LogWarn("gog");
                    // Verbose messages come out with the same "Log:" prefix as info messages.
                    DiscordLogger.LogVerbose("discord", Domain.Social);
                }
                GameCoreLogger.LogInfo("gamecore");
            }
            finally
            {
                Console.SetOut(output);
                Console.SetError(error);
            }

            // The last line ends with a newline, so splitting on it leaves an empty string at the
            // end.
            Assert.Equal(new[]
            {
                "Log: [PLATFORM] platform",
                "Warning: [STEAM::FS] steam",
                "Warning: [GOG::MOD] gog",
                "Log: [DISCORD::SOC] discord",
                "Log: [GAMECORE] gamecore",
                "",
            }, capturedOutput.ToString().Split(Environment.NewLine));
            // Errors go only to the error stream. Warnings stay on standard output.
            Assert.Equal("Error: [PS5::ACH] ps5" + Environment.NewLine, capturedError.ToString());
        }

        [Fact]
        public void ErrorsKnowTheirArea()
        {
            PlatformError notEnoughSpace = FileSystemErrorCode.NotEnoughSpace;
            Assert.True(notEnoughSpace.Is(FileSystemErrorCode.NotEnoughSpace));
            Assert.False(notEnoughSpace.Is(PlatformErrorCode.UserCancelled));
            // Is checks the area as well as the code, so a code with the same name in another area
            // does not match.
            Assert.False(notEnoughSpace.Is(SocialErrorCode.UserCancelled));
            Assert.Equal("[FILESYSTEM] NotEnoughSpace", notEnoughSpace.ToString());
            Assert.Equal("[SOCIAL] SignInFailed", new PlatformError(SocialErrorCode.SignInFailed).ToString());

            var cause = new IOException("disk");
            var exception = new PlatformErrorException(PlatformErrorCode.ServiceError, "try later", cause);
            Assert.True(exception.Error.Is(PlatformErrorCode.ServiceError));
            // The message is the error's text form, a newline, then the given text.
            Assert.Equal("[PLATFORM] ServiceError\ntry later", exception.Message);
            Assert.Same(cause, exception.InnerException);
        }
    }
}
