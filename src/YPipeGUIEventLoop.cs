/*
 * A YRunnable that keeps the profile it is given; its Run returns at once.
 */
namespace QuaviNor
{
    public class YPipeGUIEventLoop : YRunnable
    {
        private YProfile profile;

        public YPipeGUIEventLoop(YProfile profile)
        {
            this.profile = profile;
        }

        public void Run()
        {
        }
    }
}
