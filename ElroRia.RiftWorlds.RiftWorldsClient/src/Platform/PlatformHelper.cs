namespace ElroRia.RiftWorlds.RiftWorldsClient.Platform
{
    public static class PlatformHelper
    {
        public static Platforms Current;
   
        static PlatformHelper()
        {
            #if DEV
            Current = Platforms.DEV;
            #elif DEVQA
            Current = Platforms.DEVQA;
            #elif QA
            Current = Platforms.QA;
            #elif RELEASE
            Current = Platforms.RELEASE;
            #elif FACEBOOK
            Current = Platforms.FACEBOOK;
            #endif
        }
    }
}
