/*
 * Pool contract for classes with parameterless constructors, where push returns an object, pop
 * fetches one and Clear empties the pool.
 */
namespace Pooling {
    public interface IObjectPool {
        void PushObject<T>(T objectToPush, bool tryClear = true)
            where T : class, new();

        T PopObject<T>()
            where T : class, new();

        void Clear();
    }
}
