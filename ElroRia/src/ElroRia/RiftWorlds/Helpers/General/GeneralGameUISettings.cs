namespace ElroRia.RiftWorlds.Helpers.General
{
    public static class GeneralGameUISettings
    {
        /// <summary>
        /// A hero has one rune slot per rune type.
        /// </summary>
        private const int numberOfRuneTypes = 6;

        public static int GetNumberOfRuneTypes()
        {
            return numberOfRuneTypes;
        }
    }
}
