/*
 * Declares one callback, onDexLoaded, that implementers provide for a dex-load notification.
 */
namespace Helpshift
{
    public interface IDexLoaderListener 
    {
        void onDexLoaded();

    }
}
