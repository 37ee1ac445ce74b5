/*
 * Holds campaign attribution values in readonly fields that are exposed only through get-only
 * properties. The class declares no constructor, so every instance keeps the field initializers
 * and language defaults: int fields are 0 and Initialized is false. Nothing in the class can
 * change a value after construction.
 */
namespace com.elroria.warlands.tracking.vos
{
	public class CampaignVarsVO {
		/// <summary>
		/// Public constant; the class itself does no splitting or joining.
		/// </summary>
		public const string DEFAULT_DELIMITER = ";";
		
		
		private readonly int partnerId;
		
		
		private readonly string channelId = "";
		
		
		private readonly string trafficSource = "";
		
		
		private readonly int creative;
		
		
		private readonly string placement = "";
		
		
		private readonly string keyword = "";
		
		
		private readonly string network = "";
		
		
		private readonly int lp;
		
		
		private readonly int aid;
		
		
		private readonly int camp;
		
		
		private readonly int adgr;
		
		
		private readonly string matchType = "";
		
		
		private readonly string lang = "";
		
		
		private readonly string country = "";
		
		
		private readonly string nid = "";
		
		
		private readonly string dateOfBirth = "";
		
		
		private readonly string gclid = "";
		
		
		/// <summary>
		/// Initialized reports this field, which nothing in the class assigns, so it reads false.
		/// </summary>
		private readonly bool initialized;
		
		public int PartnerId {
			get {
				return partnerId;
			}
		}
		
		public string ChannelId {
			get {
				return channelId;
			}
		}
		
		public string TrafficSource {
			get {
				return trafficSource;
			}
		}
		
		public int Creative {
			get {
				return creative;
			}
		}
		
		public string Placement {
			get {
				return placement;
			}
		}
		
		public string Keyword {
			get {
				return keyword;
			}
		}
		
		public string Network {
			get {
				return network;
			}
		}
		
		public int Lp {
			get {
				return lp;
			}
		}
		
		public int Aid {
			get {
				return aid;
			}
		}
		
		public int Camp {
			get {
				return camp;
			}
		}
		
		public int Adgr {
			get {
				return adgr;
			}
		}
		
		public string MatchType {
			get {
				return matchType;
			}
		}
		
		public string Lang {
			get {
				return lang;
			}
		}
		
		public string Country {
			get {
				return country;
			}
		}
		
		public string Nid {
			get {
				return nid;
			}
		}
		
		public string DateOfBirth {
			get {
				return dateOfBirth;
			}
		}
		
		public string Gclid {
			get {
				return gclid;
			}
		}
		
		public bool Initialized {
			get {
				return initialized;
			}
		}
	}

}
