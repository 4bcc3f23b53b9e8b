// Stand-in for Mono.Android's Java.Interop.EventHelper: the one listener object a binding's events
// share, made on the first handler and cleared when the last one goes.
using System;

namespace Java.Interop
{
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(ref WeakReference iImplementor, Func<TImplementor> iCreator,
                                                                     Action<TInterface> iSetListener, Action<TImplementor> iAdd)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor clImplementor = iImplementor == null ? null : (TImplementor)iImplementor.Target;
            if (clImplementor == null)
            {
                clImplementor = iCreator();
                iImplementor = new WeakReference(clImplementor);
                iSetListener(clImplementor);
            }
            iAdd(clImplementor);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(ref WeakReference iImplementor, Func<TImplementor, bool> iEmpty,
                                                                        Action<TInterface> iUnsetListener, Action<TImplementor> iRemove)
            where TImplementor : Java.Lang.Object, TInterface
        {
            TImplementor clImplementor = iImplementor == null ? null : (TImplementor)iImplementor.Target;
            if (clImplementor == null)
                return;
            iRemove(clImplementor);
            if (iEmpty(clImplementor))
            {
                iUnsetListener(clImplementor);
                iImplementor = null;
            }
        }
    }
}
