/*
 * Holds one currency's code and name plus three float values, Buy, Transfer and Sell, as
 * read-write properties over private fields that start as empty strings and zero.
 */
namespace QuameFen
{
	public class Exrate
	{
		string _CurrencyCode = string.Empty;
		string _CurrencyName = string.Empty;
		float _Buy = 0;
		float _Transfer = 0;
		float _Sell = 0;

		public string CurrencyCode
		{
			get { return _CurrencyCode; }
			set { _CurrencyCode = value; }
		}

		public string CurrencyName
		{
			get { return _CurrencyName; }
			set { _CurrencyName = value; }
		}

		public float Buy
		{
			get { return _Buy; }
			set { _Buy = value; }
		}

		public float Transfer
		{
			get { return _Transfer; }
			set { _Transfer = value; }
		}

		public float Sell
		{
			get { return _Sell; }
			set { _Sell = value; }
		}
	}

}
