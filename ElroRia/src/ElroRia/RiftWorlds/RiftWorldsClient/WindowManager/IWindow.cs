/*
 * Contract for a managed window: a settable integer id and TransitionContext, plus hooks to
 * register, unregister, open, close, prepare for destruction and switch context.
 */
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager;

public interface IWindow
{
	int Id { get; set; }

	TransitionContext Context { get; set; }

	void Register();

	void UnRegister();

	void Open();

	void Close();

	void PreDestroy();

	void ChangeContext(TransitionContext newContext);
}
