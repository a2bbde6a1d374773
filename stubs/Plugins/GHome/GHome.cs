// Stand-in for the GHome sign-in and payment SDK (see README): GHome. Payment is not rebuilt: a purchase
// never succeeds unless a test sets PayResultCode to 0.
using System.Collections.Specialized;

public class GHome
{
	public delegate void Callback(int code, string msg, NameValueCollection data);

	/// <summary>Result code every Pay answers with; 0 is paid. Only a test sets it.</summary>
	public static int PayResultCode = -1;

	static GHome mInstance;

	public static GHome GetInstance()
	{
		if (mInstance == null)
			mInstance = new GHome();
		return mInstance;
	}

	/// <summary>The distribution channel of the build; none here.</summary>
	public string GetChannelCode()
	{
		return string.Empty;
	}

	/// <summary>Buys a product; the callback gets the result at once (unpaid unless a test said otherwise).</summary>
	public void Pay(string appId, string areaId, string productCode, string extend, Callback callback)
	{
		if (callback == null)
			return;
		NameValueCollection data = new NameValueCollection();
		data.Add("productCode", productCode);
		callback(PayResultCode, PayResultCode == 0 ? "paid" : "payment not available", data);
	}
}
