/*
 * Base for player-name validators: the one-argument Validate checks only the length, and
 * subclasses implement the overload that also returns an error text.
 */
using System;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Helpers
{
    public abstract class BaseUserNameValidator
    {
        /// <summary>
        /// Both bounds are inclusive: a 3-character name is Ok, a 2-character name is TooShort and
        /// a 16-character name is TooLong.
        /// </summary>
        private readonly int MIN_LENGTH = 3;
        private readonly int MAX_LENGTH = 15;

        public abstract Enums.ValidationResults Validate(String name, out String localizedErrorDesription);

        public Enums.ValidationResults Validate(String name)
        {
            Enums.ValidationResults result = CheckLenght(name);
            if (result != Enums.ValidationResults.Ok)
            {
                return result;
            }
            return Enums.ValidationResults.Ok;
        }

        private Enums.ValidationResults CheckLenght(String name)
        {
            // name must not be null, because its Length is read directly.
            if(name.Length < MIN_LENGTH)
            {
                return Enums.ValidationResults.TooShort;
            }
            if(name.Length > MAX_LENGTH)
            {
                return Enums.ValidationResults.TooLong;
            }
            return Enums.ValidationResults.Ok;
        }

    }
}
