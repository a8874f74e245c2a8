/*
 * The profile every part of the program shares. To the per-user values of YProfileBasic it adds
 * the global values (product code, version, purchase link, icon, e-mail, key and licence flag),
 * kept in one table under the key "Global" so that they are stored and restored with the rest.
 * A global value never written reads as empty, false or null.
 */
using System.Collections;

namespace QuaviNor
{
    public class YProfile : YProfileBasic
    {
        private Hashtable Global
        {
            get
            {
                Hashtable global = GetObject("Global") as Hashtable;
                if (global == null)
                {
                    global = new Hashtable();
                    WriteObject("Global", global);
                }
                return global;
            }
        }

        public object GetObjectGlobal(string key)
        {
            lock (profile.SyncRoot)
            {
                return Global[key];
            }
        }

        public void WriteObjectGlobal(string key, object value)
        {
            lock (profile.SyncRoot)
            {
                Global[key] = value;
            }
        }

        public string GetStringGlobal(string key)
        {
            string value = GetObjectGlobal(key) as string;
            return value == null ? "" : value;
        }

        public void WriteStringGlobal(string key, string value)
        {
            WriteObjectGlobal(key, value);
        }

        public bool GetBoolGlobal(string key)
        {
            object value = GetObjectGlobal(key);
            return value is bool && (bool)value;
        }
    }
}
