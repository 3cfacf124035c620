namespace Tuner
{
    /// <summary>
    /// A screen of which at most one is alive. The screen sets _instance when it wakes and clears
    /// it when it is destroyed; Instance returns it.
    /// </summary>
    public class SingletonCMono<T> : CMonoBehaviour where T : CMonoBehaviour
    {
        protected static T _instance;

        public static T Instance
        {
            get
            {
                return _instance;
            }
        }
    }
}
