/*
 * Variant of BaseCommandline that accepts any count at or above the expected one. It overrides
 * both the check and the message to say "minimum".
 */
using System.Text;

namespace ElroRia.RiftWorlds.GeneralUtilities.Commandline
{
    public abstract class BaseMinimumArgumentCommandline : BaseCommandline
    {
        public BaseMinimumArgumentCommandline(int expectedArgumentCount) : base(expectedArgumentCount)
        {
        }

        protected override bool CheckArguments(string[] args, int startIndex)
        {
            // With an expected count of 1 and startIndex 2, args of length 3 or more pass;
            // IsParameterAvailable then guards the optional extras.
            return args.Length - startIndex >= this.expectedArgumentCount;
        }

        public override string GetParameterCountMessage()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Wrong parameter count! Expecting minimum of ");
            builder.Append(this.expectedArgumentCount);
            builder.AppendLine();

            return builder.ToString();
        }
    }
}
