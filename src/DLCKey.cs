/*
 * Immutable key that identifies one DLC pack by one of three things: a name, a native ID or a
 * definition. Each public constructor checks its argument and leaves the other fields null. The
 * one exception is that a definition key also copies the definition's Name.
 */
using System;

namespace Calviren.Platform
{
    /// <summary>
    /// Identifies a single DLC pack on a platform.
    /// </summary>
    public readonly struct DLCKey
    {
        public readonly IDLCDefinition Definition;
        public readonly NativeDLCID ID;
        public readonly string Name;
        
        public DLCKey(string name) : this(null, null, name)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentException(nameof(name));
            }
        }

        public DLCKey(NativeDLCID id) : this(null, id, null)
        {
            if (id == null || !id.Valid)
            {
                throw new ArgumentException(nameof(id));
            }
        }

        /// <summary>
        /// The null-conditional lets the chained call run before the check below, so a null
        /// definition throws ArgumentException rather than NullReferenceException.
        /// </summary>
        public DLCKey(IDLCDefinition definition) : this(definition, null, definition?.Name)
        {
            if (definition == null)
            {
                throw new ArgumentException(nameof(definition));
            }
        }

        private DLCKey(IDLCDefinition definition, NativeDLCID id, string name)
        {
            Definition = definition;
            ID = id;
            Name = name;
        }
    }
}
