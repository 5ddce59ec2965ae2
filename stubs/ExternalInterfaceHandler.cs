// Stand-in for the native services plug-in (ads, in-app billing, leaderboard, rating, quit): it
// prints each request; purchases answer "false" (unpaid) unless a test's own call says otherwise.
using UnityEngine;

public enum eEXTERNAL_REQ_TYPE
{
	Initialize,
	Show_Banner_Bottom_Ads,
	Hide_Banner_Ads,
	Show_FullScreen_Ads,
	Send_Score,
	Show_Score,
	RateApplication,
	InAppConsumable,
	InAppNonConsumable,
	ApplicationQuit
}

public enum eEXTERNAL_BackGround_FullAds
{
	Activate,
	Deactivate
}

public class ExternalInterfaceHandler
{
	public delegate void ExternalCallBack(eEXTERNAL_REQ_TYPE reqType, string requestedId, string receivedStatus);

	private static ExternalInterfaceHandler mInstance = null;
	public static ExternalInterfaceHandler Instance {
		get {
			if(mInstance == null){
				mInstance = new ExternalInterfaceHandler();
			}
			return mInstance;
		}
	}

	private eEXTERNAL_BackGround_FullAds mBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
	public eEXTERNAL_BackGround_FullAds ExternalBackGroundAds {
		get { return mBackGroundAds; }
		set {
			mBackGroundAds = value;
			Debug.Log("[external] background full-screen ads " + value);
		}
	}

	private string mPurchaseAnswer = "false";

	/// <summary>
	/// Only tests call this, to stand for a store that took the payment.
	/// </summary>
	public void answerPurchasesForTest(bool paid){
		mPurchaseAnswer = paid ? "true" : "false";
	}

	public void SendRequest(eEXTERNAL_REQ_TYPE reqType, string requestedId, ExternalCallBack callBack = null){
		Debug.Log("[external] " + reqType + " " + requestedId);
		switch(reqType){
		case eEXTERNAL_REQ_TYPE.InAppConsumable:
		case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
			if(callBack != null){
				callBack(reqType, requestedId, mPurchaseAnswer);
			}
			break;
		case eEXTERNAL_REQ_TYPE.ApplicationQuit:
			Application.Quit();
			break;
		}
	}
}
