/*
 * A record base for achievement ids. Its EqualityContract reports NativeAchievementID, and
 * ToString prints members in record style, for example "NativeAchievementID { }" when PrintMembers
 * writes nothing.
 */
using System;
using System.Text;

namespace Calviren.Platform
{
    public abstract record NativeAchievementID : NativeID
    {
        protected override Type EqualityContract => typeof(NativeAchievementID);

        public override string ToString()
        {
            var s = new StringBuilder();
            s.Append(nameof(NativeAchievementID));
            s.Append(" { ");
            if (PrintMembers(s)) s.Append(' ');
            s.Append('}');
            return s.ToString();
        }
    }
}
