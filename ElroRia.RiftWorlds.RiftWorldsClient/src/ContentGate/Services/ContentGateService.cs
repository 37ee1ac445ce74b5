/*
 * Holds the configured content gates keyed by gate type and answers whether a feature is unlocked,
 * what its unlock level is and what its full data is. Each gate gets a player level condition
 * built from its UnlockLevel.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.Communication;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers.Conditions;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Helpers;
using ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.VOs;

namespace ElroRia.RiftWorlds.RiftWorldsClient.ContentGate.Services
{
	public class ContentGateService : BaseService
	{
		private readonly Dictionary<ContentGateTypes, ContentGateVO> data;
		private readonly Dictionary<ContentGateTypes, ContentGateCondition> conditions;

		public ContentGateService(ContentGateVO[] contentGates)
		{
			conditions = new Dictionary<ContentGateTypes, ContentGateCondition>(contentGates.Length);
			data = new Dictionary<ContentGateTypes, ContentGateVO>(contentGates.Length);

			for (var index = 0; index < contentGates.Length; index++)
			{
				var vo = contentGates[index];
				// Add throws on a repeated Type, so each gate type may appear only once in the
				// configuration.
				conditions.Add(vo.Type, new PlayerLevelCondition(vo.UnlockLevel));
				data.Add(vo.Type, vo);
			}
		}

		public bool IsContentUnlocked(ContentGateTypes contentType)
		{
			// A type with no configured gate counts as unlocked.
			return !conditions.ContainsKey(contentType) || conditions[contentType].ConditionMet();
		}

		public int GetContentUnlockLevel(ContentGateTypes contentType)
		{
			// -1 marks a type with no configured gate.
			return data.ContainsKey(contentType) ? data[contentType].UnlockLevel : -1;
		}

		internal ContentGateVO GetContentGateData(ContentGateTypes contentType)
		{
			// A miss logs a warning and returns a new VO with default field values instead of
			// null.
			if (!data.TryGetValue(contentType, out var vo))
			{
				Log.Warning(LogCategory.ContentGate, LogMessages.DictionaryValueNotFound, "Unable to find content gate data for feature: " + contentType);
				vo = new ContentGateVO();
			}

			return vo;
		}
	}
}
