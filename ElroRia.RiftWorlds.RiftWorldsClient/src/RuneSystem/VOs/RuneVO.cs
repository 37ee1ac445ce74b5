/*
 * Client-side rune value built either from a server RuneProto or from explicit values through the
 * second constructor. CreateWithProto wraps UpdateWithProto and turns a null proto into a null
 * rune. UpdateWithProto overwrites the scalar fields and the primary effect on every call. It
 * touches the innate and secondary effects only when the proto carries them.
 */
using System.Collections.Generic;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using ElroRia.RiftWorlds.RiftWorldsClient.General.VOs;
using ElroRia.RiftWorlds.RiftWorldsClient.Reward.Entity.api;
using System.Text;

namespace ElroRia.RiftWorlds.RiftWorldsClient.RuneSystem.VOs
{
	public class RuneVO : ICountable
	{
		//NB! This is a client only object, because we need to mock up non-existent runes

		//From server
		public int RuneId { get; internal set; }
		public int Type { get; internal set; }
		public int SetId { get; internal set; }
		public int Stars { get; internal set; }
		public int Level { get; internal set; }

		public RuneEffectVO PrimaryEffect;
		public RuneEffectVO InnateEffect;
		public List<RuneEffectVO> SecondaryEffects;

		public int Amount
		{
			// Each rune counts as exactly one item wherever ICountable amounts are summed.
			get { return 1; }
		}

		public RuneVO() {}

		/// <summary>
		/// RuneId stays 0 here. InnateEffect and every one of the status secondary entries refer to
		/// the same RuneEffectVO as PrimaryEffect; for example, status 2 gives a list holding two
		/// references to primaryEffect.
		/// </summary>
		public RuneVO(int type, int setId, int status ,RuneEffectVO primaryEffect, int stars, int level)
		{
			Type = type;
			SetId = setId;
			PrimaryEffect = primaryEffect;
			InnateEffect = PrimaryEffect;
			Stars = stars;
			Level = level;
			
			SecondaryEffects = new List<RuneEffectVO>();
			for(var i = 0 ; i < status ; i++)
			{
				SecondaryEffects.Add(PrimaryEffect);
			}
		}

		internal static RuneVO CreateWithProto(RuneProto runeProto)
		{
			if (runeProto == null)
			{
				return null;
			}

			var vo  = new RuneVO();
			vo.UpdateWithProto(runeProto);
			return vo;
		}

		internal void UpdateWithProto(RuneProto runeProto)
		{
			RuneId = runeProto.RuneId;
			Type = (int) runeProto.RuneType;
			SetId = (int) runeProto.RuneSet;
			Stars = runeProto.RuneStars;
			Level = runeProto.RuneLevel;

			PrimaryEffect = ProtobasedVO<RuneEffectProto>.CreateWithProto<RuneEffectVO>(runeProto.PrimaryEffect);
			// When the proto lacks innate or secondary effects, the previous values are kept; on a
			// fresh VO they stay null.
			if(runeProto.InnateEffects != null)
			{
				InnateEffect = ProtobasedVO<RuneEffectProto>.CreateWithProto<RuneEffectVO>(runeProto.InnateEffects);
			}

			if(runeProto.SecondaryEffects != null)
			{
				// Builds a new list rather than appending, so entries from an earlier update are
				// dropped.
				SecondaryEffects = new List<RuneEffectVO>(runeProto.SecondaryEffects.Count);
				for(var i = 0 ; i < runeProto.SecondaryEffects.Count ; i++)
				{
					SecondaryEffects.Add(ProtobasedVO<RuneEffectProto>.CreateWithProto<RuneEffectVO>(runeProto.SecondaryEffects[i]));
				}
			}


		}

		public override string ToString()
		{
			var builder = new StringBuilder();
			// A single line ending in a newline, so the strings of several runes appended together
			// print one rune per line.
			builder.Append("id:" + RuneId + "|" + "Type:" + Type + "|" + "Set:" + SetId + "|" + "Stars:" + Stars + "|" + "Level:" + Level);
			builder.Append("\n");

			return builder.ToString();
		}

	}
}
