/*
 * Stores lasting player values in PlayerPrefs: best kill, acceleration bar position, coins, an ads
 * flag and four magazine counters. It also applies in-app purchase results to those values and to
 * UI references handed in by other code. Unset keys read as 0. The coin and magazine Set methods
 * add to the stored value rather than replace it. _instances is assigned in Start, so reads
 * through it before then see null.
 */
using UnityEngine;


// Singleton
public class GameDataManager : MonoBehaviour
{	
	private GUIItemButton AddRemoveBtn;
	private GUIText _AdsRemoveText;
	private GUIText _TotalCoin;
	
	public int iRateIt;
	/// <summary>
	/// Assigned in Start; other scripts reach this object through it.
	/// </summary>
	public static GameDataManager _instances;
	public bool _IsTutorialActive;
	
	// Use this for initialization
	void Start ()
	 {
		_IsTutorialActive = true;
		_instances = this;
	 }
	
	/// <summary>
	/// Must be set before a non-consumable result arrives, since InAppPurchase calls setDisabled on
	/// it directly.
	/// </summary>
	public void SetAddRemoveBtn(GUIItemButton btn)
	{
		AddRemoveBtn = btn;
	}
	
	/// <summary>
	/// Both texts must be set before a consumable result arrives, because InAppPurchase writes to
	/// them without checks.
	/// </summary>
	public void SetTextReferance(GUIText CoinLvl,GUIText AdsLvl)
	{
		_AdsRemoveText = AdsLvl;
		_TotalCoin = CoinLvl;
	}
	
	public void SetBestKill(int totalKill)
	{
		PlayerPrefs.SetInt("BestKill",totalKill);
	}
	
	public int GetBestKill()
	{
		return PlayerPrefs.GetInt("BestKill");
	}
	
	public void SetAccelerationBar(float Xaxis)
	{
		PlayerPrefs.SetFloat("AccelerationBarXaxis",Xaxis);
	}
	
	public float GetAccelerationBar()
	{
		return PlayerPrefs.GetFloat("AccelerationBarXaxis");
	}
	
	public void SetTotalCoins(int TotalCoin)
	{
		// Adds to the stored total: with 300 stored, SetTotalCoins(1000) leaves 1300.
		PlayerPrefs.SetInt("TotalCoin",GetTotalCoins()+TotalCoin);
	}
	
	public int GetTotalCoins()
	{
		return PlayerPrefs.GetInt("TotalCoin");
	}
	
	
	public int GetAddsBool()
	{
		return PlayerPrefs.GetInt("AddsBool");
	}
	
	/// <summary>
	/// Always writes 1; nothing here clears the flag.
	/// </summary>
	public void SetAddsBool()
	{
		PlayerPrefs.SetInt("AddsBool",1);
	}
	
	
	
	
	
	public int GetNoOfMagazine_1()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_1");
	}
	
	public void SetNoOfMagazine_1(int i)
	{
		// Adds i to the stored count, so a negative i lowers it.
		PlayerPrefs.SetInt("NoOfMagazine_1",PlayerPrefs.GetInt("NoOfMagazine_1")+i);
	}
	
	
	public int GetNoOfMagazine_2()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_2");
	}
	
	public void SetNoOfMagazine_2(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_2",PlayerPrefs.GetInt("NoOfMagazine_2")+i);
	}
	
	
	public int GetNoOfMagazine_3()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_3");
	}
	
	public void SetNoOfMagazine_3(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_3",PlayerPrefs.GetInt("NoOfMagazine_3")+i);
	}
	
	
	
	public int GetNoOfMagazine_4()
	{
		return PlayerPrefs.GetInt("NoOfMagazine_4");
	}
	
	public void SetNoOfMagazine_4(int i)
	{
		PlayerPrefs.SetInt("NoOfMagazine_4",PlayerPrefs.GetInt("NoOfMagazine_4")+i);
	}
	
	
	
	
	public int ControlSelecte=1;
	
	/// <summary>
	/// Only a status of exactly "true" changes anything; any other status leaves all values
	/// unchanged.
	/// </summary>
	public void InAppPurchase(eEXTERNAL_REQ_TYPE reqType,string requestedId,string receivedStatus)
	{
	
		Debug.Log("InAppPurchase()....." + "Data Received..." + receivedStatus);
		switch(reqType)
		{
			case eEXTERNAL_REQ_TYPE.InAppConsumable:
											
						if(receivedStatus == "true")
							{
							// Every successful consumable purchase sets the ads flag before the
							// pack is credited.
							_instances.SetAddsBool();
								switch(requestedId)
								{
									// Packs 1 to 4 credit 1000, 2500, 7500 and 10000 coins, clear
									// the ads text and show the new total; any other id only sets
									// the flag.
									case "1"://coin upgrade.............
											
										Debug.Log("InAppConsumable: Request 1 completed");
										
										_instances.SetTotalCoins(1000);
										_AdsRemoveText.text=string.Empty;
										_TotalCoin.text=_instances.GetTotalCoins().ToString();
										break;
									//**************************
									//Second Set
									case "2":
										_AdsRemoveText.text=string.Empty;
										
											_instances.SetTotalCoins(2500);
										Debug.Log("InAppConsumable: Request 2 completed");
										_TotalCoin.text=_instances.GetTotalCoins().ToString();
										break;
									case "3":
											_AdsRemoveText.text=string.Empty;
											
												_instances.SetTotalCoins(7500);
											_TotalCoin.text=_instances.GetTotalCoins().ToString();
										break;	
									case "4":
											_AdsRemoveText.text=string.Empty;
											
												_instances.SetTotalCoins(10000);
											_TotalCoin.text=_instances.GetTotalCoins().ToString();
										break;	
						}
						}
						else //purchase FALSE
						{
						}
						
						break;
		//**************************************
		// Purchase Remove Ads
		 case eEXTERNAL_REQ_TYPE.InAppNonConsumable:
			if(receivedStatus == "true")
			{
				switch(requestedId)
				{
					case "1":	
										
									if(receivedStatus == "true")
									{
										// Id 1 disables the stored button and sets the ads flag;
										// the status check here repeats the outer one.
										AddRemoveBtn.setDisabled(true);
										_instances.SetAddsBool();
									}
									break;
								//**************************	
									default:
											Debug.Log("InAppPurchase()....Invalid received Data");
									break;
					}
			}
			else //purchase FALSE
			{
			}
			break;
	//***************************************
			default:
					Debug.Log("InAppPurchase()....Invalid received Data");
			break;
		}
	}
}
