// Stand-in for the Presage ad SDK (an ad service, not rebuilt): it serves no ad, prints a line when asked,
// and answers the handler that no ad was found.
using System;

public static class WPresage
{
	public interface IADHandler
	{
		void OnAdNotFound();
		void OnAdFound();
		void OnAdClosed();
	}

	public static void Initialize() { }

	public static void AdToServe(string type, IADHandler handler)
	{
		Console.WriteLine("Presage: serve " + type + " (no ad here)");
		handler.OnAdNotFound();
	}
}
