// Stand-in for the MoPub/Airpush native plug-in: no ad network here; it records and prints each request.
using System;
using System.Collections.Concurrent;
public static class MopubAirpush {
	public static ConcurrentQueue<string> asked=new ConcurrentQueue<string>();
	static void ask(string s){
		asked.Enqueue(s);
		Console.WriteLine("MopubAirpush."+s);
	}
	public static void init(int id,string name){
		ask("init "+id+" "+name);
	}
	public static void loadinterstitial(string unit){
		ask("loadinterstitial "+unit);
	}
	public static void create360ad(string unit){
		ask("create360ad "+unit);
	}
}
