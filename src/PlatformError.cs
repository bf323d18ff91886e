/*
 * Packs an error from any of five enum families into one value: a domain tag plus the enum's
 * integer. Each family has its own constructor, Is overload and implicit conversion, so call sites
 * can pass a bare enum value wherever a PlatformError is expected. ToString turns the pair back
 * into a name by casting the code to the enum of its domain.
 */
using System;

namespace Calviren.Platform
{
    public readonly struct PlatformError
    {
        /// <summary>
        /// The domain is kept alongside the code because the families reuse the same integers;
        /// without it, the same number from two enums could not be told apart.
        /// </summary>
        private readonly Domain Domain;
        private readonly int Code;

        public PlatformError(PlatformErrorCode errorCode) : this(Domain.Platform, (int) errorCode) { }
        public PlatformError(FileSystemErrorCode errorCode) : this(Domain.FileSystem, (int) errorCode) { }
        public PlatformError(AchievementErrorCode errorCode) : this(Domain.Achievement, (int) errorCode) { }
        public PlatformError(ModErrorCode errorCode) : this(Domain.Mod, (int) errorCode) { }
        public PlatformError(SocialErrorCode errorCode) : this(Domain.Social, (int) errorCode) { }
        
        /// <summary>
        /// Both parts must match, so a FileSystemErrorCode never equals a PlatformErrorCode that
        /// shares its integer.
        /// </summary>
        public bool Is(PlatformErrorCode errorCode) => Domain == Domain.Platform && Code == (int) errorCode;
        public bool Is(FileSystemErrorCode errorCode) => Domain == Domain.FileSystem && Code == (int) errorCode;
        public bool Is(AchievementErrorCode errorCode) => Domain == Domain.Achievement && Code == (int) errorCode;
        public bool Is(ModErrorCode errorCode) => Domain == Domain.Mod && Code == (int) errorCode;
        public bool Is(SocialErrorCode errorCode) => Domain == Domain.Social && Code == (int) errorCode;
        
        public static implicit operator PlatformError(PlatformErrorCode errorCode) => new PlatformError(errorCode);
        public static implicit operator PlatformError(FileSystemErrorCode errorCode) => new PlatformError(errorCode);
        public static implicit operator PlatformError(AchievementErrorCode errorCode) => new PlatformError(errorCode);
        public static implicit operator PlatformError(ModErrorCode errorCode) => new PlatformError(errorCode);
        public static implicit operator PlatformError(SocialErrorCode errorCode) => new PlatformError(errorCode);

        private PlatformError(Domain domain, int code)
        {
            Domain = domain;
            Code = code;
        }

        public override string ToString()
        {
            // The domain name is upper-cased, so a file system error prints as "[FILESYSTEM] "
            // followed by its enum name. A domain outside the five handled cases throws instead of
            // printing.
            return '[' + Domain.ToString().ToUpperInvariant() + "] " + Domain switch
            {
                Domain.Platform => ((PlatformErrorCode) Code).ToString(),
                Domain.FileSystem => ((FileSystemErrorCode) Code).ToString(),
                Domain.Achievement => ((AchievementErrorCode) Code).ToString(),
                Domain.Mod => ((ModErrorCode) Code).ToString(),
                Domain.Social => ((SocialErrorCode) Code).ToString(),
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }
}
