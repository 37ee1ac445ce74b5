/*
 * Holds the version metadata of a balancing data set, with each field bound to a spreadsheet
 * column, and formats it for display.
 */
namespace ElroRia.RiftWorlds.RiftWorldsClient.Balancing.VOs {
	using System;
	using System.Text;

	using ElroRia.RiftWorlds.GeneralUtilities.Helpers;

	[Serializable]
	public class BalancingVersionVO {
		[SpreadsheetCell("version")]
		public Int32 Version;

		/// <summary>
		/// <para> TIMESTAMP </para>
		/// </summary>
		[SpreadsheetCell("timestamp")]
		public String Timestamp;

		/// <summary>
		/// <para> USER </para>
		/// </summary>
		[SpreadsheetCell("user")]
		public String Author;

		/// <summary>
		/// Optional
		/// </summary>
		[SpreadsheetCell("comment")]
		public String Comment;

		/// <summary>
		/// Leaves Version at 0 and all strings null.
		/// </summary>
		public BalancingVersionVO() {
		}

		public BalancingVersionVO(Int32 version, DateTime timestamp) {
			this.Version = version;
			// The round-trip "o" format writes an ISO 8601 timestamp; for DateTime.Now it includes
			// the local offset.
			this.Timestamp = timestamp.ToString("o");
			this.Author = "Undefined";
		}

		public BalancingVersionVO(Int32 version)
			: this(version, DateTime.Now) {
		}

		public override String ToString() {
			var builder = new StringBuilder();
			// For Version 3 and Author A this gives "[BalancingVersion] 3 (<timestamp>) from A"; a
			// null Timestamp prints as empty.
			builder.Append(String.Format("[BalancingVersion] {0} ({1}) from {2}", this.Version, this.Timestamp, this.Author));
			if (!String.IsNullOrEmpty(this.Comment)) {
				builder.Append(String.Format(" (Comment: {0})", this.Comment));
			}

			return builder.ToString();
		}

		public Boolean HasComment() {
			return !String.IsNullOrEmpty(this.Comment);
		}
	}
}
