/*
 * What a worker thread runs: the vocoder window, the players and the recorder each start a Thread
 * on their Run.
 */
namespace QuaviNor
{
    public interface YRunnable
    {
        void Run();
    }
}
