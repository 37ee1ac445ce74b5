/*
 * Answers point event lookups from an id-keyed dictionary of PointEventConfigurationVO, supplied
 * at construction together with a QuestConditionLocalizationService for condition texts.
 * GetEventConfiguration returns the stored entry; when the id is missing, it logs an error and
 * returns a placeholder that carries that id. GetEventConditions turns each configured action into
 * an EventConditionVO. Each condition's description comes from the localization service, and its
 * additional description shows the action's points. Neither field is reassigned after
 * construction.
 */
using System.Collections.Generic;
using ElroRia.RiftWorlds.GeneralUtilities.Collections;
using ElroRia.RiftWorlds.GeneralUtilities.Collections.Extensions;
using ElroRia.RiftWorlds.GeneralUtilities.Logging;
using ElroRia.RiftWorlds.RiftWorldsClient.Localization.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Quest.Services;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PointEvent.Balancing.Services
{
	using ElroRia.RiftWorlds.GeneralUtilities.Collections.api;

	public class PointEventConfigurationService : EventConfigurationService
	{
		/// <summary>
		/// Text id for the per-action points label; the points amount is passed to it as an
		/// argument.
		/// </summary>
		private const string pointTextId = "pointevent_points";

		private IReadOnlyDictionary<int, PointEventConfigurationVO> configurations;
		private QuestConditionLocalizationService conditionLocalizationService;

		internal PointEventConfigurationService(QuestConditionLocalizationService conditionLocalizationService,
		                                        IReadOnlyDictionary<int, PointEventConfigurationVO> configurations)
		{
			this.conditionLocalizationService = conditionLocalizationService;
			this.configurations = configurations;
		}

		public override EventConfigurationVO GetEventConfiguration(int eventConfigId)
		{
			PointEventConfigurationVO configuration;

			if (configurations.TryGetValue(eventConfigId, out configuration) == false)
			{
				Log.Error(LogCategory.Runtime, string.Format("[PointEventConfigurationService] Could not find configuration for point event '{0}'!", eventConfigId));
				// The placeholder keeps the requested Id. For example, an unknown id 7 yields Id 7
				// with the title InvalidPointEvent, so callers never get a missing result from
				// this path.
				configuration = new PointEventConfigurationVO { Id = eventConfigId, EventTitle = "InvalidPointEvent", EventDescription = "Invalid Point Event" };
			}

			return configuration;
		}
	
		public override IReadyOnlyList<EventConditionVO> GetEventConditions(int eventConfigId)
		{
			PointEventConfigurationVO configuration;

			if (configurations.TryGetValue(eventConfigId, out configuration))
			{
				// Capacity is set to Actions.Count, and the conditions keep the order of Actions;
				// an action worth 50 points gets pointevent_points with the argument 50.
				var conditions = new List<EventConditionVO>(configuration.Actions.Count);
				for (var i = 0; i < configuration.Actions.Count; i++)
				{
					var conditionConfiguration = configuration.Actions[i];
					var conditionDescription = conditionLocalizationService.Localize(conditionConfiguration.ConditionType,
					                                                                 conditionConfiguration.ConditionParameter);
					var condition = new EventConditionVO(conditionDescription)
									{
										AdditionalDescription = GetLocalizedPoints(conditionConfiguration.Points)
									};
					conditions.Add(condition);
				}

				return conditions.ToReadOnly();
			}

			// An unknown id gives an empty read-only list without logging, unlike
			// GetEventConfiguration.
			return new EventConditionVO[0].ToReadOnly();
		}

		private LocalizableText GetLocalizedPoints(int pointAmount)
		{
			return new LocalizableText(pointTextId, pointAmount);
		}
	}
}
