/*
 * Maps a details key and an index to an extra-frame detail type; only the exact key "AFR Module"
 * with index 0 or 1 yields a type, and anything else gives None.
 */
using Alvivik.Mtga.Extensions;

namespace GreClient.CardData
{
	public static class ExtraFrameDetailsUtil
	{
		private const string AFR_Module = "AFR Module";
		public static ExtraFrameDetailType GetExtraFrameDetailType(string detailsKey, int index)
		{
			if (detailsKey == AFR_Module)
			{
				switch (index)
				{
					case 0:
						return ExtraFrameDetailType.AFR_MOD_ModuleNumber;
					case 1:
						return ExtraFrameDetailType.AFR_MOD_LevelRange;
				}
			}

			return ExtraFrameDetailType.None;
		}
	}
}
