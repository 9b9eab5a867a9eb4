// Stand-in for the Presage ad SDK (an ad service, not rebuilt): it serves no ad, prints a line when asked,
// and answers the handler that no ad was found.
using System;

public interface WPresageHandler
{
	void OnAdNotFound();
	void OnAdFound();
	void OnAdClosed();
}

public static class WPresage
{
	// The scripts name the handler both ways; every IADHandler is a WPresageHandler, so both casts hold.
	public interface IADHandler : WPresageHandler { }

	public static void Initialize() { }

	public static void AdToServe(string type, WPresageHandler handler)
	{
		Console.WriteLine("Presage: serve " + type + " (no ad here)");
		handler.OnAdNotFound();
	}
}
