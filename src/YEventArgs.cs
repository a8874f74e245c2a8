/*
 * Event arguments that the profile and the importer send: a message with the object it concerns,
 * and a progress percentage with, on the last report of an import, the file name.
 */
using System;

namespace QuaviNor
{
    public class YEventTextArgs : EventArgs
    {
        public object obj;
        public string text;

        public YEventTextArgs(object obj, string text)
        {
            this.obj = obj;
            this.text = text;
        }
    }

    public class YEventProgressArgs : EventArgs
    {
        public int progress;
        public string FileName;

        public YEventProgressArgs(int progress) : this(progress, null)
        {
        }

        public YEventProgressArgs(int progress, string FileName)
        {
            this.progress = progress;
            this.FileName = FileName;
        }
    }

    /// <summary>
    /// What the forms hand to Invoke to run an event handler on the UI thread.
    /// </summary>
    public delegate void EventCallback(object sender, EventArgs e);
}
