/*
 * Keeps application settings in a Hashtable keyed by name, persists it with BinaryFormatter to a
 * .profile file in a QuaviNor folder under the user's Documents folder, and relays notification,
 * progress and done events to subscribers. Typed Get methods return a default when the key is
 * missing or holds another type, and the overloads that take a default also store it; Write
 * methods replace any existing entry. RestoreProfile or DeleteProfile must run before
 * StoreProfile, since they set the file path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization;
using System.Collections;
using Microsoft.Win32;

namespace QuaviNor
{
	public class YProfileBasic
	{
		public YQueue			pipeInputQue;			// パイプ読み込み用キュ
		public YQueue			pipeOutputQue;			// パイプ書き込み用キュ
		public object			readPipe;				// パイプからの読み込み用バイト配列
		public object			writePipe;				// パイプへの書き込み用バイトオブジェクト

		public event EventHandler	Notify_MsgEvent;
		public event EventHandler	Notify_Event;
		public event EventHandler	Notify_UpdateEvent;
		public event EventHandler	Notify_DoneEvent;
		
		string profilename;
		/// <summary>
		/// Public settings table; a successful RestoreProfile replaces this instance with the
		/// deserialized one.
		/// </summary>
		public Hashtable profile;
		string MyAppDataPath;
		string dbName;
		
		public YProfileBasic()
		{
			// Keys compare with the current culture's case-sensitive string rules.
			profile = new Hashtable(StringComparer.CurrentCulture);
			MyAppDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			MyAppDataPath = Path.Combine(MyAppDataPath,"QuaviNor");
			// The folder is prepared at construction, before any profile file is read or written.
			YAPI.YPathNotExitsThenCreateIt(MyAppDataPath);
		}
		public void Send_MsgEvent(object oThis,object oThat,string msg)
		{
			// Each Send_ method raises its event only when a handler is attached, so calls with no
			// subscribers do nothing.
			if(Notify_MsgEvent != null)
				Notify_MsgEvent(oThis,new YEventTextArgs(oThat,msg));
		}
		public void SendNotifyEvent()
		{
			if(Notify_Event != null)
				Notify_Event(this,EventArgs.Empty);
		}
		public void Send_UpdateEvent(object oThis,int percent)
		{
			if(Notify_UpdateEvent != null)
				Notify_UpdateEvent(oThis,new YEventProgressArgs(percent));
		}
		public void Send_DoneEvent()
		{
			if(Notify_DoneEvent != null)
				Notify_DoneEvent(this,EventArgs.Empty);
		}
		public void DeleteProfile(string s)
		{
			dbName = s;
			profilename = Path.Combine(MyAppDataPath,dbName) + ".profile";
			if(!File.Exists(profilename))
				return;
			File.Delete(profilename);
		}
		public void RestoreProfile(string s)
		{
			dbName = s;
			// The path is set even when the file does not exist, so a later StoreProfile creates
			// the file there.
			profilename = Path.Combine(MyAppDataPath,dbName) + ".profile";
			if(!File.Exists(profilename))
				return;
			FileStream fs;
			fs = new FileStream(profilename,FileMode.Open,FileAccess.Read,FileShare.Read);
			int _iwrote = (int)fs.Length;
			byte[] buff = new byte[_iwrote];
			// Read and deserialization errors are swallowed; if deserialization fails, the
			// existing table, possibly empty, is kept.
			try{
				fs.Read(buff,0,buff.Length);
				fs.Close();
			}
			catch{
			}
			
			MemoryStream ms = null;
			try{
				ms = new MemoryStream(buff);
				IFormatter frm = new BinaryFormatter();
				profile = (Hashtable)frm.Deserialize(ms);
			}
			catch{
			}
			finally{
				if(ms != null)
					ms.Close();
			}
		}
		public void StoreProfile()
		{
			IFormatter frm = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			frm.Serialize(ms,profile);
			byte[] buff = ms.GetBuffer();
			ms.Close();
			// FileMode.Create replaces any previous file with the whole table.
			Stream ostream = new FileStream(profilename,FileMode.Create,FileAccess.Write,FileShare.None);
			ostream.Write(buff,0,buff.Length);
			ostream.Close();
		}
		
		public bool GetBool(string key)
		{
			bool ret;
			// A missing key returns false without adding it; a value of another type is removed
			// and reads as false.
			if(profile.ContainsKey(key)){
				try
				{
					ret = (bool)profile[key];
				}
				catch{
					profile.Remove(key);
					ret = false;
				}
			}
			else{
				return false;
			}
			return ret;
			
		}
		/// <summary>
		/// Unlike the one-argument form, a missing or mistyped entry is replaced by the given
		/// default, so the key exists after the call.
		/// </summary>
		public bool GetBool(string key,bool value)
		{
			bool ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (bool)profile[key];
					}
					catch
					{
						profile.Remove(key);
						profile.Add(key,value);
						ret = value;
					}
				}
				else
				{
					profile.Add(key,value);
					ret = value;
				}
			}
			return ret;
		}
		public void WriteBool(string key,bool value)
		{
			lock(profile.SyncRoot){
				// Remove then Add overwrites the entry; every Write method uses the same pattern.
				if(profile.ContainsKey(key)){
					profile.Remove(key);
					profile.Add(key,value);
				}
				else{
					profile.Add(key,value);
				}
			}
		}
		public int GetInt(string key)
		{
			int ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (int)profile[key];
					}
					catch
					{
						// An entry of another type, including a boxed long or double, fails the
						// int unbox and is dropped, returning 0.
						profile.Remove(key);
						ret = 0;
					}
				}
				else{
					ret = 0;
				}
			}
			return ret;
		}
		public int GetInt(string key,int value)
		{
			int ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (int)profile[key];
					}
					catch
					{
						profile.Remove(key);
						profile.Add(key,value);
						ret = value;
					}
				}
				else{
					profile.Add(key,value);
					ret = value;
				}
			}
			return ret;
		}
		public void WriteInt(string key,int value)
		{
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					profile.Remove(key);
					profile.Add(key,value);
				}
				else{
					profile.Add(key,value);
				}
			}
		}
		public double GetDouble(string key)
		{
			double ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (double)profile[key];
					}
					catch
					{
						profile.Remove(key);
						ret = 0.0;
					}
				}
				else{
					ret = 0.0;
				}
			}
			return ret;
		}
		public double GetDouble(string key,double value)
		{
			double ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (double)profile[key];
					}
					catch
					{
						profile.Remove(key);
						profile.Add(key,value);
						ret = value;
					}
				}
				else{
					profile.Add(key,value);
					ret = value;
				}
			}
			return ret;
		}
		public void WriteDouble(string key,double value)
		{
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					profile.Remove(key);
					profile.Add(key,value);
				}
				else{
					profile.Add(key,value);
				}
			}
		}
		public string GetString(string key)
		{
			string ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (string)profile[key];
					}
					catch
					{
						// Non-string values are dropped and read as an empty string; a stored null
						// reads as null.
						profile.Remove(key);
						ret = "";
					}
				}
				else{
					ret = "";
				}
			}
			return ret;
		}
		public string GetString(string key,string value)
		{
			string ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (string)profile[key];
					}
					catch
					{
						profile.Remove(key);
						profile.Add(key,value);
						ret = value;
					}
				}
				else{
					profile.Add(key,value);
					ret = value;
				}
			}
			return ret;
		}
		public void WriteString(string key,string value)
		{
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					profile.Remove(key);
					profile.Add(key,value);
				}
				else{
					profile.Add(key,value);
				}
			}
		}
		
		/// <summary>
		/// Gives the same results as GetString for the same key.
		/// </summary>
		public string GetString2(string key)
		{
			string ret;
			if(profile.ContainsKey(key)){
				try
				{
					ret = (string)profile[key];
				}
				catch
				{
					profile.Remove(key);
					ret = "";
				}
			}
			else{
				return "";
			}
			return ret;

		}
		public string GetString2(string key,string value)
		{
			string ret;
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					try
					{
						ret = (string)profile[key];
					}
					catch
					{
						profile.Remove(key);
						profile.Add(key,value);
						ret = value;
					}
				}
				else
				{
					profile.Add(key,value);
					ret = value;
				}
			}
			return ret;
		}
		public void WriteString2(string key,string value)
		{
			if(profile.ContainsKey(key)){
				profile.Remove(key);
				profile.Add(key,value);
			}
			else{
				profile.Add(key,value);
			}
		}
		
		/// <summary>
		/// Returns null for a missing key, which cannot be told apart from a stored null.
		/// </summary>
		public object GetObject(object key)
		{
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key))
					return profile[key];
				else
					return null;
			}
		}
		/// <summary>
		/// Stores and returns value only when the key is absent; an existing entry of any type is
		/// returned unchanged.
		/// </summary>
		public object GetObject(object key,object value)
		{
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key))
					return profile[key];
				profile.Add(key,value);
				return value;
			}
		}
		public void WriteObject(object key,object value)
		{
			lock(profile.SyncRoot){
				if(profile.ContainsKey(key)){
					profile.Remove(key);
					profile.Add(key,value);
				}
				else{
					profile.Add(key,value);
				}
			}
		}
	}
}
