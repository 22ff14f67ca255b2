/*
 * Gives a subclass T one lazily created shared instance. The first read of Instance constructs T
 * with new(). Release resets the stored instance to default, so the next read builds a fresh one.
 * Init and Disponse are empty virtual hooks that nothing here calls.
 */
namespace ETHotfix
{
    public abstract class SimpleSingleton<T> where T : new()
    {
        protected static T instance = default(T);
        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new T();
                }
                return instance;
            }
        }

        public static void Release()
        {
            if (instance != null)
            {
                instance = default(T);
            }
        }

        virtual public void Init() { }
        virtual public void Disponse() { }
        protected SimpleSingleton()
        {

        }
    }
}
