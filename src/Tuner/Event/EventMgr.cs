using System.Collections.Generic;

namespace Tuner.Event
{
    /// <summary>
    /// One table of listeners per event id. Client events and server messages (dispatched by the
    /// network layer under their command id) share it, so ids of different enums must not meet.
    /// Adding does not check for duplicates: a callback added twice is called twice, which is why
    /// LoginLogic registers only on its first Connect after start or UnInit. A screen's listener
    /// goes with the screen: one whose object has been destroyed is dropped instead of called.
    /// </summary>
    public class EventMgr
    {
        private Dictionary<int, List<EventCallBack>> m_listeners = new Dictionary<int, List<EventCallBack>>();

        // Number of dispatches running, nested ones included. While it is above 0 a removal only
        // blanks the slot, so a loop in progress keeps its indexes.
        private int m_dispatchDepth = 0;

        private List<List<EventCallBack>> m_blankedLists = new List<List<EventCallBack>>();

        public void addEventCallBack(int id, EventCallBack callBack)
        {
            AddListener(id, callBack);
        }

        /// <summary>
        /// Used for server messages and for listeners kept for the whole session. Nothing in the
        /// game clears listeners, so it registers exactly as addEventCallBack does.
        /// </summary>
        public void addEventCallBackGlobal(int id, EventCallBack callBack)
        {
            AddListener(id, callBack);
        }

        /// <summary>
        /// Calls every callback of the id in the order they were added. A callback added during
        /// the dispatch is first called by the next one; one removed during it is not called
        /// again. An id without listeners does nothing.
        /// </summary>
        public void DispatchEvent(int id, object value)
        {
            List<EventCallBack> list;
            if (!m_listeners.TryGetValue(id, out list))
            {
                return;
            }
            m_dispatchDepth++;
            try
            {
                int count = list.Count;
                for (int i = 0; i < count; i++)
                {
                    EventCallBack callBack = list[i];
                    UnityEngine.Object owner = callBack == null ? null : callBack.Target as UnityEngine.Object;
                    if (owner is not null && owner == null)
                    {
                        list[i] = null;
                        m_blankedLists.Add(list);
                    }
                    else if (callBack != null)
                    {
                        callBack(id, value);
                    }
                }
            }
            finally
            {
                m_dispatchDepth--;
                if (m_dispatchDepth == 0)
                {
                    RemoveBlanks();
                }
            }
        }

        /// <summary>
        /// Removes one registration of the callback. During a dispatch the slot is blanked at once
        /// and the list is compacted when the outermost dispatch ends. Removing a callback that is
        /// not registered does nothing.
        /// </summary>
        public void DelayRemoveEventListener(int id, EventCallBack callBack)
        {
            List<EventCallBack> list;
            if (callBack == null || !m_listeners.TryGetValue(id, out list))
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] != null && list[i] == callBack)
                {
                    if (m_dispatchDepth > 0)
                    {
                        list[i] = null;
                        m_blankedLists.Add(list);
                    }
                    else
                    {
                        list.RemoveAt(i);
                    }
                    return;
                }
            }
        }

        private void AddListener(int id, EventCallBack callBack)
        {
            if (callBack == null)
            {
                return;
            }
            List<EventCallBack> list;
            if (!m_listeners.TryGetValue(id, out list))
            {
                list = new List<EventCallBack>();
                m_listeners.Add(id, list);
            }
            list.Add(callBack);
        }

        private void RemoveBlanks()
        {
            for (int i = 0; i < m_blankedLists.Count; i++)
            {
                m_blankedLists[i].RemoveAll(callBack => callBack == null);
            }
            m_blankedLists.Clear();
        }
    }
}
