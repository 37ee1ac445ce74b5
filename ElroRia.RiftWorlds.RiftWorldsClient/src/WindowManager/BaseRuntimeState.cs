 /*
  * Base for per-dialog state held by RuntimeStateService, with subclasses defining validity.
  */
 namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager
 {
     public abstract class BaseRuntimeState
     {
         public abstract bool IsValid();
     }
 }
