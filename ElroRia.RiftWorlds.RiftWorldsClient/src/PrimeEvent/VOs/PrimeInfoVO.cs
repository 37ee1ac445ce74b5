/*
 * Value objects for prime event timing, each holding an absolute expiration timestamp. The base
 * type keeps only the timestamp. The day and time variants add their own counters, and their
 * static factories turn a relative expiresIn offset into that absolute timestamp from the current
 * UTC Unix time. Each ToString builds a newline-separated debug string from the base text plus the
 * variant's fields.
 */
using System;
using ElroRia.RiftWorlds.GeneralUtilities;

namespace ElroRia.RiftWorlds.RiftWorldsClient.PrimeEvent.VOs
{
	public class PrimeInfoVO
	{
		public long ExpirationTimestamp { get; private set; }

		public static PrimeInfoVO CreateWithExpirationTimestamp(long expirationTimestamp)
		{
			return new PrimeInfoVO(expirationTimestamp);
		}

		/// <summary>
		/// Being protected, outside code can create the base type only through
		/// CreateWithExpirationTimestamp.
		/// </summary>
		protected PrimeInfoVO(long expirationTimestamp)
		{
			this.ExpirationTimestamp = expirationTimestamp;
		}

		public override string ToString()
		{
			return "ExpirationTimestamp: " + this.ExpirationTimestamp;
		}
	}

	public class PrimeDayInfoVO : PrimeInfoVO
	{
		public int ConfigId { get; internal set; }
		public int BoughtHardCurrency { get; internal set; }
		public int ReceivedCount { get; internal set; }
		

		/// <summary>
		/// The offset is added to the current Unix time: with now at 1000 and expiresIn 3600, the
		/// stored timestamp is 4600.
		/// </summary>
		public static PrimeDayInfoVO CreateWithParams(int expiresIn, int configId, int boughtHC, int receivedCount)
		{
			var now = DateTimeHelper.ToUnixTime (DateTime.UtcNow);
			var expirationTimestamp = now + expiresIn;

			var primeInfoVO = new PrimeDayInfoVO (expirationTimestamp, configId, boughtHC, receivedCount);

			return primeInfoVO;
		}

		public PrimeDayInfoVO(long expirationTimestamp, int configId, int boughtHardCurrency, int receivedCount) : base(expirationTimestamp)
		{
			this.ConfigId = configId;
			this.BoughtHardCurrency = boughtHardCurrency;
			this.ReceivedCount = receivedCount;
		}

		public override string ToString()
		{
			return base.ToString () + "\nConfigId " + this.ConfigId + "\nBoughtHardCurrency" + this.BoughtHardCurrency + "\n" + this.ReceivedCount;
		}
	}
		
	public class PrimeTimeInfoVO : PrimeInfoVO
	{
		public int Bonus { get; internal set; }

		/// <summary>
		/// Same conversion as the day variant: now 1000 plus expiresIn 60 stores 1060.
		/// </summary>
		public static PrimeTimeInfoVO CreateWithRemainingTimeAndBonus(int expiresIn, int bonus)
		{
			var now = DateTimeHelper.ToUnixTime (DateTime.UtcNow);
			var expirationTimestamp = now + expiresIn;

			var primeInfoVO = new PrimeTimeInfoVO (expirationTimestamp, bonus);

			return primeInfoVO;
		}

		/// <summary>
		/// The first argument is stored unchanged as the expiration timestamp; the factory passes
		/// the already computed absolute value.
		/// </summary>
		public PrimeTimeInfoVO(long expiresIn, int bonus) : base(expiresIn)
		{
			this.Bonus = bonus;
		}

		public override string ToString()
		{
			return base.ToString() + "\nBonus: " + this.Bonus;
		}
	}
}
