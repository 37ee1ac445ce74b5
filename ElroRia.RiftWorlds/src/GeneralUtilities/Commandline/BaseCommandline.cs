/*
 * Base for command-line commands that need an exact number of arguments after a start index.
 * Execute validates the count and logs the count and usage messages on failure. It also stores
 * args and the start index, so the protected parameter helpers index relative to that start. Call
 * Execute before GetParameter or IsParameterAvailable, because they read the stored array.
 */
using System.Text;

using ElroRia.RiftWorlds.GeneralUtilities.Logging;

namespace ElroRia.RiftWorlds.GeneralUtilities.Commandline
{
    public abstract class BaseCommandline
    {
        private string[] internalArgs;
        private int internalStartIndex;
        protected readonly int expectedArgumentCount;
        public BaseCommandline(int expectedArgumentCount)
        {
            this.expectedArgumentCount = expectedArgumentCount;
        }

        public abstract string GetUsageMessage();

        public virtual string GetParameterCountMessage()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("Wrong parameter count! Expected exactly ");
            builder.Append(expectedArgumentCount);
            builder.AppendLine();

            return builder.ToString();
        }

        protected virtual bool CheckArguments(string[] args, int startIndex)
        {
            // Counts only the arguments from startIndex on; for args ["tool","run","x","y"] with
            // startIndex 2 and an expected count of 2, 4 - 2 == 2 passes.
            return args.Length - startIndex == expectedArgumentCount;
        }

        public virtual bool Execute(string[] args, int startIndex)
        {
            internalArgs = args;
            internalStartIndex = startIndex;
            if (CheckArguments(args, startIndex) == false)
            {
                Log.Error(LogCategory.General, 1, GetParameterCountMessage());
                Log.Error(LogCategory.General, 1, GetUsageMessage());
                return false;
            }

            return true;
        }

        /// <summary>
        /// An index is relative to the stored start index; with 4 args and a start index of 2,
        /// indexes 0 and 1 are available.
        /// </summary>
        protected bool IsParameterAvailable(int index)
        {
            return internalArgs.Length - internalStartIndex > index;
        }

        protected string GetParameter(int index)
        {
            return internalArgs[internalStartIndex + index];
        }
    }
}
