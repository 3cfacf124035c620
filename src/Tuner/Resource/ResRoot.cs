using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Tuner.Resource
{
    /// <summary>
    /// Loads requested files one at a time and keeps what it loaded by URL until Remove. Type "ab"
    /// gives the asset named after the asset bundle's file; any other type gives the file's bytes.
    /// </summary>
    public class ResRoot : MonoBehaviour
    {
        private class Request
        {
            public string m_url;
            public string m_type;
            public ResourceCallback m_callback;
            public GameObject m_checkObj;
            public bool m_hasCheckObj;
            public object m_param;
        }

        private readonly Queue<Request> m_requests = new Queue<Request>();
        private readonly Dictionary<string, object> m_loaded = new Dictionary<string, object>();
        private bool m_loading;
        private bool m_pause;

        /// <summary>
        /// The callback comes in a later frame, and is dropped when checkObj has been destroyed by
        /// then; param is handed back to it.
        /// </summary>
        public void AddRequestCheckCallback(string url, string type, ResourceCallback callback, GameObject checkObj, object param = null)
        {
            Request request = new Request();
            request.m_url = url;
            request.m_type = type;
            request.m_callback = callback;
            request.m_checkObj = checkObj;
            request.m_hasCheckObj = !ReferenceEquals(checkObj, null);
            request.m_param = param;
            m_requests.Enqueue(request);
        }

        public void Remove(string url)
        {
            m_loaded.Remove(url);
        }

        /// <summary>
        /// While paused no request starts and no callback runs.
        /// </summary>
        public void PauseUpdate(bool pause)
        {
            m_pause = pause;
        }

        void Update()
        {
            if (!m_pause && !m_loading && m_requests.Count > 0)
            {
                StartCoroutine(Load(m_requests.Dequeue()));
            }
        }

        private IEnumerator Load(Request request)
        {
            m_loading = true;
            object value;
            string message = string.Empty;
            if (!m_loaded.TryGetValue(request.m_url, out value))
            {
                WWW www = new WWW(request.m_url);
                yield return www;
                message = www.error;
                if (string.IsNullOrEmpty(message))
                {
                    value = request.m_type == "ab" ? (object)LoadBundleAsset(www, request.m_url) : www.bytes;
                    if (value == null)
                    {
                        message = "no asset in " + request.m_url;
                    }
                    else
                    {
                        m_loaded[request.m_url] = value;
                    }
                }
            }
            m_loading = false;
            while (m_pause)
            {
                yield return null;
            }
            if (request.m_callback == null || (request.m_hasCheckObj && request.m_checkObj == null))
            {
                yield break;
            }
            E_Resource_ErrorCode result = value != null ? E_Resource_ErrorCode.Success : E_Resource_ErrorCode.LoadFailed;
            try
            {
                request.m_callback(request.m_url, value, result, message, request.m_param);
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static Object LoadBundleAsset(WWW www, string url)
        {
            AssetBundle bundle = www.assetBundle;
            if (bundle == null)
            {
                return null;
            }
            Object asset = bundle.Load(Path.GetFileNameWithoutExtension(url));
            bundle.Unload(false);
            return asset;
        }
    }
}
