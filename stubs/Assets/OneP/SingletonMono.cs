// Stand-in for the OneP InfinityScrollView asset: SingletonMono, the base of a component the scene has
// one of, reached through the static instance (or Instance).
using UnityEngine;

namespace OneP.Samples
{
    public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T found;

        // The scene's T, looked up the first time (and again once it is destroyed).
        public static T instance
        {
            get
            {
                if (found == null)
                    found = FindObjectOfType<T>();
                return found;
            }
        }

        public static T Instance => instance;
    }
}
