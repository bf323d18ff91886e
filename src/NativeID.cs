namespace Calviren.Platform {
    /// <summary>
    /// A unique identifier value assigned by a platform service.
    /// </summary>
    public abstract record NativeID {
        /// <summary>
        /// Whether the service has actually supplied a usable identifier. Each subtype defines the
        /// rule.
        /// </summary>
        public abstract bool Valid { get; }

        /// <summary>
        /// The identifier as text, with the form set by each subtype.
        /// </summary>
        public abstract string StringValue { get; }
    }

    /// <summary>
    /// A unique identifier value assigned by a platform service to be used as a user/player.
    /// </summary>
    public abstract record NativeUserID : NativeID {
    }
}
