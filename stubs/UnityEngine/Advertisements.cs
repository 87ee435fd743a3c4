// Stand-in for Unity Ads, written for this project: no ad service is reached. An ad is ready once
// the service is initialized, unless a test says otherwise, and each ad shown ends as the test set
// (Finished unless told).
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static bool initialized;

		/// <summary>Set by a test: whether an ad is ready (null: once initialized).</summary>
		public static bool? Ready;
		/// <summary>Set by a test: how the next ads end.</summary>
		public static ShowResult NextResult = ShowResult.Finished;
		/// <summary>How many ads were shown.</summary>
		public static int Shown { get; private set; }

		internal static void Reset ()
		{
			initialized = false;
			Ready = null;
			NextResult = ShowResult.Finished;
			Shown = 0;
		}

		public static void Initialize (string gameId, bool testMode)
		{
			initialized = true;
		}

		public static bool IsReady ()
		{
			return Ready ?? initialized;
		}

		public static void Show ()
		{
			Show (null, null);
		}

		public static void Show (string placementId, ShowOptions options)
		{
			Shown++;
			if (options != null && options.resultCallback != null)
				options.resultCallback (NextResult);
		}
	}
}
