/*
 * Tracks open windows with two structures: a stack of entries whose top is the current window, and
 * a cache of entry stacks per id that holds popups opened so far. Scenes go only on the window
 * stack, while popups opened through the four-argument Open go on both. The cache lets the
 * three-argument Open reuse a popup already created for that id. Pop keeps the cache in step by
 * dropping one cached entry per close, but never the last one. PopAll and PopAllPopupsOfType clear
 * cache entries outright.
 */
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.GeneralUtilities;
using ElroRia.RiftWorlds.MetaLoop.WM;
using System.Collections.Generic;
using ElroRia.RiftWorlds.RiftWorldsClient.WindowManager;
using ElroRia.RiftWorlds.RiftWorldsClient.UICommunication.WindowManager;

namespace ElroRia.RiftWorlds.RiftWorldsClient.WindowManager
{
    public class WindowStackManager
    {
        /// <summary>
        /// Open windows and scenes with the current one on top; ToArray and foreach walk it from
        /// the top down.
        /// </summary>
        private Stack<WindowStackEntry> windowStack;
        /// <summary>
        /// For each id, the popup entries added by Open, newest on top; a key is created only when
        /// a popup of that id is first opened.
        /// </summary>
        private Dictionary<SceneStates, Stack<WindowStackEntry>> windowCache;

        public WindowStackManager()
        {
            windowStack = new Stack<WindowStackEntry>();
            windowCache = new Dictionary<SceneStates, Stack<WindowStackEntry>>();
        }

        public void PrintCurrentStack()
        {
            Log.Info(LogCategory.Window, 5, "current window stack:");
            foreach (WindowStackEntry entry in windowStack)
            {
                Log.Info(LogCategory.Window, 5, entry.Descriptor.Id.ToString());
            }
        }

        public WindowStackEntry GetCurrentEntry()
        {
            if (windowStack.Count > 0)
            {
                return windowStack.Peek();
            }

            return null;
        }

        public WindowStackEntry GetPrevEntry()
        {
            if (windowStack.Count > 1)
            {
                WindowStackEntry[] stack = windowStack.ToArray();
                // ToArray lists the stack from the top down, so index 1 is the entry directly
                // under the current one.
                return stack[1];
            }

            return null;
        }

        public WindowDescriptor GetCurrentDescriptor()
        {
            if (windowStack.Count > 0)
            {
                return windowStack.Peek().Descriptor;
            }

            return null;
        }

        public IWindow GetCurrentWindow()
        {
            if (windowStack.Count > 0)
            {
                return windowStack.Peek().Window;
            }

            return null;
        }

        public TransitionContext GetCurrentContext()
        {
            if (windowStack.Count > 0 && windowStack.Peek().Context != null)
            {
                return windowStack.Peek().Context;
            }

            return null;
        }

        public void RegisterTopLevelEntry()
        {
            WindowStackEntry entry = GetCurrentEntry();

            // Scenes are skipped, and popup windows are cast to BaseDialog, so any non-scene
            // window here must be one.
            if (entry != null && entry.Descriptor.IsScene == false)
            {
                entry.Window.Register();
                ((BaseDialog)entry.Window).gameObject.SetActive(true);
            }
        }

        public void RefreshAllEntries()
        {
            // Walks from top to bottom and refreshes only popups, using the same BaseDialog cast.
            foreach (WindowStackEntry entry in windowStack)
            {
                if (null != entry && entry.Descriptor.IsScene == false)
                {
                    ((BaseDialog)entry.Window).Refresh();
                }
            }
        }

        public void UnRegisterTopLevelEntry()
        {
            WindowStackEntry entry = GetCurrentEntry();

            // Unlike RegisterTopLevelEntry, this leaves the GameObject active.
            if (entry != null && entry.Descriptor.IsScene == false)
            {
                entry.Window.UnRegister();
            }
        }

        private void addToCache(WindowDescriptor descriptor, IWindow popup, TransitionContext context)
        {
            SceneStates descriptorId = descriptor.Id;
            if (!windowCache.ContainsKey(descriptorId))
            {
                windowCache[descriptorId] = new Stack<WindowStackEntry>();
            }
            WindowStackEntry entry = new WindowStackEntry(descriptor, popup, context);
            windowCache[descriptorId].Push(entry);
        }

        public IWindow Open(WindowDescriptor descriptor, TransitionContext context, bool execute)
        {
            // A scene has no window object, so it is pushed with a null window and this method
            // still returns null.
            if (descriptor.IsScene)
            {
                Open(descriptor, null, context, execute);
            }
            else
            {
                // find the window in the cache
                SceneStates descriptorId = descriptor.Id;
                // Only ids already opened once through the four-argument overload can be reopened;
                // any other id returns null and nothing is pushed. The cached entry is popped and
                // then pushed back by addToCache with the new context, so the cache count for the
                // id stays the same.
                if (windowCache.ContainsKey(descriptorId))
                {
                    WindowStackEntry preOpenedEntry = windowCache[descriptorId].Pop();
                    return Open(preOpenedEntry.Descriptor, preOpenedEntry.Window, context, execute);
                }
            }

            return null;
        }

        public IWindow Open(WindowDescriptor descriptor, IWindow popup, TransitionContext context, bool execute)
        {
            // Popups get the context, are opened only when execute is set, and are recorded in the
            // cache; scenes skip all of this and only reach the window stack.
            if (descriptor.IsScene == false)
            {
                popup.Context = context;

                if (execute == true)
                {
                    popup.Open();
                }

                addToCache(descriptor, popup, context);
            }

            WindowStackEntry entry = new WindowStackEntry(descriptor, popup, context);

            windowStack.Push(entry);

            return popup;
        }

        public IWindow Pop(bool execute)
        {
            if (windowStack.Count > 0)
            {
                WindowStackEntry entry = windowStack.Pop();
                if (entry.Window != null && execute == true)
                {
                    entry.Window.Close();
                }

                SceneStates descriptorId = entry.Descriptor.Id;
                // Example: after popup id A is opened with window w1 and then w2, the cache holds
                // w2 over w1. Popping returns w1. A second pop returns null and leaves w1 cached,
                // so the three-argument Open can reuse it.
                if (windowCache.ContainsKey(descriptorId))
                {
                    if (windowCache[descriptorId].Count > 0)
                    {
                        if (windowCache[descriptorId].Count == 1)
                        {
                            return null;
                        }

                        windowCache[descriptorId].Pop();
                        WindowStackEntry next = windowCache[descriptorId].Peek();
                        return next.Window;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds an entry without setting its context, opening the window or caching it, so PopAll
        /// will not close it.
        /// </summary>
        public void PushToWindowStack(WindowDescriptor descriptor, IWindow popup, TransitionContext context)
        {
            WindowStackEntry entry = new WindowStackEntry(descriptor, popup, context);
            windowStack.Push(entry);
        }

        public void PopAll(bool callClose = true)
        {
            // Only cached windows are closed; entries found only on the window stack, such as
            // scenes or those added by PushToWindowStack, are dropped without Close.
            foreach (var kvp in windowCache)
            {
                if (kvp.Value != null)
                {
                    while (kvp.Value.Count > 0)
                    {
                        IWindow window = kvp.Value.Pop().Window;
                        if (window != null && callClose)
                        {
                            window.Close();
                        }
                    }
                }
            }

            windowStack.Clear();
            windowCache.Clear();
        }

        public void DisableAllPopups()
        {
            WindowStackEntry[] arrayWindowStack = windowStack.ToArray();

            // Runs from the end of the array, so popups are hidden from bottom to top; the stack
            // itself is left unchanged.
            for (int i = (arrayWindowStack.Length - 1); i >= 0; --i)
            {
                // skip scenes
                if (arrayWindowStack[i].Descriptor.IsScene)
                {
                    continue;
                }

                IWindow window = arrayWindowStack[i].Window;

                BaseDialog baseDialog = (BaseDialog)window;
                baseDialog.gameObject.SetActive(false);
            }
        }

        public void PopAllPopups()
        {
            // The snapshot is taken first because PopAll clears the stack.
            WindowStackEntry[] arrayWindowStack = windowStack.ToArray();

            PopAll();

            // Walking the snapshot from its end re-pushes scenes bottom first, which keeps their
            // original order while every popup is gone.
            for (int i = (arrayWindowStack.Length - 1); i >= 0; --i)
            {
                // found scene - push to stack
                if (arrayWindowStack[i].Descriptor.IsScene)
                {
                    windowStack.Push(arrayWindowStack[i]);
                    continue;
                }
            }
        }

        public List<BaseDialog> PopAllPopupsOfType(SceneStates type)
        {
            // Returned to the caller: every non-null window of the given type that was closed.
            List<BaseDialog> lk = new List<BaseDialog>();

            WindowStackEntry[] arrayWindowStack = windowStack.ToArray();

            // close all popups of specified type
            for (int i = (arrayWindowStack.Length - 1); i >= 0; --i)
            {
                if (arrayWindowStack[i].Descriptor.Id == type)
                {
                    IWindow window = arrayWindowStack[i].Window;
                    if (window != null)
                    {
                        window.Close();
                        lk.Add((BaseDialog)window);
                    }
                }
            }

            windowStack.Clear();

            // clear all cached popups of specified type 
            if (windowCache.ContainsKey(type))
            {
                // Dropping the key means Open by descriptor returns null for this type until a
                // window of it is opened again.
                windowCache.Remove(type);
            }

            // arrayWindowStack holds the stack from top to bottom,
            // so pushing it back in reverse restores the original order without the closed popups
            for (int i = (arrayWindowStack.Length - 1); i >= 0; --i)
            {
                if (arrayWindowStack[i].Descriptor.Id != type)
                {
                    windowStack.Push(arrayWindowStack[i]);
                }
            }

            return lk;
        }

        public bool isCached(SceneStates id)
        {
            return windowCache.ContainsKey(id);
        }

        public bool isActive(SceneStates id)
        {
            // Returns true if the id appears anywhere in the stack, not only at the top.
            foreach (WindowStackEntry entry in windowStack)
            {
                if (entry.Descriptor.Id == id)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
