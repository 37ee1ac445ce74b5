/*
 * Implements the text-returning Validate from BaseUserNameValidator. It runs the base length
 * check, maps TooLong and TooShort to texts from the injected localization provider, and returns
 * the check's result unchanged. Ok and any other result give an empty description.
 */
using System;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.External;
namespace ElroRia.RiftWorlds.RiftWorldsClient.PvP.Helpers
{
    public class LocalizedUserNameValidator : BaseUserNameValidator
    {
        private readonly ILocalizationProvider localizationProvider;

        public LocalizedUserNameValidator(ILocalizationProvider localizationProvider)
        {
            this.localizationProvider = localizationProvider;
        }

        public override Enums.ValidationResults Validate(String name, out String localizedErrorDesription)
        {
            // This calls the inherited one-argument overload, so the length rules come from the
            // base class.
            Enums.ValidationResults result = Validate(name);
            if(result == Enums.ValidationResults.Ok)
            {
                localizedErrorDesription = "";
                return result;
            }
            switch (result)
            {
                case Enums.ValidationResults.TooLong:
                    localizedErrorDesription = localizationProvider.Text("setPlayerNameDialog_nameIsTooLong");
                    break;
                case Enums.ValidationResults.TooShort:
                    localizedErrorDesription = localizationProvider.Text("setPlayerNameDialog_nameIsTooShort");
                    break;
                // Any result other than TooLong or TooShort gets an empty text, just as Ok does.
                default:
                    localizedErrorDesription = "";
                    break;
            }
            return result;
        }
    }
}
