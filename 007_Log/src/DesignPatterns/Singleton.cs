using System;

namespace DesignPatterns
{
    /// <summary>
    /// T deve essere una classe che abbia un costruttore senza parametri 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static class Singleton<T> where T : class, new()
    {
        private static T _Instance;

        private static readonly object pSyncObject = new Object();

        /// <summary>
        /// The lock covers every read, so the instance is created once even when threads race on
        /// first access.
        /// </summary>
        public static T Instance
        {
            get
            {
                T lReturn;
                lock (pSyncObject)
                {
                    lReturn = _Instance ?? (_Instance = new T());
                }

                return lReturn;
            }
        }


    }

}
