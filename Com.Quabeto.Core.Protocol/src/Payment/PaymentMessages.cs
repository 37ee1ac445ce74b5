namespace Core.Payment
{
	/// <summary>
	/// Payment protocol messages as the payment module sees them; the Com.Quabeto.Core.Protocol
	/// messages implement these.
	/// </summary>
	public interface IPPLRequest
	{
	}

	public interface IPPLResponse
	{
		string PackageListJson { get; }
		int ErrorCode { get; }
	}

	public interface IOTLRequest
	{
	}

	public interface IOTLResponse
	{
	}

	public interface IFTARequest
	{
	}

	public interface IVPPRequest
	{
	}

	public interface IFRIDRequest
	{
	}

	public interface IFRIDResponse
	{
		int ErrorCode { get; }
		string ReciptID { get; }
	}
}
