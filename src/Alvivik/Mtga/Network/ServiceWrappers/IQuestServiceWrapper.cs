/*
 * Declares quest calls: fetch quests, fetch daily and weekly progress, and swap a quest by id,
 * which yields a quest list.
 */
using System.Collections.Generic;
using Core.Meta.Quests;
using Vellerel.Mtga.FrontDoorModels;
using Vellerel.Arena.Promises;

namespace Alvivik.Mtga.Network.ServiceWrappers
{
	public interface IQuestServiceWrapper
	{
		Promise<List<Client_QuestData>> SwapPlayerQuest(string questId);
		Promise<PlayerProgressDailyWeekly> GetPlayerProgressDailyWeekly();
		Promise<List<Client_QuestData>> GetQuests();
	}
}
