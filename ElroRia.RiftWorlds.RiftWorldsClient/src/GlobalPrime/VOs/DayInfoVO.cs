/*
 * Value objects for prime state that expires at an absolute Unix timestamp. PrimeInfoVO stores
 * only that timestamp and is built through its static factory, because its constructor is
 * protected. PrimeDayInfoVO adds a config id, bought hard currency and a received count, and
 * PrimeTimeInfoVO adds a bonus. Their Create factories turn a relative expiresIn into an absolute
 * timestamp by adding it to the current UTC Unix time. Their public constructors take the
 * timestamp as given.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities;
namespace ElroRia.RiftWorlds.RiftWorldsClient.GlobalPrime.VOs
{
	public class PrimeInfoVO
	{
		public long ExpirationTimestamp { get; private set; }


		public static PrimeInfoVO CreateWithExpirationTimestamp(long expirationTimestamp)
		{
			PrimeInfoVO vo = new PrimeInfoVO(expirationTimestamp);
			return vo;
		}


		protected PrimeInfoVO(long expirationTimestamp)
		{
			ExpirationTimestamp = expirationTimestamp;
		}


		public override string ToString()
		{
			return "ExpirationTimestamp: " + ExpirationTimestamp;
		}
	}


	public class PrimeDayInfoVO : PrimeInfoVO
	{
		public int ConfigId { get; internal set; }

		public int BoughtHardCurrency { get; internal set; }

		public int ReceivedCount { get; internal set; }


		public static PrimeDayInfoVO CreateWithParams(int expiresIn, int configId, int boughtHC, int receivedCount)
		{
			long currentUnixTime = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
			// Example: a current Unix time of 1000 and an expiresIn of 60 give an expiration
			// timestamp of 1060.
			long expirationTimestamp = currentUnixTime + expiresIn;
			PrimeDayInfoVO vo = new PrimeDayInfoVO(expirationTimestamp, configId, boughtHC, receivedCount);
			return vo;
		}


		/// <summary>
		/// Despite its name, expiresIn is used here as the absolute timestamp and passed unchanged
		/// to the base constructor.
		/// </summary>
		public PrimeDayInfoVO(long expiresIn, int configId, int boughtHardCurrency, int receivedCount) : base(expiresIn)
		{
			ConfigId = configId;
			BoughtHardCurrency = boughtHardCurrency;
			ReceivedCount = receivedCount;
		}


		public override string ToString()
		{
			return base.ToString() + "\n" +
				"ConfigId " + ConfigId + "\n" +
				"BoughtHardCurrency" + BoughtHardCurrency + "\n" +
				ReceivedCount;
		}
	}


	public class PrimeTimeInfoVO : PrimeInfoVO
	{
		public int Bonus { get; internal set; }


		public static PrimeTimeInfoVO CreateWithRemainingTimeAndBonus(int expiresIn, int bonus)
		{
			long currentUnixTime = DateTimeHelper.ToUnixTime(DateTime.UtcNow);
			// Same relative-to-absolute step as the prime day factory, so current time 1000 plus
			// expiresIn 60 expires at 1060.
			long expirationTimestamp = currentUnixTime + expiresIn;
			PrimeTimeInfoVO vo = new PrimeTimeInfoVO(expirationTimestamp, bonus);
			return vo;
		}


		public PrimeTimeInfoVO(long expiresIn, int bonus) : base(expiresIn)
		{
			Bonus = bonus;
		}


		public override string ToString()
		{
			return base.ToString() + "\n" + "Bonus: " + Bonus;
		}
	}
}
