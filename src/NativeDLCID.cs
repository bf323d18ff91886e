/*
 * A record base for DLC ids. EqualityContract reports NativeDLCID, and ToString wraps the
 * PrintMembers output in "NativeDLCID { ... }", adding a space only when members were written.
 */
using System;
using System.Text;

namespace Calviren.Platform
{
    public abstract record NativeDLCID : NativeID
    {
        protected override Type EqualityContract => typeof(NativeDLCID);

        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append(nameof(NativeDLCID));
            s.Append(" { ");
            if (PrintMembers(s)) s.Append(' ');
            s.Append('}');
            return s.ToString();
        }
    }
}
