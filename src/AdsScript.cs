/*
 * Cycles through three app package names, asking the Java side about one package per ShowAd call
 * through AdsHandler.CheckInstalledApp, and records which ones are marked installed. The position
 * lives in AdsHandler.ShowAdCounter, so it survives scene loads, while the installed list is
 * rebuilt as all false on each Start. AppInstalledTest and AdClicked move the promo object that
 * matches the counter or the clicked number. AdClicked also opens a store page and logs an
 * analytics event.
 */
using System;
using System.Collections;

using UnityEngine;

public class AdsScript : MonoBehaviour
{
	
	/// <summary>
	/// These are parallel lists: entry i of appsInstalled holds the boxed bool for package i.
	/// </summary>
	private ArrayList appPackages = new ArrayList();
	private ArrayList appsInstalled = new ArrayList();

	// Use this for initialization
	void Start()
	{
		appPackages.Add("com.example.wrist.surgery");
		appPackages.Add("com.example.manicure.nailsalons");
		appPackages.Add("com.example.nose.spa");
		
		appsInstalled.Add(false);
		appsInstalled.Add(false);
		appsInstalled.Add(false);
		
		ShowAd("unity");
	}
	
	public void ShowAd(string status)
	{
		// A status of "eclipse" marks the package at the current counter as installed, so
		// ShowAdCounter must already be at least 1 here.
		if(status.Equals("eclipse"))
		{
			appsInstalled[AdsHandler.Instance.ShowAdCounter-1] = true;
		}
		
		if(allAppsInstalled() == false)
		{
			// Trace from counter 0: the first call increments it to 1 and checks package 0, and
			// later calls check package 1, then package 2. At 3 the counter wraps to 0 and becomes
			// 1 again. Packages already marked installed are still checked when their turn comes.
			if(AdsHandler.Instance.ShowAdCounter == 3)
			{
				AdsHandler.Instance.ShowAdCounter = 0;
			}
			
			AdsHandler.Instance.ShowAdCounter++;
			
		if(AdsHandler.Instance.ShowAdCounter <= appPackages.Count)
		{
				AdsHandler.Instance.CheckInstalledApp(appPackages[AdsHandler.Instance.ShowAdCounter-1].ToString());
		}
		}
	}
	
	/// <summary>
	/// This returns true for an empty list; otherwise it returns false at the first false entry.
	/// </summary>
	public bool allAppsInstalled()
	{
		bool isAllInstalled = true;
		for(int i = 0; i < appsInstalled.Count; i++)
		{
			if((bool)appsInstalled[i] == false)
			{
				isAllInstalled = false;
				break;
			}
		}
		return isAllInstalled;
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	
	void AdClicked(int pNum)
	{
		// Numbers 1 to 3 map to the three promo objects and packages, and any other number does
		// nothing. Each case slides its object to y -22 over one second.
		switch (pNum) {
		case 1:
			iTween.MoveTo(GameObject.Find ("AdFirst"), iTween.Hash ("position", new Vector3 (0, -22, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.wrist.surgery");
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Wrist Surgary");
			break;
		case 2:
			iTween.MoveTo(GameObject.Find ("AdSecond"), iTween.Hash ("position", new Vector3 (0, -22, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.manicure.nailsalons");
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Manicure Salon");
			break;
		case 3:
			iTween.MoveTo(GameObject.Find ("AdThird"), iTween.Hash ("position", new Vector3 (0, -22, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1f));
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.nose.spa");
			AdsHandler.Instance.LogEventGoogleAnalytic("Promotion Nose Spa");
			break;
		default:
			break;
		}
	}
	
	public void AppInstalledTest(string pStatus)
	{
		// The choice uses ShowAdCounter, not pStatus. It moves that counter's promo object to y
		// -1.437738, the position AdClicked later moves it away from.
		switch (AdsHandler.Instance.ShowAdCounter) {
		case 1:
			Debug.Log("inside first add");
			iTween.MoveTo(GameObject.Find ("AdFirst"), iTween.Hash ("position", new Vector3 (0, -1.437738f, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1f));
			break;
		case 2:
			Debug.Log("inside first  second add");
			iTween.MoveTo(GameObject.Find ("AdSecond"), iTween.Hash ("position", new Vector3 (0, -1.437738f, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1f));
			break;
		case 3:
			Debug.Log("inside first third add");
			iTween.MoveTo(GameObject.Find ("AdThird"), iTween.Hash ("position", new Vector3 (0, -1.437738f, 0), "easeType", iTween.EaseType.easeOutQuad, "time", 1f));
			break;
		default:
			break;
		}
	}
}
