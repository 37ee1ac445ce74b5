/*
 * Checks the generated protobuf classes. A GetPlayerDataResponse filled with nested messages,
 * repeated fields, an error and deltas must round-trip value for value. Fields of all four wire
 * types with no matching property must be skipped so that the known fields after them still read
 * back.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Com.Elroria.Riftworlds.Protobuf;
using Com.Elroria.Riftworlds.Protobuf.Data.Currencies;
using Com.Elroria.Riftworlds.Protobuf.Data.Entities;
using Com.Elroria.Riftworlds.Protobuf.Data.Gamedata;
using Com.Elroria.Riftworlds.Protobuf.Data.Runeeffectdata;
using Com.Elroria.Riftworlds.Protobuf.Entities;
using SilentOrbit.ProtocolBuffers;
using Xunit;

namespace RiftWorlds.Tests
{
	public class ProtocolTests
	{
		[Fact]
		public void ReplyWithNestedRepeatedErrorAndDeltasSurvivesRoundTrip()
		{
			// Negative and fractional floats, a non-ASCII name, a negative Xp and an id beyond the
			// int range push each encoder past its simplest case.
			var rune = new RuneProto { RuneId = 5, RuneType = RuneTypes.Star, RuneStars = 3, PrimaryEffect = new RuneEffectProto { EffectType = RuneEffects.AttackSpeed, EffectValue = 1.5f },
				SecondaryEffects = new List<RuneEffectProto> { new RuneEffectProto { EffectValue = -0.25f } } };
			var sent = new GetPlayerDataResponse {
				Player = new PlayerProto { PlayerId = 1234567890123L, Name = "Näme", Xp = -5, StageInfo = StageInfos.Everything, TutorialFinished = true,
					PveEnergy = new PlayEnergyProto { Type = EnergyTypes.PvEEnergy, Amount = 9, Limit = 10, TimestampNextRegen = 1700000000 },
					HeroIds = new List<long> { 1, 2, 3 }, TeamIds = new List<int> { 7 },
					TicketsModified = new List<TicketProto> { new TicketProto { ConfigId = 4, Amount = 2 } } },
				NextIngameStoreTimeStamp = 99,
				IsRatingEnabled = true,
				Error = new ErrorMessage { Code = ErrorCodes.NoHero },
				Deltas = new DeltaUpdateProto {
					Heroes = new HeroesDeltaProto { HeroesAdded = new List<HeroProto> { new HeroProto { HeroId = 8, ConfigId = 100, Favorite = false, RuneSlot = new RuneSlotProto { RuneStar = rune } } } },
					Teams = new List<TeamProto> { new TeamProto { TeamId = 7, Name = "A", LeaderId = 8, HeroIds = new List<long> { 8 } } },
					Quests = new QuestsDeltaProto() }
			};

			// ToObject returns object, so the result is cast back to the response type.
			var received = (GetPlayerDataResponse)new GetPlayerDataResponse().ToObject(sent.ToBytes());

			AssertDeepEqual(sent, received);
		}

		[Fact]
		public void UnknownFieldsAreSkipped()
		{
			var ms = new MemoryStream();
			// Fields 40 and 41 are length-delimited and varint; ulong.MaxValue takes the longest
			// varint encoding.
			ProtocolParser.WriteKey(ms, new Key(40, Wire.LengthDelimited));
			ProtocolParser.WriteString(ms, "skip me");
			ProtocolParser.WriteKey(ms, new Key(41, Wire.Varint));
			ProtocolParser.WriteUInt64(ms, ulong.MaxValue);
			// Fixed32 and fixed64 keys with zeroed payloads; a skip that reads the wrong width
			// would misalign the known bytes.
			ProtocolParser.WriteKey(ms, new Key(6, Wire.Fixed32));
			ms.Write(new byte[4]);
			ProtocolParser.WriteKey(ms, new Key(7, Wire.Fixed64));
			ms.Write(new byte[8]);
			var known = new VersionCheckResponse { ServerVersion = "1.2", BalancingVersion = 3, ZoneId = 4 }.ToBytes();
			// The known message is appended last, so it reads back only if every field before it
			// was skipped by its exact width.
			ms.Write(known);

			var reply = (VersionCheckResponse)new VersionCheckResponse().ToObject(ms.ToArray());

			Assert.Equal("1.2", reply.ServerVersion);
			Assert.Equal(3, reply.BalancingVersion);
			// Fields that were never written read back as null.
			Assert.Null(reply.InstanceId);
			Assert.Equal(4, reply.ZoneId);
			Assert.Null(reply.Error);
		}

		// A list left null reads back empty; everything else must match value for value.
		static void AssertDeepEqual(object expected, object actual)
		{
			// An empty list matches null or empty.
			if (expected == null || expected is IList { Count: 0 })
			{
				Assert.True(actual == null || actual is IList { Count: 0 });
				return;
			}
			var type = expected.GetType();
			// byte[] is caught here before the IList branch, so it is compared as a whole value.
			if (type.IsPrimitive || type.IsEnum || expected is string || expected is byte[])
			{
				Assert.Equal(expected, actual);
				return;
			}
			if (expected is IList list)
			{
				Assert.Equal(list.Count, ((IList)actual).Count);
				for (int i = 0; i < list.Count; i++)
					AssertDeepEqual(list[i], ((IList)actual)[i]);
				return;
			}
			Assert.NotNull(actual);
			// Any other object is compared property by property, recursively.
			foreach (var property in type.GetProperties())
				AssertDeepEqual(property.GetValue(expected), property.GetValue(actual));
		}
	}
}
