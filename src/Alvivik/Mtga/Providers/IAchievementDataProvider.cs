/*
 * Holds home page achievements and achievement metadata; the Post methods supply new values, and
 * an event carries updated home page achievements.
 */
using System;
using Vellerel.Arena.Models.Achievements;

namespace Alvivik.Mtga.Providers
{
	public interface IAchievementDataProvider
	{
		HomePageAchievements HomePageAchievements { get; }
		AchievementsMetadata AchievementsMetadata { get; }

		void PostHomePageAchievements(HomePageAchievements recentHomePageAchievements);

		void PostAchievementsMetaData(AchievementsMetadata achievementsMetadata);

		event Action<HomePageAchievements> OnHomePageAchievementsUpdated;
	}
}
