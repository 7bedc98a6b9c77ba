/*
 * Walks window handles along the Win32 FindWindowEx sibling chain, wrapped as IEnumerator<IntPtr>
 * so WindowsHelper can expose them as lazy sequences. Each enumerator starts before its first item
 * and fetches the next handle only on MoveNext. It keeps its position in hWndCurrent, which the
 * shared base returns as Current. The flat enumerator lists one level of children, the deep one
 * walks visible descendants breadth-first, and the title one walks captioned windows depth-first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalviVik.WindowsApi.Utils
{
    /// <summary>
    /// Subclasses advance hWndCurrent in MoveNext and Current only reads it; Dispose has nothing to
    /// release because only handles are held.
    /// </summary>
    internal abstract class WindowsEnumeratorBase : IEnumerator<IntPtr>
    {
        protected IntPtr hWndCurrent;
        public abstract bool MoveNext();

        public IntPtr Current
        {
            get { return hWndCurrent; }
        }

        public void Dispose()
        {
            // no op
        }

        object System.Collections.IEnumerator.Current
        {
            get
            {
                return hWndCurrent;
            }
        }

        public virtual void Reset()
        {
            hWndCurrent = IntPtr.Zero;
        }
    }

    internal class WindowsEnumerator : WindowsEnumeratorBase
    {
        private IntPtr hWndParent;

        public override bool MoveNext()
        {
            // Passing the previous handle as the after-child argument returns its next sibling,
            // and starting from zero returns the first child. A zero parent means top-level
            // windows under the desktop.
            hWndCurrent = UserAPI.FindWindowEx(hWndParent, hWndCurrent, null, null);
            return hWndCurrent != IntPtr.Zero;
        }

        public override void Reset()
        {
            hWndParent = IntPtr.Zero;
            hWndCurrent = IntPtr.Zero;
        }

        public WindowsEnumerator()
        {
            Reset();
        }

        public WindowsEnumerator(IntPtr hWndParent)
        {
            // Reset clears hWndParent, so the parent must be assigned after it.
            Reset();
            this.hWndParent = hWndParent;
        }
    }

    internal class WindowsDeepEnumerator : WindowsEnumeratorBase
    {
        private IntPtr hWndRoot;
        private Queue<IntPtr> queue = null;

        private void AppendChildWindows(IntPtr hWnd)
        {
            for (IntPtr hWndChild = UserAPI.FindWindowEx(hWnd, IntPtr.Zero, null, null);
                hWndChild != IntPtr.Zero;
                hWndChild = UserAPI.FindWindowEx(hWnd, hWndChild, null, null))
            {
                // Only visible children are queued, so hidden windows and everything under them
                // are never reached.
                if (UserAPI.IsWindowVisible(hWndChild))
                    queue.Enqueue(hWndChild);
            }
        }

        public override bool MoveNext()
        {
            if (queue.Count == 0)
            {
                return false;
            }
            // The root is returned first even if hidden. Children are appended after their parent
            // is dequeued, which gives breadth-first order.
            hWndCurrent = queue.Dequeue();
            AppendChildWindows(hWndCurrent);
            return true;
        }

        public override void Reset()
        {
            queue = new Queue<IntPtr>();
            hWndCurrent = IntPtr.Zero;
            queue.Enqueue(hWndRoot);
        }

        public WindowsDeepEnumerator(IntPtr hWndRoot)
        {
            this.hWndRoot = hWndRoot;
            Reset();
        }
    }

    internal class WindowsTitleEnumerator : WindowsEnumeratorBase
    {
        private Stack<IntPtr> stack;
        private IntPtr hWndRoot;

        public WindowsTitleEnumerator(IntPtr hWndRoot)
        {
            this.hWndRoot = hWndRoot;
            stack = new Stack<IntPtr>();
            Reset();
        }

        public override bool MoveNext()
        {
            const int GWL_STYLE = -16;
            const long WS_CAPTION = 0x00C00000L;

            // The stack holds the path from the root, and its top is the last child tried at the
            // deepest level, with zero meaning none yet. E.g. [root, 0] finds root's first child.
            // A captioned child is pushed with a zero marker so its children come next. An
            // uncaptioned one replaces the top so only its siblings follow. A zero result pops
            // back to the parent. The walk ends when only the root remains, so the root itself is
            // never returned.
            while (stack.Count() > 1)
            {
                IntPtr lastChild = stack.Pop();
                hWndCurrent = UserAPI.FindWindowEx(stack.Peek(), lastChild, null, null);
                if ((hWndCurrent != IntPtr.Zero) 
                    && ((UserAPI.GetWindowLong(hWndCurrent, GWL_STYLE) & WS_CAPTION) != 0))
                {
                    stack.Push(hWndCurrent);
                    stack.Push(IntPtr.Zero);
                    return true;
                }
                else if (hWndCurrent != IntPtr.Zero)
                {
                    stack.Push(hWndCurrent);
                }
            }
            return false;
        }
 
        public override void Reset()
        {
            hWndCurrent = IntPtr.Zero;
            stack.Push(hWndRoot);
            stack.Push(IntPtr.Zero);
        }
    }
}
