/*
 * An immutable per-page record of identity, optional hash, front/back side and ordinals.
 * IsReplacement is the only member that can be changed after construction.
 */
namespace RalviVik.Desktop.Plugins.UI.Scanner.ImageProcessing
{
    using System;

    public class PageProperties
    {
        public Guid Id { get; private set; }

        public byte[] Hash { get; private set; }

        /// <summary>
        /// A page counts as secure exactly when a hash was supplied.
        /// </summary>
        public bool IsSecure => Hash != null;

        public bool IsFront { get; private set; }

        public int AbsolutOrdinal { get; private set; }

        public int RelativeOrdinal { get; private set; }

        public bool IsReplacement { get; set; }

        public PageProperties(Guid id, byte[] hash, bool isFront, int absOrdinal, int relOrdinal)
        {
            Id = id;
            Hash = hash;
            IsFront = isFront;
            AbsolutOrdinal = absOrdinal;
            RelativeOrdinal = relOrdinal;
        }

        /// <summary>
        /// Copies the five constructor values but not IsReplacement, so a clone always starts with
        /// IsReplacement false. The Hash array reference is shared with the original, not
        /// duplicated.
        /// </summary>
        public PageProperties Clone()
        {
            return new PageProperties(Id, Hash, IsFront, AbsolutOrdinal, RelativeOrdinal);
        }
    }
}
