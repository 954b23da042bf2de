// Stand-in for the Unity engine: only what AdHandler, the example and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
namespace UnityEngine {
	/// <summary>
	/// Imitates Unity's objects, reflective messages and scene loads, all run synchronously, while
	/// a coroutine's steps after its first run on a thread-pool task.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;
		public static void Destroy(Object o){
			o.destroyed=true;
		}
		public static void DontDestroyOnLoad(Object o){
		}
	}
	public class GameObject : Object {
		internal static List<GameObject> all=new List<GameObject>();
		List<MonoBehaviour> parts=new List<MonoBehaviour>();
		public GameObject(string n){
			name=n;
			all.Add(this);
		}
		public T AddComponent<T>() where T : MonoBehaviour, new(){
			var c=new T{gameObject=this};
			parts.Add(c);
			call(c,"Awake",null);
			return c;
		}
		public void SendMessage(string m,object v=null){
			foreach(var c in parts)
				call(c,m,v);
		}
		static void call(object c,string m,object v){
			var f=c.GetType().GetMethod(m,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic);
			f?.Invoke(c,BindingFlags.DoNotWrapExceptions,null,f.GetParameters().Length==0?null:new[]{v},null);
		}
	}
	public class MonoBehaviour : Object {
		public GameObject gameObject{get;internal set;}
		public void StartCoroutine(IEnumerator r){
			if(r.MoveNext())
				Task.Run(async()=>{
					do
						if(r.Current is WaitForSeconds w)
							await Task.Delay((int)(w.seconds*1000));
					while(r.MoveNext());
				});
		}
	}
	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float s){
			seconds=s;
		}
	}
	public static class Debug {
		public static void Log(object m){
			Console.WriteLine(m);
		}
		public static void LogError(object m){
			Console.WriteLine(m);
		}
	}
}
namespace UnityEngine.SceneManagement {
	public struct Scene {
		public int buildIndex;
	}
	public static class SceneManager {
		static Scene active;
		public static Scene GetActiveScene(){
			return active;
		}
		/// <summary>
		/// Unlike Unity, loading a scene destroys no object here; only objects that Destroy already
		/// marked are dropped.
		/// </summary>
		public static void LoadScene(int i){
			active.buildIndex=i;
			foreach(var g in GameObject.all.ToArray())
				g.SendMessage("OnLevelWasLoaded",i);
			GameObject.all.RemoveAll(g=>g.destroyed);
		}
	}
}
