// Stand-in for the engine's sign-in and leaderboard service (Social, UnityEngine.SocialPlatforms):
// the local user signs in at once; reported scores and achievement progress are kept in memory by
// id; a leaderboard loads the scores reported to its id; ShowLeaderboardUI prints the boards.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		void Authenticate(Action<bool> callback);
	}

	public interface IScore { }

	public interface IAchievement { }

	public interface ILeaderboard
	{
		string id { get; set; }
		IScore[] scores { get; }
		void LoadScores(Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	/// <summary>The platform the scripts import; the service itself is Social.</summary>
	public class GameCenterPlatform { }
}

namespace UnityEngine
{
	public static class Social
	{
		internal class Record : IScore, IAchievement
		{
			public string id;
			public double value;
			public override string ToString() => id + ": " + value;
		}

		class LocalUser : ILocalUser
		{
			public void Authenticate(Action<bool> callback) => callback(true);
		}

		class Leaderboard : ILeaderboard
		{
			public string id { get; set; }
			public IScore[] scores { get; private set; } = new IScore[0];

			public void LoadScores(Action<bool> callback)
			{
				scores = reports.Where(r => r.id == id).ToArray();
				callback(true);
			}
		}

		internal static List<Record> reports = new List<Record>();
		internal static Dictionary<string, Record> achievements = new Dictionary<string, Record>();

		public static ILocalUser localUser { get; } = new LocalUser();

		public static ILeaderboard CreateLeaderboard() => new Leaderboard();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reports.Add(new Record { id = board, value = score });
			callback(true);
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = new Record { id = achievementID, value = progress };
			callback(true);
		}

		public static void LoadAchievements(Action<IAchievement[]> callback) => callback(achievements.Values.ToArray());

		public static void ShowLeaderboardUI() => Host.Print("leaderboard: " + string.Join("; ", reports.GroupBy(r => r.id).Select(b => b.Key + " " + string.Join(", ", b.Select(r => r.value)))));
	}
}
